using System;

namespace DranoRen.ServiceEntity
{
    #region 系统返回的数据结构

    /// <summary>传输的xml为文件流或为传输xml列表字符串
    /// 
    /// </summary>
    public enum XmlResourceType
    {
        /// <summary>
        /// Explicit values start at 1, so a default (zero) value matches neither member.
        /// </summary>
        FileStream = 1,
        StringStream = 2
    }
    /// <summary>
    /// Shared project record; as a struct it is copied on assignment, and its strings default to
    /// null and numbers to zero when not set.
    /// </summary>
    public struct ProjectData
    {
        /// <summary>工程文件拥有者
        /// 
        /// </summary>
        public string UserName;
        /// <summary>授权公司ID
        /// 
        /// </summary>
        public int CompanyID;
        /// <summary>工程名称
        /// 
        /// </summary>
        public string ProjectName;
        /// <summary>工程在Server端的名称
        /// 
        /// </summary>
        public string ServerProjectName;
        /// <summary>创建时间
        /// 
        /// </summary>
        public DateTime CreatedTime;
        /// <summary>
        /// 园区地址
        /// </summary>
        public string Street;
        /// <summary>
        /// 小区名称
        /// </summary>
        public string Garden;
        /// <summary>
        /// 楼幢号
        /// </summary>
        public string Building;
        /// <summary>
        /// 房间号
        /// </summary>
        public string RoomNum;
        /// <summary>
        /// 客户名称
        /// </summary>
        public string OwnerName;
        /// <summary>
        /// 客户电话
        /// </summary>
        public string OwnerTel;
        /// <summary>
        /// 客户地址
        /// </summary>
        public string OwnerAddress;
        /// <summary>
        /// 客户邮箱
        /// </summary>
        public string OwnerEmail;
        /// <summary>
        /// 公司
        /// </summary>
        public string SellerName;
        /// <summary>
        /// 公司联系方式
        /// </summary>
        public string SellerTel;
        /// <summary>
        /// 建筑风格
        /// </summary>
        public string ArchStyle;
        /// <summary>
        /// 建筑所在城市
        /// </summary>
        public string LieCity;
        /// <summary>
        /// 建筑所在省份
        /// </summary>
        public string LieProvice;
        /// <summary>
        /// 需求情况
        /// </summary>
        public int ETemperatureNeed;
        /// <summary>
        /// 能源方式
        /// </summary>
        public int EPowerType;
        /// <summary>
        /// 方案代次
        /// </summary>
        public int Generation;
        /// <summary>
        /// 角个数
        /// </summary>
        public int Corner;
        /// <summary>
        /// 当前同步的日志版本
        /// </summary>
        public float SyncIndex;
        /// <summary>
        /// 公司名所在的公司
        /// </summary>
        public string Corporation;
        /// <summary>
        /// 当前同步的日志版本说明
        /// </summary>
        public string CorpDeclare;
        /// <summary>
        /// 撤消次数
        /// </summary>
        public int UndoNum;
        /// <summary>
        /// 是否是画的CAD文件
        /// </summary>
        public bool IsDrawProject;
        /// <summary>
        /// 楼层数
        /// </summary>
        public int FloorCount;
        /// <summary>
        /// 工程状态0:没提交，1:待审核。2同意该工程进启门（已审核，通过）。3不同意该工程进启门（已审核，需要审核）。
        /// 
        /// </summary>
        public int CheckStatus;
        /// <summary>
        /// 状态0：默认为所有用户展示。1只对需要展示的人展示
        /// 
        /// </summary>
        public int ShowCondition;
        /// <summary>
        /// 工程好不好。0未评分，1.5.3差勉强，6.8.5一般。9.10.8好
        /// 
        /// </summary>
        public int ProjectGood;
        /// <summary>评分人数
        /// 
        /// </summary>
        public int GoodCount;
        /// <summary>工程总价
        /// 
        /// </summary>
        public float TotalPrice;
        /// <summary>
        /// 总面积
        /// </summary>
        public double Area;
        /// <summary>
        /// 房间个数
        /// </summary>
        public string RoomCount;
        /// <summary>
        /// 工程价格
        /// </summary>
        public float SubPrice;
    }
    #endregion
}
