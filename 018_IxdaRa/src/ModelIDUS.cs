/*
 * Carries mutable load values, integer branch length, curve count and fall height, an ID and two
 * choice flags. No property computes or checks anything; each setter stores the value as given.
 */
namespace IxdaRa
{
    public class ModelIDUS
    {
        private double calLoad;

        public double CalLoad
        {
            get { return calLoad; }
            set { calLoad = value; }
        }
        /// <summary>
        /// Branch length, curve count and fall height are whole numbers, so a caller holding
        /// fractional values must round them before assigning.
        /// </summary>
        private int branchLength;

        public int BranchLength
        {
            get { return branchLength; }
            set { branchLength = value; }
        }
        private int curveNum;

        public int CurveNum
        {
            get { return curveNum; }
            set { curveNum = value; }
        }
        private int fallHeight;

        public int FallHeight
        {
            get { return fallHeight; }
            set { fallHeight = value; }
        }
        /// <summary>
        /// Starts true rather than the bool default of false, so a new instance reports
        /// IsRoomOrLoad as true until a caller clears it; the IsRoomOrLoad property reads and
        /// writes this field.
        /// </summary>
        private bool isRoomRoLoad = true;

        public bool IsRoomOrLoad
        {
            get { return isRoomRoLoad; }
            set { isRoomRoLoad = value; }
        }

        /// <summary>
        /// Also starts true, like the flag above.
        /// </summary>
        private bool isCoolOrWind = true;

        public bool IsCoolOrWind
        {
            get { return isCoolOrWind; }
            set { isCoolOrWind = value; }
        }

        private int id;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        private double coolLoad;

        public double CoolLoad
        {
            get { return coolLoad; }
            set { coolLoad = value; }
        }

        private double windLoad;

        public double WindLoad
        {
            get { return windLoad; }
            set { windLoad = value; }
        }

    }
}
