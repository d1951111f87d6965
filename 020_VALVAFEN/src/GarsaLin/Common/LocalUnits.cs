
/*
 * Holds the unit label strings that the selector shows for temperature, length, dimensions, two
 * weight scales, capacity, pressure, air volume, pipe area, volume, square area and insulation
 * thickness. Each property is a plain get/set over its own private string field, with no
 * conversion, validation or default value. Every label therefore stays null until a caller assigns
 * it, and reads back exactly what was stored.
 */
namespace GarsaLin.Common
{
    /// <summary>
    /// 几类业务逻辑相关的单位，目前存放Selector使用的单位。
    /// </summary>
    public class LocalUnits
    {
        private string _TemperatureUnitStr;
        /// <summary>
        /// 温度单位
        /// </summary>
        public string TemperatureUnitStr
        {
            get { return _TemperatureUnitStr; }
            set { _TemperatureUnitStr = value; }
        }

        private string _LengthUnitStr;
        /// <summary>
        /// 长度单位
        /// </summary>
        public string LengthUnitStr
        {
            get { return _LengthUnitStr; }
            set { _LengthUnitStr = value; }
        }

        private string _DimensionUnitStr;
        /// <summary>
        /// 尺寸单位
        /// </summary>
        public string DimensionUnitStr
        {
            get { return _DimensionUnitStr; }
            set { _DimensionUnitStr = value; }
        }

        /// <summary>
        /// Pounds and ounces are kept as two separate labels rather than one weight unit, so
        /// showing a weight means picking the property that matches its scale.
        /// </summary>
        private string _WeighUnitStr_lbs;
        /// <summary>
        /// 重量单位
        /// </summary>
        public string WeighUnitStr_lbs
        {
            get { return _WeighUnitStr_lbs; }
            set { _WeighUnitStr_lbs = value; }
        }

        private string _WeighUnitStr_Oz;
        /// <summary>
        /// 重量单位(_Oz)
        /// </summary>
        public string WeighUnitStr_Oz
        {
            get { return _WeighUnitStr_Oz; }
            set { _WeighUnitStr_Oz = value; }
        }

        private string _CapacityUnitStr;
        /// <summary>
        /// 冷量/热量单位
        /// </summary>
        public string CapacityUnitStr
        {
            get { return _CapacityUnitStr; }
            set { _CapacityUnitStr = value; }
        }

        private string _PressureUnitStr;
        /// <summary>
        /// 压力单位
        /// </summary>
        public string PressureUnitStr
        {
            get { return _PressureUnitStr; }
            set { _PressureUnitStr = value; }
        }

        private string _WindVolUnitStr;
        /// <summary>
        /// 风量单位
        /// </summary>
        public string WindVolUnitStr
        {
            get { return _WindVolUnitStr; }
            set { _WindVolUnitStr = value; }
        }

        private string _LineAreaUnitStr;
        /// <summary>
        /// 管面积单位
        /// </summary>
        public string LineAreaUnitStr
        {
            get { return _LineAreaUnitStr; }
            set { _LineAreaUnitStr = value; }
        }

        private string _VolumeUnitStr;
        /// <summary>
        /// 体积单位
        /// </summary>
        public string VolumeUnitStr
        {
            get { return _VolumeUnitStr; }
            set { _VolumeUnitStr = value; }
        }

        /// <summary>
        /// This is separate from LineAreaUnitStr, which its summary ties to pipe area; this one is
        /// the general squared-area label.
        /// </summary>
        private string _WSquareUnitStr;
        /// <summary>
        /// 面积单位_平方
        /// </summary>
        public string WSquareUnitStr
        {
            get { return _WSquareUnitStr; }
            set { _WSquareUnitStr = value; }
        }

        /// <summary>
        /// Despite the name, the summary assigns this field the insulation layer thickness unit,
        /// not an area unit, and it is unrelated to WSquareUnitStr.
        /// </summary>
        private string _AreaUnitStr;
        /// <summary>
        /// 保温层厚度单位
        /// </summary>
        public string AreaUnitStr
        {
            get { return _AreaUnitStr; }
            set { _AreaUnitStr = value; }
        }
    }
}
