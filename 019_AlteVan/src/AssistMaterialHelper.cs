/*
 * Builds power wire descriptions from a core count and a size, through one lazily created
 * instance.
 */
using IxdaRa;

/// <summary>
/// 辅材（电源线）规格。
/// </summary>
namespace AlteVan
{
    public class AssistMaterialHelper
    {
        private static AssistMaterialHelper _instance;

        private AssistMaterialHelper() { }

        public static AssistMaterialHelper GetInstance()
        {
            if (_instance == null)
                _instance = new AssistMaterialHelper();
            return _instance;
        }

        /// <summary>
        /// 电源线：芯数×截面积，如 3×2.5mm²
        /// </summary>
        public AssistMaterial GetPowerWire(float diameter, int cellNum)
        {
            // cellNum 5 and diameter 4 give "5×4mm²". The float is formatted with the current
            // culture.
            return new AssistMaterial { Name = string.Format("{0}×{1}mm²", cellNum, diameter) };
        }
    }
}
