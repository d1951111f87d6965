/*
 * Progress bar for the heat-pump workflow, with six steps: IDU, Branch, ODU, Check, Spec and
 * Report. Building the chart creates the buttons, copies them into the toolbar and adds the
 * arrows. Each Action call checks the current floor in View_Common in a fixed order: indoor units,
 * branches, outdoor unit and branch models, then the floor check. The first stage that is not yet
 * complete is highlighted through FlowTo and FlowPartVisual. When every stage passes, Report is
 * highlighted, and TheEnd lights every step.
 */
using VALVAFEN;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;


namespace GarsaLin.Common
{
    public class FlowChart_HeatPump : FlowChart
    {
        #region 构建流程图

        #region 成员
        //ITE
        private ToolStripButton tsBtnFlow_IDAC = null;
        private ToolStripButton tsBtnFlow_Branch = null;
        private ToolStripButton tsBtnFlow_ODAC = null;

        private ToolStripButton tsBtnFlow_Cal = null;       // Check
        private ToolStripButton tsBtnFlow_Spec = null;
        private ToolStripButton tsBtnFlow_Report = null;
        #endregion

        #region 公有方法

        /// <summary>
        /// 根据location，toolstrip创建流程图
        /// </summary>
        public FlowChart_HeatPump(Point location, ref ToolStrip toolStrip)
        {
            // These fields must be set before Init, because Init fills ICFlowBtns and sizes
            // MyToolStrip.
            MyToolStrip = toolStrip;                                                // 初始化流程图的父控件
            Location = location;                                                    // 指定流程图在父控件中的位置
            ICFlowBtns = new ToolStripItemCollection(toolStrip, new ToolStripItem[0]);
            ICArrows = new List<PictureBox>();

            Init();
        }

        /// <summary>
        /// 改变当前流程和显示
        /// </summary>
        public override void Action(FlowAction action)
        {
            // TheEnd skips all checks; its name matches no button, so every step shows as done.
            switch (action)
            {
                case FlowAction.TheEnd:
                    FlowTo(FlowPart.TheEnd);
                    return;
                default:
                    break;
            }

            // Each check assumes the earlier ones passed, so only the first stage that fails is
            // highlighted. Spec is never chosen here.
            if (!IDACSelected())
            {
                FlowTo(FlowPart.IDAC);
            }
            else if (!BranchSelected())
            {
                FlowTo(FlowPart.Branch);
            }
            else if (!ODACSelected())
            {
                FlowTo(FlowPart.ODAC);
            }
            else if (!FloorChecked())
            {
                FlowTo(FlowPart.Cal);
            }
            else
            {
                FlowTo(FlowPart.Report);
            }
        }
        #endregion

        #region 私有方法

        // 初始化流程按钮
        private void Init()
        {
            string strPre = "";
            string strName = "";
            string strText = "";

            // ITE方案流程图
            int i = -1;
            // The lowercase names are the substrings FlowTo searches for, so renaming a button
            // changes which step is highlighted.
            strName = strPre + "idac";
            strText = "IDU";
            tsBtnFlow_IDAC = CreateToolStripButton(strName, strText);
            ICFlowBtns.Insert(++i, tsBtnFlow_IDAC);

            strName = strPre + "branch";
            strText = "Branch";
            tsBtnFlow_Branch = CreateToolStripButton(strName, strText);
            ICFlowBtns.Insert(++i, tsBtnFlow_Branch);

            strName = strPre + "odac";
            strText = "ODU";
            tsBtnFlow_ODAC = CreateToolStripButton(strName, strText);
            ICFlowBtns.Insert(++i, tsBtnFlow_ODAC);

            // Later steps use the other_ prefix. The names Cal and Report appear only in these
            // buttons, so their searches match exactly one step.
            strPre = "other_";        // 以保证Other的都排在ITE之后
            strName = strPre + "Cal";
            strText = "Check";
            tsBtnFlow_Cal = CreateToolStripButton(strName, strText);
            ICFlowBtns.Insert(++i, tsBtnFlow_Cal);

            strName = strPre + "Spec";
            strText = "Spec";
            tsBtnFlow_Spec = CreateToolStripButton(strName, strText);
            ICFlowBtns.Insert(++i, tsBtnFlow_Spec);

            strName = strPre + "Report";
            strText = "Report";
            tsBtnFlow_Report = CreateToolStripButton(strName, strText);
            ICFlowBtns.Insert(++i, tsBtnFlow_Report);

            // 设置按钮图片
            tsBtnFlow_IDAC.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "highEspduct.png"));
            tsBtnFlow_Branch.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "Branch-Y.png"));
            tsBtnFlow_ODAC.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "odus.png"));

            tsBtnFlow_Cal.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "SelectCal.png"));
            tsBtnFlow_Spec.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "Spec.png"));
            tsBtnFlow_Report.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "Report.png"));

            // With AutoSize off, the strip keeps whatever size it is given; its images are scaled
            // to 32×40.
            MyToolStrip.AutoSize = false;          // 设为false后，toolstrip就可以任意修改大小
            MyToolStrip.ImageScalingSize = new Size(32, 40);

            // The buttons go into the strip first because AddArrow counts MyToolStrip.Items; 6
            // buttons give 5 arrows.
            UpdateFlowChart();
            // 增加5根箭头
            AddArrow();
        }

        // 指定流程图位置
        private void FlowTo(FlowPart part)
        {
            switch (part)
            {
                case FlowPart.IDAC:
                    FlowPartVisual("idac");
                    break;
                case FlowPart.Branch:
                    FlowPartVisual("branch");
                    break;
                case FlowPart.ODAC:
                    FlowPartVisual("odac");
                    break;
                case FlowPart.Cal:
                    FlowPartVisual("Cal");
                    break;
                case FlowPart.Spec:
                // Spec has no highlight of its own and shares Report's.
                case FlowPart.Report:
                    FlowPartVisual("Report");
                    break;
                case FlowPart.TheEnd:
                    // No button name contains "TheEnd", so FlowPartVisual enables every button and
                    // lights every arrow.
                    FlowPartVisual("TheEnd");
                    break;
                default:
                    break;
            }
            // After FlowPartVisual changes the buttons, the strip is rebuilt from ICFlowBtns.
            UpdateFlowChart();
        }

        // 检验IDAC机型是否选择
        private bool IDACSelected()
        {
            // 没有选择过IDAC机型
            if (View_Common.CurrentFloor.AllViewIDUS.Count == 0)
                return false;
            else
            {
                foreach (View_IDUS viewIDUS in View_Common.CurrentFloor.AllViewIDUS)
                {
                    // Every indoor unit needs both a name and a model; a single incomplete unit
                    // keeps the flow at the IDU step.
                    if (string.IsNullOrEmpty(viewIDUS.IN_Unit.Name) || string.IsNullOrEmpty(viewIDUS.IN_Unit.Model))
                    {
                        return false;
                    }
                    // 没有推荐机型
                    if (viewIDUS.SelectedModelItem != null)
                    {
                        // A null SelectedModelItem passes, but a non-null empty list fails.
                        if (viewIDUS.SelectedModelItem.Count == 0) return false;
                    }
                }
            }
            return true;
        }

        // 检验Branch机型是否选择
        private bool BranchSelected()
        {
            // A floor with at most one indoor unit may have no branch units; with two or more, at
            // least one branch unit of either kind is required.
            if (View_Common.CurrentFloor.BranchUnitList.Count + View_Common.CurrentFloor.BranchTUnitList.Count == 0 && View_Common.CurrentFloor.AllViewIDUS.Count > 1)
            {
                return false;
            }
            else
            {
                foreach (BranchUnit bu in View_Common.CurrentFloor.BranchUnitList)
                {
                    // A plain branch unit needs a positive piping length and every one of its
                    // connect points matched.
                    if (bu.PipingLength <= 0)
                    {
                        return false;
                    }

                    foreach (ConnectPoint cp in bu.connectPointList)
                    {
                        if (!cp.isMatch)
                            return false;
                    }
                }

                foreach (BranchUnit bu in View_Common.CurrentFloor.BranchTUnitList)
                {
                    // A T-type unit needs a positive piping length and its first connect point
                    // matched; beyond that, only a minimum number of matched points is required.
                    if (bu.PipingLength <= 0 || !bu.connectPointList[0].isMatch)
                    {
                        return false;
                    }

                    int count = 0;
                    foreach (ConnectPoint cp in bu.connectPointList)
                    {
                        if (cp.isMatch)
                        {
                            count++;
                        }
                    }

                    // The count includes point 0. A 5-point unit needs 3 matched, for example
                    // point 0 plus any two others. A 9-point unit needs 5 matched. Other sizes
                    // have no minimum.
                    if (bu.connectPointList.Count == 5)
                    {
                        if (count < 3) return false;
                    }
                    else if (bu.connectPointList.Count == 9)
                    {
                        if (count < 5) return false;
                    }
                }

                // Finally, the first connect point of every indoor unit must be matched.
                foreach (View_IDUS viewIDUS in View_Common.CurrentFloor.AllViewIDUS)
                {
                    if (!viewIDUS.IN_Unit.connectPointList[0].isMatch)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        // 检验ODAC机型是否选择    
        private bool ODACSelected()
        {
            // Only the first entry of ODACUnitList is checked: it needs a name and no error
            // messages.
            if (string.IsNullOrEmpty(View_Common.CurrentFloor.ODACUnitList[0].Name))
            {
                return false;
            }
            else if (View_Common.CurrentFloor.ODACUnitList[0].ErrorMsg.Count > 0) return false;
            else
            {
                foreach (BranchUnit bu in View_Common.CurrentFloor.BranchUnitList)
                {
                    // On floors whose IsHeatPump equals FunType.HeatPumpWater, units for which
                    // FloorCalculator.IsFirstBranchUnit returns true may have no model; every
                    // other branch unit must have one.
                    if ((View_Common.CurrentFloor.IsHeatPump == (int)FunType.HeatPumpWater) && FloorCalculator.IsFirstBranchUnit(View_Common.CurrentFloor, bu))
                    {
                        continue;
                    }
                    if (string.IsNullOrEmpty(bu.Model))
                    {
                        return false;
                    }
                }

                // T-type units follow the same rule as plain branch units.
                foreach (BranchUnit bu in View_Common.CurrentFloor.BranchTUnitList)
                {
                    if ((View_Common.CurrentFloor.IsHeatPump == (int)FunType.HeatPumpWater) && FloorCalculator.IsFirstBranchUnit(View_Common.CurrentFloor, bu))
                    {
                        continue;
                    }
                    if (string.IsNullOrEmpty(bu.Model))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        // 检验该楼层是否检查过
        private bool FloorChecked()
        {
            //非Return楼层需要检查的情况
            if (View_Common.CurrentFloor.Checked &&
                View_Common.CurrentFloor.ErrorMsg.Count == 0 &&
                View_Common.CurrentFloor.IsSuccess)
                return true;
            else
                return false;
        }

        // ITE方案流程图需要忽略一台室内机接一台室外机
        private bool OneIDAC_OneODAC()
        {
            // Returns true only for a floor with exactly one indoor unit whose first connect point
            // is matched and whose tail unit name is non-empty and contains "odac".
            if (View_Common.CurrentFloor.AllViewIDUS.Count == 1)
            {
                View_IDUS viewIDUS = View_Common.CurrentFloor.AllViewIDUS[0];
                if (!string.IsNullOrEmpty(viewIDUS.IN_Unit.connectPointList[0].tailUnit.conUnitName))
                    if (viewIDUS.IN_Unit.connectPointList[0].tailUnit.conUnitName.Contains("odac")
                        && viewIDUS.IN_Unit.connectPointList[0].isMatch)
                        return true;
            }

            return false;
        }

        #endregion

        #endregion

    }

}
