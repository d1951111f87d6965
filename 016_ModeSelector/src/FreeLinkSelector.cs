/*
 * Sizes a Free-series link where each outgoing tube of the outdoor unit must end directly at an
 * indoor unit. After the base outdoor wire, it walks the tubes in order, picking each indoor wire
 * and taking liquid and gas tubes straight from that indoor unit's diameters. Missing tubes are
 * recorded as errors.
 */
using System;
using IxdaRa;
using AlteVan;

namespace ModeSelector
{
    public class FreeLinkSelector : LinkSelector
    {
        public FreeLinkSelector(LinkSystem linkSystem) : base(linkSystem)
        {}

        protected override float _calculateMaxTubeLength()
        {
            // Scales the base maximum by 1.1, e.g. 40 becomes 44.
            return base._calculateMaxTubeLength() * 1.1f;
        }

        protected override void _selecteModel()
        {
            base._selecteModel();

            CuTubeHelper cuTubeHelper = CuTubeHelper.GetInstance();
            foreach (LinkTube linkTube in _linkSystem.LinkOutdoor.FailTubes)
            {
                // A branch anywhere in the list throws, but tubes earlier in the loop have already
                // been assigned by then.
                if (linkTube.FailCell.HasChildren())
                {
                    throw new Exception("Free系列机组连接了分歧管");
                }

                LinkIndoor linkIndoor = (LinkIndoor)linkTube.FailCell;
                _selectIndoorWire(linkIndoor);

                linkTube.LiquidTube = cuTubeHelper.GetCuTubeByDiameter(linkIndoor.Indoor.LiquidTubeDiameter);
                if (linkTube.LiquidTube == null)
                    _writeErrorInfo(ErrorLevel.液管错误, string.Format("没有找到与Free系列内机{0}液侧配管管径（{1}）相匹配的铜管",
                                                                        linkIndoor.Indoor.Model,
                                                                        linkIndoor.Indoor.LiquidTubeDiameter));
                linkTube.GasTube = cuTubeHelper.GetCuTubeByDiameter(linkIndoor.Indoor.GasTubeDiameter);
                if (linkTube.GasTube == null)
                    _writeErrorInfo(ErrorLevel.气管警告, string.Format("没有找到与Free系列内机{0}气侧配管管径（{1}）相匹配的铜管",
                                                                        linkIndoor.Indoor.Model,
                                                                        linkIndoor.Indoor.GasTubeDiameter));
            }
        }

    }
}
