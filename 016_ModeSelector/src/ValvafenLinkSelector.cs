/*
 * Checks and sizes a multi-branch link tree. _check adds three limits after the base ones: the
 * longest run after the first branch, the indoor fall and the total tube length, each failing on
 * reaching the outdoor limit. _selecteModel picks the outdoor wire, then sizes each tube leaving
 * the outdoor unit. A tube to an indoor unit uses that unit's diameters, while a tube to a branch
 * gets main tubes from the outdoor unit's first TubeTies entry and hands the branch to
 * _selectTubeDiameter, which recurses through the tree choosing branch models and tubes by energy.
 * Shortfalls are logged as 液管错误 or 气管警告, and selection continues past them.
 */
using System.Linq;
using IxdaRa;
using AlteVan;

namespace ModeSelector
{
    public class ValvafenLinkSelector : LinkSelector
    {
        public ValvafenLinkSelector(LinkSystem linkSystem) : base(linkSystem)
        {}

        /// <summary>
        /// Base checks run first; the three below then run in order, and only the first failing one
        /// is recorded.
        /// </summary>
        protected override bool _check()
        {
            if (!base._check())
                return false;

            //检查第一分歧管到开度最小的内机的距离
            if (!_checkLenFromFirBranch())
            {
                _linkSystem.SelectionInfo.HasError = true;
                _linkSystem.SelectionInfo.Errors.Add(new HcacError(ErrorLevel.错误, 
                                                                          "第一分歧管到最远内机超出室外机要求，请重新布置连管"));
                return false;
            }

            //检查落差
            if (!_checkMaxFallAmongIndoors())
            {
                _linkSystem.SelectionInfo.HasError = true;
                _linkSystem.SelectionInfo.Errors.Add(new HcacError(ErrorLevel.错误,
                                                                          "内机落差超出室外机要求，请重新布置连管"));
                return false;
            }

            //检查配管总长
            if (!_checkSumTubeLength())
            {
                _linkSystem.SelectionInfo.HasError = true;
                _linkSystem.SelectionInfo.Errors.Add(new HcacError(ErrorLevel.错误,
                                                                          "配管总长超出室外机要求，请重新布置连管"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// 计算最大配管长度等于最大配管等效长度*1.2
        /// </summary>
        /// <returns></returns>
        protected override float _calculateMaxTubeLength()
        {
            return base._calculateMaxTubeLength() * 1.2f;
        }

        protected bool _checkLenFromFirBranch()
        {
            // Estimates the run past the first branch as equivalent length minus this tube's own
            // length minus 0.5. For example, 60 − 10 − 0.5 = 49.5, which fails against a limit of
            // 49.5 or less.
            float maxLenFromFirstBranch = _linkSystem.LinkOutdoor.FailTubes.
                                                      Select(x => x.MaxEqualTubeLength -
                                                                  x.Length -
                                                                  0.5f).Max();

            if (maxLenFromFirstBranch >= _linkSystem.LinkOutdoor.Outdoor.MaxFirBranchLen)
                return false;

            return true;
        }

        protected bool _checkMaxFallAmongIndoors()
        {
            // Unlike the base fall checks, a value equal to the limit already fails.
            if (_linkSystem.MaxIndoorsFall >= _linkSystem.LinkOutdoor.Outdoor.MaxIndoorsFall)
                return false;

            return true;
        }

        protected bool _checkSumTubeLength()
        {
            // Sums SumTubeLength over every tube leaving the outdoor unit; an empty list sums to
            // 0.
            if (_linkSystem.LinkOutdoor.FailTubes.Select(x => x.SumTubeLength).Sum() >=
                _linkSystem.LinkOutdoor.Outdoor.MaxSumTubeLength)
                return false;

            return true;
        }

        protected override void _selecteModel()
        {
            // The outdoor wire is chosen before any tube, so it is set even if later steps record
            // errors.
            base._selecteModel();

            //首先计算所有内机的开度
            float sumEnergy = _linkSystem.LinkOutdoor.FailTubes.Select(x => x.FailEnergy).Sum();
            // Turn-down applies when the connected energy exceeds the outdoor CoolPower. For
            // example, 35 against 28 turns it on, while 28 against 28 does not.
            bool isTurnDown = _linkSystem.LinkOutdoor.Outdoor.CoolPower < sumEnergy;

            CuTubeHelper cuTubeHelper = CuTubeHelper.GetInstance();
            foreach (LinkTube linkTube in _linkSystem.LinkOutdoor.FailTubes)
            {
		        //如果下游是分歧管，调用分歧管选型模块
                if (linkTube.FailCell.HasChildren())
                {
                    // The maximum is taken over all the outdoor unit's tubes, not just this one,
                    // so every branch tube gets the same size rule.
                    float cellLen = _linkSystem.LinkOutdoor.FailTubes.Select(x => x.MaxEqualTubeLength).Max();
                    // Up to 90, the main tubes match the first TubeTies diameters exactly and
                    // failures name the outdoor unit. Above 90, GetMoreCuTube is used on the same
                    // diameters, and a null records only the generic capacity error.
                    if (cellLen <= 90)
                    {
                        linkTube.LiquidTube = cuTubeHelper.GetCuTubeByDiameter(_linkSystem.LinkOutdoor.Outdoor.TubeTies[0].LiquidTubeDiameter);
                        linkTube.GasTube = cuTubeHelper.GetCuTubeByDiameter(_linkSystem.LinkOutdoor.Outdoor.TubeTies[0].GasTubeDiameter);
                        _checkSelecteResultByOutdoorsEnergy(linkTube, _linkSystem.LinkOutdoor.Outdoor);
                    }
                    else
                    {
                        linkTube.LiquidTube = cuTubeHelper.GetMoreCuTube(_linkSystem.LinkOutdoor.Outdoor.TubeTies[0].LiquidTubeDiameter);
                        if (linkTube.LiquidTube == null)
                            _checkLiquidTubeSelectedByEnergy();
                        linkTube.GasTube = cuTubeHelper.GetMoreCuTube(_linkSystem.LinkOutdoor.Outdoor.TubeTies[0].GasTubeDiameter);
                        if (linkTube.GasTube == null)
                            _checkGasTubeSelectedByEnergy();
                    }


		            // 如果下游管长大于40m, 按照修正过的内机容量来选择主管 
                    bool isModify = false;
                    // Uses the same estimate as _checkLenFromFirBranch, again over all outdoor
                    // tubes; only a value strictly above 40 turns on isModify.
                    float maxLen = _linkSystem.LinkOutdoor.FailTubes.Select(x => x.MaxEqualTubeLength - x.Length - 0.5f).Max();
                    if (maxLen > 40f)
                    {
                        isModify = true;
                    }

                    // With turn-down, the branch receives its share of CoolPower: tube energy ×
                    // CoolPower / total, e.g. 14 × 28 / 35 = 11.2. Without turn-down, -1 tells
                    // _selectTubeDiameter to use the branch's own energy.
                    if (isTurnDown)
                    {
                        if (isModify)
                        {
                            _selectTubeDiameter((LinkBranch)linkTube.FailCell,linkTube.FailEnergy * 
                                                                          _linkSystem.LinkOutdoor.Outdoor.CoolPower / 
                                                                          sumEnergy, true);
                        }
                        else
                        {
                            _selectTubeDiameter((LinkBranch)linkTube.FailCell, linkTube.FailEnergy * 
                                                                  _linkSystem.LinkOutdoor.Outdoor.CoolPower / 
                                                                  sumEnergy);
                        }
                    }
                    else
                    {
                        if (isModify)
                        {
                            _selectTubeDiameter((LinkBranch)linkTube.FailCell,-1, true);
                        }
                        else
                        {
                            _selectTubeDiameter((LinkBranch)linkTube.FailCell);
                        }
                    }
                    
                }
                else//如果下游是内机，进行单独的内机选型
                {
                    // The cast assumes a tube without children ends at an indoor unit; any other
                    // cell type throws InvalidCastException.
                    LinkIndoor linkIndoor = (LinkIndoor)linkTube.FailCell;
                    _selectIndoorWire(linkIndoor);
                    linkTube.LiquidTube = cuTubeHelper.GetCuTubeByDiameter(linkIndoor.Indoor.LiquidTubeDiameter);
                    linkTube.GasTube = cuTubeHelper.GetCuTubeByDiameter(linkIndoor.Indoor.GasTubeDiameter);
                    _checkSelecteResultByIndoorsEnergy(linkTube, linkIndoor.Indoor);
                }
            }

        }

        /// <summary>
        /// Recursive worker for one branch: it picks the branch model first, then sizes each
        /// outgoing tube, descending into child branches. An outEnergy of -1 means no scaling, and
        /// isModify, once true, is passed to every deeper branch.
        /// </summary>
        protected virtual void _selectTubeDiameter(LinkBranch linkBranch, 
                                                   float outEnergy=-1,
                                                   bool isModify=false)
        {
            //首先选择前管分歧管
            if (outEnergy == -1)
                _selectBranch(linkBranch);
            else
                _selectBranch(linkBranch, outEnergy);

            // A sum of 0 with scaling on gives a float infinity or NaN from the division below,
            // rather than an exception.
            float sumEnergy = linkBranch.FailTubes.Select(x => x.FailEnergy).Sum();

            CuTubeHelper cuTubeHelper = CuTubeHelper.GetInstance();
            BranchTubeTieHelper tieHelper = BranchTubeTieHelper.GetInstance();
            foreach (LinkTube linkTube in linkBranch.FailTubes)
            {
                //如果下游是分歧管，调用分歧管选型模块
                if (linkTube.FailCell.HasChildren())
                {
                    float modEnergy;
                    // Scaling splits outEnergy by each tube's share; e.g. outEnergy 11.2 with
                    // tubes of 7 and 7 gives 5.6 each.
                    if (outEnergy == -1)
                        modEnergy = linkTube.FailEnergy;
                    else
                        modEnergy = linkTube.FailEnergy * outEnergy / sumEnergy;
                    // The tube tie is looked up by the possibly scaled energy, not the raw one.
                    BranchTubeTie tubeTie = tieHelper.GetTubeTieByEnergy(modEnergy);
                    linkTube.LiquidTube = cuTubeHelper.GetCuTubeByDiameter(tubeTie.LTubeDiamter);
                    if (linkTube.LiquidTube == null)
                        _checkLiquidTubeSelectedByEnergy();
                    linkTube.GasTube = cuTubeHelper.GetCuTubeByDiameter(tubeTie.GTubeDiameter);
                    if (linkTube.GasTube == null)
                        _checkGasTubeSelectedByEnergy();
                    // Only the liquid tube is bumped up a size; the gas tube stays at the tie's
                    // size.
                    if(isModify)
                    {
                        if (linkTube.LiquidTube != null)
                        {
                            // Takes the next larger liquid tube; a null here is
                            // also recorded as a liquid-tube error.
                            linkTube.LiquidTube = cuTubeHelper.GetMoreCuTube(linkTube.LiquidTube.Diameter);
                            if (linkTube.LiquidTube == null)
                                _checkLiquidTubeSelectedByEnergy();
                        }
                        
                        // Keeps -1 when unscaled, so deeper branches also use their own energies.
                        if(outEnergy == -1)
                            _selectTubeDiameter((LinkBranch)linkTube.FailCell,-1, true);
                        else
                            _selectTubeDiameter((LinkBranch)linkTube.FailCell, modEnergy, true);
                    }
                    else
                    {
                        // Passes modEnergy even when outEnergy was -1, so from here on the child
                        // branch and its tubes are sized by that value, split by share.
                        _selectTubeDiameter((LinkBranch)linkTube.FailCell, modEnergy);
                    }
                }
                else  //如果下游是内机，进行单独的内机选型
                {
                    // Same indoor handling as for tubes leaving the outdoor unit.
                    LinkIndoor linkIndoor = (LinkIndoor)linkTube.FailCell;
                    _selectIndoorWire(linkIndoor);
                    linkTube.LiquidTube = cuTubeHelper.GetCuTubeByDiameter(linkIndoor.Indoor.LiquidTubeDiameter);
                    linkTube.GasTube = cuTubeHelper.GetCuTubeByDiameter(linkIndoor.Indoor.GasTubeDiameter);
                    _checkSelecteResultByIndoorsEnergy(linkTube, linkIndoor.Indoor);
                }
            }
        }

        /// <summary>
        /// Generic message with no diameter, shared by the outdoor main tube above 90 and the
        /// energy-based branch tubes.
        /// </summary>
        protected virtual void _checkLiquidTubeSelectedByEnergy()
        {
            _writeErrorInfo(ErrorLevel.液管错误, string.Format("没有足够大容量值的液管"));
        }

        protected virtual void _checkGasTubeSelectedByEnergy()
        {
            _writeErrorInfo(ErrorLevel.气管警告, string.Format("没有足够大容量值的气管"));
        }

        protected virtual void _selectBranch(LinkBranch linkBranch)
        {
            // Uses the branch's own energy via its EnergyCell value, passing BranchSort.ID along
            // with it.
            linkBranch.Branch = BranchHelper.GetBranchByEnergy(linkBranch.BranchSort.ID, ((EnergyCell)linkBranch).GetEnergyValue());
            _checkBranchModel(linkBranch);
        }

        protected virtual void _selectBranch(LinkBranch linkBranch, float outEnergy)
        {
            linkBranch.Branch = BranchHelper.GetBranchByEnergy(linkBranch.BranchSort.ID, outEnergy);
            _checkBranchModel(linkBranch);
        }

        protected virtual void _checkBranchModel(LinkBranch linkBranch)
        {
            if (linkBranch.Branch != null)
            {
                // The ratio rule is applied only to models "FQ03" and "FQ04"; other found models
                // pass without warning.
                if (linkBranch.Branch.Model == "FQ03" || linkBranch.Branch.Model == "FQ04")
                {

                    int count = linkBranch.FailTubes.Count;
                    // Compares every unordered pair of outgoing tubes once. For example, energies
                    // 10 and 40 give 30 < 40 and warn of a ratio below 1:3, while 10 and 30 are
                    // exactly 3:1 and pass.
                    for (int i = 0; i < count - 1; i++)
                    {
                        for (int j = i + 1; j < count; j++)
                        {
                            if (linkBranch.FailTubes[i].FailEnergy * 3 < linkBranch.FailTubes[j].FailEnergy)
                            {
                                _writeErrorInfo(ErrorLevel.警告, string.Format("分歧管{0}后端的分路{1}和分路{2}的容量比值小于1：3", 
                                                                           linkBranch.Num,
                                                                           linkBranch.FailTubes[i].Num,
                                                                           linkBranch.FailTubes[j].Num));
                            }
                             else if (linkBranch.FailTubes[i].FailEnergy > linkBranch.FailTubes[j].FailEnergy * 3)
                            {
                                _writeErrorInfo(ErrorLevel.警告, string.Format("分歧管{0}后端的分路{1}和分路{2}的容量比值大于3：1", 
                                                                           linkBranch.Num,
                                                                           linkBranch.FailTubes[i].Num,
                                                                           linkBranch.FailTubes[j].Num));
                            }
                        }
                    }
                }
            }
            else
            {
                // A null branch records an error, but the caller still sizes the tubes behind it.
                _writeErrorInfo(ErrorLevel.分歧管错误, string.Format("对于分歧管{0}，没有找到相应能力值的分歧管", linkBranch.Num));
            }
        }

        /// <summary>
        /// Both checks run, so a tube missing both sizes records two entries.
        /// </summary>
        protected virtual void _checkSelecteResultByIndoorsEnergy(LinkTube linkTube, Indoor indoor)
        {
            if (linkTube.LiquidTube == null)
            {
                _writeErrorInfo(ErrorLevel.液管错误, string.Format("没有与内机{0}相匹配的管径为{1}的液管", indoor.Model,
                                                               indoor.LiquidTubeDiameter));

            }
            if (linkTube.GasTube == null)
            {
                _writeErrorInfo(ErrorLevel.气管警告, string.Format("没有与内机{0}相匹配的管径为{1}的气管", indoor.Model,
                                                             indoor.GasTubeDiameter));

            }
        }

        protected virtual void _checkSelecteResultByOutdoorsEnergy(LinkTube linkTube, Outdoor outdoor)
        {
            if (linkTube.LiquidTube == null)
            {
                _writeErrorInfo(ErrorLevel.液管错误, string.Format("没有与外机{0}相匹配的管径为{1}的液管", outdoor.Model,
                                                               outdoor.TubeTies[0].LiquidTubeDiameter));

            }
            if (linkTube.GasTube == null)
            {
                _writeErrorInfo(ErrorLevel.气管警告, string.Format("没有与外机{0}相匹配的管径为{1}的气管", outdoor.Model,
                                                               outdoor.TubeTies[0].GasTubeDiameter));

            }
        }
    }
}
