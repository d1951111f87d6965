/*
 * Holds one selected system: its number, its outdoor series, the chosen outdoor unit, its rooms
 * and its selection errors. Rooms and SelectionInfo start as empty instances, while Outdoor stays
 * null until it is set.
 */
using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// 选型后的系统：所选外机与各房间（含所选内机）
    /// </summary>
    public class ModelSystem
    {
        public ModelSystem()
        {
        }

        // 系统编号与外机系列取自负荷系统
        public ModelSystem(BurthenSystem system)
        {
            _systemNum = system.AcSystemNum;
            _outdoorSerial = system.OutdoorKind;
        }

        private string _systemNum;
        public string SystemNum
        {
            get { return _systemNum; }
            set { _systemNum = value; }
        }

        private OutdoorSerial _outdoorSerial;
        public OutdoorSerial OutdoorSerial
        {
            get { return _outdoorSerial; }
            set { _outdoorSerial = value; }
        }

        private Outdoor _outdoor;
        public Outdoor Outdoor
        {
            get { return _outdoor; }
            set { _outdoor = value; }
        }

        private List<ModelRoom> _rooms = new List<ModelRoom>();
        public List<ModelRoom> Rooms
        {
            get { return _rooms; }
            set { _rooms = value; }
        }

        private SelectionInfo _selectionInfo = new SelectionInfo();
        public SelectionInfo SelectionInfo
        {
            get { return _selectionInfo; }
            set { _selectionInfo = value; }
        }
    }
}
