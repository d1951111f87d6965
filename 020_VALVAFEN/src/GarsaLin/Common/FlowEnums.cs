/*
 * Enums for the design flow chart's steps, actions and chart types. None set explicit values, so
 * each member's number is its position from 0, and reordering members changes their numbers.
 */
namespace GarsaLin.Common
{
    /// <summary>
    /// 设计流程图的各步
    /// </summary>
    public enum FlowPart
    {
        IDAC,
        Branch,
        Mode,
        ODAC,
        Generator,
        WaterTank,
        Radiant,
        Translator,
        Cal,
        Spec,
        Report,
        TheEnd
    }

    /// <summary>
    /// 推动流程图的动作
    /// </summary>
    public enum FlowAction
    {
        IDUS,
        TheEnd
    }

    /// <summary>
    /// 流程图种类（按系统类型）
    /// </summary>
    public enum FlowChartType
    {
        HeatPump,
        HeatRecovery,
        Water,
        Radiant,
        RadiantAndWater
    }
}
