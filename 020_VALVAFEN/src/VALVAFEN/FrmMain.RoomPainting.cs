/*
 * Renders the chosen floor of the current project onto a Graphics surface for the main window.
 * When the duct checkbox is on, PaintRoom draws the floor's equipment lists first: branch units, T
 * pieces, power and transformer modules, water tanks with their pipes, mode converters, and
 * outdoor units with their branch chain. It then draws the system connection lines, and finally
 * the walls and air-conditioner symbols of each room. When tfPaintAll is false, items lying wholly
 * outside panel1 are skipped. A failure raises the shared roomError counter, and later calls
 * return at once while it stays above zero. Painting also writes back outdoor unit sizes and
 * origins and the mChildOdus start and end points.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using VALVAFEN.ACSystem;
using VALVAFEN.Room;
using VALVAFEN.Project;
using GarsaLin.Common;
using GarsaLin;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.ModelView;
using System.Runtime;
using AlteVan;
using System.Linq;
using ReserveInfo;
using System.IO.Compression;

namespace VALVAFEN
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class FrmMain : Form, VALVAFEN.UndoSupport.IUndoHandler
    {
        /// <summary>
        /// 绘制房间信息
        /// </summary>
        private void PaintRoom( VALVAFEN.Room.Floor currChooseFloor, Graphics g, bool tfPaintAll = true)
        {
            // An earlier failure leaves roomError above zero, so later repaints draw nothing
            // rather than hitting the same error and dialog on every paint.
            if (roomError > 0)
            {
                return;
            }
            try
            {
                // The floor, the project and its IsDrawProject flag must all be set; otherwise the
                // surface is left as it is and no error is counted.
                if (currChooseFloor == null)
                {
                    return;
                }
                if (currProject == null)
                {
                    return;
                }
                if (!currProject.IsDrawProject)
                {
                    return;
                }

                // Both checkbox states are read once per call, so a toggle during the paint only
                // affects the next call. Walls follow RoomkChkBox, while the equipment lists,
                // connection lines and AC symbols follow ACkChkBox.
                bool drawWalls = RoomkChkBox.Checked;
                bool drawDucts = ACkChkBox.Checked;

                // Equipment is drawn before connection lines and rooms, so lines, walls and AC
                // symbols drawn later lie on top where they overlap.
                if(drawDucts)
                {
                    //通用Pen
                    Pen orangePen = new Pen(Color.Blue, 1f);
                    // orangePen (1 px blue) outlines items with IsFrameChoose set, and redPen (2
                    // px red) outlines items whose ErrorMsg list is non-empty. Both are shared by
                    // all the equipment loops below. An item that is both chosen and in error gets
                    // the blue outline drawn over the red one.
                    Pen redPen = new Pen(Color.Red, 2f);

                    //绘制分歧口
                    foreach (VALVAFEN.ACSystem.BranchGUnit branchUnit in currChooseFloor.BranchGUnitList)
                    {
                        // Viewport cull used by each loop: with tfPaintAll false, an item is kept
                        // only if its box overlaps 0..panel1.Width horizontally and
                        // 0..panel1.Height vertically, with Length as the vertical size. For
                        // example, a 40-wide item at X = -30 ends at 10 and is drawn, while at X =
                        // -50 it ends at -10 and is skipped.
                        if (!tfPaintAll && (!(((branchUnit.Origin.X + branchUnit.Width >= 0) && (branchUnit.Origin.X <= this.panel1.Width)) && ((branchUnit.Origin.Y + branchUnit.Length >= 0) && (branchUnit.Origin.Y <= this.panel1.Height)))))
                        {
                            continue;
                        }

                        // The picture is Pic\<name>.png under the startup folder, where name is
                        // ImageName or, when that is null or empty, Sort. It is drawn stretched to
                        // the item's Width by Length box.
                        Image tmp = ImageBufferHelper.GetImageByKey(Application.StartupPath + "\\Pic\\" + (string.IsNullOrEmpty(branchUnit.ImageName) ? branchUnit.Sort : branchUnit.ImageName) + ".png");
                        //绘制图
                        GDIHelper.DrawImage(g, tmp, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        // The error and selection outlines use the same rectangle as the image,
                        // and the selection outline is drawn second.
                        if (branchUnit.ErrorMsg.Count > 0)
                        {
                            GDIHelper.DrawRectangle(g, redPen, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        }
                        if (branchUnit.IsFrameChoose)
                        {
                            GDIHelper.DrawRectangle(g, orangePen, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        }

                        //绘制编号
                        Font TitleFont = new Font("Arial", 8f);
                        SolidBrush titFontBrush2 = new SolidBrush(Color.Black);
                        // A label is drawn only when Model is set. PartsMark alone gives UnitFlag,
                        // PartsModel alone gives Model, and both give "UnitFlag:  Model". With
                        // neither setting on, an empty string is drawn.
                        if (!string.IsNullOrEmpty(branchUnit.Model))
                        {
                            string Tmp = string.Empty;
                            if (ViewSetting.PartsMark)
                            {
                                Tmp += branchUnit.UnitFlag;
                            }

                            if (ViewSetting.PartsModel)
                            {
                                if (!string.IsNullOrEmpty(Tmp))
                                {
                                    Tmp += ":  " + (branchUnit.Model);
                                }
                                else
                                {
                                    Tmp += branchUnit.Model;
                                }
                            }

                            // For these units the label starts 5 px right of the horizontal centre
                            // and 8 px above the top edge; Origin (100, 200) with Width 40 puts it
                            // at (125, 192).
                            GDIHelper.DrawString(g, Tmp, TitleFont, titFontBrush2, new Point(branchUnit.Origin.X + branchUnit.Width / 2 + 5, branchUnit.Origin.Y - 8));
                        }
                    }

                    //绘制机外分歧管
                    foreach (VALVAFEN.ACSystem.BranchUnit branchUnit in currChooseFloor.BranchUnitList)
                    {
                        // Same cull, image lookup, outlines and label rules as the loop above;
                        // only the label position differs.
                        if (!tfPaintAll && (!(((branchUnit.Origin.X + branchUnit.Width >= 0) && (branchUnit.Origin.X <= this.panel1.Width)) && ((branchUnit.Origin.Y + branchUnit.Length >= 0) && (branchUnit.Origin.Y <= this.panel1.Height)))))
                        {
                            continue;
                        }

                        Image tmp = ImageBufferHelper.GetImageByKey(Application.StartupPath + "\\Pic\\" + (string.IsNullOrEmpty(branchUnit.ImageName) ? branchUnit.Sort : branchUnit.ImageName) + ".png");
                        //绘制图
                        GDIHelper.DrawImage(g, tmp, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        if (branchUnit.ErrorMsg.Count > 0)
                        {
                            GDIHelper.DrawRectangle(g, redPen, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        }
                        if (branchUnit.IsFrameChoose)
                        {
                            GDIHelper.DrawRectangle(g, orangePen, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        }

                        //绘制编号
                        Font TitleFont = new Font("Arial", 8f);
                        SolidBrush titFontBrush2 = new SolidBrush(Color.Black);
                        if (!string.IsNullOrEmpty(branchUnit.Model))
                        {
                            string Tmp = string.Empty;
                            if (ViewSetting.PartsMark)
                            {
                                Tmp += branchUnit.UnitFlag;
                            }

                            if (ViewSetting.PartsModel)
                            {
                                if (!string.IsNullOrEmpty(Tmp))
                                {
                                    Tmp += ":  " + (branchUnit.Model);
                                }
                                else
                                {
                                    Tmp += branchUnit.Model;
                                }
                            }
                            // Here the label sits 4 px right of the left edge and 25 px above the
                            // top.
                            GDIHelper.DrawString(g, Tmp, TitleFont, titFontBrush2, new Point(branchUnit.Origin.X + 4, branchUnit.Origin.Y - 25));
                        }
                    }


                    //绘制T型三叉管
                    foreach (VALVAFEN.ACSystem.BranchUnit branchUnit in currChooseFloor.BranchTUnitList)
                    {
                        // T pieces come from BranchTUnitList but are typed as BranchUnit and go
                        // through the same drawing steps.
                        if (!tfPaintAll && (!(((branchUnit.Origin.X + branchUnit.Width >= 0) && (branchUnit.Origin.X <= this.panel1.Width)) && ((branchUnit.Origin.Y + branchUnit.Length >= 0) && (branchUnit.Origin.Y <= this.panel1.Height)))))
                        {
                            continue;
                        }

                        Image tmp = ImageBufferHelper.GetImageByKey(Application.StartupPath + "\\Pic\\" + (string.IsNullOrEmpty(branchUnit.ImageName) ? branchUnit.Sort : branchUnit.ImageName) + ".png");
                        //绘制图
                        GDIHelper.DrawImage(g, tmp, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        if (branchUnit.ErrorMsg.Count > 0)
                        {
                            GDIHelper.DrawRectangle(g, redPen, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        }
                        if (branchUnit.IsFrameChoose)
                        {
                            GDIHelper.DrawRectangle(g, orangePen, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        }

                        //绘制编号
                        Font TitleFont = new Font("Arial", 8f);
                        SolidBrush titFontBrush2 = new SolidBrush(Color.Black);
                        if (!string.IsNullOrEmpty(branchUnit.Model))
                        {
                            string Tmp = string.Empty;
                            if (ViewSetting.PartsMark)
                            {
                                Tmp += branchUnit.UnitFlag;
                            }

                            if (ViewSetting.PartsModel)
                            {
                                if (!string.IsNullOrEmpty(Tmp))
                                {
                                    Tmp += ":  " + (branchUnit.Model);
                                }
                                else
                                {
                                    Tmp += branchUnit.Model;
                                }
                            }
                            // Label 6 px right of the left edge and 12 px above the top.
                            GDIHelper.DrawString(g, Tmp, TitleFont, titFontBrush2, new Point(branchUnit.Origin.X + 6, branchUnit.Origin.Y - 12));
                        }
                    }

                    //绘制电源模块
                    foreach (VALVAFEN.ACSystem.GeneratorUnti branchUnit in currChooseFloor.GeneratorUntiList)
                    {
                        // Unlike the branch loops, power modules get a 1 px black frame when they
                        // are not chosen, so their box is outlined in either blue or black.
                        if (!tfPaintAll && (!(((branchUnit.Origin.X + branchUnit.Width >= 0) && (branchUnit.Origin.X <= this.panel1.Width)) && ((branchUnit.Origin.Y + branchUnit.Length >= 0) && (branchUnit.Origin.Y <= this.panel1.Height)))))
                        {
                            continue;
                        }

                        Image tmp = ImageBufferHelper.GetImageByKey(Application.StartupPath + "\\Pic\\" + (string.IsNullOrEmpty(branchUnit.ImageName) ? branchUnit.Sort : branchUnit.ImageName) + ".png");
                        //绘制图
                        GDIHelper.DrawImage(g, tmp, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        if (branchUnit.ErrorMsg.Count > 0)
                        {
                            GDIHelper.DrawRectangle(g, redPen, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        }
                        if (branchUnit.IsFrameChoose)
                        {
                            // A chosen unit gets the blue frame instead of the black one; any red
                            // error frame stays underneath.
                            GDIHelper.DrawRectangle(g, orangePen, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        }
                        else
                        {
                            Pen blackPen = new Pen(Color.Black, 1f);
                            GDIHelper.DrawRectangle(g, blackPen, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        }

                        //绘制编号
                        Font TitleFont = new Font("Arial", 8f);
                        SolidBrush titFontBrush2 = new SolidBrush(Color.Black);
                        if (!string.IsNullOrEmpty(branchUnit.Model))
                        {
                            string Tmp = string.Empty;
                            if (ViewSetting.PartsMark)
                            {
                                Tmp += branchUnit.UnitFlag;
                            }

                            if (ViewSetting.PartsModel)
                            {
                                if (!string.IsNullOrEmpty(Tmp))
                                {
                                    Tmp += ":  " + (branchUnit.Model);
                                }
                                else
                                {
                                    Tmp += branchUnit.Model;
                                }
                            }
                            // Width / 3 * 2 is integer arithmetic that divides first: Width 100
                            // gives 33 * 2 = 66, so the label starts 66 px right of Origin and 12
                            // px above it.
                            GDIHelper.DrawString(g, Tmp, TitleFont, titFontBrush2, new Point(branchUnit.Origin.X + (branchUnit.Width / 3 * 2), branchUnit.Origin.Y - 12));
                        }
                    }

                    //绘制变压器模块
                    foreach (VALVAFEN.ACSystem.TranslatorUnit branchUnit in currChooseFloor.TranslatorUnitList)
                    {
                        // Transformer modules repeat the power module steps; the path is built
                        // with String.Format but has the same Pic\<name>.png form.
                        if (!tfPaintAll && (!(((branchUnit.Origin.X + branchUnit.Width >= 0) && (branchUnit.Origin.X <= this.panel1.Width)) && ((branchUnit.Origin.Y + branchUnit.Length >= 0) && (branchUnit.Origin.Y <= this.panel1.Height)))))
                        {
                            continue;
                        }

                        Image tmp = ImageBufferHelper.GetImageByKey(String.Format("{0}\\Pic\\{1}.png", Application.StartupPath, string.IsNullOrEmpty(branchUnit.ImageName) ? branchUnit.Sort : branchUnit.ImageName));
                        //绘制图
                        GDIHelper.DrawImage(g, tmp, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        if (branchUnit.ErrorMsg.Count > 0)
                        {
                            GDIHelper.DrawRectangle(g, redPen, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        }
                        if (branchUnit.IsFrameChoose)
                        {
                            GDIHelper.DrawRectangle(g, orangePen, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        }
                        else
                        {
                            Pen blackPen = new Pen(Color.Black, 1f);
                            GDIHelper.DrawRectangle(g, blackPen, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        }

                        //绘制编号
                        Font TitleFont = new Font("Arial", 8f);
                        SolidBrush titFontBrush2 = new SolidBrush(Color.Black);
                        if (!string.IsNullOrEmpty(branchUnit.Model))
                        {
                            string Tmp = string.Empty;
                            if (ViewSetting.PartsMark)
                            {
                                Tmp += branchUnit.UnitFlag;
                            }

                            if (ViewSetting.PartsModel)
                            {
                                if (!string.IsNullOrEmpty(Tmp))
                                {
                                    Tmp += ":  " + (branchUnit.Model);
                                }
                                else
                                {
                                    Tmp += branchUnit.Model;
                                }
                            }
                            GDIHelper.DrawString(g, Tmp, TitleFont, titFontBrush2, new Point(branchUnit.Origin.X + (branchUnit.Width / 3 * 2), branchUnit.Origin.Y - 12));
                        }
                    }

                    //绘制水箱
                    foreach (WaterTankUnit branchUnit in currChooseFloor.WaterTankUnitList)
                    {
                        // Water tanks use ImageName only, with no fallback to Sort.
                        if (!tfPaintAll && (!(((branchUnit.Origin.X + branchUnit.Width >= 0) && (branchUnit.Origin.X <= this.panel1.Width)) && ((branchUnit.Origin.Y + branchUnit.Length >= 0) && (branchUnit.Origin.Y <= this.panel1.Height)))))
                        {
                            continue;
                        }

                        Image tmp = ImageBufferHelper.GetImageByKey(Application.StartupPath + "\\Pic\\" + branchUnit.ImageName + ".png");
                        //绘制图
                        GDIHelper.DrawImage(g, tmp, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        if (branchUnit.ErrorMsg.Count > 0)
                        {
                            GDIHelper.DrawRectangle(g, redPen, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        }
                        if (branchUnit.IsFrameChoose)
                        {
                            GDIHelper.DrawRectangle(g, orangePen, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        }
                        else
                        {
                            Pen blackPen = new Pen(Color.Black, 1f);
                            GDIHelper.DrawRectangle(g, blackPen, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        }

                        //绘制编号
                        Font TitleFont = new Font("Arial", 8f);
                        SolidBrush titFontBrush2 = new SolidBrush(Color.Black);
                        if (!string.IsNullOrEmpty(branchUnit.Model))
                        {
                            string Tmp = string.Empty;
                            if (ViewSetting.PartsMark)
                            {
                                Tmp += branchUnit.UnitFlag;
                            }

                            if (ViewSetting.PartsModel)
                            {
                                if (!string.IsNullOrEmpty(Tmp))
                                {
                                    Tmp += ":  " + (branchUnit.Model);
                                }
                                else
                                {
                                    Tmp += branchUnit.Model;
                                }
                            }
                            // The tank label goes to the right of the tank, 6 px past the right
                            // edge and 8 px above the vertical middle; Origin (10, 50), Width 30
                            // and Length 40 give (46, 62).
                            GDIHelper.DrawString(g, Tmp, TitleFont, titFontBrush2, new Point(branchUnit.Origin.X + branchUnit.Width + 6, branchUnit.Origin.Y + branchUnit.Length / 2 - 8));
                        }
                    }

                    //绘制水箱水管
                    foreach (WaterTankUnit branchUnit in currChooseFloor.WaterTankUnitList)
                    {
                        WaterTankUnit wt = branchUnit;
                        WaterPipeLinkUnit link = wt.WaterPipeLinkUnit;
                        // Tanks without a WaterPipeLinkUnit are skipped, and culling uses the
                        // link's own box, not the tank's.
                        if (link == null)
                        {
                            continue;
                        }

                        if (!tfPaintAll && (!(((link.Origin.X + link.Width >= 0) && (link.Origin.X <= this.panel1.Width)) && ((link.Origin.Y + link.Length >= 0) && (link.Origin.Y <= this.panel1.Height)))))
                        {
                            continue;
                        }
                        Image tmp = ImageBufferHelper.GetImageByKey(Application.StartupPath + "\\Pic\\" + link.ImageName + ".png");

                        GDIHelper.DrawImage(g, tmp, new Rectangle(link.Origin, new Size(link.Width, link.Length)));

                        Font TitleFont = new Font("Arial", 8f);
                        SolidBrush titFontBrush2 = new SolidBrush(Color.Black);
                        // The link label is its SystemNum and depends only on PartsMark. It is
                        // drawn 25 px above the link, before the outlines.
                        if (ViewSetting.PartsMark)
                        {
                            GDIHelper.DrawString(g, link.SystemNum, TitleFont, titFontBrush2, new Point(link.Origin.X, link.Origin.Y - 25));
                        }

                        // Links get only the red and blue outlines; no black frame is drawn for
                        // them.
                        if (link.ErrorMsg.Count > 0)
                        {
                            GDIHelper.DrawRectangle(g, redPen, new Rectangle(link.Origin, new Size(link.Width, link.Length)));
                        }
                        if (link.IsFrameChoose)
                        {
                            GDIHelper.DrawRectangle(g, orangePen, new Rectangle(link.Origin, new Size(link.Width, link.Length)));
                        }
                    }
                    #region 变频器
                    if (currChooseFloor != null)
                    {
                        foreach (ModeConvertUnit modeConvert in currChooseFloor.ModeConvertUnitList)
                        {
                            if (!tfPaintAll && (!(((modeConvert.Origin.X + modeConvert.Width >= 0) && (modeConvert.Origin.X <= this.panel1.Width)) && ((modeConvert.Origin.Y + modeConvert.Length >= 0) && (modeConvert.Origin.Y <= this.panel1.Height)))))
                            {
                                continue;
                            }
                            Image tmp = ImageBufferHelper.GetImageByKey(Application.StartupPath + "\\Pic\\" + modeConvert.ImageName + ".png");
                            // For any Corner other than 180, the loaded image is passed by ref to
                            // ImgUtil.OverturnImage with Corner, so tmp may be replaced. For 180,
                            // a separate picture named ImageName + "_R.png" is loaded instead.
                            if (modeConvert.Corner != 180)
                            {
                                ImgUtil.OverturnImage(ref tmp, modeConvert.Corner);
                            }
                            else
                            {
                                tmp = ImageBufferHelper.GetImageByKey(Application.StartupPath + "\\Pic\\" + modeConvert.ImageName + "_R.png");
                            }

                            GDIHelper.DrawImage(g, tmp, new Rectangle(modeConvert.Origin, new Size(modeConvert.Width, modeConvert.Length)));
                            if (modeConvert.ErrorMsg.Count > 0)
                            {
                                GDIHelper.DrawRectangle(g, redPen, new Rectangle(modeConvert.Origin, new Size(modeConvert.Width, modeConvert.Length)));
                            }
                            if (modeConvert.IsFrameChoose)
                            {
                                GDIHelper.DrawRectangle(g, orangePen, new Rectangle(modeConvert.Origin, new Size(modeConvert.Width, modeConvert.Length)));
                            }

                            //绘制编号
                            Font TitleFont = new Font("Arial", 8f);
                            SolidBrush titFontBrush2 = new SolidBrush(Color.Black);
                            if (!string.IsNullOrEmpty(modeConvert.Model))
                            {
                                string Tmp = string.Empty;
                                if (ViewSetting.PartsMark)
                                {
                                    Tmp += modeConvert.UnitFlag;
                                }

                                if (ViewSetting.PartsModel)
                                {
                                    if (!string.IsNullOrEmpty(Tmp))
                                    {
                                        Tmp += ":  " + (modeConvert.Model);
                                    }
                                    else
                                    {
                                        Tmp += modeConvert.Model;
                                    }
                                }
                                // Converter label at the left edge, 15 px above the top.
                                GDIHelper.DrawString(g, Tmp, TitleFont, titFontBrush2, new Point(modeConvert.Origin.X, modeConvert.Origin.Y - 15));
                            }

                        }
                    }
                    #endregion
                    #region odus子机
                    // Outdoor units load Pic\Pictures\<ImgFileName>, where the file name already
                    // carries its extension.
                    foreach (ODACUnit branchUnit in currChooseFloor.ODACUnitList)
                    {
                        if (!tfPaintAll && (!(((branchUnit.Origin.X + branchUnit.Width >= 0) && (branchUnit.Origin.X <= this.panel1.Width)) && ((branchUnit.Origin.Y + branchUnit.Length >= 0) && (branchUnit.Origin.Y <= this.panel1.Height)))))
                        {
                            continue;
                        }

                        Image tmp = ImageBufferHelper.GetImageByKey(Application.StartupPath + "\\Pic\\Pictures\\" + branchUnit.ImgFileName);

                        //根据图片宽度自动调整宽度值
                        double oldW = branchUnit.Width;
                        // The unit is rescaled to a fixed height of 100 px while keeping the
                        // image's aspect ratio: a 200 by 400 image gives newW = 100 / 400 * 200 =
                        // 50.
                        int h = 100;
                        int imgW = tmp.Width;
                        int imgH = tmp.Height;
                        int newW = (Utiltity.ConvertInt((double)h / (double)imgH * imgW));
                        //调整宽度及长度，调整宽度后位置发生变化，所以保持右侧位置不变
                        branchUnit.Width = newW;
                        branchUnit.Length = h;
                        branchUnit.Origin = new Point(branchUnit.Origin.X - newW + (int)oldW, branchUnit.Origin.Y);

                        GDIHelper.DrawImage(g, tmp, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));

                        Font TitleFont = new Font("Arial", 8f);
                        SolidBrush titFontBrush = new SolidBrush(Color.Black);
                        if (branchUnit.ErrorMsg.Count > 0)
                        {
                            GDIHelper.DrawRectangle(g, redPen, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        }
                        if (branchUnit.IsFrameChoose)
                        {
                            GDIHelper.DrawRectangle(g, orangePen, new Rectangle(branchUnit.Origin, new Size(branchUnit.Width, branchUnit.Length)));
                        }

                        //绘制编号
                        if (!string.IsNullOrEmpty(branchUnit.Model))
                        {
                            // The model name is drawn 100 px below Origin, equal to the fixed
                            // height, so it sits just under the picture.
                            GDIHelper.DrawString(g, branchUnit.Model, TitleFont, titFontBrush, new Point(branchUnit.Origin.X, branchUnit.Origin.Y + 100));
                        }

                        //绘制odus的分歧管
                        Point pointStart = new Point();
                        // pointStart tracks the previous branch's drop point so the next one can
                        // be joined to it. The branch chain is drawn only for units with Origin.Y
                        // above 0, and then every ViewODUS entry of the floor is drawn anchored on
                        // this unit's position.
                        if (branchUnit.Origin.Y > 0)
                        {
                            foreach (VALVAFEN.ModelView.View_ODUS item in currChooseFloor.ViewODUSList)
                            {
                                // ImgItemsList is cast to a DataTable whose rows are read as
                                // odusRow records. A table with no rows draws nothing but still
                                // updates mChildOdusStartPoint below.
                                DataTable itemListTable = (DataTable)item.ImgItemsList;
                                if (itemListTable.Rows.Count > 0)
                                {
                                    Pen mBlackPen = new Pen(System.Drawing.Color.Gray, 3f);
                                    Pen mRedPen = new Pen(System.Drawing.Color.Gray, 5f);
                                    // Layout constants in pixels: drop lines run from y = 65
                                    // (lineH - lineV) down to the main line at y = 90. After the
                                    // first branch, each picture starts its own width plus 178
                                    // further right.
                                    int lineH = 90;// 画线高度
                                    int lineV = 25;// 线长
                                    int pntSpc = 12;// 十字标记大小
                                    int spcW = 178; // 平线点距离

                                    // The chain starts 70 px right of the unit's right edge at a
                                    // fixed y of 10, regardless of the unit's own Y.
                                    Point pnt = branchUnit.Origin;
                                    pnt.X = pnt.X + 70 + branchUnit.Width;
                                    pnt.Y = 10;


                                    Font fontTitle = new Font("Arial", 7);
                                    SolidBrush bBrush = new SolidBrush(Color.Black);

                                    // odus和分支间画线
                                    int iIndex = 1;
                                    int iPreW = 0;

                                    foreach (AlteVan.db5DataSet.odusRow entity in itemListTable.Rows)
                                    {
                                        // Each branch picture is scaled to 66 px high with its
                                        // aspect ratio kept; a picture 120 wide and 90 high gives
                                        // w1 = 66 / 90 * 120 = 88.
                                        Image img5er = ImageBufferHelper.GetImageByKey(Application.StartupPath + "\\Pic\\Pictures\\" + entity.Pic_Name);
                                        int imageW = img5er.Width;
                                        int imageH = img5er.Height;
                                        int h1 = 66;
                                        int w1 = (Utiltity.ConvertInt((double)h1 / (double)imageH * imageW));
                                        //第二个分歧管开始间距
                                        if (iIndex != 1)
                                        {
                                            // From the second row on, pnt.X advances by the
                                            // current picture's width plus spcW before drawing;
                                            // with pnt.X 500 and w1 88, the next picture starts at
                                            // 766.
                                            pnt.X = pnt.X + w1 + spcW;
                                        }
                                        //绘制分歧管
                                        GDIHelper.DrawImage(g, img5er, new Rectangle(pnt, new Size(w1, h1)));
                                        //分歧管别名
                                        string name = entity.NameCustomer;
                                        GDIHelper.DrawString(g, name, fontTitle, (Brush)bBrush, new Point(pnt.X - 5, pnt.Y - 9));

                                        // pnt2 is the drop point on the main line, a third of the
                                        // picture width in from its left edge. mChildOdusEndPoint
                                        // is overwritten on each row, so after the loop it holds
                                        // the last branch's point.
                                        Point pnt2 = new Point(pnt.X + (w1 / 3), lineH);//画分支的余管
                                        mChildOdusEndPoint = pnt2;
                                        // The first branch draws only its drop line and the "O_1"
                                        // piping label, since there is no earlier point to join.
                                        if (iIndex == 1)//第一个，odus直接引出分歧管时
                                        {
                                            //画odus干管上的分歧支管
                                            GDIHelper.DrawLine(g, mBlackPen, new System.Drawing.Point(pnt2.X, lineH - lineV), pnt2); //画分支的余管

                                            iPreW = w1;
                                            pointStart = pnt2;

                                            string header = "O_" + iIndex;
                                            // PipingHelper supplies the size-and-length text for
                                            // the header key; an empty result means no label is
                                            // drawn.
                                            string pipingTitle = PipingHelper.GetPipingSizeAndLength(currProject, currChooseFloor, header);
                                            if (!string.IsNullOrEmpty(pipingTitle))
                                            {
                                                GDIHelper.DrawString(g, pipingTitle, fontTitle, (Brush)bBrush, new Point(pointStart.X + 15, pointStart.Y - 15));
                                            }
                                            pointStart = pnt2;
                                        }
                                        else//odus干管上输入新的分歧管
                                        {
                                            //画分歧管上的分支支管
                                            GDIHelper.DrawLine(g, mBlackPen, new System.Drawing.Point(pnt2.X, lineH - lineV), pnt2); //画分支的余管
                                            //画分支的横管
                                            GDIHelper.DrawLine(g, mBlackPen, pointStart, pnt2);
                                            iPreW = w1;

                                            //画“＋”
                                            GDIHelper.DrawLine(g, mRedPen, new Point(pnt2.X - pntSpc / 2, pnt2.Y), new Point(pnt2.X + pntSpc / 2, pnt2.Y));
                                            // Together with the line above, the junction marker is
                                            // a 12 px horizontal bar centred on pnt2 plus a
                                            // vertical bar from 6 px above it down to it; both are
                                            // drawn after this branch's drop line and its
                                            // horizontal run from the previous drop point.
                                            GDIHelper.DrawLine(g, mRedPen, new Point(pnt2.X, pnt2.Y - pntSpc / 2), pnt2);

                                            // Only the last row adds a 70 px tail line to the
                                            // right of its drop point.
                                            if (iIndex == itemListTable.Rows.Count)//如果是最后一个分歧管，则生成的odus余管另寻它路
                                            {
                                                GDIHelper.DrawLine(g, mBlackPen, pnt2, new Point(pnt2.X + 70, pnt2.Y));
                                            }


                                            // Branch units pair with rows offset by one: row
                                            // iIndex (from 2 on) uses BranchsOfOdus[iIndex - 2],
                                            // and the Count test keeps that index in range, so row
                                            // 3 needs at least 2 entries. The model text goes 15
                                            // px left of and 15 px below the junction, and only
                                            // when PartsModel is set.
                                            if (item.BranchsOfOdus.Count >= iIndex - 1)
                                            {
                                                VALVAFEN.ACSystem.BranchUnit branch = item.BranchsOfOdus[iIndex - 1 - 1];
                                                if (!string.IsNullOrEmpty(branch.Model))
                                                {
                                                    if (ViewSetting.PartsModel)
                                                    {
                                                        GDIHelper.DrawString(g, branch.Model, fontTitle, bBrush, new Point(pnt2.X - 15, pnt2.Y + 15));
                                                    }
                                                }
                                            }

                                            string header = "O_" + iIndex;
                                            string pipingTitle = PipingHelper.GetPipingSizeAndLength(currProject, currChooseFloor, header);
                                            if (!string.IsNullOrEmpty(pipingTitle))
                                            {
                                                // The position is the previous drop point plus the
                                                // current width and spacing, which for equal picture
                                                // widths lands 15 px right of the current drop
                                                // point.
                                                GDIHelper.DrawString(g, pipingTitle, fontTitle, (Brush)bBrush, new Point(pointStart.X + w1 + spcW + 15, pointStart.Y - 15));
                                            }


                                            // From the third row on, a branch label is looked up
                                            // under the current row's Name + "_BRANCH_" + (iIndex
                                            // - 1). Rows[iIndex - 1] is the row being drawn, so
                                            // row 3 reads Rows[2] with suffix 2. The label is
                                            // drawn just below the previous drop point.
                                            if (iIndex - 1 > 1)
                                            {
                                                int id = iIndex - 1;
                                                AlteVan.db5DataSet.odusRow odus = itemListTable.Rows[id] as AlteVan.db5DataSet.odusRow;
                                                string T_tmp5 = odus.Name;
                                                string unitStr2 = PipingHelper.GetPipingSizeAndLength(currProject, currChooseFloor, T_tmp5 + "_BRANCH_" + id);
                                                if (!string.IsNullOrEmpty(unitStr2))
                                                {
                                                    GDIHelper.DrawString(g, unitStr2, fontTitle, bBrush, new Point(pointStart.X + 15,pointStart.Y + 5));
                                                }
                                            }
                                            // pointStart moves to this drop point so the next
                                            // row's horizontal run starts here.
                                            pointStart = pnt2;
                                        }
                                        iIndex++;
                                    }
                                    fontTitle.Dispose();
                                    bBrush.Dispose();
                                    mBlackPen.Dispose();
                                }
                                // mChildOdusStartPoint is set to the unit's top-right corner after
                                // each ViewODUS entry, whether or not that entry had rows.
                                this.mChildOdusStartPoint = new Point(branchUnit.Origin.X + branchUnit.Width, branchUnit.Origin.Y);
                            }
                        }
                    }
                    #endregion

                    // The shared pens are released only here, after the last loop that uses them.
                    redPen.Dispose();
                    orangePen.Dispose();
                }

                //绘制系统连接线
                if (drawDucts)
                {
                    // Connection lines receive the same tfPaintAll flag, so they follow the same
                    // culling choice.
                    PaintSystemConnectLines(g, currChooseFloor, tfPaintAll);
                }

                //绘制房间信息
                List<RoomUnit> roomlist = currChooseFloor.AllRoomUnit;
                // Rooms come from AllRoomUnit and are drawn last. Their bounds use lengthB as the
                // horizontal size and lengthA as the vertical size, here and in PaintWall.
                foreach (RoomUnit room in roomlist)
                {
                    //非全部绘制时跳过可见区域外的房间
                    if (!tfPaintAll && (!(((room.Origin.X + room.lengthB >= 0) && (room.Origin.X <= this.panel1.Width)) && ((room.Origin.Y + room.lengthA >= 0) && (room.Origin.Y <= this.panel1.Height)))))
                    {
                        continue;
                    }

                    // 画墙
                    if(drawWalls)
                        PaintWall(g, room);
                    // 画空调
                    if (drawDucts)
                        PaintAC(g, room);
                }

            }
            catch (System.Exception ex)
            {
                // Raising the counter makes the early return at the top take effect, so later
                // calls skip drawing while it stays above zero. The localized message 4003 plus
                // ex.Message is shown under title 2000, and the full exception text is logged.
                roomError++;
                MessageBox.Show(Comm.Localization.GetShonMsg("4003") + ex.Message, Comm.Localization.GetShonMsg("2000"));
                Common.Logger.Write("FrmMain类中绘制房间时出现问题,PaintRoom()." + ex.ToString());
            }
        }

        /// <summary>
        /// Draws one room outline as a rectangle at Origin, lengthB wide and lengthA high, in blue
        /// when the room is frame-chosen and black otherwise. It reads the currChooseFloor field,
        /// not the floor that was passed to PaintRoom.
        /// </summary>
        private void PaintWall(Graphics g, RoomUnit room)
        {
            try
            {
                int penwidth = 1;
                Pen mBlackPen = new Pen(System.Drawing.Color.Black, penwidth);
                Pen screenBluePen = new Pen(System.Drawing.Color.Blue, penwidth);
                // A null floor field returns without drawing, even after the caller has checked
                // its own floor argument.
                if (currChooseFloor == null)
                {
                    return;
                }
                if (room.IsFrameChoose)
                    GDIHelper.DrawRectangle(g, screenBluePen, (float)room.Origin.X, (float)room.Origin.Y, room.lengthB, room.lengthA);//线条框显示
                else
                    GDIHelper.DrawRectangle(g, mBlackPen, (float)room.Origin.X, (float)room.Origin.Y, room.lengthB, room.lengthA);//线条框显示
            }

            catch (Exception eee)
            {
                // Exceptions are reported and logged here without touching roomError, so PaintRoom
                // goes on to the next room and later repaints still run.
                System.Windows.Forms.MessageBox.Show(Comm.Localization.GetShonMsg("4003"), Comm.Localization.GetShonMsg("2000"));
                Common.Logger.Write("FrmMain类中绘制墙体时出现错误,PaintWall()." + eee.ToString());
            }
        }
    }
}
