using System.Collections.Generic;
using IxdaRa;

namespace VALVAFEN.Project
{
    /// <summary>
    /// 当前工程的空调系统数据：选型用的系列组合和负荷计算得到的房间负荷
    /// </summary>
    public class ACSysMag
    {
        /// <summary>
        /// 当前区域可选的系列组合
        /// </summary>
        public static List<Resolution> acGroupList = new List<Resolution>();
        /// <summary>
        /// 负荷计算后的房间负荷
        /// </summary>
        public static List<BurthenRoom> acRoomList = new List<BurthenRoom>();
    }
}
