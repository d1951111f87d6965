/*
 * Entry points for model selection. SelectModel derives heating priority from the house's city,
 * clamps the design heating temperature, and runs a system selector from SelectorFactory for each
 * system in the house, collecting the results. SelectRommIndoorModel computes one room's load and
 * picks its indoor units; it reports failures through message boxes and returns null.
 * SelectBranchTube hands a link system to the selector that LinkFactory builds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxdaRa;
using BurthenCalculator;
using ModeSelector;





using System.Windows.Forms;

namespace ModeSelector
{
    public class SelectorFacade
    {
        //该方法计算和选取所有系统的外机和室内机,
        //所有选出来的室内机已经放置在对应房间对象里
        //而所有选出来的外机已经放置在对应的系统对象里，
        //所有系统对象已经放置在house.systems的集合里。
        public static ModelHouse SelectModel(BurthenHouse house)
        {
            BurthenParameter paras = BurthenParameter.GetInstance();
            bool isPriorityHeat = paras.CheckHeatPriority(house.LieCity);

            BallTemperature ballTemp=null;
            // One BallTemperature instance is shared by every system selector, so the clamp below
            // affects them all.
            ballTemp = new BallTemperature(house.CoolOutDbTem, house.CoolOutWbTem, house.HeatOutDbTem);

            ModelHouse modelHouse = new ModelHouse();
            // The factory fixes heating or cooling selectors once for the whole house.
            SelectorFactory factory = new SelectorFactory(house.TemperatureNeed, isPriorityHeat);

            //如果是制热,且当地室外温度小于-18,制热选型采用-10度
            if ((house.TemperatureNeed & ETemperatureNeed.HEAT) == ETemperatureNeed.HEAT && isPriorityHeat)
            {
                if (ballTemp.HeatOutDbTem < -18)
                {
                    // Example: -25 becomes -10, while -15 stays as it is.
                    ballTemp.HeatOutDbTem = -10;
                }
            }
            //遍历house里的每一个系统.
            foreach (BurthenSystem bSystem in house.Systems)
            {
                SystemSelector selector = factory.CreateSelector(bSystem, ballTemp, house.PowerMode, house.TemperatureNeed);
                ModelSystem modelSystem = selector.SelectAcModel();
                if (modelSystem == null)
                {
                    // A null from any system abandons the whole house, discarding the systems
                    // already selected.
                    return null;                    
                }
                modelHouse.Systems.Add(modelSystem);
            }

            return modelHouse;
        }

        public static ModelRoom SelectRommIndoorModel(ArchBurthenRoom aRoom, string arcStyle, string lieCity, ETemperatureNeed tempNeed, EPowerType powerType)
        {
            //计算部分
            RoomBurthenCalculator roomBurden = HouseBurthenCalculator.CreatRoomBurthenCalculator(lieCity, arcStyle, tempNeed);
            BurthenRoom burthenRoom = roomBurden.GetBurthenRoom(aRoom);
            // An invalid load result stops selection; the message shown depends on whether the
            // room type is empty.
            if (burthenRoom.IsInvalid)
            {
                if (burthenRoom.Use == "")
                {
                    MessageBox.Show("未设置房间的类型不能计算负荷值,无法进行空调选型!", "提示");
                    return null;
                }
                MessageBox.Show("类型为" + burthenRoom.Use + "的房间不能计算负荷值,无法进行空调选型!", "提示");
                return null;
            }

            //选型部分.
            BurthenParameter paras = BurthenParameter.GetInstance();
            bool isPriorityHeat = paras.CheckHeatPriority(lieCity);
            RoomSelector roomSelector;

            // Rooms whose indoor serial ID is in this list use the duct room selectors; all other
            // rooms use the Valvafen ones.
            List<int> ductIndoorSerialIds = new List<int> { 12, 13, 14 };


            // Uses the same heating rule as SelectorFactory: heating when the COOL bit is absent,
            // or when heat priority holds and a heating bit is set. For example, COOL and HEAT
            // without priority selects cooling.
            if ((tempNeed & ETemperatureNeed.COOL) == 0 ||
                (tempNeed & ETemperatureNeed.HEAT_ONLY) == ETemperatureNeed.HEAT_ONLY && isPriorityHeat ||
                (tempNeed & ETemperatureNeed.HEAT) == ETemperatureNeed.HEAT && isPriorityHeat)
            {
                if (ductIndoorSerialIds.Contains(burthenRoom.IndoorSerial.ID))
                {
                    roomSelector = new HeatDuctRoomSelector(burthenRoom);
                }
                else
                {
                    roomSelector = new HeatValvafenRoomSelector(burthenRoom);
                }
            }
            else
            {
                if (ductIndoorSerialIds.Contains(burthenRoom.IndoorSerial.ID))
                {
                    roomSelector = new CoolDuctRoomSelector(burthenRoom);
                }
                else
                {
                    roomSelector = new CoolValvafenRoomSelector(burthenRoom);
                }
            }

            if (roomSelector.GetSerialIndoors(powerType,tempNeed))
            {
                // Only a successful model pick returns the room; the two messages below separate
                // duct series from the rest.
                if (roomSelector.SelectIndoorModel())
                {
                    return roomSelector.Room;
                }
                if (ductIndoorSerialIds.Contains(burthenRoom.IndoorSerial.ID))
                {
                    MessageBox.Show(string.Format("{0}不能满足该房间的负荷要求,请选择多联机.",burthenRoom.IndoorSerial.SubSerial), "提示");
                    return null;
                }
                else
                {
                    MessageBox.Show("不存在该系列的风管内机.", "提示");
                    return null;
                }
            }
            
            // Reached when the room selector finds no models of the chosen series for this power
            // type.
            MessageBox.Show("没有找到所选系列(含辅电类型)的型号.", "提示");
            return null;
        }
        public static void SelectBranchTube(LinkSystem linkSystem)
        {
             LinkSelector selector= LinkFactory.CreateLinkSelector(linkSystem);
             selector.SelectModel();
        }
    }
}
