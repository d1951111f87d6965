/*
 * Serializable row that ties one indoor unit entry to a group. It keeps the group's Guid and name,
 * the unit's Guid and name, its system number, control fields, room, floor and creation type as
 * plain get/set properties. The names are stored separately from the Guids, so nothing in this
 * class keeps them in step when a group or unit changes. Callers fill every field themselves.
 */
using System;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 组-Idus
    /// </summary>
    [Serializable]
    public class GroupIdus
    {
        /// <summary>
        /// Identifies this link row itself, separate from GroupId and IdusId.
        /// </summary>
        private Guid _id;
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private Guid _groupId;
        public Guid GroupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }
        private string _groupName;
        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }

        /// <summary>
        /// Guid of the indoor unit in the group; IdusName and SystemNum beside it are separate
        /// fields set by callers, not looked up from it.
        /// </summary>
        private Guid _idusId;
        public Guid IdusId
        {
            get { return _idusId; }
            set { _idusId = value; }
        }
        private string _idusName;
        public string IdusName
        {
            get { return _idusName; }
            set { _idusName = value; }
        }
        private string _systemNum;
        public string SystemNum
        {
            get { return _systemNum; }
            set { _systemNum = value; }
        }
        private string _controlModel;
        public string ControlModel
        {
            get { return _controlModel; }
            set { _controlModel = value; }
        }
        private string _controlType;
        public string ControlType
        {
            get { return _controlType; }
            set { _controlType = value; }
        }

        /// <summary>
        /// 分组的创建方式（导出Word时只统计为1的端子）；没有界面设置它
        /// </summary>
        public int CreateType { get; set; }

        /// <summary>
        /// 室内机所在房间的 UnitId（RoomUnit.AreaId）
        /// </summary>
        private Guid _areaId;
        public Guid AreaId
        {
            get { return _areaId; }
            set { _areaId = value; }
        }

        /// <summary>
        /// 楼层（系统）名称，加入分组时写入
        /// </summary>
        private string _floorName;
        public string FloorName
        {
            get { return _floorName; }
            set { _floorName = value; }
        }

        /// <summary>
        /// Set alongside FloorName; nothing here checks that the two describe the same floor.
        /// </summary>
        private Guid _floorId;
        public Guid FloorId
        {
            get { return _floorId; }
            set { _floorId = value; }
        }
    }
}
