/*
 * Numbers the piping checks that the test screen can run, and tags each one with a Chinese
 * Description caption for display. Values 0 to 11 are the checks for systems without hot water.
 * The hot-water checks start at 50, so the numeric range shows which group a value belongs to.
 * Utiltity.EnumToDataTable can turn this enum into rows of name, value and caption.
 */
using System.ComponentModel;

namespace GarsaLin.Test
{
    /// <summary>
    /// 配管测试画面可以执行的计算；50 以上为热水系统的计算
    /// </summary>
    public enum TestFunction
    {
        [Description("配管总长(实际长度)")]
        GetTotalPipeLength_Actual = 0,
        [Description("配管总长(等效长度)")]
        GetTotalPipeLength_Equivalent = 1,
        [Description("最远配管长度(实际长度)")]
        GetMaxTotalPipingLength_Actual = 2,
        [Description("最远配管长度(等效长度)")]
        GetMaxTotalPipingLength_Equivalent = 3,
        [Description("第一分歧管到最远室内机(实际长度)")]
        ThirdCondition_Actual = 4,
        [Description("第一分歧管到最远室内机(等效长度)")]
        ThirdCondition_Equivalent = 5,
        [Description("室外机到第一分歧管的长度")]
        GetFirstLength = 6,
        [Description("最大高差")]
        GetMaxFallHeight = 7,
        [Description("最小高差")]
        GetMinFallHeight = 8,
        [Description("室内机配管长度校验")]
        IDULengthVolid = 9,
        [Description("条件一")]
        FirstCondition = 10,
        [Description("条件二")]
        SecondCondition = 11,

        /// <summary>
        /// The hot-water group starts here. Several captions repeat ones used above (compare 6 with
        /// 53, 2 with 51, 9 with 61), so lists and lookups should key on the numeric value, not on
        /// the caption text.
        /// </summary>
        [Description("配管总长")]
        GetTotalPipeLen_HWater = 50,
        [Description("最远配管长度(实际长度)")]
        GetMaxPipingLength_HWater_Actual = 51,
        [Description("最远配管长度(等效长度)")]
        GetMaxPipingLength_HWater_Equivalent = 52,
        [Description("室外机到第一分歧管的长度")]
        GetFirstPipingLen_HWater = 53,
        [Description("发热单元主管长度")]
        GetMainPipingLenForGen_HWater = 54,
        [Description("发热单元到水箱的长度")]
        GetLenFrmGeatorToWt_HWater = 55,
        [Description("第一分歧管到室内机的长度(含转换单元)")]
        GetLenFmFirstBrchToIdusWithTranslator_HWater = 56,
        [Description("第一分歧管到室内机的长度")]
        GetLenFmFirstBrchToIdus_HWater = 57,
        [Description("室外机到发热单元的长度")]
        GetLenFmOdusToGenor_HWater = 58,
        [Description("发热单元到第一分歧管的长度")]
        GetLenFrmGatorToFstBrnch_HWater = 59,
        [Description("室内机配管长度差")]
        GetIdusLengthGap_HWater = 60,
        [Description("室内机配管长度校验")]
        GetIDULengthVolid_HWater = 61,
        [Description("室内机最大高差")]
        GetIdusFallHeight_Max = 62,
        [Description("室内机最小高差")]
        GetIdusFallHeight_Min = 63,
        [Description("室外机到转换单元或发热单元的高差")]
        GetFallHOdusToTranOrGen_HWater = 64,
        [Description("发热单元到水箱的高差")]
        CheckFallHeiGenWtank = 65,
        [Description("室外机到发热单元的最大长度")]
        GetMaxLenOdusToGen_HWater = 66,
        /// <summary>
        /// This is the highest value in the enum, so a new hot-water check can take 68 without
        /// clashing.
        /// </summary>
        [Description("全部发热单元的配管长度")]
        GetAllGeneratorLen = 67
    }
}
