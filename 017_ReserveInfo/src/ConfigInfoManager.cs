/*
 * Wraps the ConfigInfo singleton from GetInstance in static accessors, so callers can read and
 * change stored settings without handling errors themselves. Most members fetch the singleton,
 * forward one call, and log any exception through XmlLogger instead of rethrowing; on failure,
 * getters return null, true or false. Only some setters call Save after changing a value. The rest
 * leave the change in the singleton until a later Save, for example from UpdateProcess,
 * BackupPrice or a saving setter. UpdateProcess and BackupPrice keep the stored timestamp in step
 * with the database file's last write time, and the price password passes through EncryptHelper on
 * its way in and out.
 */
using System;
using System.Collections.Generic;
using VRFACLib;
using System.Windows.Forms;
using System.IO;
using IxdaRa;
namespace ReserveInfo
{
    /// <summary>
    /// 保存配置类
    /// </summary>
    public class ConfigInfoManager
    {
        /// <summary>
        /// Database file name, looked up in the application's base directory by
        /// _getMdbLastWirteTime.
        /// </summary>
        private const string _mdbFile = "HcacDb.mdb";

        private static DateTime _getMdbLastWirteTime()
        {
            // The file name is appended directly to BaseDirectory, with no separator inserted.
            String path = String.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, _mdbFile);
            FileInfo fileInfo = new FileInfo(path);
            // Returned as local time; callers compare it only through its Ticks value.
            return fileInfo.LastWriteTime;
        }

        /// <summary>
        /// Records the database file's write time in the configuration when none is stored yet or
        /// when the stored one differs, saving only in those cases.
        /// </summary>
        public static void UpdateProcess()
        {
            try
            {
                // Ticks count 100-nanosecond intervals, so any change in write time at that
                // resolution counts as a difference.
                long dres = _getMdbLastWirteTime().Ticks;
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                long cifg = configInfo.GetMdbLastWriteTime();
                // A stored value of zero means no timestamp has been recorded yet, so the current
                // one is written and saved.
                if (cifg == 0)
                {
                    configInfo.SetMdbLastWriteTiem(dres);
                    configInfo.Save();
                }
                else if (dres != cifg)
                {
                    // The timestamp is read from the file again here rather than reusing dres.
                    // When the stored and current values are equal, neither branch runs and
                    // nothing is written or saved.
                    configInfo.SetMdbLastWriteTiem(_getMdbLastWirteTime().Ticks);
                    configInfo.Save();
                }
            }
            catch (Exception e)
            {
                // Errors such as a failing configuration load or file access are only logged, so
                // the caller cannot tell whether the timestamp was updated.
                XmlLogger.Write("UpdateProcess()配置文件出问题:" + e.ToString());
            }
        }

        /// <summary>
        /// Unlike UpdateProcess, this always overwrites the stored timestamp with the current one
        /// and saves, whatever was stored before.
        /// </summary>
        public static void BackupPrice()
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                configInfo.SetMdbLastWriteTiem(_getMdbLastWirteTime().Ticks);
                configInfo.Save();
            }
            catch (Exception e)
            {
                XmlLogger.Write("BackupPrice()配置文件出问题:" + e.ToString());
            }
            
        }

        /// <summary>
        /// The list is handed to the configuration without calling Save, so it stays unsaved until
        /// a later Save.
        /// </summary>
        public static void SetselfAssistMaterial(List<AssistMaterial> sfMaterial)
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                configInfo.SetUserdefAssistMaterial(sfMaterial);
            }
            catch (Exception e)
            {
                XmlLogger.Write("SetselfAssistMaterial()配置文件出问题:" + e.ToString());
            }
        }

        /// <summary>
        /// Returns null if reading the configuration fails, so callers must handle null.
        /// </summary>
        public static string GetSellCorpName()
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                return configInfo.GetSellCorpName();
            }
            catch (Exception e)
            {
                XmlLogger.Write("SetselfAssistMaterial()配置文件出问题:" + e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Saves immediately after setting the name.
        /// </summary>
        public static void SetSellCorpName(string sellCorpName)
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                configInfo.SetSellCorpName(sellCorpName);
                configInfo.Save();
            }
            catch (Exception e)
            {
                XmlLogger.Write("SetselfAssistMaterial()配置文件出问题:" + e.ToString());
            }
        }

        /// <summary>
        /// The stored value is Base64 ciphertext and is decrypted before returning. An empty stored
        /// value yields an empty string. Malformed Base64 or data that fails to decrypt throws
        /// inside RMDecryption, is caught here, and yields null.
        /// </summary>
        public static string GetPricePassword()
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                return EncryptHelper.RMDecryption(configInfo.GetPricePassord());
            }
            catch (Exception e)
            {
                XmlLogger.Write("SetselfAssistMaterial()配置文件出问题:" + e.ToString());
                return null;
            }
        }

        /// <summary>
        /// A null or empty password is stored as an empty string because RMEncryption returns empty
        /// for those; anything else is stored encrypted, then saved.
        /// </summary>
        public static void SetPricePassword(string pricePassword)
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                configInfo.SetPricePassword(EncryptHelper.RMEncryption(pricePassword));
                configInfo.Save();
            }
            catch (Exception e)
            {
                XmlLogger.Write("SetPricePassword()配置文件出问题:" + e.ToString());
            }
        }

        public static string GetDeclare()
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                return configInfo.GetDeclare();
            }
            catch (Exception e)
            {
                XmlLogger.Write("GetDeclare()配置文件出问题:" + e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Saves immediately after setting the value.
        /// </summary>
        public static void SetDeclare(string declare)
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                configInfo.SetDeclare(declare);
                configInfo.Save();
            }
            catch (Exception e)
            {
                XmlLogger.Write("SetDeclare()配置文件出问题:" + e.ToString());
            }
        }

        /// <summary>
        /// No try/catch here: an exception from GetInstance or GetTempNeed reaches the caller,
        /// unlike the string getters, which return null.
        /// </summary>
        public static ETemperatureNeed GetTempNeed()
        {
            ConfigInfo configInfo = ConfigInfo.GetInstance();
            return configInfo.GetTempNeed();
        }

        /// <summary>
        /// Not saved here; the value persists only once some later call invokes Save.
        /// </summary>
        public static void SetTempNeed(ETemperatureNeed tempNeed)
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                configInfo.SetTempNeed(tempNeed);
            }
            catch (Exception e)
            {
                XmlLogger.Write("SetTempNeed()配置文件出问题:" + e.ToString());
            }
        }

        /// <summary>
        /// Like GetTempNeed, any exception propagates to the caller.
        /// </summary>
        public static EPowerType GetPowerType()
        {
            ConfigInfo configInfo = ConfigInfo.GetInstance();
            return configInfo.GetPowerType();
        }

        /// <summary>
        /// Not saved here; the value persists only once some later call invokes Save.
        /// </summary>
        public static void SetPowerType(EPowerType powerType)
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                configInfo.SetPowerType(powerType);
            }
            catch (Exception e)
            {
                XmlLogger.Write("SetPowerType()配置文件出问题:" + e.ToString());
            }
        }

        public static string GetAreaProvice()
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                return configInfo.GetAreaProvice();
            }
            catch (Exception e)
            {
                XmlLogger.Write("GetAreaProvice()配置文件出问题:" + e.ToString());
                return null;
            }
        }

        public static string GetAreaCity()
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                return configInfo.GetAreaCity();
            }
            catch (Exception e)
            {
                XmlLogger.Write("GetAreaCity()配置文件出问题:" + e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Province and city are set by separate calls, and neither one saves.
        /// </summary>
        public static void SetAreaProvice(string provName)
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                configInfo.SetAreaProvice(provName);
            }
            catch (Exception e)
            {
                XmlLogger.Write("GetAreaCity()配置文件出问题:" + e.ToString());
            }
        }

        public static void SetAreaCity(string cityName)
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                configInfo.SetAreaCity(cityName);
            }
            catch (Exception e)
            {
                XmlLogger.Write("SetAreaCity()配置文件出问题:" + e.ToString());
            }
        }

        public static string GetExperenceAreaCity()
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                return configInfo.GetExperenceAreaCity();
            }
            catch (Exception e)
            {
                XmlLogger.Write("GetExperenceAreaCity()配置文件出问题:" + e.ToString());
                return null;
            }
        }

        public static void SetExperenceAeaCity(string cityName)
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                configInfo.SetExperenceAeaCity(cityName);
            }
            catch (Exception e)
            {
                XmlLogger.Write("SetExperenceAeaCity()配置文件出问题:" + e.ToString());
            }
        }

        /// <summary>
        /// Returns true when the configuration cannot be read, so the option defaults to being
        /// shown.
        /// </summary>
        public static bool GetShowOptionOrNot()
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                return configInfo.GetShowOptionOrNot();
            }
            catch (Exception e)
            {
                XmlLogger.Write("GetShowOptionOrNot()配置文件出问题:" + e.ToString());
                return true;
            }
        }

        public static void SetShowOptionOrNot(bool isShowSet)
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                configInfo.SetShowOptionOrNot(isShowSet);
            }
            catch (Exception e)
            {
                XmlLogger.Write("SetShowOptionOrNot()配置文件出问题:" + e.ToString());
            }
        }

        /// <summary>
        /// Returns false when the configuration cannot be read.
        /// </summary>
        public static bool GetByExperienceOrNot()
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                return configInfo.GetByExperienceOrNot();
            }
            catch (Exception e)
            {
                XmlLogger.Write("GetByExperienceOrNot()配置文件出问题:" + e.ToString());
                return false;
            }
        }

        public static void SetByExperienceOrNot(bool byExperience)
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                configInfo.SetByExperienceOrNot(byExperience);
            }
            catch (Exception e)
            {
                XmlLogger.Write("SetByExperienceOrNot()配置文件出问题:" + e.ToString());
            }
        }

        /// <summary>
        /// Returns null on failure, so callers must check before iterating.
        /// </summary>
        public static List<CustomUnitBurthen> GetCustomUnitBurthens()
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                return configInfo.GetCustomUnitBurthens();

            }
            catch (Exception e)
            {
                XmlLogger.Write("GetCustomUnitBurthens()配置文件出问题:" + e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Not saved here; the list persists only once some later call invokes Save.
        /// </summary>
        public static void SetCustomUnitBurthens(List<CustomUnitBurthen> cubs)
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                configInfo.SetCustomUnitBurthens(cubs);
            }
            catch (Exception e)
            {
                XmlLogger.Write("SetCustomUnitBurthens()配置文件出问题:" + e.ToString());
            }
        }

        /// <summary>
        /// Stores the temperature under the given city name, without saving.
        /// </summary>
        public static void SetBallTempByCity(string cityName, BallTemperature ballTemp)
        {
            try
            {
                ConfigInfo configInfo = ConfigInfo.GetInstance();
                configInfo.SetBallTempByCity(cityName, ballTemp);
            }
            catch (Exception e)
            {
                XmlLogger.Write("SetBallTempByCity()配置文件出问题:" + e.ToString());
            }
        }
    }
}
