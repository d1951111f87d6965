/*
 * Holds the lookup tables of unit loads and correction factors, nested by key.
 * AreaUnitBurthenKeyedCollection finds an AreaUnitBurthen by integer city ID. Each AreaUnitBurthen
 * carries a BallTemperature, a BurthenModifyPara of correction factors and a
 * HouseUnitBurthenKeyedCollection keyed by house style; its HouseUnitBurthen entries hold a
 * RoomUnitBurthenKeyedCollection keyed by room use, ending at one standard BurthenValue per use.
 * CityInfoKeyedCollection finds a CityInfo by city name. Each data class sets its fields only in
 * its constructor and exposes getters, so RoomUnitBurthen, HouseUnitBurthen, AreaUnitBurthen and
 * CityInfo keys cannot change after insertion.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using IxdaRa;

namespace BurthenCalculator
{
    /// <summary>
    /// Standard unit load for one room use, and Use doubles as its key in
    /// RoomUnitBurthenKeyedCollection.
    /// </summary>
    public class RoomUnitBurthen
    {
        private string _use;
        private BurthenValue _standardVal;

        public RoomUnitBurthen(string use, BurthenValue standardVal)
        {
            this._use = use;
            this._standardVal = standardVal;
        }

        public string Use
        {
            get { return this._use; }
        }

        public BurthenValue StandardVal
        {
            get { return this._standardVal; }
        }
    }

    /// <summary>
    /// Looks up by room use with the default string comparer, so matching is exact and
    /// case-sensitive. Adding a second item with the same use throws ArgumentException, and
    /// indexing by an absent use throws KeyNotFoundException.
    /// </summary>
    public class RoomUnitBurthenKeyedCollection : KeyedCollection<string, RoomUnitBurthen>
    {
        protected override string GetKeyForItem(RoomUnitBurthen item)
        {
            return item.Use;
        }

        public List<string> RoomUses
        {
            get
            {
                // Returns null rather than an empty list when the collection is empty, so callers
                // must check for null before iterating; otherwise the uses come back in insertion
                // order.
                if (this.Items.Count > 0)
                    return (from item in this.Items select item.Use).ToList();
                return null;
            }
        }
    }

    public class HouseUnitBurthen
    {
        private string _style;
        private RoomUnitBurthenKeyedCollection _roomUnitBurthens;

        public HouseUnitBurthen(string style, RoomUnitBurthenKeyedCollection roomUnitBurthens)
        {
            this._style = style;
            this._roomUnitBurthens = roomUnitBurthens;
        }

        public string Style
        {
            get { return this._style; }
        }

        public RoomUnitBurthenKeyedCollection RoomUnitBurthens
        {
            get { return this._roomUnitBurthens; }
        }
    }

    public class HouseUnitBurthenKeyedCollection : KeyedCollection<string, HouseUnitBurthen>
    {
        protected override string GetKeyForItem(HouseUnitBurthen item)
        {
            return item.Style;
        }

        public List<string> HouseStyles
        {
            get
            {
                if (this.Items.Count > 0)
                    return (from item in this.Items select item.Style).ToList();
                // Same null-on-empty rule as RoomUses.
                return null;
            }
        }
    }

    /// <summary>
    /// Pairs an ordering number and an upper bound Max with a BurthenValue. BurthenModifyPara keeps
    /// lists of these in WAreaChooseModifyVals and HeightChooseModifyBurthens, and this class only
    /// stores the three values.
    /// </summary>
    public class ChooseModifyBurthen
    {
        private Int32 _orderId;
        private Single _max;
        private BurthenValue _modifyValue;

        public ChooseModifyBurthen(Int32 orderId, Single max, BurthenValue modifyValue)
        {
            this._orderId = orderId;
            this._max = max;
            this._modifyValue = modifyValue;
        }

        public Int32 OrderId
        {
            get { return this._orderId; }
        }
        public Single Max
        {
            get { return this._max; }
        }
        public BurthenValue ModifyValue
        {
            get { return this._modifyValue; }
        }
    }

    /// <summary>
    /// Keyed by ModifyBurthen.Name, with the same duplicate and missing-key behaviour as the other
    /// keyed collections here; Names returns null when the collection is empty.
    /// </summary>
    public class ModifyBurthenValueKeyedCollection : KeyedCollection<string, ModifyBurthen>
    {
        protected override string GetKeyForItem(ModifyBurthen item)
        {
            return item.Name;
        }

        public List<string> Names
        {
            get 
            {
                return this.Items.Count > 0 ? (from item in this.Items select item.Name).ToList() : null;
            }
        }
    }

    /// <summary>
    /// Bundles one city's correction factors: single BurthenValue and Single factors, two ordered
    /// lists of ChooseModifyBurthen, three name-keyed ModifyBurthen collections and a string-keyed
    /// dictionary. The getters hand back the stored List, Dictionary and collection objects
    /// themselves, so changes made through them affect every holder of this instance.
    /// </summary>
    public class BurthenModifyPara
    {
        private BurthenValue _outwallNumModifyVal;

        private List<ChooseModifyBurthen> _wAreaChooseModifyVals;

        private ModifyBurthenValueKeyedCollection _wDirectionModifyVals;

        /// <summary>
        /// Indexing this dictionary with an absent key throws KeyNotFoundException, which
        /// TryGetValue avoids.
        /// </summary>
        private Dictionary<string, Single> _flooringModifyVals;

        private Single _doorLightCoolModifyVal;

        private Single _openkitchenCoolModifyVal;

        private ModifyBurthenValueKeyedCollection _topModifyBurthens;

        private ModifyBurthenValueKeyedCollection _undergroundModifyBurthens;

        private ModifyBurthenValueKeyedCollection _glassModifyBurthens;

        private List<ChooseModifyBurthen> _heightChooseModifyBurthens;

        private BurthenValue _maxUnitBurthen;


        /// <summary>
        /// The parameter order differs from the field order: maxUnitBurthen comes fifth, between
        /// flooringModifyVals and doorLightCoolModifyVal. Positional calls must therefore follow
        /// this list, not the field declarations.
        /// </summary>
        public BurthenModifyPara(BurthenValue outwallNumModifyVal,
            List<ChooseModifyBurthen> wAreaChooseModifyVals,
            ModifyBurthenValueKeyedCollection wDirectionModifyVals,
            Dictionary<string, Single> flooringModifyVals,
            BurthenValue maxUnitBurthen,
            Single doorLightCoolModifyVal,
            Single openkitchenCoolModifyVal,
            ModifyBurthenValueKeyedCollection topModifyBurthens,
            ModifyBurthenValueKeyedCollection undergroundModifyBurthens,
            ModifyBurthenValueKeyedCollection glassModifyBurthens,
            List<ChooseModifyBurthen> heightChooseModifyBurthens)
        {
            this._outwallNumModifyVal = outwallNumModifyVal;
            this._wAreaChooseModifyVals = wAreaChooseModifyVals;
            this._wDirectionModifyVals = wDirectionModifyVals;
            this._flooringModifyVals = flooringModifyVals;
            this._maxUnitBurthen = maxUnitBurthen;
            this._doorLightCoolModifyVal = doorLightCoolModifyVal;
            this._openkitchenCoolModifyVal = openkitchenCoolModifyVal;
            this._topModifyBurthens = topModifyBurthens;
            this._undergroundModifyBurthens = undergroundModifyBurthens;
            this._glassModifyBurthens = glassModifyBurthens;
            this._heightChooseModifyBurthens = heightChooseModifyBurthens;
        }

        public BurthenValue OutwallNumModifyVal
        {
            get { return this._outwallNumModifyVal; }
        }

        public List<ChooseModifyBurthen> WAreaChooseModifyVals
        {
            get { return this._wAreaChooseModifyVals; }
        }

        public ModifyBurthenValueKeyedCollection WDirectionModifyVals
        {
            get { return this._wDirectionModifyVals; }
        }

        public Dictionary<string, Single> FlooringModifyVals
        {
            get { return this._flooringModifyVals; }
        }

        public Single DoorLightCoolModifyVal
        {
            get { return this._doorLightCoolModifyVal; }
        }

        public Single OpenkitchenCoolModifyVal
        {
            get { return this._openkitchenCoolModifyVal; }
        }

        public ModifyBurthenValueKeyedCollection TopModifyBurthens
        {
            get { return this._topModifyBurthens; }
        }

        public ModifyBurthenValueKeyedCollection UndergroundModifyBurthens
        {
            get { return this._undergroundModifyBurthens; }
        }

        public ModifyBurthenValueKeyedCollection GlassModifyBurthens
        {
            get { return this._glassModifyBurthens; }
        }

        public List<ChooseModifyBurthen> HeightChooseModifyBurthens
        {
            get { return this._heightChooseModifyBurthens; }
        }

        public BurthenValue MaxUnitBurthen
        {
            get { return this._maxUnitBurthen; }
        }
    }

    /// <summary>
    /// One city's complete data: its ID, which is the key in AreaUnitBurthenKeyedCollection, plus
    /// its BallTemperature, correction factors and per-style unit loads.
    /// </summary>
    public class AreaUnitBurthen
    {
        private int _cityID;
        private BurthenModifyPara _modifer;
        private HouseUnitBurthenKeyedCollection _houseUnitBurthens;
        private BallTemperature _ballTemp;

        public AreaUnitBurthen(int cityID, BallTemperature ballTemp, 
            BurthenModifyPara modifier, 
            HouseUnitBurthenKeyedCollection houseUnitBurthens)
        {
            this._cityID = cityID;
            this._ballTemp = ballTemp;
            this._modifer = modifier;
            this._houseUnitBurthens = houseUnitBurthens;
        }

        public int CityID
        {
            get { return this._cityID; }
        }

        public BurthenModifyPara Modifer
        {
            get { return this._modifer; }
        }

        public HouseUnitBurthenKeyedCollection HouseUnitBurthens
        {
            get { return this._houseUnitBurthens; }
        }

        public BallTemperature BallTemp
        {
            get { return this._ballTemp; }
        }
    }

    /// <summary>
    /// Keyed by integer CityID, so a duplicate ID on Add throws ArgumentException.
    /// </summary>
    public class AreaUnitBurthenKeyedCollection : KeyedCollection<Int32, AreaUnitBurthen>
    {
        protected override Int32 GetKeyForItem(AreaUnitBurthen item)
        {
            return item.CityID;
        }

        public AreaUnitBurthen GetFirstItem()
        {
            // Returns the earliest-added item. On an empty collection index 0 is out of range, and
            // this throws ArgumentOutOfRangeException.
            return this.Items[0];
        }
    }

    /// <summary>
    /// Holds a name, an ID and two flags for a city. CityInfoKeyedCollection keys it by CityName,
    /// and CityID is the same int type that AreaUnitBurthenKeyedCollection is keyed by.
    /// </summary>
    public class CityInfo
    {
        private string _cityName;
        private int _cityID;
        private bool _isWinter;
        private bool _isInter;

        public CityInfo(string cityName, int cityID, bool isWinter, bool isInter)
        {
            this._cityName = cityName;
            this._cityID = cityID;
            this._isWinter = isWinter;
            this._isInter = isInter;
        }

        public string CityName
        {
            get { return this._cityName; }
        }

        public int CityID
        {
            get { return this._cityID; }
        }

        public bool IsWinter
        {
            get { return this._isWinter; }
        }

        public bool IsInter
        {
            get { return this._isInter; }
        }
    }

    public class CityInfoKeyedCollection : KeyedCollection<string, CityInfo>
    {
        /// <summary>
        /// Name lookup is exact and case-sensitive, so a city name resolves only if it matches the
        /// stored spelling.
        /// </summary>
        protected override string GetKeyForItem(CityInfo item)
        {
            return item.CityName;
        }
    }
}
