/*
 * Serializable record for one group: a Guid, a name, three control-related strings and a central
 * controller number. Each is a plain get/set property with no checks or defaults beyond the field
 * initial values.
 */
using System;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 组
    /// </summary>
    [Serializable]
    public class Group
    {
        private Guid _id;
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _control;
        public string Control
        {
            get { return _control; }
            set { _control = value; }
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
        /// 集中控制器ID
        /// </summary>
        private int _centralControlID;
        /// <summary>
        /// Reads 0 until set, since an int field starts at zero; the setter accepts any value.
        /// </summary>
        public int CentralControlID { get => _centralControlID; set => _centralControlID = value; }
    }
}
