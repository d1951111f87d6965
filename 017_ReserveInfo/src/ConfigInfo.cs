/*
 * Keeps the local settings in one XML document whose root element holds one child element per
 * setting. A single shared instance loads the file once. Typed Get and Set pairs then read and
 * write the text of those children in memory, and nothing reaches disk until Save rewrites the
 * whole file. Reads never add elements, while writes create the element the first time it is
 * needed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using IxdaRa;

namespace VRFACLib
{
    /// <summary>
    /// 本地配置信息：程序目录下 xml\ConfigInfo.xml。Set 只改内存中的配置，Save 才写入文件。
    /// </summary>
    public class ConfigInfo
    {
        /// <summary>
        /// This path is relative to the program directory and is joined to BaseDirectory by plain
        /// string concatenation, not Path.Combine.
        /// </summary>
        private const string _configFileName = "xml\\ConfigInfo.xml";
        /// <summary>
        /// Created on the first GetInstance call and reused after that; the file is read only at
        /// that moment, so later edits to it on disk are not seen.
        /// </summary>
        private static ConfigInfo _instance = null;
        private string _configPath = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, _configFileName);
        private XDocument _configDoc;

        public static ConfigInfo GetInstance()
        {
            if (_instance == null)
                _instance = new ConfigInfo();
            return _instance;
        }

        /// <summary>
        /// 文件不存在时从空配置开始，第一次 Save 时建立文件。
        /// </summary>
        private ConfigInfo()
        {
            if (File.Exists(_configPath))
                _configDoc = XDocument.Load(_configPath);
            else
                _configDoc = new XDocument(new XElement("root"));
        }

        public void Save()
        {
            string dir = Path.GetDirectoryName(_configPath);
            // XDocument.Save does not create folders, so the xml folder is made first when it is
            // missing; the file is then overwritten with the whole in-memory document.
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            _configDoc.Save(_configPath);
        }

        /// <summary>
        /// Get-or-create: returns the named child of root, adding an empty one in memory when it is
        /// absent, so setters never need to check first.
        /// </summary>
        private XElement _element(string name)
        {
            XElement root = _configDoc.Element("root");
            XElement xElem = root.Element(name);
            if (xElem == null)
            {
                xElem = new XElement(name);
                root.Add(xElem);
            }
            return xElem;
        }

        /// <summary>
        /// A read-only lookup that returns defaultValue when the element is missing; an element
        /// that exists but is empty gives an empty string, not the default.
        /// </summary>
        private string _getValue(string name, string defaultValue)
        {
            XElement xElem = _configDoc.Element("root").Element(name);
            return xElem == null ? defaultValue : xElem.Value;
        }

        private void _setValue(string name, object value)
        {
            // Invariant culture keeps stored numbers the same on every locale, so 1.5 is never
            // written as 1,5. Booleans become True or False, which the getters read back with
            // bool.Parse.
            _element(name).SetValue(Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        public long GetMdbLastWriteTime()
        {
            // A setting that was never saved reads as 0; stored text that is not a whole number
            // makes long.Parse throw.
            return long.Parse(_getValue("MdbLastWriteTime", "0"), CultureInfo.InvariantCulture);
        }

        public void SetMdbLastWriteTiem(long ticks)
        {
            _setValue("MdbLastWriteTime", ticks);
        }

        public string GetSellCorpName()
        {
            return _getValue("SellCorpName", string.Empty);
        }

        public void SetSellCorpName(string sellCorpName)
        {
            _setValue("SellCorpName", sellCorpName);
        }

        /// <summary>
        /// 价格密码按加密后的形式保存。
        /// </summary>
        public string GetPricePassord()
        {
            return _getValue("PricePassword", string.Empty);
        }

        public void SetPricePassword(string pricePassword)
        {
            _setValue("PricePassword", pricePassword);
        }

        public string GetDeclare()
        {
            return _getValue("Declare", string.Empty);
        }

        public void SetDeclare(string declare)
        {
            _setValue("Declare", declare);
        }

        public ETemperatureNeed GetTempNeed()
        {
            // Stored as the enum's integer, so CoolAndHeat is saved as 3; a missing setting gives
            // 0, which is None.
            return (ETemperatureNeed)int.Parse(_getValue("TempNeed", "0"), CultureInfo.InvariantCulture);
        }

        public void SetTempNeed(ETemperatureNeed tempNeed)
        {
            _setValue("TempNeed", (int)tempNeed);
        }

        public EPowerType GetPowerType()
        {
            // A missing setting gives 0, the first member, single-phase 220V.
            return (EPowerType)int.Parse(_getValue("PowerType", "0"), CultureInfo.InvariantCulture);
        }

        public void SetPowerType(EPowerType powerType)
        {
            _setValue("PowerType", (int)powerType);
        }

        public string GetAreaProvice()
        {
            return _getValue("AreaProvice", string.Empty);
        }

        public void SetAreaProvice(string provName)
        {
            _setValue("AreaProvice", provName);
        }

        public string GetAreaCity()
        {
            return _getValue("AreaCity", string.Empty);
        }

        public void SetAreaCity(string cityName)
        {
            _setValue("AreaCity", cityName);
        }

        public string GetExperenceAreaCity()
        {
            return _getValue("ExperenceAreaCity", string.Empty);
        }

        public void SetExperenceAeaCity(string cityName)
        {
            _setValue("ExperenceAreaCity", cityName);
        }

        public bool GetShowOptionOrNot()
        {
            // Defaults to true when never saved, while ByExperienceOrNot below defaults to false.
            return bool.Parse(_getValue("ShowOptionOrNot", "True"));
        }

        public void SetShowOptionOrNot(bool isShowSet)
        {
            _setValue("ShowOptionOrNot", isShowSet);
        }

        public bool GetByExperienceOrNot()
        {
            return bool.Parse(_getValue("ByExperienceOrNot", "False"));
        }

        public void SetByExperienceOrNot(bool byExperience)
        {
            _setValue("ByExperienceOrNot", byExperience);
        }

        /// <summary>
        /// 用户自定义辅材，按名称保存。
        /// </summary>
        public void SetUserdefAssistMaterial(List<AssistMaterial> sfMaterial)
        {
            // ReplaceAll drops every earlier entry, so the list passed in becomes the whole saved
            // set. Only each name is written, and a null name becomes an empty attribute.
            _element("UserdefAssistMaterials").ReplaceAll(sfMaterial.Select(x => new XElement("unit",
                new XAttribute("name", x.Name ?? string.Empty))).ToArray());
        }

        public List<CustomUnitBurthen> GetCustomUnitBurthens()
        {
            return _element("CustomUnitBurthens").Elements("unit").Select(x => new CustomUnitBurthen()).ToList();
        }

        public void SetCustomUnitBurthens(List<CustomUnitBurthen> cubs)
        {
            _element("CustomUnitBurthens").ReplaceAll(cubs.Select(x => new XElement("unit")).ToArray());
        }

        /// <summary>
        /// 按城市保存气象参数，同一城市再次设置时替换原值。
        /// </summary>
        public void SetBallTempByCity(string cityName, BallTemperature ballTemp)
        {
            XElement cities = _element("BallTemperatures");
            // Every earlier entry for the same city is removed before the new one is appended, so
            // each city keeps a single entry, which now comes last.
            cities.Elements("city").Where(x => (string)x.Attribute("name") == cityName).Remove();
            cities.Add(new XElement("city",
                new XAttribute("name", cityName),
                new XAttribute("CoolOutDbTem", ballTemp.CoolOutDbTem),
                new XAttribute("CoolOutWbTem", ballTemp.CoolOutWbTem),
                new XAttribute("CoolInDbTem", ballTemp.CoolInDbTem),
                new XAttribute("CoolInWbTem", ballTemp.CoolInWbTem),
                new XAttribute("HeatOutDbTem", ballTemp.HeatOutDbTem),
                new XAttribute("HeatOutWbTem", ballTemp.HeatOutWbTem),
                new XAttribute("HeatInDbTem", ballTemp.HeatInDbTem),
                new XAttribute("HeatInWbTem", ballTemp.HeatInWbTem)));
        }
    }
}
