/*
 * General-purpose DataContract envelope for service calls. A request or reply fills whichever
 * typed slots it needs, from string arrays and dictionaries to a DataTable, image bytes and the
 * TempletRoom, UserProject and UserPotency entities. Every member is marked IsRequired, so reading
 * a message that lacks any element fails to deserialize it. Wire order follows the Order values,
 * not declaration order. Wire names come from each attribute's Name, which differs in case or
 * spelling from some property names.
 */
using System;
using System.Collections.Generic;
using DranoRen.ServiceFacade;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace DranoRen.ServiceEntity
{
    /// <summary>
    /// [Serializable] lets field-based formatters copy the private backing fields, while the
    /// DataContractSerializer uses only the marked properties.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ServiceData 
    {
        

        private string[] _User;
        [DataMember(Name = "User", IsRequired = true, Order = 0)]
         public string[] User
        {
            get { return _User; }
            set { _User = value; }
        }

        private List<string[]> _listData;
        [DataMember(Name = "ListData", IsRequired = true, Order = 1)]

        public List<string[]> ListData
        {
            get { return _listData; }
            set { _listData = value; }
        }

        private List<string> _slistData;

        /// <summary>
        /// Order 16 puts sListData near the end of the message even though it is declared third;
        /// only DictData (Order 17) comes after it.
        /// </summary>
        [DataMember(Name = "sListData", IsRequired = true, Order = 16)]
        public List<string> sListData
        {
            get { return _slistData; }
            set { _slistData = value; }
        }

        private Dictionary<string, int> _sdictData;

        /// <summary>
        /// With Order 2, sDictData follows User (Order 0) and ListData (Order 1) on the wire.
        /// </summary>
        [DataMember(Name = "sDictData", IsRequired = true, Order = 2)]
        public Dictionary<string, int> sDictData
        {
            get { return _sdictData; }
            set { _sdictData = value; }
        }

        /// <summary>
        /// The dictionary keys are string arrays, which compare by reference. A lookup finds an
        /// entry only with the very array instance used as its key, not with another array of equal
        /// contents.
        /// </summary>
        private Dictionary<string[], int> _dictData;

        [DataMember(Name = "DictData", IsRequired = true, Order = 17)]

        public Dictionary<string[], int> DictData
        {
            get { return _dictData; }
            set { _dictData = value; }
        }

        private Dictionary<string, object> _objectdictData;
        /// <summary>
        /// Order 11 is shared with userPotency, and on ties DataContractSerializer sorts members by
        /// name, so ObjectDictData is written first. Its object values are serialized by their
        /// runtime types, which the serializer must know.
        /// </summary>
        [DataMember(Name = "ObjectDictData", IsRequired = true, Order = 11)]
        public Dictionary<string, object> ObjectDictData
        {
            get { return _objectdictData; }
            set { _objectdictData = value; }
        }

        /// <summary>
        /// nData and bSign start at 0 and false, so a message built without setting them still
        /// carries those values.
        /// </summary>
        private int _nData=0;
        [DataMember(Name="nData",IsRequired=true,Order=3)]
        public int nData
        {
            get { return _nData; }
            set { _nData = value; }
        }

        private bool _bSign=false;
        [DataMember(Name = "bSign", IsRequired = true, Order = 4)]
        public bool bSign
        {
            get { return _bSign; }
            set { _bSign = value; }
        }

        private DataTable _table;
        [DataMember(Name = "Table", IsRequired = true, Order = 5)]
        public DataTable Table
        {
            get { return _table; }
            set { _table = value; }
        }

        /// <summary>
        /// Time is DateTime.MinValue until set, and that value is sent as it is.
        /// </summary>
        private DateTime _time;

        [DataMember(Name = "Time", IsRequired = true, Order = 6)]
        public DateTime Time
        {
            get { return _time; }
            set { _time = value; }
        }

        private float[] _tData;
        [DataMember(Name = "tData", IsRequired = true, Order = 7)]
        public float[] tData
        {
            get { return _tData; }
            set { _tData = value; }
        }

        /// <summary>
        /// TempletRoom, UserProject and UserPotency carry no contract attributes, so they are
        /// serialized from their public read-write properties.
        /// </summary>
        private TempletRoom _room;
        [DataMember(Name = "templetRoom", IsRequired = true, Order = 8)]
        public TempletRoom templetRoom
        {
            get { return _room; }
            set { _room = value; }
        }

        /// <summary>
        /// The DataContractSerializer writes a byte array as one base64 text element.
        /// </summary>
        private byte[] _imagedata;
        [DataMember(Name = "ImageData", IsRequired = true, Order = 9)]
        public byte[] ImageData
        {
            get { return _imagedata; }
            set { _imagedata = value; }
        }

        private UserProject _userproject;

        [DataMember(Name = "userProject", IsRequired = true, Order = 10)]
        public UserProject userProject
        {
            get { return _userproject; }
            set { _userproject = value; }
        }

        private UserPotency _userpotency;

        [DataMember(Name = "userPotency", IsRequired = true, Order = 11)]
        public UserPotency userPotency 
        {
            get { return _userpotency; }
            set { _userpotency = value; }
        }

        private string _sData;

        [DataMember(Name = "sData", IsRequired = true, Order = 12)]
        public string sData
        {
            get { return _sData; }
            set { _sData = value; }
        }

        private List<int> _listintData;

        [DataMember(Name = "ListintData", IsRequired = true, Order = 13)]
        public List<int> ListintData
        {
            get { return _listintData; }
            set { _listintData = value; }
        }

        private int[] _intUser;
        [DataMember(Name="intUser",IsRequired=true,Order=14)]
        public int[] intUser
        {
            get { return _intUser; }
            set { _intUser = value; }
        }

        private bool[] _boolUser;

        /// <summary>
        /// boolUser shares Order 15 with doubleUser; in name order, boolUser is written first.
        /// </summary>
        [DataMember(Name = "boolUser", IsRequired = true, Order = 15)]
        public bool[] boolUser
        {
            get { return _boolUser; }
            set { _boolUser = value; }
        }


        private double _dUser;
        /// <summary>
        /// This member is sent under the name doubleUser, while code reads it as dUser.
        /// </summary>
        [DataMember(Name = "doubleUser", IsRequired = true, Order = 15)]
        public double dUser
        {
            get { return _dUser; }
            set { _dUser = value; }
        }
    }
}
