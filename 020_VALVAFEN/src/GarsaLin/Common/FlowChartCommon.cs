/*
 * Keeps one flow chart for the current floor and swaps it when the floor's unit type calls for a
 * different kind of chart. Init stores the location, tool strip and error button once. Each later
 * Action call picks the chart kind from IsHeatPump, and from WaterHeaterType when IsHeatPump is 4.
 * It builds a new chart through FlowChartFactory only when none exists or the kind has changed,
 * then passes the action on to it. The chart, its kind and the tool strip are held in static
 * fields, so every caller shares the same chart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VALVAFEN.ModelView;

namespace GarsaLin.Common
{
    public static class FlowChartCommon
    {
        /// <summary>
        /// Stays null until the first Action call whose floor type maps to a chart; floor types
        /// with no case leave it as it was.
        /// </summary>
        private static FlowChart mFlowChart = null;
        private static Point mLocation;
        private static ToolStrip mToolStrip;
        /// <summary>
        /// Init sets this to HeatPump before any chart exists, so it is the null check on
        /// mFlowChart, not this value, that triggers the first creation.
        /// </summary>
        private static FlowChartType mCurrFlowType;
        private static Button btnopenError;
        /// <summary>
        /// Must run before Action, because Action calls BringToFront on the stored button every
        /// time.
        /// </summary>
        public static void Init(Point location,Button btnError, ref ToolStrip toolStrip)
        {
            mLocation = location;
            mToolStrip = toolStrip;
            mCurrFlowType = FlowChartType.HeatPump;
            btnopenError = btnError;
        }

        /// <summary>
        /// 流程执行
        /// </summary>
        /// <param name="action">流程行为</param>
        public static void Action(FlowAction action)
        {
            // Example: IsHeatPump 4 with WaterHeaterType 2 builds a Radiant chart. A later call
            // with IsHeatPump 1 clears that chart's arrows and builds a HeatPump chart. Any other
            // IsHeatPump value keeps the previous chart and still passes the action to it.
            switch (View_Common.CurrentFloor.IsHeatPump)
            {
                //按照机组机型显示流程图
                case 1://冷暖
                    if (mFlowChart == null || mCurrFlowType != FlowChartType.HeatPump)
                    {
                        // The outgoing chart's arrows are cleared before its reference is
                        // replaced.
                        if (mFlowChart != null) mFlowChart.ClearArrow();
                        // mToolStrip is passed by ref, so the factory can replace the stored tool
                        // strip reference.
                        mFlowChart = FlowChartFactory.CreatFlowChart(FlowChartType.HeatPump, mLocation, ref mToolStrip);
                        mCurrFlowType = FlowChartType.HeatPump;
                    }
                    break;
                case 3://热回收
                    if (mFlowChart == null || mCurrFlowType != FlowChartType.HeatRecovery)
                    {
                        if (mFlowChart != null) mFlowChart.ClearArrow();
                        mFlowChart = FlowChartFactory.CreatFlowChart(FlowChartType.HeatRecovery, mLocation, ref mToolStrip);
                        mCurrFlowType = FlowChartType.HeatRecovery;
                    }
                    break;
                case 4://水机从系统
                    switch (View_Common.CurrentFloor.WaterHeaterType)
                    {
                        case 1://GWH
                            if (mFlowChart == null || mCurrFlowType != FlowChartType.Water)
                            {
                                if (mFlowChart != null) mFlowChart.ClearArrow();
                                mFlowChart = FlowChartFactory.CreatFlowChart(FlowChartType.Water, mLocation, ref mToolStrip);
                                mCurrFlowType = FlowChartType.Water;
                            }
                            break;
                        case 2://GWFH
                            if (mFlowChart == null || mCurrFlowType != FlowChartType.Radiant)
                            {
                                if (mFlowChart != null) mFlowChart.ClearArrow();
                                mFlowChart = FlowChartFactory.CreatFlowChart(FlowChartType.Radiant, mLocation, ref mToolStrip);
                                mCurrFlowType = FlowChartType.Radiant;
                            }
                            break;
                        case 3://GWWH
                            if (mFlowChart == null || mCurrFlowType != FlowChartType.RadiantAndWater)
                            {
                                if (mFlowChart != null) mFlowChart.ClearArrow();
                                mFlowChart = FlowChartFactory.CreatFlowChart(FlowChartType.RadiantAndWater, mLocation, ref mToolStrip);
                                mCurrFlowType = FlowChartType.RadiantAndWater;
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            

           

            //使按钮在流程图上显示
            btnopenError.BringToFront();

            // The error button is raised above the chart before the action runs. When no chart
            // exists for this floor type, nothing more happens.
            if (mFlowChart != null) mFlowChart.Action(action);
        }
    }
}
