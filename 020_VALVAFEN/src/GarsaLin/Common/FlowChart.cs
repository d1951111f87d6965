/*
 * Base class for a step-by-step progress bar built on a ToolStrip. A subclass fills ICFlowBtns
 * with buttons and calls UpdateFlowChart to copy them into MyToolStrip. It then calls AddArrow,
 * which places PictureBox arrows between neighbouring buttons. FlowPartVisual later marks one step
 * as current: buttons before it are enabled with lit arrows, the arrow into it is animated, and
 * later buttons are disabled with dim arrows. MyToolStrip, ICFlowBtns, ICArrows and Location are
 * state that a subclass must set before AddArrow, which otherwise does nothing.
 */
using VALVAFEN.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace GarsaLin.Common
{
    // 流程图基类
    public class FlowChart
    {
        #region 成员

        protected ToolStrip MyToolStrip;                                                             // 其语法为ToolStrip.Items  
        protected ToolStripItemCollection ICFlowBtns = null;
        protected Point Location;
        protected List<PictureBox> ICArrows = null;                                                  // 存放流程图之间的箭头

        #endregion

        #region 公有方法
        /// <summary>
        /// 派生类重写Action()方法
        /// </summary>
        public virtual void Action(FlowAction action)
        {
        }

        // 在按钮之间添加箭头PictureBox
        protected void AddArrow()
        {
            // Arrows are built from the buttons already in MyToolStrip.Items, so UpdateFlowChart
            // has to run first.
            if (ICFlowBtns == null || MyToolStrip == null || ICArrows == null) return;
            // Starting at 1 gives one arrow per gap: with 6 items this makes 5 arrows, and
            // ICArrows[i - 1] sits just left of item i.
            for (int i = 1; i < MyToolStrip.Items.Count; ++i)
            {
                PictureBox arrow = new PictureBox();

                ToolStripButton btn = MyToolStrip.Items[i] as ToolStripButton;
                // Example: i = 1 gives x = 40, so the arrow's left edge is Location.X + 49; i = 2
                // gives x = 117, so it is Location.X + 126.
                int x = (i - 1) * 77 + 40;      // ToolstripButton水平之间的距离是77
                // The arrow goes on the strip's grandparent, so Location is taken in that
                // control's coordinates.
                arrow.Parent = MyToolStrip.Parent.Parent;
                arrow.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "StaticArrow_Unable.png"));
                arrow.Location = new Point(Location.X + 9 + x, Location.Y + btn.Bounds.Location.Y + 10);
                arrow.Size = new Size(arrow.Image.Width, arrow.Image.Height);
                arrow.BringToFront();
                arrow.Visible = true;

                ICArrows.Add(arrow);                // 添加了几个按钮就对应几个Arrow 
            }
        }

        // 对指定箭头的显示,1亮绿,2亮红,0暗
        private void ArrowVisual(int index, int info)
        {
            // Index 0 (the first button) has no arrow in front of it and is ignored.
            if (index < 1 || ICArrows == null)
            { }
            else
            {
                try
                {
                    // Arrow i - 1 is the one leading into button i; an index past the end throws
                    // and lands in the catch below.
                    PictureBox img = ICArrows[index - 1];
                    switch (info)
                    {
                        case 0:
                            img.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "StaticArrow_Unable.png"));
                            break;
                        case 1:
                            img.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "StaticArrow.png"));
                            break;
                        case 2:
                            img.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "DynArrow.gif"));
                            break; ;
                        // Any code other than 1 or 2 shows the dim arrow, the same as 0.
                        default:
                            img.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "StaticArrow_Unable.png"));
                            break;
                    }
                }
                catch (Exception e)
                {
                    // A bad index or a missing image file is only logged, so a display problem
                    // never stops the caller.
                    Logger.Write("ArrowVisual()显示流程图箭头" + e.ToString());
                }
            }
        }

        // 创建一个ToolStripButton
        protected ToolStripButton CreateToolStripButton(string strName, string strText)
        {
            ToolStripButton ts = new ToolStripButton();
            ts.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            ts.ImageAlign = ContentAlignment.TopCenter;
            ts.TextAlign = ContentAlignment.BottomCenter;
            ts.TextImageRelation = TextImageRelation.Overlay;
            ts.Text = strText;
            ts.Name = strName;
            ts.Visible = true;
            ts.Enabled = false;
            // This second assignment wins, so the button shows only its image and never its text.
            ts.DisplayStyle = ToolStripItemDisplayStyle.Image;

            // The 40-pixel right margin leaves the gap that AddArrow's 77-pixel step and 40-pixel
            // offset place the arrows into.
            ts.Margin = new Padding(ts.Margin.Left, ts.Margin.Top, 40, ts.Margin.Bottom - 2);

            return ts;
        }

        // 流程图显示方式，按部分显示 ，代码中判断，如果包含idac，则前景显示IDAC，后面的显示暗，前面的显示为绿，如果为other则归为最后
        //返回第一个enable=false的对象索引 
        protected int FlowPartVisual(string strPart)
        {
            // Starting at Count means every button before the first match counts as a finished
            // step; if no name matches, all buttons are enabled, all arrows are lit, and Count is
            // returned.
            int index = ICFlowBtns.Count;
            for (int i = 0; i < ICFlowBtns.Count; ++i)
            {
                // The match is a case-sensitive substring test. Example with idac, branch, odac,
                // other_Cal, other_Spec, other_Report and part "odac": buttons 0–1 are enabled
                // with lit arrows, button 2 is enabled with an animated arrow, and buttons 3–5 are
                // disabled.
                if (ICFlowBtns[i].Name.Contains(strPart))
                {
                    ICFlowBtns[i].Enabled = true;
                    index = i;

                    ArrowVisual(i, 2);
                }
                else if (i < index)
                {
                    ArrowVisual(i, 1);
                    ICFlowBtns[i].Enabled = true;
                }
                else
                {
                    ArrowVisual(i, 0);
                    ICFlowBtns[i].Enabled = false;
                }
            }

            return index;
        }

        // 更新MyToolStrip.Items显示
        protected void UpdateFlowChart()
        {
            if (ICFlowBtns == null || MyToolStrip == null) return;
            int i = -1;
            // Rebuilding the strip from scratch keeps its order the same as ICFlowBtns.
            MyToolStrip.Items.Clear();
            foreach (ToolStripItem tsi in ICFlowBtns)
            {
                MyToolStrip.Items.Insert(++i, tsi);
            }
        }

        // 清除所有的ArrowPic
        public void ClearArrow()
        {
            // AddArrow can be called again after this to create a new set of arrows.
            foreach (PictureBox arrowPicTmp in ICArrows)
            {
                arrowPicTmp.Dispose();
            }
            ICArrows.Clear();
        }

        #endregion
    }
}
