using System;
using GarsaLin.Common;
using VALVAFEN.Common;
using Xunit;

namespace VALVAFEN.Tests
{
    public class InfrastructureTests
    {
        /// <summary>
        /// FrmProjectSetting shows stored (metric) values with ToOutputUnit and stores typed values
        /// with ToInputUnit(code, false, 2); FrmUnitSetting flips the UnitConversion switches.
        /// </summary>
        [Fact]
        public void UnitConversionsFollowTheSwitchesBothWays()
        {
            // from metric units, whatever area an earlier test chose
            UnitConversion.m_bTemperatureC = true;
            UnitConversion.m_bLengthM = true;
            UnitConversion.m_bCapacityKw = true;
            try
            {
                Assert.Equal(27, (27.0).ToOutputUnit(UnitCode.TemperatureUnit));
                Assert.Equal(27, Utiltity.ConvertDouble("27").ToInputUnit(UnitCode.TemperatureUnit, false, 2));

                UnitConversion.m_bTemperatureC = false;
                UnitConversion.m_bLengthM = false;
                UnitConversion.m_bCapacityKw = false;

                Assert.Equal(80.6, (27.0).ToOutputUnit(UnitCode.TemperatureUnit), 6);
                Assert.Equal(27, Utiltity.ConvertDouble("80.6").ToInputUnit(UnitCode.TemperatureUnit, false, 2));
                Assert.Equal(32.81, (10.0).ToOutputUnit(UnitCode.LengthUnit, false), 2);
                Assert.Equal(10, "32.8084".ToInputUnit(UnitCode.LengthUnit, false, 2));
                Assert.Equal(34.12, (10.0).ToOutputUnit(UnitCode.CapacityUnit));
                // a metric limit against imperial entries: 295 ft is within 90 m, 296 ft is not
                Assert.True("295".ToInputUnit(UnitCode.LengthUnit, false, 2) <= (90).ToConstConvert(UnitCode.LengthUnit));
                Assert.True("296".ToInputUnit(UnitCode.LengthUnit, false, 2) > (90).ToConstConvert(UnitCode.LengthUnit));
            }
            finally
            {
                UnitConversion.m_bTemperatureC = true;
                UnitConversion.m_bLengthM = true;
                UnitConversion.m_bCapacityKw = true;
            }
        }

        /// <summary>
        /// The load calculators pick a step of a coefficient table: 1 the next step up, 2 the next
        /// step down, nearest otherwise; values beyond the table take its end steps.
        /// </summary>
        [Fact]
        public void CoefficientTableStepLookup()
        {
            var table = Utiltity.ArrayConvertToDatatable("20,25,30".Split(','));
            Assert.Equal(25, Utiltity.GetValue(table, 21, 1));
            Assert.Equal(20, Utiltity.GetValue(table, 24, 2));
            Assert.Equal(25, Utiltity.GetValue(table, 24, Utiltity.CompareType.nearest, false));
            Assert.Equal(30, Utiltity.GetValue(table, 35, 1));
            Assert.Equal(20, Utiltity.GetValue(table, 10, 2));
        }

        /// <summary>
        /// A unit attribute with split text shows imperial values whether it holds a plain number
        /// or several numbers (View_Common.GetACAttibute).
        /// </summary>
        [Fact]
        public void AttributeWithSplitTextIsConvertedAlsoAsAPlainNumber()
        {
            UnitConversion.m_bLengthM = false;
            try
            {
                string feet = (10.0).ToOutputUnit(UnitCode.LengthUnit).ToString();
                Assert.Equal(feet, VALVAFEN.ModelView.View_Common.GetSplitValue(UnitCode.LengthUnit, "10", "a/b"));
                Assert.Equal(feet + "/(" + feet + ")", VALVAFEN.ModelView.View_Common.GetSplitValue(UnitCode.LengthUnit, "10/10", "a/b"));
            }
            finally
            {
                UnitConversion.m_bLengthM = true;
            }
        }
    }
}
