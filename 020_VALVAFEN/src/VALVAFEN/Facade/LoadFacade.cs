/*
 * Loads and saves localization text. LoadLangFrm registers the form names listed in the langform
 * config setting with Localization and then loads the configured language. SaveLangMemory copies
 * Localization's dictionaries and the registration flag into a LocalizationDir and serializes it
 * to LocalLang.xml under SaveMemoryPath. GetLangMemory deserializes that same file.
 */
using System;
using System.Data;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using DranoRen.ServiceFacade;

namespace VALVAFEN.Facade
{
    /// <summary>
    /// 加载外观类
    /// </summary>
    public class LoadFacade
    {
        /// <summary>
        /// 缓存
        /// </summary>
        private static CacheMg cache = new CacheMg("sysdata");

        /// <summary>
        /// 加载语言界面
        /// </summary>
        public static void LoadLangFrm()
        {
            string langForms = VALVAFEN.Common.Utiltity.Config.AppConfigGet("langform", "");
            // Line breaks are removed so a multi-line setting splits on commas alone; an empty or
            // blank setting skips both AddForm and Load.
            langForms = langForms.Replace("\r\n", "").Trim();

            if (!String.IsNullOrWhiteSpace(langForms))
            {
                string[] fromName = langForms.Split(',');
                foreach (string fn in fromName)
                {
                    // Names are trimmed, so "FrmA, FrmB" registers FrmA and FrmB, while an empty
                    // item between two commas is passed on as an empty name.
                    Localization.AddForm(fn.Trim());
                }

                // Load runs once, after every listed form name has been added.
                Localization.Load(VALVAFEN.Common.LocalSetting.SettingPar.Language);
            }
        }

        /// <summary>
        /// 缓存数据
        /// </summary>
        public static void CacheData()
        {
            
        }

        public static bool flag = false;

        public static bool loadOne = false;
        /// <summary>
        /// 保存语言数据至本地
        /// </summary>
        public static void SaveLangMemory()
        {
            LocalizationDir localDic = new LocalizationDir();

            // Saves whatever Localization holds at the moment of the call.
            localDic.Menu = Localization.Menu;
            localDic.Toolbar = Localization.Toolbar;
            localDic.Forms = Localization.Forms;
            localDic.Dialog = Localization.Dialog;
            localDic.Others = Localization.Others;
            localDic.GridColumn = Localization.GridColumn;
            localDic.IsRegister = VALVAFEN.Common.LocalSetting.IsRegister;  

            // SaveMemoryPath is joined by plain concatenation, so it needs a trailing separator
            // for the file to land inside that folder; GetLangMemory reads the same name.
            VALVAFEN.Common.Utiltity.FileSerialize(VALVAFEN.Common.LocalSetting.SaveMemoryPath + "LocalLang.xml", localDic);
        }

        public static bool IsLoadDataFinished = false;
        public static DataTable kdata = null;

        /// <summary>
        /// 获取本地语言数据
        /// </summary>
        /// <returns></returns>
        public static VALVAFEN.Comm.LocalizationDir GetLangMemory()
        {
            // The 'as' cast yields null when the deserialized object is not a LocalizationDir, so
            // callers must check for null.
            return VALVAFEN.Common.Utiltity.FileDeSerialize(VALVAFEN.Common.LocalSetting.SaveMemoryPath + "LocalLang.xml") as LocalizationDir;
        }
    }
}
