namespace DranoRen.ServiceEntity
{
    /// <summary>
    /// One user's last online sign-in, kept on this machine for signing in offline. The password
    /// is kept as a hash only.
    /// </summary>
    public class LoginSetting
    {
        public string UserName;
        public string GUID;
        public string PasswordHash;
        public string LoginTime;
    }
}
