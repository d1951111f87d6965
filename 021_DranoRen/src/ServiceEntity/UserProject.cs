/*
 * Plain data holder for one user project record, as exchanged with the service inside ServiceData.
 * It covers who owns the project, counters and price figures, review status, the property address
 * and contacts, location, building parameters and descriptive extras. It has no logic, and each
 * property passes straight through to its field. RoomCount and Remarks start with placeholder text
 * rather than null, so a new instance already has values for them. Every other string starts null
 * and every number at 0.
 */
using System;

namespace DranoRen.ServiceEntity
{
    public class UserProject
    {
        private string userName;
        private string projectName;
        private string peopleName;
        /// <summary>
        /// downloadCount and goodCount are plain ints with no bounds applied here.
        /// </summary>
        private int downloadCount;
        private int goodCount;
        /// <summary>
        /// totalPrice and subPrice are floats, so decimal amounts are stored with binary rounding;
        /// for example, 0.1 is held as about 0.100000001.
        /// </summary>
        private float totalPrice;
        private string ownerStreet;  //小区街道楼号
        /// <summary>
        /// checkStatus is a bare int that starts at 0, and this class defines no status values for
        /// it.
        /// </summary>
        private int checkStatus;  //验证情况
        private string ownerGarden;  //小区大厦名
        private string ownerBuilding;  //楼座
        private string ownerRoomNum;  //房号
        /// <summary>
        /// This field is named projectCreatedTime here, where TempletRoom uses createdTime. It is
        /// DateTime.MinValue until set.
        /// </summary>
        private DateTime projectCreatedTime;  //创建的时间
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
        private int eTemperatureNeed;  //冷负荷
        private int ePowerType;   //能源类别
        private int generation; //发电机
        private int corner; //直角转角数
        private float syncIndex;//异形度
        private string corporation;
        private string corpDeclare;
        private bool isDrawProject;//是否手绘片工程
        private int floorCount;//楼层数
        /// <summary>
        /// _area is a double, unlike the float price fields.
        /// </summary>
        private double _area;//建筑面积;
        /// <summary>
        /// RoomCount is a string, not a number, so it can hold this placeholder text; code that
        /// parses it must cope with non-numeric values.
        /// </summary>
        private string _roomcount = "未定义";//房间数量
        /// <summary>
        /// Setting Remarks to null replaces the placeholder, and nothing here restores it.
        /// </summary>
        private string _remarks = "暂无备注";//备注信息
        private float subPrice;//价格差

        public string UserName { get { return userName; } set { userName = value; } }
        public string ProjectName { get { return projectName; } set { projectName = value; } }
        public string PeopleName { get { return peopleName; } set { peopleName = value; } }
        public int DownloadCount { get { return downloadCount; } set { downloadCount = value; } }
        public int GoodCount { get { return goodCount; } set { goodCount = value; } }
        public float TotalPrice { get { return totalPrice; } set { totalPrice = value; } }
        public string OwnerStreet { get { return ownerStreet; } set { ownerStreet = value; } }
        public int CheckStatus { get { return checkStatus; } set { checkStatus = value; } }
        public string OwnerGarden { get { return ownerGarden; } set { ownerGarden = value; } }
        public string OwnerBuilding { get { return ownerBuilding; } set { ownerBuilding = value; } }
        public string OwnerRoomNum { get { return ownerRoomNum; } set { ownerRoomNum = value; } }
        public DateTime ProjectCreatedTime { get { return projectCreatedTime; } set { projectCreatedTime = value; } }

        public string OwnerName { get { return ownerName; } set { ownerName = value; } }
        public string OwnerTel { get { return ownerTel; } set { ownerTel = value; } }
        public string OwnerAddress { get { return ownerAddress; } set { ownerAddress = value; } }
        public string OwnerEmail { get { return ownerEmail; } set { ownerEmail = value; } }

        public string SellerName { get { return sellerName; } set { sellerName = value; } }
        public string SellerTel { get { return sellerTel; } set { sellerTel = value; } }
        public DateTime UploadTime { get { return uploadTime; } set { uploadTime = value; } }
        public string ArchStyle { get { return archStyle; } set { archStyle = value; } }
        public string LieCity { get { return lieCity; } set { lieCity = value; } }
        public string LieProvice { get { return lieProvice; } set { lieProvice = value; } }
        public int ETemperatureNeed { get { return eTemperatureNeed; } set { eTemperatureNeed = value; } }
        public int EPowerType { get { return ePowerType; } set { ePowerType = value; } }

        public int Generation { get { return generation; } set { generation = value; } }
        public int Corner { get { return corner; } set { corner = value; } }
        public float SyncIndex { get { return syncIndex; } set { syncIndex = value; } }
        public string Corporation { get { return corporation; } set { corporation = value; } }
        public string CorpDeclare { get { return corpDeclare; } set { corpDeclare = value; } }

        public bool IsDrawProject { get { return isDrawProject; } set { isDrawProject = value; } }
        public int FloorCount { get { return floorCount; } set { floorCount = value; } }
        public double Area { get { return _area; } set { _area = value; } }
        public string RoomCount { get { return _roomcount; } set { _roomcount = value; } }
        public string Remarks { get { return _remarks; } set { _remarks = value; } }
        public float SubPrice { get { return subPrice; } set { subPrice = value; } }
    }
}
