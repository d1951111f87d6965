/*
 * A BaseUnit subclass named "waterPipeLink", sized 20 by 20, with a fresh UnitId per instance and
 * a WaterUnitID that stays Guid.Empty until assigned.
 */
using System;

namespace VALVAFEN.ACSystem
{
    public class WaterPipeLinkUnit : BaseUnit
    {
        private Guid mWaterUnitID = Guid.Empty;

        public WaterPipeLinkUnit()
        {
            this.UnitId = Guid.NewGuid();
            this.UnitName = "waterPipeLink";
            this.Width = 20;
            this.Length = 20;
        }

        public Guid WaterUnitID
        {
            get { return mWaterUnitID; }
            set { mWaterUnitID = value; }
        }
    }
}
