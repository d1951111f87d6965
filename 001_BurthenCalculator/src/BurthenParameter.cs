/*
 * Builds and serves per-city heating and cooling load tables as a lazily created singleton.
 * Creating the instance reads city, heating and cooling rows from BurthenParameterHelper, joins
 * them by city UID, and fills two shared lookups: city name to CityInfo, and UID to an
 * AreaUnitBurthen holding room loads per house style and correction parameters. The public getters
 * resolve a city name to its CityID through the first lookup, then read the matching area entry; a
 * null name falls back to the first area entry. Province lookups are a separate path, and
 * GetAreaProvice must run before GetAreaTypicalCitys.
 */
namespace BurthenCalculator
{
    using IxdaRa;
    using AlteVan;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    public class BurthenParameter
    {
        /// <summary>
        /// Filled as a side effect of _getAreaUnitBurthenParas during construction; every
        /// name-based getter depends on it and throws for names it lacks.
        /// </summary>
        private CityInfoKeyedCollection _cityInfoDic = new CityInfoKeyedCollection();
        private const string _burthenXmlFile = "burthen.xml";
        private static BurthenParameter _instance;
        /// <summary>
        /// The initializer's empty collection is replaced in the constructor by the fully built
        /// table keyed by city UID.
        /// </summary>
        private AreaUnitBurthenKeyedCollection _areaUnitBurthens = new AreaUnitBurthenKeyedCollection();
        /// <summary>
        /// Stays empty until GetAreaProvice loads the province name to ID map.
        /// </summary>
        private Dictionary<string, int> _Provices = new Dictionary<string, int>();

        /// <summary>
        /// Private, so the only ways to create an instance are GetInstance and, after
        /// ResetInstance, GetInstance again.
        /// </summary>
        private BurthenParameter()
        {
            this._areaUnitBurthens = this._getAreaUnitBurthenParas();
        }

        /// <summary>
        /// Builds the whole table in two passes over the city map. The first pass creates a
        /// CityInfo for each heating row whose UID matches a city and registers it by name. The
        /// second pass builds one AreaUnitBurthen per city, taking values from the first matching
        /// heating row (helper2) and the first matching cooling row (helper3). Each BurthenValue is
        /// built as cooling, heating, then a floor-heating value of 0.
        /// </summary>
        private AreaUnitBurthenKeyedCollection _getAreaUnitBurthenParas()
        {
            AreaUnitBurthenKeyedCollection dictionary = new AreaUnitBurthenKeyedCollection();
            List<CityInfo> list = new List<CityInfo>();
            Dictionary<string, int> cityParams = BurthenParameterHelper.GetCityParams();
            List<BurthenParameterHelper> heatParams = BurthenParameterHelper.GetHeatParams();
            List<BurthenParameterHelper> coolParams = BurthenParameterHelper.GetCoolParams();
            // Every heating row with a matching UID adds an entry, so a city with two matching
            // heating rows yields two CityInfo objects with the same name.
            foreach (KeyValuePair<string, int> pair in cityParams)
            {
                foreach (BurthenParameterHelper helper in heatParams)
                {
                    if (pair.Value == helper.UID)
                    {
                        CityInfo item = new CityInfo(pair.Key, pair.Value, helper.IsWinter, helper.IsInter);
                        list.Add(item);
                    }
                }
            }
            // A repeated city name aborts construction with an exception, so GetInstance also
            // throws and no instance is stored.
            foreach (CityInfo info2 in list)
            {
                if (!this._cityInfoDic.Contains(info2.CityName))
                {
                    this._cityInfoDic.Add(info2);
                }
                else
                {
                    throw new Exception("符合参数配置文件中的区域代表城市名重复！");
                }
            }
            foreach (KeyValuePair<string, int> pair2 in cityParams)
            {
                HouseUnitBurthenKeyedCollection houseUnitBurthenDic = new HouseUnitBurthenKeyedCollection();
                string item = string.Empty;
                string str2 = string.Empty;
                int uID = pair2.Value;
                // Default-constructed helpers stay in use when no heating or cooling row matches
                // the UID, so that city is still built from whatever defaults the helper holds.
                BurthenParameterHelper helper2 = new BurthenParameterHelper();
                BurthenParameterHelper helper3 = new BurthenParameterHelper();
                foreach (BurthenParameterHelper helper4 in heatParams)
                {
                    if (pair2.Value == helper4.UID)
                    {
                        helper2 = helper4;
                        break;
                    }
                }
                foreach (BurthenParameterHelper helper5 in coolParams)
                {
                    if (pair2.Value == helper5.UID)
                    {
                        helper3 = helper5;
                        break;
                    }
                }
                // The first two house styles draw on ManPar for the first three rooms and Manbed
                // for the last two; the third style below uses Vilpar and Vilbed in the same
                // split.
                str2 = "公寓";
                RoomUnitBurthenKeyedCollection roomUnitBurthenDic = new RoomUnitBurthenKeyedCollection();
                item = string.Empty;
                item = "客厅";
                // One BurthenValue instance is passed to the first three rooms of a style and
                // another to the last two, so those rooms share the same object.
                BurthenValue value2 = new BurthenValue(helper3.ManPar, helper2.ManPar, 0f);
                roomUnitBurthenDic.Add(new RoomUnitBurthen(item, value2));
                item = "餐厅";
                roomUnitBurthenDic.Add(new RoomUnitBurthen(item, value2));
                item = "厨房";
                roomUnitBurthenDic.Add(new RoomUnitBurthen(item, value2));
                item = "卧室";
                value2 = new BurthenValue(helper3.Manbed, helper2.Manbed, 0f);
                roomUnitBurthenDic.Add(new RoomUnitBurthen(item, value2));
                item = "书房";
                roomUnitBurthenDic.Add(new RoomUnitBurthen(item, value2));
                houseUnitBurthenDic.Add(new HouseUnitBurthen(str2, roomUnitBurthenDic));
                str2 = "复式";
                roomUnitBurthenDic = new RoomUnitBurthenKeyedCollection();
                item = string.Empty;
                item = "客厅";
                value2 = new BurthenValue(helper3.ManPar, helper2.ManPar, 0f);
                roomUnitBurthenDic.Add(new RoomUnitBurthen(item, value2));
                item = "餐厅";
                roomUnitBurthenDic.Add(new RoomUnitBurthen(item, value2));
                item = "厨房";
                roomUnitBurthenDic.Add(new RoomUnitBurthen(item, value2));
                item = "卧室";
                value2 = new BurthenValue(helper3.Manbed, helper2.Manbed, 0f);
                roomUnitBurthenDic.Add(new RoomUnitBurthen(item, value2));
                item = "书房";
                roomUnitBurthenDic.Add(new RoomUnitBurthen(item, value2));
                houseUnitBurthenDic.Add(new HouseUnitBurthen(str2, roomUnitBurthenDic));
                str2 = "别墅";
                roomUnitBurthenDic = new RoomUnitBurthenKeyedCollection();
                item = "客厅";
                value2 = new BurthenValue(helper3.Vilpar, helper2.Vilpar, 0f);
                roomUnitBurthenDic.Add(new RoomUnitBurthen(item, value2));
                item = "餐厅";
                roomUnitBurthenDic.Add(new RoomUnitBurthen(item, value2));
                item = "厨房";
                roomUnitBurthenDic.Add(new RoomUnitBurthen(item, value2));
                item = "卧室";
                value2 = new BurthenValue(helper3.Vilbed, helper2.Vilbed, 0f);
                roomUnitBurthenDic.Add(new RoomUnitBurthen(item, value2));
                item = "书房";
                roomUnitBurthenDic.Add(new RoomUnitBurthen(item, value2));
                houseUnitBurthenDic.Add(new HouseUnitBurthen(str2, roomUnitBurthenDic));
                // Built from the cooling dry-bulb and wet-bulb values plus the heating dry-bulb
                // value.
                IxdaRa.BallTemperature ball = new IxdaRa.BallTemperature(helper3.TempDB,helper3.TempWB,helper2.TempDB);
                BurthenValue oWall = new BurthenValue(helper3.OWall, helper2.OWall, 0f);
                List<ChooseModifyBurthen> enclsure = new List<ChooseModifyBurthen>();
                // Three tiers keyed 1 to 3 with bounds 0.3, 0.5 and 1, each carrying its own
                // cooling and heating values.
                ChooseModifyBurthen item2 = new ChooseModifyBurthen(1, 0.3f, new BurthenValue(helper3.WWall03, helper2.WWall03, 0f));
                enclsure.Add(item2);
                item2 = new ChooseModifyBurthen(2, 0.5f, new BurthenValue(helper3.WWall0305, helper2.WWall0305, 0f));
                enclsure.Add(item2);
                item2 = new ChooseModifyBurthen(3, 1f, new BurthenValue(helper3.WWall05, helper2.WWall05, 0f));
                enclsure.Add(item2);
                List<ChooseModifyBurthen> list4 = new List<ChooseModifyBurthen>();
                // Height tiers use bounds 2.8, 3.5 and 100 in the same 1 to 3 scheme.
                ChooseModifyBurthen burthen3 = new ChooseModifyBurthen(1, 2.8f, new BurthenValue(helper3.High28, helper2.High28, 0f));
                list4.Add(burthen3);
                burthen3 = new ChooseModifyBurthen(2, 3.5f, new BurthenValue(helper3.High2835, helper2.High2835, 0f));
                list4.Add(burthen3);
                burthen3 = new ChooseModifyBurthen(3, 100f, new BurthenValue(helper3.High35, helper2.High35, 0f));
                list4.Add(burthen3);
                // All three floor-type entries are fixed at 0 and do not depend on the city's
                // rows.
                Dictionary<string, float> flrTrnHeatBur = new Dictionary<string, float>();
                flrTrnHeatBur.Add("实木复合地板", 0f);
                flrTrnHeatBur.Add("复合地板", 0f);
                flrTrnHeatBur.Add("地砖、石材", 0f);
                ModifyBurthenValueKeyedCollection dorientBurthens = new ModifyBurthenValueKeyedCollection();
                // Orientation entries are all created with the default flag false.
                ModifyBurthen burthen4 = new ModifyBurthen("East", new BurthenValue(helper3.Eastbur, helper2.Eastbur, 0f), false);
                dorientBurthens.Add(burthen4);
                burthen4 = new ModifyBurthen("West", new BurthenValue(helper3.Westbur, helper2.Westbur, 0f), false);
                dorientBurthens.Add(burthen4);
                burthen4 = new ModifyBurthen("South", new BurthenValue(helper3.Southbur, helper2.Southbur, 0f), false);
                dorientBurthens.Add(burthen4);
                burthen4 = new ModifyBurthen("North", new BurthenValue(helper3.Northbur, helper2.Northbur, 0f), false);
                dorientBurthens.Add(burthen4);
                // The same constant 800 is used for all three components and for every city.
                BurthenValue winSideAreaRatio = new BurthenValue(800f, 800f, 800f);
                ModifyBurthenValueKeyedCollection glassBurthens = new ModifyBurthenValueKeyedCollection();
                // Both glass entries are created with the default flag set to true.
                ModifyBurthen burthen5 = new ModifyBurthen("单层", new BurthenValue(helper3.WinSigle, helper2.WinSigle, 0f), true);
                glassBurthens.Add(burthen5);
                burthen5 = new ModifyBurthen("双层", new BurthenValue(helper3.Windbl, helper2.Windbl, 0f), true);
                glassBurthens.Add(burthen5);
                ModifyBurthenValueKeyedCollection danpaceBurthens = new ModifyBurthenValueKeyedCollection();
                ModifyBurthen burthen6 = new ModifyBurthen("非顶层", new BurthenValue(helper3.topNull, helper2.topNull, 0f), false);
                danpaceBurthens.Add(burthen6);
                burthen6 = new ModifyBurthen("平顶", new BurthenValue(helper3.topEven, helper2.topEven, 0f), false);
                danpaceBurthens.Add(burthen6);
                burthen6 = new ModifyBurthen("斜顶", new BurthenValue(helper3.topeSkew, helper2.topeSkew, 0f), false);
                danpaceBurthens.Add(burthen6);
                burthen6 = new ModifyBurthen("玻璃顶", new BurthenValue(helper3.topGlass, helper2.topGlass, 0f), false);
                danpaceBurthens.Add(burthen6);
                ModifyBurthenValueKeyedCollection undergroundBurthens = new ModifyBurthenValueKeyedCollection();
                ModifyBurthen burthen7 = new ModifyBurthen("非底层", new BurthenValue(helper3.GroundNull, helper2.GroundNull, 0f), false);
                undergroundBurthens.Add(burthen7);
                burthen7 = new ModifyBurthen("地面", new BurthenValue(helper3.Ground, helper2.Ground, 0f), false);
                undergroundBurthens.Add(burthen7);
                // The two zeros fill the parameters between the window ratio and the top
                // corrections with no city-specific value.
                BurthenModifyPara paras = new BurthenModifyPara(oWall, enclsure, dorientBurthens, flrTrnHeatBur, winSideAreaRatio, 0f, 0f, danpaceBurthens, undergroundBurthens, glassBurthens, list4);
                // Keyed by the city UID, which the name-based getters reach through
                // CityInfo.CityID.
                dictionary.Add(new AreaUnitBurthen(uID, ball, paras, houseUnitBurthenDic));
            }
            return dictionary;
        }

        /// <summary>
        /// Converts a set of XML elements into correction entries named by the attName attribute.
        /// With hasDefault, each element must carry an isDefault attribute: the explicit bool
        /// conversion throws if it is missing. Without hasDefault, every entry is marked
        /// non-default.
        /// </summary>
        private ModifyBurthenValueKeyedCollection _getBurthenValues(IEnumerable<XElement> elements, string attName, bool hasDefault = false)
        {
            ModifyBurthenValueKeyedCollection values = new ModifyBurthenValueKeyedCollection();
            foreach (XElement element in elements)
            {
                if (hasDefault)
                {
                    bool isDefault = (bool)element.Attribute("isDefault");
                    values.Add(new ModifyBurthen(element.Attribute(attName).Value, this._getBurthenValue(element), isDefault));
                }
                else
                {
                    values.Add(new ModifyBurthen(element.Attribute(attName).Value, this._getBurthenValue(element), false));
                }
            }
            return values;
        }

        private BurthenValue _getBurthenValue(XElement element)
        {
            // Each explicit float conversion throws ArgumentNullException if the cool, heat or
            // floorHeat child element is absent.
            return new BurthenValue { CoolVal = (float)((float)element.Element("cool")), HeatVal = (float)((float)element.Element("heat")), FloorHeatVal = (float)((float)element.Element("floorHeat")) };
        }

        public List<string> GetAreaTypicalCitys(string provice)
        {
            // The indexer throws KeyNotFoundException when the province is unknown, or when
            // GetAreaProvice has not yet filled _Provices.
            int pid = this._Provices[provice];
            List<string> areaCitys = new List<string>();
            areaCitys.Clear();
            // The list returned by the helper replaces the empty one created above.
            areaCitys = BurthenParameterHelper.GetCityByProvID(pid);
            return areaCitys;
        }

        public List<string> GetAreaProvice()
        {
            // Reloads the province map on every call and returns its keys in the dictionary's
            // enumeration order.
            this._Provices = BurthenParameterHelper.GetProvParams();
            return this._Provices.Select<KeyValuePair<string, int>, string>(x => x.Key).ToList();
        }

        /// <summary>
        /// Masks out the dry and wet flags separately. For example, NeedDryTemperature alone gives
        /// true, while NeedDryTemperature combined with NeedWetTemperature gives false because
        /// need2 is then non-zero.
        /// </summary>
        private bool _checkOnlySubHeat(ETemperatureNeed temNeed)
        {
            ETemperatureNeed need = ETemperatureNeed.NeedDryTemperature & temNeed;
            ETemperatureNeed need2 = ETemperatureNeed.NeedWetTemperature & temNeed;
            if ((need == ETemperatureNeed.NeedDryTemperature) && (need2 == ETemperatureNeed.None))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the city's IsInter flag and throws for a name missing from the city lookup, just
        /// as IsInterimHeat does.
        /// </summary>
        public bool CheckHeatPriority(string cityName)
        {
            bool flag = false;
            if (this.IsInterimHeat(cityName))
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Clearing the instance makes the next GetInstance rebuild every table from
        /// BurthenParameterHelper; references callers already hold keep the old data.
        /// </summary>
        public static void ResetInstance()
        {
            if (_instance != null)
            {
                _instance = null;
            }
        }

        /// <summary>
        /// A null name returns the first area entry's temperatures; an unknown name throws. The
        /// same resolution pattern is repeated by the getters below.
        /// </summary>
        public BallTemperature GetBallTempByCity(string cityName = null)
        {
            if (cityName == null)
            {
                return this._areaUnitBurthens.GetFirstItem().BallTemp;
            }
            if (this._cityInfoDic.Contains(cityName))
            {
                int cityID = this._cityInfoDic[cityName].CityID;
                return this._areaUnitBurthens[cityID].BallTemp;
            }
            throw new Exception("不存在区域代表城市" + cityName + "！");
        }

        public List<string> GetGlassLayerNames(string cityName = null)
        {
            ModifyBurthenValueKeyedCollection glassModifyBurthens;
            if (cityName == null)
            {
                glassModifyBurthens = this._areaUnitBurthens.GetFirstItem().Modifer.GlassModifyBurthens;
            }
            else
            {
                if (!this._cityInfoDic.Contains(cityName))
                {
                    throw new Exception("不存在区域代表城市" + cityName + "！");
                }
                int cityID = this._cityInfoDic[cityName].CityID;
                glassModifyBurthens = this._areaUnitBurthens[cityID].Modifer.GlassModifyBurthens;
            }
            // Returns the names of the glass entries, which are the two glazing names added during
            // construction.
            return glassModifyBurthens.Names;
        }

        public List<string> GetHouseStyles(string cityName = null)
        {
            if (cityName == null)
            {
                // Each area entry holds the three house styles created in
                // _getAreaUnitBurthenParas.
                return this._areaUnitBurthens.GetFirstItem().HouseUnitBurthens.HouseStyles;
            }
            if (!this._cityInfoDic.Contains(cityName))
            {
                throw new Exception("不存在区域代表城市" + cityName + "！");
            }
            int cityID = this._cityInfoDic[cityName].CityID;
            return this._areaUnitBurthens[cityID].HouseUnitBurthens.HouseStyles;
        }

        public List<string> GetRoomUses(string cityName = null, string houseStyle = null)
        {
            // A fresh list of fourteen fixed room-use names is built on each call, whatever the
            // arguments.
            return new List<string> { 
                "客厅", "酒窖", "餐厅", "厨房", "健身室", "娱乐室", "过道", "主卧", "次卧", "客房",
                "书房", "工人房", "阳台", "卫生间"
             };
        }

        public RoomUnitBurthenKeyedCollection GetRoomUnitBurthenDic(string roomUse)
        {
            // Returns a new empty collection on every call.
            RoomUnitBurthenKeyedCollection roomUnits = new RoomUnitBurthenKeyedCollection();
            return roomUnits;
        }

        public RoomUnitBurthenKeyedCollection GetRoomUnitBurthenDic(string cityName, string archStyle)
        {
            if (!this._cityInfoDic.Contains(cityName))
            {
                throw new Exception("不存在区域代表城市" + cityName + "！");
            }
            int cityID = this._cityInfoDic[cityName].CityID;
            // archStyle must be one of the three house-style names added during construction, and
            // the returned rooms are the five entries built for that style.
            return this._areaUnitBurthens[cityID].HouseUnitBurthens[archStyle].RoomUnitBurthens;
        }

        public List<string> GetTopNames(string cityName = null)
        {
            if (cityName == null)
            {
                // Holds the four top-floor entries added during construction.
                return this._areaUnitBurthens.GetFirstItem().Modifer.TopModifyBurthens.Names;
            }
            if (!this._cityInfoDic.Contains(cityName))
            {
                throw new Exception("不存在区域代表城市" + cityName + "！");
            }
            int cityID = this._cityInfoDic[cityName].CityID;
            return this._areaUnitBurthens[cityID].Modifer.TopModifyBurthens.Names;
        }

        public List<string> GetUndergroundNames(string cityName = null)
        {
            if (cityName == null)
            {
                // Holds the two ground-floor entries added during construction.
                return this._areaUnitBurthens.GetFirstItem().Modifer.UndergroundModifyBurthens.Names;
            }
            if (!this._cityInfoDic.Contains(cityName))
            {
                throw new Exception("不存在区域代表城市" + cityName + "！");
            }
            int cityID = this._cityInfoDic[cityName].CityID;
            return this._areaUnitBurthens[cityID].Modifer.UndergroundModifyBurthens.Names;
        }

        public BurthenModifyPara GetUnitBurthenModifier(string cityName)
        {
            if (!this._cityInfoDic.Contains(cityName))
            {
                throw new Exception("不存在区域代表城市" + cityName + "！");
            }
            int cityID = this._cityInfoDic[cityName].CityID;
            // Returns the stored parameter object itself, so changes made through it are seen by
            // every later caller until ResetInstance.
            return this._areaUnitBurthens[cityID].Modifer;
        }

        public bool IsInterimHeat(string cityName)
        {
            if (!this._cityInfoDic.Contains(cityName))
            {
                throw new Exception("不存在区域代表城市" + cityName + "！");
            }
            // Comes from the matching heating row's IsInter value captured in the first pass.
            return this._cityInfoDic[cityName].IsInter;
        }

        public bool IsWinterHeat(string cityName)
        {
            if (!this._cityInfoDic.Contains(cityName))
            {
                throw new Exception("不存在区域代表城市" + cityName + "！");
            }
            // Comes from the matching heating row's IsWinter value captured in the first pass.
            return this._cityInfoDic[cityName].IsWinter;
        }

        /// <summary>
        /// The first call builds all tables. There is no locking, so concurrent first calls may
        /// each construct an instance.
        /// </summary>
        public static BurthenParameter GetInstance()
        {
            if (_instance == null)
            {
                _instance = new BurthenParameter();
            }
            return _instance;
        }
    }
}
