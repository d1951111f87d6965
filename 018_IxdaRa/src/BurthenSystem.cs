/*
 * Groups the rooms of one air-conditioning system under an outdoor series, with the system number
 * as a string and the pipe length and height limits as floats. The room list starts empty. Rooms
 * are held by reference, so one room object may also sit in a house's room list.
 */
using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// 一个空调系统：一台外机系列和它所带的房间；MaxDistance、MaxFall 为配管最大长度与落差（m）
    /// </summary>
    public class BurthenSystem
    {
        private string _acSystemNum;
        public string AcSystemNum
        {
            get { return _acSystemNum; }
            set { _acSystemNum = value; }
        }

        private OutdoorSerial _outdoorKind;
        public OutdoorSerial OutdoorKind
        {
            get { return _outdoorKind; }
            set { _outdoorKind = value; }
        }

        private List<BurthenRoom> _rooms = new List<BurthenRoom>();
        public List<BurthenRoom> Rooms
        {
            get { return _rooms; }
            set { _rooms = value; }
        }

        private float _maxDistance;
        public float MaxDistance
        {
            get { return _maxDistance; }
            set { _maxDistance = value; }
        }

        private float _maxFall;
        public float MaxFall
        {
            get { return _maxFall; }
            set { _maxFall = value; }
        }
    }
}
