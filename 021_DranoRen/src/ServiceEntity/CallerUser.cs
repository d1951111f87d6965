using System;
using System.Runtime.Serialization;

namespace DranoRen.ServiceEntity
{
    /// <summary>
    /// 自定义类-用户登录使用的对象
    /// </summary>
    [Serializable, DataContract]
   public class CallerUser
    {
        /// <summary>
        /// 用户登陆唯一标识
        /// </summary>
        [DataMember(IsRequired = true, Order = 0)]
        public string CustomKey { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        [DataMember(Name = "UserID", IsRequired = true, Order = 1)]
        public string UserID { get; set; }
        /// <summary>
        /// 用户状态
        /// </summary>
        [DataMember(Name = "UserState", IsRequired = true, Order = 2)]
        public int UserState { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        [DataMember(Name = "DateTime", IsRequired = true, Order = 3)]
        public string DateTime { get; set; }
    }
}
