/*
 * Static entry points for quick selection. FastSelectModel builds one temperature set for the
 * house, runs a factory-made selector over each system and collects the resulting models.
 * FastSelectRommIndoorModel picks indoor units for a single room and reports failures to the user
 * through message boxes. FastSelectBranchTube hands a link system to a link selector. None of the
 * methods keep state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxdaRa;
using AlteVan;
using System.Windows.Forms;

namespace ModeSelector
{
    public class FastSelectorFacade
    {
        public static ModelHouse FastSelectModel(BurthenHouse house)
        {
            bool isChengDu = false;
            BallTemperature ballTemp = null;
            // This single BallTemperature instance is passed to every system's selector, so all
            // systems in the house share it.
            ballTemp = new BallTemperature(house.CoolOutDbTem, house.CoolOutWbTem, house.HeatOutDbTem);
            ModelHouse result = new ModelHouse();
            FastSelectorFactory factory = new FastSelectorFactory(house.TemperatureNeed, isChengDu);
            if (((int)house.TemperatureNeed & (int)ETemperatureNeed.两者都需) == (int)ETemperatureNeed.两者都需
                && isChengDu == true)
            {
                if (ballTemp.HeatOutDbTem < -18)
                {
                    ballTemp.HeatOutDbTem = -10;
                }
            }

            foreach (var system in house.Systems)
            {              
                SystemSelector selector = factory.CreateSelector(system, ballTemp, house.PowerMode, house.TemperatureNeed);
                // A null model from any system aborts the whole house and returns null, discarding
                // systems already collected; errors stored inside a returned model do not stop the
                // loop.
                var sys = selector.SelectAcModel();
                if (sys == null)
                {
                    return null;
                }
                result.Systems.Add(sys);
            }
            return result;
        }


        /// <summary>
        /// 快速选型的选择房间的内机。
        /// </summary>
        public static ModelRoom FastSelectRommIndoorModel(BurthenRoom room, ETemperatureNeed tempNeed, EPowerType powerType)
        {
            // Invalid rooms throw rather than return null; the message names the room's Use value,
            // or says the type is unset when Use is empty.
            if (room.IsInvalid)
            {
                if (room.Use == "")
                {
                    throw new Exception("未设置房间的类型不能计算负荷值，无法进行空调选型!");
                }
                else
                {
                    throw new Exception("类型为" + room.Use + "的房间不能计算负荷值，无法进行空调选型!");
                }
            }

            RoomSelector selector;
            // Rooms whose indoor series ID is in this list get FastCoolDuctRoomSelector, which
            // sizes by cooling load; every other series gets FastCoolValvafenRoomSelector.
            List<int> ductSerialIDs = new List<int>() { 12, 13, 14 };
            /// 如果是风管机
            if (ductSerialIDs.Contains(room.IndoorSerial.ID))
            {
                selector = new FastCoolDuctRoomSelector(room);
            }
            else
            {
                selector = new FastCoolValvafenRoomSelector(room);
            }
            // GetSerialIndoors must succeed first because it fills the candidate list that
            // SelectIndoorModel reads; a failed lookup shows a message and returns null.
            if (selector.GetSerialIndoors(powerType,tempNeed))
            {
                if (selector.SelectIndoorModel())
                {
                    return selector.Room;
                }
                else
                {
                    // Which message is shown depends on the same series-ID test used to choose the
                    // selector.
                    if (ductSerialIDs.Contains(room.IndoorSerial.ID))
                    {
                        MessageBox.Show(string.Format("{0}不能满足该房间的负荷要求,请选择多联机.", room.IndoorSerial.SubSerial), "提示");
                        return null;
                    }
                    else
                    {
                        MessageBox.Show("不存在该系列的风管内机.", "提示");
                        return null;
                    }
                }
            }
            else
            {
                MessageBox.Show("没有找到所选系列(及辅电类型)的型号.", "提示");
                return null;
            }
        }

        public static void FastSelectBranchTube(LinkSystem linkSystem)
        {
            // The selector is created for this link system and run; this method returns nothing.
            LinkSelector selector = LinkFactory.CreateLinkSelector(linkSystem);
            selector.SelectModel();
        }
    }
}
