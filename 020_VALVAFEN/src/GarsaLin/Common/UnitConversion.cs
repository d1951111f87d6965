/*
 * Converts engineering quantities (temperature, capacity, length, dimensions, weight, area,
 * pressure, air volume, volume, heat flux and line area) between metric and imperial values,
 * steered by public static flags where true selects the metric display system. GetOutputUnit
 * converts a value from the system named by isU (true meaning imperial) into the flag's system,
 * GetInputUnit converts from the flag's system back into the isU system, and GetUnitSymbol
 * supplies the matching label. Each public method dispatches on UnitCode to a private per-quantity
 * helper, and a helper converts only when isU and its flag disagree. Because the flags are static,
 * changing one affects every later conversion and symbol.
 */
using System.Data.SqlClient;

namespace GarsaLin.Common
{
    public static class UnitConversion
    {
        /// <summary>
        ///   公制/英制开关
        /// </summary>
        public static bool m_bTemperatureC = true;
        /// <summary>
        /// m_bLengthM chooses metres over feet and also decides whether area values are converted;
        /// GetUnitSymbol(UnitCode.AreaUnit) labels area by this flag as well.
        /// </summary>
        public static bool m_bLengthM = true;
        public static bool m_bDimensionsMm = true;
        public static bool m_bWeightKg = true;
        /// <summary>
        /// m_bCapacityKw also governs air-volume (WindVol) conversions and the m³/h versus cfm
        /// symbol, and is read by both GetUnitSymbol overloads.
        /// </summary>
        public static bool m_bCapacityKw = true;
        public static bool m_bPressurePa = true;
        public static bool m_bVolumeUnit = true;
        public static bool m_bWSquareUnit = true;//W/㎡
        /// <summary>
        /// Within this class m_bAreaUnit is read only by GetUnitSymbol; area arithmetic follows
        /// m_bLengthM instead.
        /// </summary>
        public static bool m_bAreaUnit = true;//㎡

        /// <summary>
        /// 对输出温度值进行单位转换
        /// </summary>
        private static double JustifyOutputTempUnit(double dbTemp, bool isU)
        {
            // Converts only when the value's system and the display flag disagree; for example isU
            // with Celsius display turns 212 into (212 - 32) * 5 / 9 = 100.
            if (isU)
            {
                if (m_bTemperatureC)
                {
                    // 华氏(相当于美制)
                    // !!! 一定要先加减，再乘除，否则结果误差很大！            
                    dbTemp = VALVAFEN.Common.Utiltity.ConvertDouble((dbTemp - 32) * 5 / 9);
                }
            }
            else
            {
                // Imperial display of a metric value: 100 becomes 100 * 9 / 5 + 32 = 212, returned
                // straight away without passing through ConvertDouble.
                if (!m_bTemperatureC)
                {
                    //摄氏(相当于公制)
                    return dbTemp * 9 / 5 + 32;
                }
            }
            return dbTemp;
        }

        /// <summary>
        ///  对输入温度值进行单位转换
        /// </summary>
        private static double JustifyInputTempUnit(double dbTemp, bool isU)
        {
            // Reverse of the output conversion: a value entered in the flag's system is turned
            // into the isU system, so with isU and Celsius display 100 becomes 212.
            if (isU)
            {
                if (m_bTemperatureC)
                {
                    //从公制到美制          
                    dbTemp =VALVAFEN.Common.Utiltity.ConvertDouble(dbTemp * 9 / 5 + 32);
                }
            }
            else
            {
                // Metric target with Fahrenheit display: 212 entered becomes (212 - 32) * 5 / 9 =
                // 100.
                if (!m_bTemperatureC)
                {
                    //从美制到公制
                    // !!! 一定要先加减，再乘除，否则结果误差很大！  
                    return VALVAFEN.Common.Utiltity.ConvertDouble((dbTemp - 32) * 5 / 9);
                }
            }
            return dbTemp;
        }

        /// <summary>
        ///  对输入温度值进行单位转换
        /// </summary>
        private static double JustifyInputTempUnit_U(double dbTemp)
        {
            // Ignores every flag and always treats the input as Fahrenheit, so 212 becomes 100
            // whatever m_bTemperatureC holds.
            dbTemp = VALVAFEN.Common.Utiltity.ConvertDouble((dbTemp - 32) * 5 / 9);
            return dbTemp;
        }


        /// <summary>
        ///  对输出长度值进行单位转换
        /// </summary>       
        private static double JustifyOutputLengthUnit(double dbLength, bool isU)
        {
            // Uses 0.3048 m per foot; with isU and metre display, 10 ft becomes 3.048 m, and with
            // metric input and foot display 3.048 becomes 10.
            if (isU)
            {
                if (m_bLengthM)//前端公制显示
                {
                    dbLength *= 0.3048;
                }
            }
            else
            {
                if (!m_bLengthM)//前端英制显示
                {
                    dbLength /= 0.3048;
                }
            }        
            return dbLength;
        }
        /// <summary>
        ///  对输入长度值进行单位转换
        /// </summary>   
        private static double JustifyInputLengthUnit(double dbLength, bool isU)
        {
            // Inverse of JustifyOutputLengthUnit: with isU and metre display, 3.048 m entered
            // becomes 10 ft; with metric storage and foot display, 10 ft becomes 3.048 m.
            if (isU)
            {
                if (m_bLengthM)
                {
                    dbLength /= 0.3048;
                }
            }
            else
            {
                if (!m_bLengthM)
                {
                    dbLength = 0.3048 * dbLength;
                }
            }

            return dbLength;
        }
        /// <summary>
        ///  对输入长度值进行单位转换
        /// </summary>   
        private static double JustifyInputLengthUnit_U(double dbLength, bool isConvertMetric)
        {
            // Flags are not consulted; true multiplies by 0.3048 (10 becomes 3.048) and false
            // divides (3.048 becomes 10).
            if (isConvertMetric)
            {
                 return dbLength = 0.3048 * dbLength;
            }
            else
            {
                return dbLength = dbLength / 0.3048;
            }
        }

        /// <summary>
        ///  对输出能力进行单位转换
        /// </summary>      
        private static double JustifyCapOutputUnit(double dblCapKw, bool IsU)
        {
            // Uses 3.412 kBtu/h per kW; with isU and kW display, 34.12 becomes 10, and with metric
            // input and kBtu/h display, 10 becomes 34.12.
            if (IsU)
            {
                if (m_bCapacityKw)
                {
                    dblCapKw /= 3.412;
                }
            }
            else
            {
                if (!m_bCapacityKw)
                {
                    dblCapKw = 3.412 * dblCapKw;
                }
            }
            // Formatting with "0.00" rounds to two decimals before ConvertDouble turns the text
            // back into a number, so 34.1234 comes out as 34.12.
            dblCapKw =VALVAFEN.Common.Utiltity.ConvertDouble( dblCapKw.ToString("0.00"));
            return dblCapKw;
        }

        /// <summary>
        /// 对输入能力进行单位转换
        /// </summary>       
        private static double JustifyCapInputUnit(double dblCapKw, bool isU)
        {
            // Inverse of JustifyCapOutputUnit: with isU and kW display, 10 entered becomes 34.12;
            // with metric storage and kBtu/h display, 34.12 becomes 10.
            if (isU)
            {
                if (m_bCapacityKw)
                {
                    dblCapKw *= 3.412;
                }
            }
            else
            {
                if (!m_bCapacityKw)
                {
                    dblCapKw /= 3.412;
                }
            }
            dblCapKw = VALVAFEN.Common.Utiltity.ConvertDouble(dblCapKw);
            return dblCapKw;
        }

        /// <summary>
        /// 对输入能力进行单位转换
        /// </summary>       
        private static double JustifyCapInputUnit_U(double dblCapKw, bool isConvertMetric)
        {
            // Ignores m_bCapacityKw; true divides by 3.412 (34.12 becomes 10) and false multiplies
            // (10 becomes 34.12), each result passed through ConvertDouble.
            if (isConvertMetric)
            {
                dblCapKw /= 3.412;
                dblCapKw = VALVAFEN.Common.Utiltity.ConvertDouble(dblCapKw);
                return dblCapKw;
            }
            else
            {
                dblCapKw *= 3.412;
                dblCapKw = VALVAFEN.Common.Utiltity.ConvertDouble(dblCapKw);
                return dblCapKw;
            }
        }

        /// <summary>
        /// 对输出长和高进行单位转换
        /// </summary>
        private static double JustifyDimosOutputUnit(double dblDimsMm, bool isU)
        {
            // Output uses a factor of 0.0394 inch per mm; with isU and mm display 10 becomes about
            // 253.81, and with metric input and inch display 254 becomes about 10.01.
            if (isU)
            {
                if (m_bDimensionsMm)
                    dblDimsMm /= 0.0394;
            }
            else
            {
                if (!m_bDimensionsMm)
                {
                    dblDimsMm *= 0.0394;
                }
            }
            // The value is cast to decimal, so the decimal overload of ConvertDouble is the one
            // called.
            dblDimsMm =VALVAFEN.Common.Utiltity.ConvertDouble((decimal) dblDimsMm);

            return dblDimsMm;
        }

        /// <summary>
        /// 对输入长和高进行单位转换
        /// </summary>
        private static double JustifyDimosInputUnit(double dblDimsMm, bool isU)
        {
            // Input uses 25.4 mm per inch: with isU and mm display 254 becomes 10, with metric
            // storage and inch display 10 becomes 254.
            if (isU)
            {
                if (m_bDimensionsMm)
                {
                    dblDimsMm /= 25.4;
                }
            }
            else
            {
                if (!m_bDimensionsMm)
                {
                    dblDimsMm *= 25.4;
                }
            }
            return dblDimsMm;
        }

        /// <summary>
        /// 对输入长和高进行单位转换
        /// </summary>
        private static double JustifyDimosInputUnit_U(double dblDimsMm)
        {
            // Always divides by 25.4 regardless of m_bDimensionsMm, so 254 becomes 10.
            dblDimsMm /= 25.4;
            return dblDimsMm;
        }

        /// <summary>
        /// 对输出重量进行单位转换
        /// </summary>
        private static double JustifyOutputeightUnit(double dblWeightKg, bool isU, Common.UnitCode Code)
        {
            // Only the two weight codes change the value; any other UnitCode leaves it unchanged.
            // With isU and kg display, 22.046 lbs becomes 10 kg.
            switch (Code)
            { 
                case UnitCode.WeighUnit_lbs:
                    if (isU)
                    {
                        if (m_bWeightKg)
                        {
                            dblWeightKg /= 2.2046;//1磅=0.4536公斤
                        }
                    }
                    else
                    {
                        if (!m_bWeightKg)
                        {
                            dblWeightKg *= 2.2046;
                        }
                    }
                    break;
                case UnitCode.WeighUnit_oz:
                    // With isU and kg display, 352.74 oz becomes 10 kg; with metric input and
                    // imperial display, 10 kg becomes 352.74 oz.
                    if (isU)
                    {
                        if (m_bWeightKg)
                        {
                            dblWeightKg /= 35.274;//1公斤 = 35.274盎司 
                        }
                    }
                    else
                    {
                        if (!m_bWeightKg)
                        {
                            dblWeightKg *= 35.274;
                        }
                    }
                    break;
            }
            return dblWeightKg;
        }

        /// <summary>
        /// 对输入重量进行单位转换
        /// </summary>
        private static double JustifyInputWeightUnit(double dblWeightKg, bool isU, Common.UnitCode Code)
        {
            // Inverse of the output weight conversion, again with other codes passing through
            // unchanged; with isU and kg display 10 kg becomes 22.046 lbs.
            switch (Code)
            {
                case UnitCode.WeighUnit_lbs:
                    if (isU)
                    {
                        if (m_bWeightKg)
                        {
                            dblWeightKg *= 2.2046;//1磅=0.4536公斤
                        }
                    }
                    else
                    {
                        if (!m_bWeightKg)
                        {
                            dblWeightKg /= 2.2046;
                        }
                    }
                    break;
                case UnitCode.WeighUnit_oz:
                    // The ounce branch here uses 35.28, so with isU and kg display 10 kg becomes
                    // 352.8 oz.
                    if (isU)
                    {
                        if (m_bWeightKg)
                        {
                            dblWeightKg *= 35.28;//1公斤 = 35.274盎司 
                        }
                    }
                    else
                    {
                        if (!m_bWeightKg)
                        {
                            dblWeightKg /= 35.28;
                        }
                    }
                    break;
            }
            return dblWeightKg;
        }

        /// <summary>
        /// Ignores m_bWeightKg and always divides: 22.046 lbs becomes 10, and with the ounce code
        /// 352.8 becomes 10; other codes pass through.
        /// </summary>
        private static double JustifyInputeightUnit_U(double dblWeightKg,Common.UnitCode Code)
        {
            switch (Code)
            { 
                case UnitCode.WeighUnit_lbs:
                    dblWeightKg /= 2.2046;
                    break;
                case UnitCode.WeighUnit_oz:
                    dblWeightKg /= 35.28;
                    break;
            }
            return dblWeightKg;
        }

        /// <summary>
        /// Follows m_bLengthM rather than m_bAreaUnit; with isU and metre display 107.636 ft²
        /// becomes 10 m², and the reverse multiplies by 10.7636.
        /// </summary>
        private static double JustifyOutputAreaUnit(double dbArea, bool isU)
        {
            if (isU)
            {
                if (m_bLengthM)//前端公制显示
                {
                    dbArea /= 10.7636;// 面积系数，1m2 = 10.7636ft2
                }
            }
            else
            {
                if (!m_bLengthM)//前端英制显示
                {
                    dbArea = 10.7636 * dbArea;
                }
            }
            return dbArea;
        }

        /// <summary>
        /// Uses 0.0929 m² per ft², not the 10.7636 of the output method; with isU and metre display
        /// 1 m² entered becomes about 10.76 ft².
        /// </summary>
        private static double JustifyInputAreaUnit(double dbArea, bool isU)
        {
            if (isU)
            {
                if (m_bLengthM)//前端公制显示
                {
                    dbArea /= 0.0929;// 转换为平方英尺，1ft2 = 0.0929m2;
                }
            }
            else
            {
                if (!m_bLengthM)//前端英制显示
                {
                    dbArea = 0.0929 * dbArea;                 
                }
            }
            return dbArea;
        }

        /// <summary>
        /// Flags are not consulted; true multiplies by 0.0929 (10 becomes 0.929) and false divides
        /// (0.929 becomes 10).
        /// </summary>
        private static double JustifyInputAreaUnit_U(double dbArea, bool isConvertMetric)
        {
            if (isConvertMetric)
            {
                dbArea = 0.0929 * dbArea;
            }
            else
            {
                dbArea /= 0.0929;
            }
            return dbArea;
        }


        /// <summary>
        /// With isU and Pa display, 1 inWG becomes 1 / 0.004 = 250 Pa; with metric input and inWG
        /// display, 250 Pa becomes 1.
        /// </summary>
        private static double JustifyOutputPressureUnit(double pre, bool isU)
        {
            if (isU)
            {
                if (m_bPressurePa)//前端公制显示
                {
                    pre /= 0.004;// 1英寸水柱(inWG) = 250Pa
                }
            }
            else
            {
                if (!m_bPressurePa)//前端英制显示
                {
                    pre = pre * 0.004;                 
                }
            }
            return pre;
        }

        /// <summary>
        /// Both branches multiply: with isU and Pa display 250 Pa becomes 1 inWG, and with metric
        /// storage and inWG display 1 inWG becomes 250 Pa.
        /// </summary>
        private static double JustifyInputPressureUnit(double pre, bool isU)
        {
            if (isU)
            {
                if (m_bPressurePa)//前端公制显示
                {
                    pre *= 0.004;// 1英寸水柱(inWG) = 250Pa
                }
            }
            else
            {
                if (!m_bPressurePa)//前端英制显示
                {
                    pre *= 250;
                }
            }
            return pre;
        }

        /// <summary>
        /// The flag is read inverted: true multiplies by 250 (1 becomes 250) and false by 0.004
        /// (250 becomes 1); GetInputUnit passes true for its metric path.
        /// </summary>
        private static double JustifyInputPressureUnit_U(double pre, bool isConvert)
        {
            if (!isConvert)
                pre *= 0.004;
            else
                pre *= 250;
            return pre;
        }

        /// <summary>
        /// Public and keyed on m_bCapacityKw; with isU and m³/h display 100 becomes 58.86, and with
        /// metric storage and cfm display 58.86 becomes 100.
        /// </summary>
        public static double JustifyInputWindCapUnit(double dblCap, bool isU)
        {
            if (isU)
            {
                if (m_bCapacityKw)
                {
                    dblCap *= 0.5886;// 1m3/h = 0.5886CFM
                }
            }
            else
            {
                if (!m_bCapacityKw)
                {
                    dblCap /= 0.5886;
                }
            }
            return dblCap;
        }

        /// <summary>
        /// Flags are not consulted and the factor is 1.699, not the 0.5886 used by the flag-driven
        /// methods, so true turns 100 into 169.9 and false turns 169.9 into 100.
        /// </summary>
        public static double JustifyInputWindCapUnit_U(double dblCap,bool isConvertMetric)
        {
            if (isConvertMetric)
            {
                //m3/h==>cfm
                dblCap *= 1.699;
            }
            else
            {
                //cfm==>m3/h
                dblCap /= 1.699;
            }
            return dblCap;
        }

        /// <summary>
        /// Inverse of JustifyInputWindCapUnit: with isU and m³/h display 58.86 becomes 100, and
        /// with metric input and cfm display 100 becomes 58.86.
        /// </summary>
        public static double JustifyOutputWindCapUnit(double dblCap, bool isU)
        {
            if (isU)
            {
                if (m_bCapacityKw)
                {
                    dblCap /= 0.5886;// 1m3/h = 0.5886CFM
                }
            }
            else
            {
                if (!m_bCapacityKw)
                {                   
                    dblCap  = 0.5886 * dblCap;
                }
            }
            return dblCap;
        }

        /// <summary>
        /// Returns v unchanged and ignores isU; GetOutputUnit and GetInputUnit both route
        /// UnitCode.PowerUnitTokW here.
        /// </summary>
        private static double JustifyOutputPowerKW(double v, bool isU)
        {
            return v;            
        }

        /// <summary>
        /// Also a pass-through, reached for UnitCode.PowerUnitToW from both dispatch methods.
        /// </summary>
        private static double JustifyOutputPowerW(double v, bool isU)
        {          
            return v;
        }

        private static double JustifyLineAreaOutputUnit(double dblDimsMm, bool isU)
        {
            if (isU)
            {
                // One square inch is 645.16 mm², so 1 in² shows as 645.16 mm².
                if (m_bDimensionsMm)
                    dblDimsMm *= 645.16;
            }
            else
            {
                // Imperial display multiplies by 0.0016, so 645.16 becomes about 1.032 before the
                // decimal ConvertDouble call.
                if (!m_bDimensionsMm)
                {
                    dblDimsMm *= 0.0016;
                }
            }
            dblDimsMm = VALVAFEN.Common.Utiltity.ConvertDouble((decimal)dblDimsMm);

            return dblDimsMm;
        }

        /// <summary>
        /// With isU and mm display, 1 becomes 645.16; with metric storage and inch display, 645.16
        /// becomes 1.
        /// </summary>
        private static double JustifyLineAreaInputUnit(double dblDimsMm, bool isU)
        {
            if (isU)
            {
                if (m_bDimensionsMm)
                {
                    dblDimsMm *= 645.16;
                }
            }
            else
            {
                if (!m_bDimensionsMm)
                {
                    dblDimsMm /= 645.16;
                }
            }
            return dblDimsMm;
        }

        /// <summary>
        /// Flags are not consulted; true multiplies by 645.16 and false divides, so 1 and 645.16
        /// map onto each other.
        /// </summary>
        private static double JustifyLineAreaInputUnit_U(double dblDimsMm,bool isConvertMetric)
        {
            if (isConvertMetric)
            {
                dblDimsMm *= 645.16;
                return dblDimsMm;
            }
            else 
            {
                dblDimsMm /= 645.16;
                return dblDimsMm;
            }           
        }

        /// <summary>
        /// Uses 0.2642 gal per litre; with isU and litre display 2.642 gal becomes 10 l, with
        /// metric input and gallon display 10 l becomes 2.642.
        /// </summary>
        private static double JustifyVolumeOutputUnit(double dblDimsMm, bool isU)
        {
            if (isU)
            {
                if (m_bVolumeUnit)                   
                    dblDimsMm /=0.2642;
            }
            else
            {
                if(!m_bVolumeUnit)
                {
                    dblDimsMm *= 0.2642;
                }                
            }
            dblDimsMm = VALVAFEN.Common.Utiltity.ConvertDouble((decimal)dblDimsMm);           
            return dblDimsMm;
        }

        /// <summary>
        /// Inverse of the volume output method: with isU and litre display 10 l becomes 2.642 gal;
        /// with metric storage and gallon display 2.642 becomes 10.
        /// </summary>
        private static double JustifyVolumeInputUnit(double dblDimsMm, bool isU)
        {
            if (isU)
            {
                if (m_bVolumeUnit)                
                {
                    dblDimsMm *= 0.2642;
                }                
            }
            else
            {
                if (!m_bVolumeUnit )
                {
                    dblDimsMm /= 0.2642;
                }                
            }
            return dblDimsMm;
        }

        private static double JustifyVolumeInputUnit_U(double dblDimsMm)
        {                 
            // Ignores m_bVolumeUnit and always divides, so 2.642 becomes 10.
            dblDimsMm /= 0.2642;              
            return dblDimsMm;
        }

        /// <summary>
        /// Uses a factor of 0.31699; with isU and W/m² display 0.31699 becomes 1, with metric input
        /// and imperial display 1 becomes 0.31699, then the decimal ConvertDouble call.
        /// </summary>
        private static double JustifyWSquareOutputUnit(double dblDimsMm, bool isU)
        {
            if (isU)
            {
                if (m_bWSquareUnit)
                    dblDimsMm /= 0.31699;
            }
            else
            {
                if (!m_bWSquareUnit)
                {
                    dblDimsMm *= 0.31699;
                }
            }
            dblDimsMm = VALVAFEN.Common.Utiltity.ConvertDouble((decimal)dblDimsMm);
            return dblDimsMm;
        }

        /// <summary>
        /// Inverse of the output method: with isU and W/m² display 1 becomes 0.31699, and with
        /// metric storage and imperial display 0.31699 becomes 1.
        /// </summary>
        private static double JustifyWSquareInputUnit(double dblDimsMm, bool isU)
        {
            if (isU)
            {
                if (m_bWSquareUnit)
                {
                    dblDimsMm *= 0.31699;
                }
            }
            else
            {
                if (!m_bWSquareUnit)
                {
                    dblDimsMm /= 0.31699;
                }
            }
            return dblDimsMm;
        }

        /// <summary>
        /// This always divides and ignores m_bWSquareUnit.
        /// </summary>
        private static double JustifyWSquareInputUnit_U(double dblDimsMm)
        {
            dblDimsMm /= 0.31699;

            return dblDimsMm;
        }
        /// <summary>
        ///  获取单位符号
        /// </summary>
        public static LocalUnits GetUnitSymbol()
        {
            // Builds a new LocalUnits on each call, so an object returned earlier keeps its
            // strings after a flag changes; call again after switching units. Air volume follows
            // m_bCapacityKw and area follows m_bAreaUnit.
            return new LocalUnits()
            {
                TemperatureUnitStr = m_bTemperatureC ? "°C" : "°F",
                CapacityUnitStr = m_bCapacityKw ? "kW" : "kBtu/h",
                WeighUnitStr_lbs = m_bWeightKg ? "kg" : "Lbs",
                WeighUnitStr_Oz = m_bWeightKg ? "kg" : "oz",
                LengthUnitStr = m_bLengthM ? "m" : "ft",
                DimensionUnitStr = m_bDimensionsMm ? "mm" : "inch",
                PressureUnitStr = m_bPressurePa ? "Pa" : "inWG",
                WindVolUnitStr = m_bCapacityKw ? "m³/h" : "cfm",
                LineAreaUnitStr = m_bDimensionsMm ? "mm" : "inch",
                VolumeUnitStr= m_bVolumeUnit? "l":"gal",
                AreaUnitStr= m_bAreaUnit? "m²":"ft²",
                WSquareUnitStr=m_bWSquareUnit? "W/m²":"Btu/ft²"
            };
        }

        /// <summary>
        ///  获取单位符号
        /// </summary>
        public static string GetUnitSymbol(UnitCode code)
        {
            // Starts empty, so a code with no branch, such as UnitCode.WeighUnit_oz, yields an
            // empty string.
            string strOut = string.Empty;
            // Branches are tested in order and the first match wins; AreaUnit is answered by the
            // sq.m/sq.ft branch keyed on m_bLengthM, and both power codes give the same symbol
            // whichever flag is set.
            if (code == UnitCode.TemperatureUnit)           
                strOut = m_bTemperatureC ? "°C" : "°F";
            else if (code == UnitCode.CapacityUnit)
                strOut = (m_bCapacityKw ? "kW" : "kBtu/h");
            else if (code == UnitCode.DimensionUnit)
                strOut = (m_bDimensionsMm ? "mm" : "inch");
            else if (code == UnitCode.LengthUnit)
                strOut = (m_bLengthM ? "m" : "ft");
            else if (code == UnitCode.WeighUnit_lbs)
                strOut = (m_bWeightKg ? "kg" : "Lbs");
            else if (code == UnitCode.AreaUnit)
                strOut = (m_bLengthM ? "sq.m" : "sq.ft");
            else if (code == UnitCode.PressureUnit )
                strOut = (m_bPressurePa ? "Pa" : "inWG");
            else if (code == UnitCode.WindVol)
                strOut = (m_bCapacityKw ? "m3/h" : "cfm");
            else if (code == UnitCode.PowerUnitTokW)
                strOut = (m_bCapacityKw ? "kW" : "kW");
            else if (code == UnitCode.PowerUnitToW)
                strOut = (m_bCapacityKw ? "W" : "W");
            else if (code == UnitCode.LineArea)
                strOut = (m_bDimensionsMm ? "mm" : "inch");
            else if (code == UnitCode.VolumeUnit)
                strOut = (m_bVolumeUnit ? "l" : "gal");
            else if (code == UnitCode.AreaUnit)
                strOut = (m_bAreaUnit ? "m²" : "ft²");
            else if (code == UnitCode.WSquareUnit)
                strOut = (m_bWSquareUnit ? "W/m²" : "Btu/(h*ft²)");
            return strOut;
        }
        /// <summary>
        ///  单位转换总函数
        /// </summary>
        public static double GetOutputUnit(UnitCode code, double value, bool isU)
        {
            // Starting from the input means any code without a branch, and both power codes, come
            // back unchanged.
            double r = value;
            if (UnitCode.CapacityUnit == code)
            {
                r = JustifyCapOutputUnit(value, isU);
            }
            else if (UnitCode.DimensionUnit == code)
            {
                r = JustifyDimosOutputUnit(value, isU);
            }
            else if (UnitCode.LineArea == code)
            {
                r = JustifyLineAreaOutputUnit(value, isU);
            }
            else if (UnitCode.LengthUnit == code)
            {
                r = JustifyOutputLengthUnit(value, isU);
            }
            else if (UnitCode.TemperatureUnit == code)
            {
                r = JustifyOutputTempUnit(value, isU);
            }
            else if (UnitCode.WeighUnit_lbs == code)
            {
                r = JustifyOutputeightUnit(value, isU, UnitCode.WeighUnit_lbs);
            }
            else if (UnitCode.WeighUnit_oz == code)
            {
                r = JustifyOutputeightUnit(value, isU, UnitCode.WeighUnit_oz);
            }
            else if (UnitCode.AreaUnit == code)
            {
                r = JustifyOutputAreaUnit( value, isU);
            }
            else if (UnitCode.PressureUnit == code)
            {
                r = JustifyOutputPressureUnit(value, isU);
            }
            else if (UnitCode.WindVol == code)
            {
                r = JustifyOutputWindCapUnit( value, isU);
            }
            else if (UnitCode.PowerUnitTokW == code)
            {
                r = JustifyOutputPowerKW( value, isU);
            }
            else if (UnitCode.PowerUnitToW == code)
            {
                r = JustifyOutputPowerW( value, isU);
            }
            else if (UnitCode.VolumeUnit == code)
            {
                r = JustifyVolumeOutputUnit(value, isU);
            }
            else if (UnitCode.WSquareUnit == code)
            {
                r = JustifyWSquareOutputUnit(value, isU);
            }
            return r;
        }
        /// <summary>
        ///  单位转换总函数？
        /// </summary>
        public static double GetInputUnit(UnitCode code, double value, bool isU,bool isConvertMetric,bool isConvertImperial=false)
        {
            // The _U helpers, which ignore the display flags, run only when isU is true and a
            // convert flag is set; isConvertMetric is checked first, so it wins when both are
            // true, and with isU false both flags are ignored.
            double r = value;
            if (UnitCode.CapacityUnit == code)
            {
                // With isU and isConvertMetric, 34.12 becomes 10 whatever m_bCapacityKw holds;
                // with isConvertImperial instead, 10 becomes 34.12.
                if (isU && isConvertMetric)//word==》计算书计算结果
                {
                    r = JustifyCapInputUnit_U(value,true);
                }
                else if(isU && isConvertImperial)
                {
                    r = JustifyCapInputUnit_U(value, false);
                }
                else //输出界面
                {
                    r = JustifyCapInputUnit(value, isU);
                }
            }
            else if (UnitCode.DimensionUnit == code)
            {
                // Dimensions have no imperial-only path, so isConvertImperial falls through to the
                // flag-driven JustifyDimosInputUnit.
                if (isU && isConvertMetric)//word==》计算书计算结果
                    r = JustifyDimosInputUnit_U(value);
                else
                    r = JustifyDimosInputUnit(value, isU);
            }
            else if (UnitCode.LineArea == code)
            {
                if (isU && isConvertMetric)
                {
                    r = JustifyLineAreaInputUnit_U(value, true);
                }
                else if(isU && isConvertImperial)
                {
                    r = JustifyLineAreaInputUnit_U(value, false);
                }
                else
                {
                    r = JustifyLineAreaInputUnit(value, isU);
                }
            }
            else if (UnitCode.LengthUnit == code)
            {
                if (isU && isConvertMetric)
                {
                    r = JustifyInputLengthUnit_U(value,true);
                }
                else if (isU && isConvertImperial)
                {
                    r = JustifyInputLengthUnit_U(value, false);
                }
                else
                {
                    r = JustifyInputLengthUnit(value, isU);
                }               
            }
            else if (UnitCode.TemperatureUnit == code)
            {
                // Temperature, weight, volume and heat flux also lack an imperial-only path;
                // isConvertImperial leaves them on the flag-driven helper.
                if (isU && isConvertMetric)//word==》计算书计算结果
                    r = JustifyInputTempUnit_U(value);
                else
                    r = JustifyInputTempUnit(value, isU);
            }
            else if (UnitCode.WeighUnit_lbs == code)
            {
                if (isU && isConvertMetric)//word==》计算书计算结果
                    r = JustifyInputeightUnit_U(value, UnitCode.WeighUnit_lbs);
                else
                    r = JustifyInputWeightUnit(value, isU, UnitCode.WeighUnit_lbs);
            }
            else if (UnitCode.WeighUnit_oz == code)
            {
                //word==》计算书计算结果
                if (isU && isConvertMetric) 
                    r = JustifyInputeightUnit_U(value, UnitCode.WeighUnit_oz);
                else
                    r = JustifyInputWeightUnit(value, isU, UnitCode.WeighUnit_oz);
            }
            else if (UnitCode.AreaUnit == code)
            {
                if (isU && isConvertMetric)
                {
                    r = JustifyInputAreaUnit_U(value, true);
                }
                else if(isU && isConvertImperial)
                {
                    r = JustifyInputAreaUnit_U(value,false);
                }
                else
                {
                    r = JustifyInputAreaUnit(value, isU);
                }
            }
            else if (UnitCode.PressureUnit == code)
            {
                // The metric path passes true to JustifyInputPressureUnit_U, so 1 becomes 250; the
                // imperial path turns 250 into 1.
                if (isU && isConvertMetric)
                {
                    r = JustifyInputPressureUnit_U(value, true);
                }
                else if (isU && isConvertImperial)
                {
                    r = JustifyInputPressureUnit_U(value,false);
                }
                else
                {
                    r = JustifyInputPressureUnit(value, isU);
                }
            }
            else if (UnitCode.WindVol == code)
            {
                // This pair uses the 1.699 factor of JustifyInputWindCapUnit_U, while the
                // flag-driven path below uses 0.5886.
                if (isU && isConvertMetric)
                {
                    //m3/h==>cfm
                    r = JustifyInputWindCapUnit_U(value, true);
                }
                else if (isU && isConvertImperial)
                {
                    //cfm==>m3/h
                    r = JustifyInputWindCapUnit_U(value, false);
                }
                else
                {
                    r = JustifyInputWindCapUnit(value, isU);
                }
            }
            else if (UnitCode.PowerUnitTokW == code)
            {
                // Power codes reuse the output pass-throughs, so entered power values are never
                // converted.
                r = JustifyOutputPowerKW(value, isU);
            }
            else if (UnitCode.PowerUnitToW == code)
            {
                r = JustifyOutputPowerW(value, isU);
            }
            else if (UnitCode.VolumeUnit == code)
            {
                // With isU and isConvertMetric, 2.642 becomes 10 regardless of m_bVolumeUnit.
                if (isU && isConvertMetric)
                {
                    r = JustifyVolumeInputUnit_U(value);
                }
                else
                {
                    r = JustifyVolumeInputUnit(value, isU);
                }
            }
            else if (UnitCode.WSquareUnit == code)
            {
                // With isU and isConvertMetric, 0.31699 becomes 1 regardless of m_bWSquareUnit.
                if (isU && isConvertMetric)
                {
                    r = JustifyWSquareInputUnit_U(value);
                }
                else
                {
                    r = JustifyWSquareInputUnit(value, isU);
                }
            }
            // Codes that match no branch are returned exactly as entered.
            return r;
        }

    }
}
