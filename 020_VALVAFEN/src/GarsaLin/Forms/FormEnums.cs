using System.ComponentModel;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 冷媒追加量的计算表 (CalculateParameter.ParaType), as FloorCalculator.GetRefrigerantCalculate
    /// picks them: A by piping, B for rooms not fitted first, E for water units; "(U)" outdoor
    /// models take their own tables.
    /// </summary>
    public enum CalculateParameter
    {
        [Description("A")]
        A = 1,
        [Description("B")]
        B = 2,
        [Description("A(U)")]
        A_U = 3,
        [Description("B(U)")]
        B_U = 4,
        [Description("B(U)热回收")]
        B_U_HeatRecovery = 5,
        [Description("E")]
        E = 6,
        [Description("E(U)")]
        E_U = 7
    }

    /// <summary>
    /// 冷媒计算的室外机型号表 (RefrigerantModel.Type), as FloorCalculator reads them.
    /// </summary>
    public enum RefrigerantModelType
    {
        [Description("首室")]
        FirstRoom = 1,
        [Description("水机")]
        Water = 2,
        [Description("C")]
        C = 3
    }
}
