/*
 * Plain data holder for one template room. It carries the room's name and image, the property's
 * street, garden, building and room number, owner and seller contacts, location, and building
 * parameters. It has no logic and no serialization attributes, so contract serializers read its
 * public read-write properties. Most of its location and building properties share names with
 * UserProject's, though the creation time there is ProjectCreatedTime.
 */
using System;

namespace DranoRen.ServiceEntity
{
    public class TempletRoom
    {

        private string userName;
        private string templetRoomName;
        private string imageName;
        /// <summary>
        /// The four owner address parts are stored separately, and nothing here joins them into one
        /// address.
        /// </summary>
        private string ownerStreet;  //小区街道楼号
        private string ownerGarden;  //小区大厦名
        private string ownerBuilding;  //楼座
        private string ownerRoomNum;  //房号
        /// <summary>
        /// createdTime and uploadTime are DateTime.MinValue until assigned.
        /// </summary>
        private DateTime createdTime;  //创建的时间
        private string ownerName;
        private string ownerTel;
        private string ownerAddress;
        private string ownerEmail;
        private string sellerName;  //卖家姓名
        private string sellerTel; //卖家电话
        private DateTime uploadTime;  //上传时间
        private string archStyle;  //建筑风格
        private string lieCity;   //所在地市
        private string lieProvice; //所在省份
        /// <summary>
        /// eTemperatureNeed, ePowerType, generation and corner are plain ints that start at 0; no
        /// range or code is checked here.
        /// </summary>
        private int eTemperatureNeed;  //冷负荷
        private int ePowerType;   //能源类别
        private int generation; //发电机
        private int corner; //直角转角数
        /// <summary>
        /// syncIndex is a float and is neither clamped nor validated.
        /// </summary>
        private float syncIndex;//异形度
        private string corporation;
        private string corpDeclare;
        /// <summary>
        /// isDrawProject is false by default.
        /// </summary>
        private bool isDrawProject;//是否手绘片工程

        /// <summary>
        /// Each property passes straight through to its field with no checks, so null or empty
        /// strings are stored as given.
        /// </summary>
        public string UserName { get { return userName; } set { userName = value; } }
        public string TempletRoomName { get { return templetRoomName; } set { templetRoomName = value; } }
        public string ImageName { get { return imageName; } set { imageName = value; } }
        public string OwnerStreet { get { return ownerStreet; } set { ownerStreet = value; } }
        public string OwnerGarden { get { return ownerGarden; } set { ownerGarden = value; } }
        public string OwnerBuilding { get { return ownerBuilding; } set { ownerBuilding = value; } }
        public string OwnerRoomNum { get { return ownerRoomNum; } set { ownerRoomNum = value; } }
        public DateTime CreatedTime { get { return createdTime; } set { createdTime = value; } }

        public string OwnerName { get { return ownerName; } set { ownerName = value; } }
        public string OwnerTel { get { return ownerTel; } set { ownerTel = value; } }
        public string OwnerAddress { get { return ownerAddress; } set { ownerAddress = value; } }
        public string OwnerEmail { get { return ownerEmail; } set { ownerEmail = value; } }

        public string SellerName { get { return sellerName; } set { sellerName = value; } }
        public string SellerTel { get { return sellerTel; } set { sellerTel = value; } }
        public DateTime UploadTime { get { return uploadTime; } set { uploadTime = value; } }
        public string ArchStyle { get { return archStyle; } set { archStyle = value; } }
        public string LieCity { get { return lieCity; } set { lieCity = value; } }
        /// <summary>
        /// LieProvice keeps the field's spelling, and renaming it changes the element name that
        /// serializers write.
        /// </summary>
        public string LieProvice { get { return lieProvice; } set { lieProvice = value; } }
        public int ETemperatureNeed { get { return eTemperatureNeed; } set { eTemperatureNeed = value; } }
        public int EPowerType { get { return ePowerType; } set { ePowerType = value; } }

        public int Generation { get { return generation; } set { generation = value; } }
        public int Corner { get { return corner; } set { corner = value; } }
        public float SyncIndex { get { return syncIndex; } set { syncIndex = value; } }
        public string Corporation { get { return corporation; } set { corporation = value; } }
        public string CorpDeclare { get { return corpDeclare; } set { corpDeclare = value; } }
        public bool IsDrawProject { get { return isDrawProject; } set { isDrawProject = value; } }
    }
}
