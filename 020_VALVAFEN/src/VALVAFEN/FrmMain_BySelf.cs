/*
 * Draws one room's indoor units, floor-heating units and labels, and then a floor's pipe
 * connection lines, onto a supplied Graphics. PaintAC draws each unit's rotated image, then
 * outlines it: red for errors, thin blue for frame selection, thick blue for the longest-pipe
 * unit. It then adds text labels chosen by ViewSetting flags and by the current floor's
 * HeatingCool value. PaintSystemConnectLines lets DrawConnectLines paint the branch, outdoor-unit
 * and unit connections, holding thisLock for the shared static state. It then overlays selected
 * lines in blue and error lines in red. Both methods catch every exception, show a localized
 * message box and write the exception to the log.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlteVan;
using VALVAFEN.Room;
using VALVAFEN.Project;
using VALVAFEN.ModelView;
using VALVAFEN.UndoSupport;
using System.Net.NetworkInformation;
using System.Management;
using VALVAFENServer;
using System.IO.Compression;
using System.ServiceModel;
using VALVAFEN.UIUtil;
using GarsaLin.Common;
using Localization = VALVAFEN.Comm.Localization;
using Logger = VALVAFEN.Common.Logger;

namespace VALVAFEN
{
    /// <summary>
    /// 功能：闪连管
    /// </summary>
    public partial class FrmMain
    {
        /// <summary>
        /// 绘制全频率机组内机图
        /// </summary>
        /// <param name="g">绘制的类</param>
        /// <param name="room">配置房间</param>
        private void PaintAC(Graphics g, VALVAFEN.Room.RoomUnit room)
        {
            // An exception at any step stops the rest of the room from being drawn; the catch
            // below only reports it.
            try
            {
                // Red 2 px marks errors, blue 1 px marks frame selection, and blue 2 px marks the
                // unit flagged as having the longest pipe.
                Pen penError = new Pen(Color.Red, 2);
                Pen framePen = new Pen(Color.Blue, 1); 
                Pen maxLenIdu = new Pen(Color.Blue, 2);
                // The room outline uses lengthB as width and lengthA as height, starting at the
                // room Origin.
                if (room.ErrorMsg.Count > 0)  //错误提示重绘
                {                   
                    GDIHelper.DrawRectangle(g, penError, new Rectangle(room.Origin, new Size(room.lengthB, room.lengthA)));
                }

                List<VALVAFEN.ACSystem.IDACUnit> listIDACU = room.IDACUnitList;
                // For each unit the image is drawn first, so the outlines drawn afterwards stay on
                // top of it; image and outlines share the same Origin plus Width by Length
                // rectangle.
                foreach (VALVAFEN.ACSystem.IDACUnit and in listIDACU)
                {
                    Point po = and.Origin;
                    // Images come from a buffer helper keyed by the full path "Pic\<ImgName>.png"
                    // under the application startup folder.
                    Image im = ImageBufferHelper.GetImageByKey(Application.StartupPath + "\\Pic\\" + and.ImgName + ".png");
                    // The image is passed by ref, so the image drawn below is whatever
                    // OverturnImage leaves in im for this Corner.
                    ImgUtil.OverturnImage(ref im, and.Corner);//旋转
                    GDIHelper.DrawImage(g, im, new Rectangle(po, new Size(and.Width, and.Length)));
                    if (and.ErrorMsg.Count > 0)
                    {
                        GDIHelper.DrawRectangle(g, penError, new Rectangle(po, new Size(and.Width, and.Length)));
                    }
                    if (and.IsFrameChoose)
                    {
                        GDIHelper.DrawRectangle(g, framePen, new Rectangle(po, new Size(and.Width, and.Length)));
                    }
                    
                    //ODU匹配率>90%的IDU最长连管长
                    if (and.IsMaxLengthIDUS && and.ErrorMsg.Count == 0)
                    {
                        GDIHelper.DrawRectangle(g, maxLenIdu, new Rectangle(po, new Size(and.Width, and.Length)));

                    }
                }
                
                List<VALVAFEN.ModelView.View_IDUS> listIDUS = room.ListViewIDUS;
                Font iduFont;
                SolidBrush sb;
                // Each view produces up to three text lines to the right of its unit; a view whose
                // selected model row is null gets no text at all.
                foreach (VALVAFEN.ModelView.View_IDUS idus in listIDUS)
                {
                    iduFont = new Font("Arial", 8);
                    sb = new SolidBrush(Color.Black);
                    AlteVan.db5DataSet.idusRow row = idus.GetSelectModelItem();
                    if (row != null)
                    {
                        //绘制系统名称
                        string ssystemName = idus.strSystemDIYName;
                        FontStyle fs = FontStyle.Bold;
                        Font myfont = new Font("Arial", 8, fs);
                        if(ViewSetting.IDUSName)
                        {
                            // Label X is the unit origin X plus room.lengthB; Y is 9 above the
                            // origin for the name, 5 below for the model and 18 below for
                            // capacities. Example: origin (100,200) and lengthB 50 put them at
                            // (150,191), (150,205) and (150,218).
                            GDIHelper.DrawString(g, ssystemName, myfont, sb, new Point(idus.IN_Unit.Origin.X + room.lengthB, idus.IN_Unit.Origin.Y - 9));
                        }
                        

                        //绘制型号nameCustomer
                        string sNum = row.NameCustomer;
                       
                        if (ViewSetting.IDUSModel)
                        {
                            GDIHelper.DrawString(g, sNum, iduFont, sb, new Point(idus.IN_Unit.Origin.X + room.lengthB, idus.IN_Unit.Origin.Y + 5));
                        }
                        //制冷制热信息Actual Burthen  ActualBurthenSH
                        string sCoolAndHeatInfo = "";
                        bool tfCool = false;
                        bool tfHot = false;
                        // HeatingCool 0 sets only the cool flag, 1 only the heat flag and 2 both;
                        // any other value leaves both false, so only the "-" placeholder branches
                        // run.
                        if (View_Common.CurrentFloor.HeatingCool == 0)
                        {
                            tfCool = true;
                        }
                        else if (View_Common.CurrentFloor.HeatingCool == 1)
                        {
                            tfHot = true;
                        }
                        else if (View_Common.CurrentFloor.HeatingCool == 2)
                        {
                            tfCool = true;
                            tfHot = true;
                        }
                        // When cooling applies, each enabled capacity is converted to the output
                        // capacity unit and formatted with two decimals. The values are separated
                        // by ";".
                        if (tfCool)
                        {
                            if (ViewSetting.CoolCap|| ViewSetting.ActualCoolCap || ViewSetting.ActualCapSH)
                            {
                                sCoolAndHeatInfo += "Cool:  ";
                                if (ViewSetting.CoolCap)
                                {
                                    sCoolAndHeatInfo += (((object)idus.IN_Unit.CoolCap).ToOutputUnit(UnitCode.CapacityUnit, false)).ToString("F2") + ";";
                                }
                                if (ViewSetting.ActualCoolCap)
                                {
                                    sCoolAndHeatInfo += (((object)idus.ActualBurthen).ToOutputUnit(UnitCode.CapacityUnit, false)).ToString("F2") + ";";
                                }
                                if (ViewSetting.ActualCapSH)
                                {
                                    sCoolAndHeatInfo += ((object)idus.ActualBurthenSH).ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                                }
                                // TrimEnd drops a trailing ";" left by the last value before the
                                // unit symbol is added. Example: CoolCap only gives "Cool:
                                // 3.60;", which becomes "Cool:  3.60" plus the symbol and two
                                // spaces.
                                sCoolAndHeatInfo = sCoolAndHeatInfo.TrimEnd(';') + UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit) + "  ";
                            }                            
                        }
                        else
                        {
                            // Without cooling, the Cool segment still appears when any of its
                            // flags is set; the rated value is shown and the actual values become
                            // "-". Example: CoolCap and ActualCoolCap give "Cool:  x;-".
                            if (ViewSetting.CoolCap || ViewSetting.ActualCoolCap || ViewSetting.ActualCapSH)
                            {
                                sCoolAndHeatInfo += "Cool:  ";
                                if (ViewSetting.CoolCap)
                                {
                                    sCoolAndHeatInfo += (((object)idus.IN_Unit.CoolCap).ToOutputUnit(UnitCode.CapacityUnit, false)).ToString("F2") + ";";
                                }
                                if (ViewSetting.ActualCoolCap)
                                {
                                    sCoolAndHeatInfo += "-;";
                                }
                                if (ViewSetting.ActualCapSH)
                                {
                                    sCoolAndHeatInfo += "-";
                                }
                                sCoolAndHeatInfo = sCoolAndHeatInfo.TrimEnd(';') + UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit) + "  ";
                            }
                        }

                        // The Heat segment is appended after the Cool segment in the same string,
                        // so both are drawn as one piece of text.
                        if (tfHot)
                        {
                            if (ViewSetting.HeatCap || ViewSetting.ActualHeatCap)
                            {
                                sCoolAndHeatInfo += "Heat:  ";
                                if (ViewSetting.HeatCap)
                                {
                                    sCoolAndHeatInfo += (((object)idus.IN_Unit.HeatCap).ToOutputUnit(UnitCode.CapacityUnit, false)).ToString("F2") + ";";
                                }
                                if (ViewSetting.ActualHeatCap)
                                {
                                    sCoolAndHeatInfo += ((object)idus.ActualBurthenH).ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                                }
                                sCoolAndHeatInfo = sCoolAndHeatInfo.TrimEnd(';') + UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit) + "  ";
                            }                           
                        }
                        else
                        {
                            if (ViewSetting.HeatCap || ViewSetting.ActualHeatCap)
                            {
                                sCoolAndHeatInfo += "Heat:  ";
                                if (ViewSetting.HeatCap)
                                {
                                    // In this branch the rated heat capacity is formatted with the
                                    // default ToString, so its decimal places are not fixed to
                                    // two.
                                    sCoolAndHeatInfo += (((object)idus.IN_Unit.HeatCap).ToOutputUnit(UnitCode.CapacityUnit, false)).ToString()+";";
                                }
                                if (ViewSetting.ActualHeatCap)
                                {
                                    sCoolAndHeatInfo += "-";
                                }
                                // This branch ends with a line break instead of two spaces.
                                sCoolAndHeatInfo = sCoolAndHeatInfo.TrimEnd(';') + UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit) + "\r\n";
                            }
                        }
                        // The string is drawn even when every flag is off, in which case it is
                        // empty.
                        GDIHelper.DrawString(g, sCoolAndHeatInfo, iduFont, sb, new Point(idus.IN_Unit.Origin.X + room.lengthB, idus.IN_Unit.Origin.Y + 18));
                    }

                }
                /***********************重绘室内机结束**********************/

                /**********************重绘出风区域开始*************************/
                FontStyle fsstyle = FontStyle.Bold;
                Font roomfont = new Font("Arial", 8, fsstyle);
                SolidBrush sbb = new SolidBrush(Color.Black);
                //绘制房间类型              
                string strRoomType = room.UnitFlag;
                // The room type text sits 5 px right of and 16 px above the room origin, above the
                // room outline.
                if (ViewSetting.RoomName)
                {
                    GDIHelper.DrawString(g, strRoomType, roomfont, sbb, new Point(room.Origin.X + 5, room.Origin.Y - 16));
                }                
                /************************加入地暖显示内容********************************/
                string strMode = "";//型号
                // Floor-heating units get the same image, rotation and outline treatment as indoor
                // units, but no longest-pipe outline.
                foreach (VALVAFEN.ACSystem.RadiantFloorHeatingUnit floorHeat in room.ListFloorHeatUnit)
                {

                    Image im = ImageBufferHelper.GetImageByKey(Application.StartupPath + "\\Pic\\" + floorHeat.ImgName + ".png");

                    ImgUtil.OverturnImage(ref im, floorHeat.Corner);//旋转
                    GDIHelper.DrawImage(g, im, new Rectangle(floorHeat.Origin, new Size(floorHeat.Width, floorHeat.Length)));
                    if (floorHeat.ErrorMsg.Count > 0)
                    {
                        GDIHelper.DrawRectangle(g, penError, new Rectangle(floorHeat.Origin, new Size(floorHeat.Width, floorHeat.Length)));

                    }
                    if (floorHeat.IsFrameChoose)
                    {
                        GDIHelper.DrawRectangle(g, framePen, new Rectangle(floorHeat.Origin, new Size(floorHeat.Width, floorHeat.Length)));

                    }
                    //绘制内容

                    iduFont = new Font("Arial", 8);
                    sb = new SolidBrush(Color.Black);
                    // strMode is empty before the loop, so the first unit draws the model label.
                    // Once strMode holds a non-empty model, later units skip the label, giving one
                    // label per room.
                    if (strMode == "")
                    {
                        VALVAFEN.ACSystem.RadiantFloorHeatingUnit rfUnit = floorHeat;
                        //绘制型号
                        strMode = rfUnit.Model;
                        // With more than one floor-heating unit, the label Y is the room origin Y
                        // plus half of lengthB; otherwise it is 9 below the unit. Example: room Y
                        // 100, lengthB 80 and two units give Y 140.
                        GDIHelper.DrawString(g, strMode, iduFont, sb, new Point(floorHeat.Origin.X + room.lengthB, (room.ListFloorHeatUnit.Count > 1) ? room.Origin.Y + room.lengthB / 2 : rfUnit.Origin.Y + 9));

                    }


                }

                /***********************加入地暖显示内容结束*****************************/





                /**********************重绘出风区域结束*************************/
                penError.Dispose();
                // Only these two pens are disposed here.
                framePen.Dispose();
            }
            catch (Exception ex)
            {
                // Message code "3004" is shown to the user and the exception text goes to the log.
                MessageBox.Show(Localization.GetShonMsg("3004"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中绘制图内机时出现问题,PaintAC()." + ex.ToString());
            }
        }

        /// <summary>
        /// When tfPaintAll is false, selected and error lines that lie outside panel1 are skipped;
        /// when it is true, every one is drawn.
        /// </summary>
        private void PaintSystemConnectLines(System.Drawing.Graphics g, VALVAFEN.Room.Floor floor,  bool tfPaintAll)
        {
            try
            {
                // A null floor draws nothing and shows no message.
                if (floor == null) return;
                // The floor's line list is reset through DrawConnectLines before any line is
                // painted again.
                VALVAFEN.Room.DrawConnectLines.ReSetConnnectLines(floor.conLineList);

                // Each branch unit and then each outdoor unit in MulLink paints its connection
                // points. Points whose tail unit has an empty tailPoint are skipped, because they
                // have no end to draw to.
                foreach (VALVAFEN.ACSystem.BranchUnit lnUnit in floor.Brand)
                {
                    foreach (VALVAFEN.ACSystem.ConnectPoint conpoints in lnUnit.connectPointList)
                    {
                        VALVAFEN.ACSystem.ConnectPoint cp = conpoints;
                        if (cp.tailUnit.tailPoint.IsEmpty) continue;
                        VALVAFEN.Room.DrawConnectLines.PaintLines(g, cp, cp.tailUnit, currProject, floor, lnUnit, panel1.Size, true);

                    }
                }
                foreach (VALVAFEN.ACSystem.ODACUnit odac in floor.MulLink)
                {
                    foreach (VALVAFEN.ACSystem.ConnectPoint conpoints in odac.connectPointList)
                    {
                        VALVAFEN.ACSystem.ConnectPoint cp = conpoints;
                        if (cp.tailUnit.tailPoint.IsEmpty) continue;
                        VALVAFEN.Room.DrawConnectLines.PaintLines(g, cp, cp.tailUnit, currProject, floor, odac, panel1.Size, true);

                    }
                }
                // Under thisLock, the static DrawConnectLines fields are set to this form and its
                // undo manager just before PaintUnitConnectLines runs, so the call sees this
                // form's state.
                lock (thisLock)
                {
                    bool tf = this.ModelkChkBox.Checked;
                    VALVAFEN.Room.DrawConnectLines.mMainForm = this;
                    VALVAFEN.Room.DrawConnectLines.m_undoManager = this.m_undoManager;
                    VALVAFEN.Room.DrawConnectLines.PaintUnitConnectLines(g, floor, currProject, panel1.Size);
                    //快速连管结束
                    if (mbQuickLinkLineEnd)//如果快速连管连了LineEnd,继续自动连管
                    {
                        // The quick-link continuation runs once per set flag, because the flag is
                        // cleared right after the call.
                        VolidKeepGoingOn();
                        mbQuickLinkLineEnd = false;
                    }

                    if (VALVAFEN.Room.DrawConnectLines.isGetConLineAgain)
                    {
                        // The static re-fetch flag is cleared after the unit lines are painted.
                        VALVAFEN.Room.DrawConnectLines.isGetConLineAgain = false;
                    }
                }
                //画选中的连管
                List<Guid> listGuid = new List<Guid>();
                // Highlighting reads currChooseFloor rather than the floor parameter.
                foreach (VALVAFEN.ACSystem.ConnectLine line in currChooseFloor.conLineList.FindAll(p => p.isSelected == true))
                {
                    if (listGuid.Contains(line.LineType)) continue;//处理同一类管子叠加绘制的bug，当同一类连管已绘制，不在绘制

                    // Every line of the selected line's LineType is highlighted, whether or not
                    // that line itself is selected.
                    List<VALVAFEN.ACSystem.ConnectLine> listline = currChooseFloor.conLineList.Where(p => p.LineType == line.LineType).ToList();
                    if (listline.Count > 0)//选择模块化机组重绘连管为
                    {
                        foreach (VALVAFEN.ACSystem.ConnectLine conLines in listline)
                        {
                            VALVAFEN.ACSystem.ConnectLine conline = conLines;
                            
                            if (!tfPaintAll)
                            {
                                // With culling on, a line is skipped only when both ends are
                                // outside panel1 and it does not cross the whole panel. A vertical
                                // or horizontal line is kept only if it spans the full height or
                                // width; a diagonal line is kept. Example: on an 800x600 panel,
                                // (100,-50) to (100,700) is drawn, while (100,-50) to (100,-10) is
                                // skipped.
                                if ((conline.headPoint.X < 0 || conline.headPoint.X > panel1.Width || conline.headPoint.Y < 0 || conline.headPoint.Y > panel1.Height) && (conline.tailPoint.X < 0 || conline.tailPoint.X > panel1.Width || conline.tailPoint.Y < 0 || conline.tailPoint.Y > panel1.Height))
                                {
                                    if (conline.headPoint.X == conline.tailPoint.X)
                                    {
                                        
                                        if (conline.headPoint.Y > conline.tailPoint.Y)
                                        {
                                          
                                            if (!((conline.tailPoint.Y <= 0 && conline.headPoint.Y >= panel1.Height)))
                                            {
                                                continue;
                                            }
                                        }
                                        else
                                        {                                            
                                            if (!((conline.headPoint.Y <= 0 && conline.tailPoint.Y >= panel1.Height)))
                                            {
                                                
                                                continue;
                                            }
                                        }
                                    }
                                    else if (conline.headPoint.Y == conline.tailPoint.Y)
                                    {
                                        if (conline.headPoint.X > conline.tailPoint.X)
                                        {
                                            if (!((conline.tailPoint.X <= 0 && conline.headPoint.X >= panel1.Width)))
                                            {
                                                continue;
                                            }
                                        }
                                        else
                                        {
                                            if (!((conline.headPoint.X <= 0 && conline.tailPoint.X >= panel1.Width)))
                                            {
                                                continue;
                                            }
                                        }
                                    }
                                }
                            }
                            // Highlighted lines in error are not drawn in blue; the red pass below
                            // draws them.
                            if (!conline.isError)
                            {
                                Pen p = new Pen(Color.Blue, 5);
                                GDIHelper.DrawLine(g, p, conline.headPoint, conline.tailPoint);
                            }
                        }
                    }
                    else
                    {
                        if (!currConnectLine.isError)
                        {
                            Pen pllineWait = new Pen(Color.Blue, 5);
                            GDIHelper.DrawLine(g, pllineWait, currConnectLine.headPoint, currConnectLine.tailPoint);
                        }
                    }
                    listGuid.Add(line.LineType);
                }


                // Error lines are drawn last in red 5 px, over everything else.
                Pen plline = new Pen(Color.Red, 5);
                foreach (VALVAFEN.ACSystem.ConnectLine line in currChooseFloor.conLineList.FindAll(l => l.isError == true))
                {
                    if (!tfPaintAll)
                    {
                        var conline = line;
                        // The red pass skips a line when both ends are outside the panel, without
                        // the full-span check used for selected lines.
                        if ((conline.headPoint.X < 0 || conline.headPoint.X > panel1.Width || conline.headPoint.Y < 0 || conline.headPoint.Y > panel1.Height) && (conline.tailPoint.X < 0 || conline.tailPoint.X > panel1.Width || conline.tailPoint.Y < 0 || conline.tailPoint.Y > panel1.Height))
                        {
                            continue;
                        }
                    }
                    GDIHelper.DrawLine(g, plline, line.headPoint, line.tailPoint);
                }
            }
            catch (Exception ex)
            {
                // Message code "3006" is shown and the exception text is logged.
                MessageBox.Show(Localization.GetShonMsg("3006"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中绘制连管时出现错误,PaintSystemConnectLines()." + ex.ToString());
            }

        }

    }
}
