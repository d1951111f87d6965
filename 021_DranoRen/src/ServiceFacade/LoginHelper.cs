using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using DranoRen.ServiceEntity;

namespace DranoRen.ServiceFacade
{
    /// <summary>
    /// Keeps the users who signed in online on this machine (xml/LoginSetting.xml beside the
    /// program), so that they can sign in again without the server.
    /// </summary>
    public class LoginHelper
    {
        private static string FileName
        {
            get { return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xml"), "LoginSetting.xml"); }
        }

        /// <summary>
        /// The same name always gives the same GUID.
        /// </summary>
        public static string GetGUID(string userName)
        {
            using (MD5 md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(userName))).ToString();
            }
        }

        /// <summary>
        /// Records a sign-in that the server accepted, replacing the user's earlier one.
        /// </summary>
        public static void SaveLoginSetting(string userName, string password, string guid, string loginTime)
        {
            XmlConfigProvider<List<LoginSetting>> provider = new XmlConfigProvider<List<LoginSetting>>(FileName);
            List<LoginSetting> settings = provider.GetConfig() ?? new List<LoginSetting>();
            settings.RemoveAll(p => p.UserName == userName);
            LoginSetting setting = new LoginSetting();
            setting.UserName = userName;
            setting.GUID = guid;
            setting.PasswordHash = Hash(guid, password);
            setting.LoginTime = loginTime;
            settings.Add(setting);
            provider.SetConfig(settings);
        }

        /// <summary>
        /// True when this user signed in online here before with this password.
        /// </summary>
        public static bool IsVolidLocalUser(string userName, string password)
        {
            if (!File.Exists(FileName))
            {
                return false;
            }
            List<LoginSetting> settings = new XmlConfigProvider<List<LoginSetting>>(FileName).GetConfig() ?? new List<LoginSetting>();
            LoginSetting setting = settings.Find(p => p.UserName == userName);
            return setting != null && setting.PasswordHash == Hash(setting.GUID, password);
        }

        private static string Hash(string guid, string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(guid + password)));
            }
        }
    }
}
