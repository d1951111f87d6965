/*
 * Wraps the ConfigHelper singleton in static calls for recent-file history, user info, the price,
 * Burthen and Sorft update switches, and the logon address. Each wrapper fetches the instance with
 * GetInstance and delegates to one matching method, so all callers share the same configuration
 * state. Apart from GetLogonUri, every wrapper catches any exception, writes its text to
 * XmlLogger, and returns a fallback value: null for reads of objects, false for switches, and
 * nothing for setters.
 */
using System;
using System.Collections.Generic;

namespace ReserveInfo
{
    /// <summary>
    /// 配置文件管理类
    /// </summary>
    public class ConfigHelperManager
    {
        /// <summary>
        /// 保存最近打开的文件记录
        /// </summary>
        /// <param name="_path">路径必须在后边带"\"</param>
        public static void setLastFiles(string _path)
        {
            // A failed save is only logged, so the caller gets no signal that the history was not
            // recorded.
            try
            {
                // The instance is fetched on every call rather than cached here, so this class
                // holds no state of its own.
                ConfigHelper confighelper = ConfigHelper.GetInstance();
                confighelper.AnalyzeLastFile(_path);
            }
            catch (Exception e)
            {
                XmlLogger.Write("setLastFiles()配置文件出问题:" + e.ToString());
            }
        }

        /// <summary>
        /// 获取最近打开的文件记录
        /// </summary>
        /// <returns></returns>
        public static List<UsedFile> getLastFiles()
        {
            try
            {
                ConfigHelper confighelper = ConfigHelper.GetInstance();
                List<UsedFile> ufs = confighelper.ReadLastFiles();
                return ufs;
            }
            catch (Exception e)
            {
                XmlLogger.Write("getLastFiles()配置文件出问题:" + e.ToString());
                // Null means reading failed, so callers must check for it before iterating the
                // list.
                return null;
            }

        }

        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> GetUserInfo()
        {
            try
            {
                ConfigHelper confighelper = ConfigHelper.GetInstance();
                // A failure anywhere in the read, including inside GetInstance, lands in the catch
                // and yields null.
                return confighelper.GetUserInfo();
            }
            catch (Exception e)
            {
                XmlLogger.Write("GetUserInfo()配置文件出问题:" + e.ToString());
                return null;
            }
        }

        /// <summary>
        /// 设置用户信息
        /// </summary>
        /// <param name="dicInfo"></param>
        public static void SetUserInfo(Dictionary<string, string> dicInfo)
        {
            try
            {
                ConfigHelper confighelper = ConfigHelper.GetInstance();
                // As with the other setters, an exception is logged and swallowed, so the
                // dictionary may not have been stored.
                confighelper.SetUserInfo(dicInfo);
            }
            catch (Exception e)
            {
                XmlLogger.Write("SetUserInfo()配置文件出问题:" + e.ToString());
            }
        }

        /// <summary>
        /// 获取是否启用价格更新
        /// </summary>
        /// <returns></returns>
        public static bool GetPriceUpdate()
        {
            try
            {
                ConfigHelper confighelper = ConfigHelper.GetInstance();
                return confighelper.IsPriceUpdate();
            }
            catch (Exception e)
            {
                XmlLogger.Write("GetPriceUpdate()配置文件出问题:" + e.ToString());
                // A failure reads as false, which cannot be told apart from the switch being off,
                // so updating is treated as disabled when the configuration cannot be read.
                return false;
            }
        }
        /// <summary>
        /// 设置是否启用价格更新
        /// </summary>
        /// <param name="isUpdate"></param>
        public static void SetPriceUpdate(bool isUpdate)
        {
            try
            {
                ConfigHelper confighelper = ConfigHelper.GetInstance();
                confighelper.SetPriceUpdate(isUpdate);
            }
            catch (Exception e)
            {
                XmlLogger.Write("SetPriceUpdate()配置文件出问题:" + e.ToString());
            }
        }
        /// <summary>
        /// 获取是否启用载荷上传
        /// </summary>
        /// <returns></returns>
        public static bool GetBurthenUpdate()
        {
            try
            {
                ConfigHelper confighelper = ConfigHelper.GetInstance();
                return confighelper.IsBurthenUpdate();
            }
            catch (Exception e)
            {
                XmlLogger.Write("GetBurthenUpdate()配置文件出问题:" + e.ToString());
                // Same fallback as GetPriceUpdate: when the configuration cannot be read, the
                // Burthen switch stays off.
                return false;
            }
        }
        /// <summary>
        /// 设置是否启用载荷上传
        /// </summary>
        /// <param name="isUpdate"></param>
        public static void SetBurthenUpdate(bool isUpdate)
        {
            try
            {
                ConfigHelper confighelper = ConfigHelper.GetInstance();
                confighelper.SetBurthenUpdate(isUpdate);
            }
            catch (Exception e)
            {
                XmlLogger.Write("SetBurthenUpdate()配置文件出问题:" + e.ToString());
            }
        }
        /// <summary>
        /// 获取是否启用软件更新
        /// </summary>
        /// <returns></returns>
        public static bool GetSorftUpdate()
        {
            try
            {
                ConfigHelper confighelper = ConfigHelper.GetInstance();
                // Any exception here also returns false, leaving software update disabled.
                return confighelper.IsSorftUpdate();
            }
            catch (Exception e)
            {
                XmlLogger.Write("GetPriceUpdate()配置文件出问题:" + e.ToString());
                return false;
            }
        }
        /// <summary>
        /// 获取登陆地址
        /// </summary>
        /// <returns></returns>
        public static string GetLogonUri()
        {
            // There is no try/catch here, so any exception from GetInstance or GetLogonUri reaches
            // the caller instead of being logged.
            ConfigHelper confighelper = ConfigHelper.GetInstance();
            return confighelper.GetLogonUri();
        }

    }
}
