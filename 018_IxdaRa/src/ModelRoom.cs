/*
 * Extends a BurthenRoom with an ID, load figures kept as strings, the room's indoor units, an
 * advised unit count and selection info.
 */
using System.Collections.Generic;

namespace IxdaRa
{
    public class ModelRoom : BurthenRoom
    {
        public ModelRoom(){}
        /// <summary>
        /// Hands the source room to the base constructor only; the members declared here start
        /// fresh, with ID 0, null load strings, an empty Indoors list and a new SelectionInfo.
        /// </summary>
        public ModelRoom(BurthenRoom room):base(room) { }
        private int id;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        private string coolLoad;

        public string CoolLoad
        {
            get { return coolLoad; }
            set { coolLoad = value; }
        }
        private string windLoad;

        public string WindLoad
        {
            get { return windLoad; }
            set { windLoad = value; }
        }
        private string roomBurthen;

        public string RoomBurthen
        {
            get { return roomBurthen; }
            set { roomBurthen = value; }
        }
        /// <summary>
        /// Created with each instance and exposed without a setter, so callers add and remove units
        /// in this one list rather than replacing it.
        /// </summary>
        List<Indoor> _indoors = new List<Indoor>();
        public List<Indoor> Indoors {
            get { return _indoors; }
        }

        int _adviceIndoorNum;
        // 根据房间负荷计算需要几台室内机
        public int AdviceIndoorNum {
            get { return _adviceIndoorNum; }
            set { _adviceIndoorNum = value; }
        }

        SelectionInfo _selectionInfo = new SelectionInfo();

        public SelectionInfo SelectionInfo
        {
            get { return _selectionInfo; }
            set { _selectionInfo = value; }
        }
    }
}
