namespace VALVAFEN.Common
{
    /// <summary>
    /// 网络登录状态
    /// </summary>
    public class NetworkManager
    {
        /// <summary>
        /// 登录认证是否为管理员
        /// </summary>
        public static bool isCheckOK = false;
    }
}
