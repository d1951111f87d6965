/*
 * Holds process-wide settings as public static fields. These cover the login area and language,
 * feature switches, registration state, the load display mode and three shared Calibri fonts. The
 * fields start at the values shown and can be reassigned anywhere without locking. GetRegCode is
 * the only member that reads external state, namely the current user's registry.
 */
using System;
using System.Drawing;
using System.IO;
using Microsoft.Win32;

namespace VALVAFEN.Common
{
    /// <summary>
    /// 本地设置：登录时选择的区域和语言、系统功能开关、注册状态、界面字体
    /// </summary>
    public class LocalSetting
    {
        /// <summary>
        /// 登录时选择的参数
        /// </summary>
        public class SettingPar
        {
            /// <summary>
            /// 区域ID（1 亚洲，2 北美，...）
            /// </summary>
            public static string AREA = "1";

            /// <summary>
            /// 语言（lang-zh、lang-en、...）
            /// </summary>
            public static string Language = "lang-en";

            /// <summary>
            /// 是否中国区
            /// </summary>
            public static bool IsChina
            {
                // The comparison is exact and case-sensitive, so any other spelling such as
                // "LANG-ZH" counts as not China.
                get { return Language == "lang-zh"; }
            }
        }

        /// <summary>
        /// 分歧管等数据按区域取的两类
        /// </summary>
        public enum PostArea
        {
            ASIA = 1,
            EUROPE = 3
        }

        /// <summary>
        /// 是否记录撤销重做数据
        /// </summary>
        public static bool IsUndoData = true;

        /// <summary>
        /// 是否开启系统相关功能（App.config的IsOpenSys）
        /// </summary>
        public static bool IsOpenSys = true;

        /// <summary>
        /// 软件是否已注册
        /// </summary>
        public static bool IsRegister = false;

        /// <summary>
        /// 负荷显示方式：0 冷负荷，1 热负荷
        /// </summary>
        public static int ShowCool = 0;

        /// <summary>
        /// 本地缓存文件（语言等）所在目录
        /// </summary>
        public static string SaveMemoryPath
        {
            // Path.Combine adds "xml" to the program directory, and the separator appended
            // afterwards makes the result usable as a prefix, for example C:\App\ becomes
            // C:\App\xml\.
            get { return Path.Combine(Utiltity.GetStartPath, "xml") + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// These are shared Font instances that are never disposed here; callers should not dispose
        /// them, because every user holds the same object.
        /// </summary>
        public static Font Font_9 = new Font("Calibri", 9F);
        public static Font Font_10 = new Font("Calibri", 10F);
        public static Font Font_12 = new Font("Calibri", 12F);

        /// <summary>
        /// 注册表中保存的注册码（注册时写入的子项名）；没有注册时为空
        /// </summary>
        public static string GetRegCode()
        {
            // OpenSubKey opens the key read-only and returns null when the key is missing, which
            // leads to the empty result below.
            using (RegistryKey reg = Registry.CurrentUser.OpenSubKey("Software\\Jalsato Electric Appliances\\Jalsato Home AC Selector"))
            {
                if (reg == null)
                {
                    return string.Empty;
                }
                string[] names = reg.GetSubKeyNames();
                // Only the first subkey name counts as the code; a key with no subkeys gives an
                // empty string.
                return names.Length > 0 ? names[0] : string.Empty;
            }
        }
    }
}
