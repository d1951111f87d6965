/*
 * Converts between plan units, millimetres and metres at a fixed 25 mm per plan unit, and computes
 * a room's floor area from its drawn shapes. CalcRoomArea adds up rectangles and half-products for
 * triangles in square metres, then rounds the result through ToInputUnit.
 */
using System;
using VALVAFEN.Draw;
using VALVAFEN.Project;
using GarsaLin.Common;

namespace VALVAFEN.Room
{
    /// <summary>
    /// 用于工程中原始量与输出量的一些计算工具类
    /// </summary>
    public class CalcUtil
    {
        /// <summary>
        /// 将数值由平面尺寸转化为实际毫米距离
        /// </summary>
        /// <param name="iPlain"></param>
        /// <returns></returns>
        public static int ConversionPlainToMM(int iPlain)
        {
            // One plan unit is 25 mm, so 4 plan units give 100 mm.
            return iPlain * 25;
        }
        /// <summary>
        /// 将数值由平面尺寸转化为实际米距离
        /// </summary>
        /// <param name="iPlain"></param>
        /// <returns></returns>
        public static float ConversionPlainToM(int iPlain)
        {
            // Dividing by 1000.0 keeps the fraction. For example, 40 plan units give 1000 mm,
            // which is 1.0 m, and 3 units give 0.075 m.
            return (float)((iPlain * 25) / 1000.0);
        }
        /// <summary>
        /// 将数值由毫米转化为平面值
        /// </summary>
        /// <returns></returns>
        public static int ConversionMMToPlain(int iMM)
        {
            // Integer division truncates, so 60 mm gives 2 plan units and 24 mm gives 0.
            return iMM / 25;
        }
        /// <summary>
        /// 将数值由毫米转化为米
        /// </summary>
        /// <param name="iMM"></param>
        /// <returns></returns>
        public static float ConversionMMToM(int iMM)
        {
            return (float)((iMM) / 1000.0);
        }

        public static void CalcRoomArea(RoomUnit room)
        {
            try
            {
                float area = 0;
                foreach (DrawBase plugin in room.AllDrawBase)
                {
                    // A negative size is treated as not set. It is filled from the plan dimension
                    // and written back to the shape, so this method changes the shapes as well as
                    // the room.
                    if (plugin.LengthForSize < 0)
                    {
                        plugin.LengthForSize = CalcUtil.ConversionPlainToMM(plugin.Length);
                    }
                    if (plugin.WidthForSize < 0)
                    {
                        plugin.WidthForSize = CalcUtil.ConversionPlainToMM(plugin.Width);
                    }
                    if (plugin.DrawFormType == DrawFormTypeEnum.Rectangle)
                    {
                        area = area + CalcUtil.ConversionMMToM(plugin.LengthForSize) * CalcUtil.ConversionMMToM(plugin.WidthForSize);
                    }
                    else if (plugin.DrawFormType == DrawFormTypeEnum.Triangle)
                    {
                        // A triangle counts as half of its Length × Width box. Shapes that are
                        // neither rectangles nor triangles add nothing to the area.
                        area = area + CalcUtil.ConversionMMToM(plugin.LengthForSize) * CalcUtil.ConversionMMToM(plugin.WidthForSize) / 2;
                    }
                }
                // If an exception is logged below, room.Area keeps its previous value.
                room.Area = (float)area.ToInputUnit(UnitCode.AreaUnit, false, 2);//四舍五入保留2位
            }
            catch (Exception ex)
            {
                Common.Logger.Write("CalcUtil类中，房间面积计算过程有异常;CalcRoomArea()." + ex.ToString());
            }
        }
    }
}
