/*
 * Represents a water tank that holds its selected model table, volume, height difference and the
 * WaterPipeLinkUnit that connects it to the water piping. The constructor gives the tank a new
 * UnitId and then writes that id into the link's WaterUnitID, so a new tank and its link start out
 * paired.
 */
using System;
using AlteVan;
using VALVAFEN.Room;

namespace VALVAFEN.ACSystem
{
    /// <summary>
    /// 水箱，通过 WaterPipeLinkUnit 与水管相连
    /// </summary>
    public class WaterTankUnit : BaseUnit
    {
        /// <summary>
        /// 水箱 UnitFlag 与 SystemNum 的前缀
        /// </summary>
        public const string M_strFlagName = "WaterTank";

        /// <summary>
        /// Starts as an empty table, so it is null only if a caller assigns null.
        /// </summary>
        private db5DataSet.HW_WaterTankDataTable _selectedModelItem = new db5DataSet.HW_WaterTankDataTable();
        private WaterPipeLinkUnit _waterPipeLinkUnit = new WaterPipeLinkUnit();
        private DirectionEnum _fanDirection = DirectionEnum.Bottom;

        public WaterTankUnit()
        {
            UnitId = Guid.NewGuid();
            UnitName = "watertank";
            // This step has to come after the UnitId assignment. Assigning a different
            // WaterPipeLinkUnit later, or changing UnitId, does not update WaterUnitID.
            _waterPipeLinkUnit.WaterUnitID = UnitId;
        }

        /// <summary>
        /// 水箱型号名称
        /// </summary>
        public string Name { get; set; }
        public string Serial { get; set; }
        public string SubSerial { get; set; }
        public string SubSerialEN { get; set; }
        public db5DataSet.HW_WaterTankDataTable SelectedModelItem { get { return _selectedModelItem; } set { _selectedModelItem = value; } }
        public WaterBoxType CoilPipeType { get; set; }
        /// <summary>
        /// 水箱容积
        /// </summary>
        public double WaterBoxVolume { get; set; }
        public double FallHeight { get; set; }
        /// <summary>
        /// 水箱的水管连接件
        /// </summary>
        public WaterPipeLinkUnit WaterPipeLinkUnit { get { return _waterPipeLinkUnit; } set { _waterPipeLinkUnit = value; } }
        public DirectionEnum fanDirection { get { return _fanDirection; } set { _fanDirection = value; } }
    }
}
