/*
 * Turns a room's architectural data into its total cool, heat and floor-heat loads. GetBurthenRoom
 * maps several room uses onto two shared ones and looks up the per-area standard load for the use.
 * It passes that load to GetBurthenValue, which adds corrections for roof, basement and height,
 * outer-wall count, window-to-wall ratio with glass type, and window direction, then scales the
 * sum by floor area. Every correction value comes from the BurthenModifyPara given to the
 * constructor, and a use with no entry yields a room flagged invalid with zero loads.
 */
using System.Collections.Generic;
using System.Linq;
using IxdaRa;

namespace BurthenCalculator
{
    /// <summary>
    /// 房间荷载计算类
    /// </summary>
    public class RoomBurthenCalculator
    {
       
        /// <summary>
        /// Keyed by room use; GetBurthenRoom only computes loads for uses this collection contains.
        /// </summary>
        private RoomUnitBurthenKeyedCollection _rawUnitBurthenDic;//原始用途荷载集合
        private BurthenModifyPara _modifyPara;//房间荷载计算修正参数

        //构造函数
        public RoomBurthenCalculator(RoomUnitBurthenKeyedCollection rawUnitBurthenDic,BurthenModifyPara modifyPara)
        {
            this._rawUnitBurthenDic = rawUnitBurthenDic;
            this._modifyPara = modifyPara;
        }

        /// <summary>
        /// Leaves both fields null, so GetBurthenRoom needs an instance built with the two-argument
        /// constructor.
        /// </summary>
        public RoomBurthenCalculator()
        {
        }

        // 获取新的房间数据
        public BurthenRoom GetBurthenRoom(ArchBurthenRoom room)
        {
            // The input room is changed in place: these uses are rewritten to a shared use before
            // lookup, so the caller's object and the returned room both carry the shared use name.
            if (room.Use == "主卧" || room.Use == "次卧" || room.Use == "客房" || room.Use == "工人房" || room.Use == "书房" || room.Use == "卫生间")
            {
                room.Use = "卧室";
            }
            if (room.Use == "酒窖" || room.Use == "餐厅" || room.Use == "厨房" || room.Use == "健身室" || room.Use == "娱乐室" || room.Use == "过道")
            {
                room.Use = "客厅";
            }
            // The lookup runs after remapping, so only the shared use names need entries in the
            // collection.
            if (_rawUnitBurthenDic.Contains(room.Use))
            {
                BurthenValue rawUnitBurthenValue = _rawUnitBurthenDic[room.Use].StandardVal;                
                BurthenValue burthenValue = GetBurthenValue(room, rawUnitBurthenValue);
                return new BurthenRoom
                {
                    IsInvalid = false,
                    RoomNum = room.RoomNum,
                    FloorNum = room.FloorNum,
                    Name = room.Name,
                    Use = room.Use,
                    AcSystemNum = room.AcSystemNum,
                    Area = room.Area,
                    IndoorSerial=room.IndoorSerial,
                    CoolBurthen = burthenValue.CoolVal,
                    HeatBurthen = burthenValue.HeatVal,
                    FloorHeatBurthen = burthenValue.FloorHeatVal
                };
            }
            else
            {
                // A use with no entry still returns a room with the same identity fields, flagged
                // invalid with all three loads at zero, instead of stopping the calculation.
                return new BurthenRoom
                {
                    IsInvalid = true,
                    RoomNum = room.RoomNum,
                    FloorNum = room.FloorNum,
                    Name = room.Name,
                    Use = room.Use,
                    AcSystemNum = room.AcSystemNum,
                    Area = room.Area,
                    IndoorSerial = room.IndoorSerial,
                    CoolBurthen =0,
                    HeatBurthen = 0,
                    FloorHeatBurthen = 0
                };
            }


        }


        /// <summary>
        /// 获取当前房间荷载
        /// </summary>
        private BurthenValue GetBurthenValue(ArchBurthenRoom room, BurthenValue rawUnitBurthen)
        {
            // Each += below rebinds this variable to a new object, so the standard value stored in
            // the collection is not altered.
            BurthenValue burthenValue = rawUnitBurthen;//单位荷载


            burthenValue += _top_underground_heightModify(room, rawUnitBurthen);//层顶&地下室&高度荷载修正
            burthenValue += _outwallCountModify(room);//外墙数量荷载修正
            burthenValue += _windowAreaModifys(room.Walls);//窗墙比荷载修正
            burthenValue += _windowDirectionModify(room); //窗墙方位荷载修正

            // Corrections are per area like the standard value and are summed first, then scaled
            // once; for example, unit cool 100 plus corrections of 20 on an area of 15 gives 120 ×
            // 15 = 1800.
            return burthenValue * room.Area; //返回最终的荷载×房间面积


        }

        /// <summary>
        /// 层顶&地下室&高度荷载修正
        /// </summary>
        private BurthenValue _top_underground_heightModify(ArchBurthenRoom room, BurthenValue rawUnitBurthen)
        {

            // Both lookups index by the room's own values, so each parameter set needs an entry
            // for every value those properties take.
            BurthenValue topModify = _modifyPara.TopModifyBurthens[room.Top].ModifyValue; //层顶修正
            BurthenValue undergroudModify = _modifyPara.UndergroundModifyBurthens[room.Underground].ModifyValue;//地下室修正
            BurthenValue roomHeightModify = _getRoomHeightBurthenValue(room.Height);//高度修正
            return new BurthenValue()
            {
                CoolVal = topModify.CoolVal + undergroudModify.CoolVal + roomHeightModify.CoolVal,
                HeatVal = topModify.HeatVal + undergroudModify.HeatVal + roomHeightModify.HeatVal,
            };

        }

        /// <summary>
        /// 外墙数量荷载修正
        /// </summary>
        private BurthenValue _outwallCountModify(ArchBurthenRoom room)
        {
            // Each outer wall adds one copy of OutwallNumModifyVal, so three outer walls give
            // three times that value and none gives zero.
            int outwallNum = 0;
            foreach (ArchWall w in room.Walls) //统计外墙数量
            {
                if (w.IsOutwall)
                {
                    outwallNum++;
                }
            }
            return _modifyPara.OutwallNumModifyVal * outwallNum;
        }

        /// <summary>
        /// 窗墙比荷载修正
        /// </summary>
        private BurthenValue _windowAreaModifys(List<ArchWall> walls)
        {
            BurthenValue burthenValue = new BurthenValue();
            foreach (ArchWall w in walls)
            {
                // Walls without windows are skipped, so they add nothing and their area is never
                // used as a divisor.
                if (w.Windows.Count > 0)
                {
                    burthenValue +=_windowAreaModify(w);
                }
            }
            return burthenValue;
        }
        /// <summary>
        /// 单个墙体计算窗墙比荷载修正
        /// </summary>
        private BurthenValue _windowAreaModify(ArchWall wall)
        {
            // All windows on one wall share a single ratio because their areas are summed; for
            // example, windows of 2 and 1.6 on a wall of 12 give 0.3.
            float totleArea = wall.Windows.Select(x => x.Area).Sum();//得到窗户总面积
            IEnumerable<string> glassLayerTypes = wall.Windows.Select(x => x.GlassLayer).Distinct();//选择窗户玻璃层数类型

            // The band value is scaled by the glass factor plus one in each component, so a factor
            // of 0.2 raises it by 20% and a zero factor leaves it unchanged.
            return _getAreaRateBruthenValue(totleArea / wall.Area) * (_getGlassModifyFactor(glassLayerTypes) + 1);//返回墙体窗墙比荷载修正
        }

        /// <summary>
        /// 根据比率获取窗墙比荷载修正
        /// </summary>
        /// <param name="rate">窗墙比</param>
        /// <returns>根据比率获取窗墙比荷载修正</returns>
        private BurthenValue _getAreaRateBruthenValue(float rate)
        {
            // Bands are checked in stored order and the first whose Max exceeds the rate wins, so
            // they must be sorted by rising Max; with bands at 0.3 and 0.5, a rate of 0.4 gets the
            // second band's value.
            foreach (ChooseModifyBurthen x in _modifyPara.WAreaChooseModifyVals) //查询窗墙比是否处于规定范围
            {
                if (rate < x.Max) return x.ModifyValue;
            }
            // A rate at or above every Max, including the infinite or NaN rate that a zero wall
            // area produces, falls through to an all-zero correction.
            return new BurthenValue();

        }

        /// <summary>
        /// 获取玻璃类型修正
        /// </summary>
        /// <returns>根据玻璃类型修正</returns>
        private BurthenValue _getGlassModifyFactor(IEnumerable<string> layerTypes)
        {
            BurthenValue burthenValue = new BurthenValue();
            // Returns at the first distinct layer type marked as default; if none is marked, the
            // last type looked up wins, and with no types the result is zero.
            foreach (string layer in layerTypes)//查询窗户类型，若有双层窗，则修正双层窗，反之
            {
                burthenValue = _modifyPara.GlassModifyBurthens[layer].ModifyValue;
                if (_modifyPara.GlassModifyBurthens[layer].IsDefault)
                {
                    return burthenValue;
                }
            }
            return burthenValue;
        }


        /// <summary>
        /// 窗墙方位修正 只修正最大墙体的窗墙方位
        /// </summary>
        private BurthenValue _windowDirectionModify(ArchBurthenRoom room)
        {
            EDirection directtion = 0; //默认为无方向，也即无窗户  
            ArchWindow firApWindow = new ArchWindow(); //初始化第一大窗墙比窗户对象
            float firApRate = 0; //初始化第一大窗墙比
            List<ArchWindow> sameAreowWindows = new List<ArchWindow>(); //初始化相同的大窗墙比窗户对象，大于1时需要判定方向
            // Stays false when no wall has any window, which later selects the fallback direction.
            bool tagIsNull = false; //默认无有效窗户
            float maxRate = 0;
            foreach (ArchWall w in room.Walls) //循环墙体
            {
                foreach (ArchWindow a in w.Windows) //循环窗户
                {
                    float rate = a.Area / w.Area;//窗墙比
                    tagIsNull = true;
                    // A window is only compared against the best ratio seen so far; a new maximum
                    // clears the tie list so only ties at the current maximum remain.
                    if (rate > firApRate) //当前窗为更大窗墙比窗户
                    {
                        firApRate = rate;
                        firApWindow = a;
                        sameAreowWindows.Clear();
                    }
                    else if (rate == firApRate) //当前窗墙比等于历史记录
                    {
                        sameAreowWindows.Add(a);
                        maxRate = rate;
                    }
                }
            }
            // The first window at the maximum never enters the tie list itself, so it is added
            // here whenever a tie was recorded, and the list then holds every window at that
            // ratio.
            if (sameAreowWindows.Count > 0)
            {
                sameAreowWindows.Add(firApWindow);
            }
            //1.没有有效窗户
            BurthenValue burthenValue = new BurthenValue
                {
                    CoolVal = 0, HeatVal = 0, FloorHeatVal = 0
                };
            // With no windows the direction falls back to East, so the East correction still
            // applies.
            if (!tagIsNull)
            {
                directtion = EDirection.East;
            }
                //2.有且只有一个最大窗墙比窗户
            else if (maxRate != firApRate)
            {
                directtion = firApWindow.Direction;
            }
                //3.有两个或者2个以上最大窗墙比窗户
            else
            {
                // Ties are broken by the configured temperature need: if either north flag is set
                // the order is north, west, east, then any other direction; otherwise it is west,
                // east, south, then any other.
                ETemperatureNeed tempNeed = ReserveInfo.ConfigInfoManager.GetTempNeed();
                ETemperatureNeed cool = tempNeed & ETemperatureNeed.NorthCool;
                ETemperatureNeed heat = tempNeed & ETemperatureNeed.NorthHeat;

                if (cool == ETemperatureNeed.NorthCool || heat == ETemperatureNeed.NorthHeat)
                {
                    // Each slot takes a fixed rank once a tied window of that direction is
                    // present, and the maximum rank picks the most preferred direction; for
                    // example, tied west and south windows give ranks 3 and 1, which chooses west.
                    int[] windowAreoRanks = new int[4];
                    foreach (ArchWindow x in sameAreowWindows)
                    {
                        if (x.Direction == EDirection.Norht)
                        {
                            windowAreoRanks[0] = 4;
                        }
                        else if (x.Direction == EDirection.West)
                        {
                            windowAreoRanks[1] = 3;
                        }
                        else if (x.Direction == EDirection.East)
                        {
                            windowAreoRanks[2] = 2;
                        }
                        else
                        {
                            windowAreoRanks[3] = 1;
                        }
                    }
                    int index = 0;
                    foreach (int x in windowAreoRanks)
                    {
                        if (x > index)
                        {
                            index = x;
                        }
                    }
                    if (index == 4)
                    {
                        directtion = EDirection.Norht;
                    }
                    else if (index == 3)
                    {
                        directtion = EDirection.West;
                    }
                    else if (index == 2)
                    {
                        directtion = EDirection.East;
                    }
                    else
                    {
                        // Rank 1 marks any tied direction other than north, west or east, and it
                        // maps to south.
                        directtion = EDirection.South;
                    }

                }
                else
                {
                    // Same ranking scheme with the order west, east, south, then any other; tied
                    // south and east windows give ranks 2 and 3, which chooses east.
                    int[] windowAreoRanks = new int[4];
                    foreach (ArchWindow x in sameAreowWindows)
                    {
                        if (x.Direction == EDirection.West)
                        {
                            windowAreoRanks[0] = 4;
                        }
                        else if (x.Direction == EDirection.East)
                        {
                            windowAreoRanks[1] = 3;
                        }
                        else if (x.Direction == EDirection.South)
                        {
                            windowAreoRanks[2] = 2;
                        }
                        else
                        {
                            windowAreoRanks[3] = 1;
                        }
                    }
                    int index = 0;
                    foreach (int x in windowAreoRanks)
                    {
                        if (x > index)
                        {
                            index = x;
                        }
                    }
                    if (index == 4)
                    {
                        directtion = EDirection.West;
                    }
                    else if (index == 3)
                    {
                        directtion = EDirection.East;
                    }
                    else if (index == 2)
                    {
                        directtion = EDirection.South;
                    }
                    else
                    {
                        // Rank 1 marks any tied direction other than west, east or south, and it
                        // maps to north.
                        directtion = EDirection.Norht;
                    }
                }

            }
            burthenValue = GetValueByDirection(directtion);
            return burthenValue;
        }

        private BurthenValue GetValueByDirection(EDirection direction)
        {
            BurthenValue burthenValue = new BurthenValue
            {
                CoolVal = 0,
                HeatVal = 0,
                FloorHeatVal = 0
            };  
            // The flag tests run in the order east, south, west, north, and each overwrites all
            // three components, so for a value with several flags the last match decides, with
            // north taking precedence; a value with none of them gives zero.
            if ((direction & EDirection.East) == EDirection.East)
            {
                // Looks up by fixed string keys, so WDirectionModifyVals needs entries named East,
                // South, West and North.
                burthenValue.CoolVal = _modifyPara.WDirectionModifyVals["East"].ModifyValue.CoolVal;
                burthenValue.HeatVal = _modifyPara.WDirectionModifyVals["East"].ModifyValue.HeatVal;
                burthenValue.FloorHeatVal = _modifyPara.WDirectionModifyVals["East"].ModifyValue.FloorHeatVal;

            }
            if ((direction & EDirection.South) == EDirection.South)
            {
                burthenValue.CoolVal = _modifyPara.WDirectionModifyVals["South"].ModifyValue.CoolVal;
                burthenValue.HeatVal = _modifyPara.WDirectionModifyVals["South"].ModifyValue.HeatVal;
                burthenValue.FloorHeatVal = _modifyPara.WDirectionModifyVals["South"].ModifyValue.FloorHeatVal;
            }
            if ((direction & EDirection.West) == EDirection.West)
            {
                burthenValue.CoolVal = _modifyPara.WDirectionModifyVals["West"].ModifyValue.CoolVal;
                burthenValue.HeatVal = _modifyPara.WDirectionModifyVals["West"].ModifyValue.HeatVal;
                burthenValue.FloorHeatVal = _modifyPara.WDirectionModifyVals["West"].ModifyValue.FloorHeatVal;
            }
            if ((direction & EDirection.Norht) == EDirection.Norht)
            {
                burthenValue.CoolVal = _modifyPara.WDirectionModifyVals["North"].ModifyValue.CoolVal;
                burthenValue.HeatVal = _modifyPara.WDirectionModifyVals["North"].ModifyValue.HeatVal;
                burthenValue.FloorHeatVal = _modifyPara.WDirectionModifyVals["North"].ModifyValue.FloorHeatVal;
            }
            return burthenValue;
        }


        /// <summary>
        /// 获取房间高度荷载修正
        /// </summary>
        private BurthenValue _getRoomHeightBurthenValue(float roomHeight)
        {
            // Uses the same first-match band rule as the window ratio: bands must be ordered by
            // rising Max, and a height at or above every Max gives zero correction.
            foreach (ChooseModifyBurthen x in _modifyPara.HeightChooseModifyBurthens) //对标不同范围
            {
                if (roomHeight < x.Max) return x.ModifyValue;
            }
            return new BurthenValue();
        }

        /// <summary>
        /// 单门采光 暂定
        /// </summary>
        private BurthenValue _doorLightModify(BurthenValue rawUnitBurthen)
        {
            // Scales only the cool part of the standard value by DoorLightCoolModifyVal, while
            // heat and floor heat stay zero; for example, a standard cool of 100 with a factor of
            // 0.1 gives 10.
            return new BurthenValue()
                {
                    CoolVal = rawUnitBurthen.CoolVal*_modifyPara.DoorLightCoolModifyVal,
                    HeatVal = 0,
                    FloorHeatVal = 0,
                };
        }

        /// <summary>
        /// 开敞式厨房暂定
        /// </summary>
        private BurthenValue _openKitchenModify(BurthenValue rawUnitBurthen)
        {
            // Works like the door-light correction but with OpenkitchenCoolModifyVal: only cool is
            // scaled, and heat and floor heat stay zero.
            return new BurthenValue()
                {
                    CoolVal = rawUnitBurthen.CoolVal * _modifyPara.OpenkitchenCoolModifyVal,
                    HeatVal = 0,
                    FloorHeatVal = 0
                };
        }

    }
}
