/*
 * Estimates relative humidity from dry-bulb and wet-bulb temperatures. The constructor fills a
 * 71-entry table of saturated vapor pressures. CalRelativeHumidity picks the table entry for the
 * wet bulb and subtracts a correction that grows with the dry/wet difference, scaled by the fixed
 * pressure and air-speed fields. It then divides by a saturation pressure computed by formula at
 * the dry-bulb temperature. The result is a fraction clamped to 0..1.
 */
using System;
using System.Windows.Forms;
namespace GarsaLin.Common
{
    public class SelectorLogic
    {
        double VALUE_B = 101325;                  // 大气压力(Pa)
        double AIR_SPEED = 4.0;                    // 风速
        /// <summary>
        /// Index i holds the value for a wet-bulb temperature of i - 20, so the table spans -20 to
        /// 50 in whole degrees; entries are multiplied by 100 where they are read.
        /// </summary>
        double[] m_fSaturatedVaporPressure = new double[71];

        /// <summary>
        /// Every index 0..70 is written here because CalRelativeHumidity may clamp to either end of
        /// the range and read any entry.
        /// </summary>
        public SelectorLogic()
        {
            m_fSaturatedVaporPressure[0] = 1.02;
            m_fSaturatedVaporPressure[1] = 1.13;
            m_fSaturatedVaporPressure[2] = 1.25;
            m_fSaturatedVaporPressure[3] = 1.37;
            m_fSaturatedVaporPressure[4] = 1.50;
            m_fSaturatedVaporPressure[5] = 1.65;
            m_fSaturatedVaporPressure[6] = 1.81;
            m_fSaturatedVaporPressure[7] = 1.98;
            m_fSaturatedVaporPressure[8] = 2.17;
            m_fSaturatedVaporPressure[9] = 2.37;
            m_fSaturatedVaporPressure[10] = 2.59;
            m_fSaturatedVaporPressure[11] = 2.83;
            m_fSaturatedVaporPressure[12] = 3.09;
            m_fSaturatedVaporPressure[13] = 3.36;
            m_fSaturatedVaporPressure[14] = 3.67;
            m_fSaturatedVaporPressure[15] = 4.00;
            m_fSaturatedVaporPressure[16] = 4.36;
            m_fSaturatedVaporPressure[17] = 4.75;
            m_fSaturatedVaporPressure[18] = 5.16;
            m_fSaturatedVaporPressure[19] = 5.61;
            m_fSaturatedVaporPressure[20] = 6.09;
            m_fSaturatedVaporPressure[21] = 6.56;
            m_fSaturatedVaporPressure[22] = 7.04;
            m_fSaturatedVaporPressure[23] = 7.57;
            m_fSaturatedVaporPressure[24] = 8.11;
            m_fSaturatedVaporPressure[25] = 8.70;
            m_fSaturatedVaporPressure[26] = 9.32;
            m_fSaturatedVaporPressure[27] = 9.99;
            m_fSaturatedVaporPressure[28] = 10.70;
            m_fSaturatedVaporPressure[29] = 11.46;
            m_fSaturatedVaporPressure[30] = 12.25;
            m_fSaturatedVaporPressure[31] = 13.09;
            m_fSaturatedVaporPressure[32] = 13.99;
            m_fSaturatedVaporPressure[33] = 14.94;
            m_fSaturatedVaporPressure[34] = 15.95;
            m_fSaturatedVaporPressure[35] = 17.01;
            m_fSaturatedVaporPressure[36] = 18.13;
            m_fSaturatedVaporPressure[37] = 19.32;
            m_fSaturatedVaporPressure[38] = 20.59;
            m_fSaturatedVaporPressure[39] = 21.92;
            m_fSaturatedVaporPressure[40] = 23.31;
            m_fSaturatedVaporPressure[41] = 24.80;
            m_fSaturatedVaporPressure[42] = 26.37;
            m_fSaturatedVaporPressure[43] = 28.02;
            m_fSaturatedVaporPressure[44] = 29.77;
            m_fSaturatedVaporPressure[45] = 31.60;
            m_fSaturatedVaporPressure[46] = 33.53;
            m_fSaturatedVaporPressure[47] = 35.56;
            m_fSaturatedVaporPressure[48] = 37.71;
            m_fSaturatedVaporPressure[49] = 39.95;
            m_fSaturatedVaporPressure[50] = 42.32;
            m_fSaturatedVaporPressure[51] = 44.82;
            m_fSaturatedVaporPressure[52] = 47.43;
            m_fSaturatedVaporPressure[53] = 50.18;
            m_fSaturatedVaporPressure[54] = 53.07;
            m_fSaturatedVaporPressure[55] = 56.10;
            m_fSaturatedVaporPressure[56] = 59.26;
            m_fSaturatedVaporPressure[57] = 62.60;
            m_fSaturatedVaporPressure[58] = 66.09;
            m_fSaturatedVaporPressure[59] = 69.75;
            m_fSaturatedVaporPressure[60] = 73.58;
            m_fSaturatedVaporPressure[61] = 77.59;
            m_fSaturatedVaporPressure[62] = 81.80;
            m_fSaturatedVaporPressure[63] = 86.18;
            m_fSaturatedVaporPressure[64] = 90.79;
            m_fSaturatedVaporPressure[65] = 95.60;
            m_fSaturatedVaporPressure[66] = 100.61;
            m_fSaturatedVaporPressure[67] = 105.87;
            m_fSaturatedVaporPressure[68] = 111.33;
            m_fSaturatedVaporPressure[69] = 117.07;
            m_fSaturatedVaporPressure[70] = 123.04;
        }

        /// <summary>
        /// 根據乾濕球溫度計算相對濕度
        /// </summary>
        /// <param name="nDryBallTemp">乾球溫度</param>
        /// <param name="nWetBallTemp">濕球溫度</param>
        /// <returns></returns>
        public double CalRelativeHumidity(double nDryBallTemp, double nWetBallTemp)
        {
            double nRH = 0;
            // Dry-bulb temperature converted from Celsius to kelvin, the variable that both
            // saturation formulas below are written in.
            double nTemp = 273.15 + nDryBallTemp;
            double nA = 0;
            double nP = 0;

            // Coefficient set used only when the dry bulb is in [-100, 0); it has a fourth-power
            // term that the other set lacks.
            double nB1 = -5674.5359;
            double nB2 = 6.3925247;
            double nB3 = -0.009677843;
            double nB4 = 0.00000062215701;
            double nB5 = 0.0000000020747825;
            double nB6 = -0.0000000000009484024;
            double nB7 = 4.1635019;

            // Coefficient set used when the dry bulb is in [0, 200).
            double nC1 = -5800.2206;
            double nC2 = 1.3914993;
            double nC3 = -0.04860239;
            double nC4 = 0.000041764768;
            double nC5 = -0.000000014452093;
            double nC6 = 6.5459673;

            // Factor applied to the dry/wet difference; with AIR_SPEED 4.0 it is 0.00001 * (65 +
            // 1.6875) = 0.000666875, and a higher air speed makes it smaller.
            double nK = 0.00001 * (65.0 + 6.75 / AIR_SPEED);

            int nNum;
            // The wet bulb is truncated toward zero and shifted by 20, then clamped to 0..70 so
            // the lookup stays inside the table; for example 25.7 gives 45, -0.5 gives 20 just as
            // 0.9 does, and -30 gives 0.
            if (((int)nWetBallTemp + 20) > 70)
            {
                nNum = 70;
            }
            else if (((int)nWetBallTemp + 20) < 0)
            {
                nNum = 0;
            }
            else
            {
                nNum = (int)nWetBallTemp + 20;
            }

            // Table entries are scaled by 100 here so they combine with the pascal terms on the
            // next line; index 45 (31.60) becomes 3160.
            double nA2 = m_fSaturatedVaporPressure[nNum] * 100;
            // Worked case: dry 30 and wet 25 give 3160 - 0.000666875 * 5 * 101325 ≈ 3160 - 337.85
            // = 2822.15.
            double nN = nA2 - nK * (nDryBallTemp - nWetBallTemp) * VALUE_B;           // 水蒸汽分压(Pa)

            // Outside [-100, 200) neither branch runs, so nA stays 0, nP becomes exp(0) = 1, and
            // the ratio below is nN itself before clamping.
            if (nDryBallTemp >= -100 && nDryBallTemp < 0)
            {
                nA = nB1 / nTemp + nB2 + nB3 * nTemp + nB4 * nTemp * nTemp + nB5 * nTemp * nTemp * nTemp + nB6 * nTemp * nTemp * nTemp * nTemp + nB7 * System.Math.Log(nTemp);
            }
            else if (nDryBallTemp >= 0 && nDryBallTemp < 200)
            {
                nA = nC1 / nTemp + nC2 + nC3 * nTemp + nC4 * nTemp * nTemp + nC5 * nTemp * nTemp * nTemp + nC6 * System.Math.Log(nTemp);
            }
            else
            {

            }

            // Both formulas yield the natural log of the saturation pressure, so exponentiating
            // gives the pressure itself.
            nP = System.Math.Exp(nA);                   // 水蒸汽饱和压力
            nRH = nN / nP;

            // Clamping keeps the result a fraction in 0..1: a large dry/wet gap that drives nN
            // negative returns 0, and a value above saturation returns 1.
            if (nRH < 0)
            {
                nRH = 0;
            }

            if (nRH > 1)
            {
                nRH = 1;
            }
            return nRH;
        }
    }
}
