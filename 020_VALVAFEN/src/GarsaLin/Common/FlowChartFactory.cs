/*
 * Maps a FlowChartType to the matching FlowChart subclass, giving each one the same location and
 * toolbar. Any value not listed falls back to the heat-pump chart.
 */
using System.Windows.Forms;
using System.Drawing;

namespace GarsaLin.Common
{
    public class FlowChartFactory
    {
        /// <summary>
        /// The toolbar is passed by ref straight to the chosen constructor, which keeps it as the
        /// strip the chart draws into.
        /// </summary>
        public static FlowChart CreatFlowChart(FlowChartType FloorType, Point location, ref ToolStrip toolStrip)
        {
            FlowChart fc;
            switch (FloorType)
            {
                case FlowChartType.HeatPump:
                    fc = new FlowChart_HeatPump(location, ref toolStrip);
                    break;
                case FlowChartType.HeatRecovery:
                    fc = new FlowChart_HeatRecovery(location, ref toolStrip);
                    break;
                case FlowChartType.Water:
                    fc = new FlowChart_Water(location, ref toolStrip);
                    break;
                case FlowChartType.Radiant:
                    fc = new FlowChart_Radiant(location, ref toolStrip);
                    break;
                case FlowChartType.RadiantAndWater:
                    fc = new FlowChart_RadiantAndWater(location, ref toolStrip);
                    break;
                default:
                    fc = new FlowChart_HeatPump(location, ref toolStrip);
                    break;
            }
            return fc;
        }
    }   
}
