/*
 * Loads four XML settings files from the xml folder under the application base directory into one
 * shared instance, then reads or edits them in memory and saves a file after each change. A
 * recent-files list lives in newList. ReadLastFiles fills it and drops missing files,
 * AnalyzeLastFile moves the current path to the end, and WriteLastFiles rewrites the LastUsed
 * element from it. Login and unit settings, update flags and the logon address are read or set as
 * element values. Methods that touch the documents catch every exception, log it through XmlLogger
 * and return null, false or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;

namespace ReserveInfo
{
    /// <summary>
    /// 配置信息读取。
    /// </summary>
    public class ConfigHelper
    {
        /// <summary>
        /// File names relative to the application base directory; the instance fields below join
        /// them into full paths.
        /// </summary>
        private const string _latefileName = "xml\\LateFiles.xml";
        private const string _fileSign = "xml\\LocalSetting.xml";
        private const string _WebConfig = "xml\\WebConfig.xml";
        private const string _UserConfig = "xml\\UserConfig.xml";
        /// <summary>
        /// Loaded once by _initialize and kept for the instance's lifetime; edits go to these
        /// in-memory trees and are then saved, so changes made to the files on disk after loading
        /// are not seen.
        /// </summary>
        private XDocument _xlatefileDoc;
        private XDocument _xSignDoc;
        private XDocument _WebConfigDoc;
        private XDocument _UserConfiDoc;
        private static ConfigHelper _instance = null;

        /// <summary>
        /// Creates the instance on the first call and returns it on every later call, so all
        /// callers share the same loaded documents and the same recent-files list.
        /// </summary>
        public static ConfigHelper GetInstance()
        {
            if (_instance == null)
                _instance = new ConfigHelper();
            return _instance;
        }
        /// <summary>
        /// Instance field initializers run before the constructor body, so these paths are set by
        /// the time _initialize loads the files. Example: base directory C:\App\ gives
        /// C:\App\xml\LateFiles.xml.
        /// </summary>
        private string _latefilePath = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, _latefileName);
        private string _fileSignPath = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, _fileSign);
        private string _WebConfigPath = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, _WebConfig);
        private string _UserConfigPath = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, _UserConfig);

        /// <summary>
        /// Working copy of the recent-files list shared by ReadLastFiles, AnalyzeLastFile and
        /// WriteLastFiles; WriteLastFiles saves whatever it holds, so it must be filled first.
        /// </summary>
        private List<UsedFile> newList = new List<UsedFile>();


        private ConfigHelper()
        {
            _initialize();
        }

        /// <summary>
        /// 初始化配置文件。
        /// </summary>
        private void _initialize()
        {
            // Loads in this order inside one try. If a load fails, that document and every one
            // after it stay null and the error is only logged. Later calls that use a null
            // document throw inside their own try and log again.
            try
            {
                _xlatefileDoc = XDocument.Load(_latefilePath);
                _WebConfigDoc = XDocument.Load(_WebConfigPath);
                _UserConfiDoc = XDocument.Load(_UserConfigPath);
                _xSignDoc = XDocument.Load(_fileSignPath);
            }
            catch (Exception ex)
            {
                XmlLogger.Write("_initialize():" + ex.ToString());
            }
        }

        /// <summary>
        /// 保存逻辑选择状态。
        /// </summary>
        private void SaveSign(string strPath)
        {
            try
            {
                // Saves the whole sign document to the given path; SetPriceUpdate and
                // SetBurthenUpdate call this after changing a flag.
                _xSignDoc.Save(strPath);
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SaveSign():" + ex.ToString());
            }
        }

        /// <summary>
        /// 读取上次用过的文件。
        /// </summary>
        public List<UsedFile> ReadLastFiles()
        {
            try
            {
                XElement xElem = _xlatefileDoc.Element("root").Element("LastUsed");
                // Each unit element needs both name and path attributes; a missing one throws,
                // which sends the method to its catch so it returns null.
                newList = xElem.Elements("unit").Select(x => new UsedFile() { Name = x.Attribute("name").Value, Path = x.Attribute("path").Value }).ToList();
                if (newList.Count > 0)
                {
                    // Removing at index i shifts later entries down, so i is decremented to check
                    // the same index again. Example: [a, b(missing), c] removes b at i=1, i drops
                    // to 0, then the loop increments it to 1 and checks c.
                    for (int i = 0; i < newList.Count; i++)
                    {
                        UsedFile ufile = newList[i];
                        if (!(System.IO.File.Exists(ufile.Path)))
                        {
                            newList.Remove(ufile);
                            i--;
                        }
                    }
                }
                // Returns the field itself, so changes the caller makes to this list are what
                // WriteLastFiles later writes.
                return newList;
            }
            catch (Exception ex)
            {
                XmlLogger.Write("ReadLastFiles()读取配置文件出问题." + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 读取内容写入配置文件。
        /// </summary>
        private void WriteLastFiles()
        {
            try
            {
                XElement xElem = _xlatefileDoc.Element("root").Element("LastUsed");
                // ReplaceAll removes every existing child and attribute of LastUsed, then adds one
                // unit element per list entry, so the saved file mirrors newList in order.
                xElem.ReplaceAll(newList.Select(x => new XElement("unit",
                                new XAttribute("name", x.Name),
                                new XAttribute("path", x.Path))).ToArray());
                _xlatefileDoc.Save(_latefilePath);
            }
            catch (Exception ex)
            {
                XmlLogger.Write("WriteLastFiles()配置文件出问题." + ex.ToString());

            }
        }


        /// <summary>
        /// 记录最新访问文件名和路径。
        /// </summary>
        public void AnalyzeLastFile(string _currPath)
        {
            try
            {
                string fileName = string.Empty;
                string filePath = _currPath;
                // Paths that do not exist on disk are ignored and nothing is written.
                if (File.Exists(filePath))
                {
                    // Takes the text after the last backslash as the name. Example: C:\a\b.xml has
                    // its last backslash at index 4, so Substring(5, 10 - 1 - 4) gives b.xml; with
                    // no backslash nIndex is -1 and the whole path is used.
                    int nIndex = filePath.LastIndexOf("\\");
                    fileName = filePath.Substring(nIndex + 1, filePath.Length - 1 - nIndex);

                    UsedFile ufile = new UsedFile(fileName, filePath);
                    // Reloads from the document, which also drops entries whose files are gone.
                    newList = ReadLastFiles();//当前配置文件已记录的列表
                    for (int i = 0; i < newList.Count; i++)
                    {
                        UsedFile _item = newList[i];
                        // Only the first entry with an equal path (exact, case-sensitive
                        // comparison) is removed; the current file is then appended, so the file
                        // just opened becomes the last entry.
                        if (_item.Path == filePath)
                        {
                            newList.Remove(_item);
                            break;
                        }
                    }
                    newList.Add(ufile);
                    WriteLastFiles();
                }
            }
            catch (Exception ex)
            {
                XmlLogger.Write("AnalyzeLastFile()配置文件出问题:" + ex.ToString());
            }

        }

        /// <summary>
        /// 读取登录信息。
        /// </summary>
        public Dictionary<string, string> GetUserInfo()
        {

            try
            {
                // Keys follow the element names: type, name and password, plus Metric,
                // Temperature, Capaticy, Weight, Length, Dimensions, PressurePa and Volume when
                // UnitInfo is present.
                Dictionary<string, string> dicInfo = new Dictionary<string, string>();
                dicInfo.Clear();
                XElement xElem = _UserConfiDoc.Element("root").Element("UserInfo");
                string _value = xElem.Element("type").Value;
                dicInfo.Add("type", _value);
                _value = xElem.Element("name").Value;
                dicInfo.Add("name", _value);
                _value = xElem.Element("password").Value;
                dicInfo.Add("password", _value);

                ////其实就是个全局配置，可以不从此读取此配置，可直接用单位换算该配置类
                XElement xUnit = _UserConfiDoc.Element("root").Element("UnitInfo");
                // UnitInfo is optional; when it is absent only the three login keys are returned.
                // A present UnitInfo lacking any child element throws, and the method returns
                // null.
                if (xUnit != null)
                {
                    string _unitsType = xUnit.Element("type").Value;////米/英美制
                    _unitsType = xUnit.Element("Metric").Value;///米制计量
                    dicInfo.Add("Metric", _unitsType);
                    _unitsType = xUnit.Element("Temperature").Value;///温度
                    dicInfo.Add("Temperature", _unitsType);
                    _unitsType = xUnit.Element("Capaticy").Value; /////容积
                    dicInfo.Add("Capaticy", _unitsType);
                    _unitsType = xUnit.Element("Weight").Value;///重量
                    dicInfo.Add("Weight", _unitsType);
                    _unitsType = xUnit.Element("Length").Value;///长度
                    dicInfo.Add("Length", _unitsType);
                    _unitsType = xUnit.Element("Dimensions").Value;///体积
                    dicInfo.Add("Dimensions", _unitsType);
                    _unitsType = xUnit.Element("PressurePa").Value;///压强
                    dicInfo.Add("PressurePa", _unitsType);
                    _unitsType = xUnit.Element("Volume").Value;///量度
                    dicInfo.Add("Volume", _unitsType);
                }

                return dicInfo;
            }
            catch (Exception ex)
            {
                XmlLogger.Write("GetUserInfo()配置文件出问题:" + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 设置登录信息。
        /// </summary>
        /// <param name="dicInfo">登录或单位信息。</param>
        public void SetUserInfo(Dictionary<string, string> dicInfo)
        {
            try
            {
                XElement xElem = _UserConfiDoc.Element("root").Element("UserInfo");
                // A missing key throws KeyNotFoundException; values set before the throw stay in
                // the in-memory document and are written by the next successful save.
                string _value = dicInfo["type"];
                // Convert.ToInt16 throws on a non-numeric type, which is caught and logged without
                // saving. Type 4 or 5 selects the unit settings and also stores the type in
                // UnitInfo; any other value stores the login fields.
                if (5 != Convert.ToInt16(_value) && 4 != Convert.ToInt16(_value))
                {
                    xElem.Element("type").SetValue(_value);
                    _value = dicInfo["name"];
                    xElem.Element("name").SetValue(_value);
                    _value = dicInfo["password"];
                    xElem.Element("password").SetValue(_value);
                }
                else
                {
                    xElem = _UserConfiDoc.Element("root").Element("UnitInfo");
                    xElem.Element("type").SetValue(_value);
                    _value = dicInfo["Metric"];
                    xElem.Element("Metric").SetValue(_value);
                    _value = dicInfo["Temperature"];
                    xElem.Element("Temperature").SetValue(_value);
                    _value = dicInfo["Capaticy"];
                    xElem.Element("Capaticy").SetValue(_value);
                    _value = dicInfo["Weight"];
                    xElem.Element("Weight").SetValue(_value);
                    _value = dicInfo["Length"];
                    xElem.Element("Length").SetValue(_value);
                    _value = dicInfo["Dimensions"];
                    xElem.Element("Dimensions").SetValue(_value);
                    _value = dicInfo["PressurePa"];
                    xElem.Element("PressurePa").SetValue(_value);
                    _value = dicInfo["Volume"];
                    xElem.Element("Volume").SetValue(_value);
                }
                // Writes the whole user document, including any UserInfo or UnitInfo values
                // already held in memory.
                _UserConfiDoc.Save(_UserConfigPath);
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SetUserInfo()配置文件出问题:" + ex.ToString());
            }

        }

        /// <summary>
        /// 判断价格是否更新。
        /// </summary>
        public bool IsPriceUpdate()
        {
            bool isPriceUpdate = false;
            try
            {
                XElement xElem = _xSignDoc.Element("root");
                string _temp = xElem.Element("priceUpdate").Value;
                // Exact, case-sensitive match: only the text true counts. True gives false, and a
                // missing element also gives false through the catch.
                if (_temp.Equals("true"))
                {
                    isPriceUpdate = true;
                }
                else
                {
                    isPriceUpdate = false;
                }
                return isPriceUpdate;
            }
            catch (Exception ex)
            {
                XmlLogger.Write("IsPriceUpdate()配置文件出问题:" + ex.ToString());
                return isPriceUpdate;
            }
        }

        /// <summary>
        ///  设置价格更新标志。
        /// </summary>
        /// <param name="isUpdate">是否更新。</param>
        public void SetPriceUpdate(bool isUpdate)
        {
            try
            {
                XElement xElem = _xSignDoc.Element("root");
                if (isUpdate)
                {
                    xElem.Element("priceUpdate").SetValue("true");
                }
                else
                {
                    xElem.Element("priceUpdate").SetValue("false");
                }
                // Passing the stored sign path writes the change back to LocalSetting.xml.
                SaveSign(_fileSignPath);
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SetPriceUpdate()配置文件出问题:" + ex.ToString());
            }
        }

        /// <summary>
        /// 是否升级。
        /// </summary>
        public bool IsSorftUpdate()
        {
            bool isUpdate = false;
            try
            {
                XElement xElem = _WebConfigDoc.Element("root");
                string _temp = xElem.Element("SorftUpdate").Value;
                // Unlike the sign flags, this check ignores case and trims, so " True " counts as
                // true.
                if (!string.IsNullOrEmpty(_temp) && _temp.ToUpper().Trim().Equals("TRUE"))
                {
                    isUpdate = true;
                }
                else
                {
                    isUpdate = false;
                }
                return isUpdate;
            }
            catch (Exception ex)
            {
                XmlLogger.Write("IsSorftUpdate()配置文件出问题:" + ex.ToString());
                return isUpdate;
            }
        }

        /// <summary>
        /// 登录链接。
        /// </summary>
        public string GetLogonUri()
        {
            // Stays empty if the document or element is missing, because the exception is caught
            // and this initial value is returned.
            string _str = string.Empty;
            try
            {
                XElement xElem = _WebConfigDoc.Element("root");
                _str = xElem.Element("LogonUri").Value;

            }
            catch (Exception ex)
            {
                XmlLogger.Write("IsSorftUpdate()配置文件出问题:" + ex.ToString());
                return _str;
            }
            return _str;
        }

        /// <summary>
        /// 判断载荷是否更新。
        /// </summary>
        public bool IsBurthenUpdate()
        {
            bool isBurthenUpdate = false;
            try
            {
                XElement xElem = _xSignDoc.Element("root");
                string _temp = xElem.Element("burthenUpdate").Value;
                // Same exact-match rule as IsPriceUpdate, applied to burthenUpdate.
                if (_temp.Equals("true"))
                {
                    isBurthenUpdate = true;
                }
                else
                {
                    isBurthenUpdate = false;
                }
                return isBurthenUpdate;
            }
            catch (Exception ex)
            {
                XmlLogger.Write("IsBurthenUpdate()配置文件出问题:" + ex.ToString());
                return isBurthenUpdate;
            }
        }

        /// <summary>
        ///  设置载荷更新标志。
        /// </summary>
        /// <param name="isUpdate">是否更新。</param>
        public void SetBurthenUpdate(bool isUpdate)
        {
            try
            {
                XElement xElem = _xSignDoc.Element("root");
                // Stored as the text true or false, the form IsBurthenUpdate compares against.
                if (isUpdate)
                {
                    xElem.Element("burthenUpdate").SetValue("true");
                }
                else
                {
                    xElem.Element("burthenUpdate").SetValue("false");
                }
                SaveSign(_fileSignPath);
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SetBurthenUpdate()配置文件出问题:" + ex.ToString());
            }
        }

    }
}
