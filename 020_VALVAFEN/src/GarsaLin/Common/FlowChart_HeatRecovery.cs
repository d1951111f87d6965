/*
 * Drives a step-by-step guide toolbar for a heat-recovery layout. Init fills the shared tool strip
 * with one button per design step. Action, called from outside, picks the first step whose check
 * fails against View_Common.CurrentFloor and highlights it. The checks run in a fixed order
 * (indoor units, mode converters, branches, outdoor unit, floor calculation), so a later step is
 * highlighted only once every earlier one passes. FlowTo turns the chosen FlowPart into the key
 * string passed to the inherited FlowPartVisual and then redraws with UpdateFlowChart. The class
 * keeps no state beyond its buttons; every check reads the current floor afresh on each call.
 */
using VALVAFEN;
using VALVAFEN.ACSystem;
using VALVAFEN.ModelView;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace GarsaLin.Common
{
    public class FlowChart_HeatRecovery : FlowChart
    {

        /// <summary>
        /// Buttons are created once in Init and kept in fields so their images can be set after
        /// they are inserted into ICFlowBtns.
        /// </summary>
        ToolStripButton tsBtnFlow_IDAC = null;
        ToolStripButton tsBtnFlow_Branch = null;
        ToolStripButton tsBtnFlow_Mode = null;
        ToolStripButton tsBtnFlow_ODAC = null;
        ToolStripButton tsBtnFlow_Cal = null;
        ToolStripButton tsBtnFlow_Spec = null;
        ToolStripButton tsBtnFlow_Report = null;

        /// <summary>
        /// The inherited tool strip, position, button collection and arrow list are set before
        /// Init, which fills and lays them out; the ref parameter is only read here, never
        /// reassigned.
        /// </summary>
        public FlowChart_HeatRecovery(System.Drawing.Point location, ref ToolStrip toolStrip)
        {
            MyToolStrip = toolStrip;
            Location = location;
            // ICFlowBtns starts as an empty collection tied to the tool strip; Init inserts the
            // buttons in step order.
            ICFlowBtns = new ToolStripItemCollection(toolStrip, new ToolStripItem[] { });
            ICArrows = new List<PictureBox>();
            Init();
        }

        private void Init()
        {
            // Keys for the design steps carry no prefix; from the Cal step on, autoCad becomes
            // "other_", so those buttons get keys such as "other_Cal".
            string autoCad = "";

            string key = "";
            string value = "";
            // The index is pre-incremented before each insert, so the buttons land at indexes 0 to
            // 6 in strip order: idac, modeconvert, branch, odac, other_Cal, other_Spec,
            // other_Report.
            int tsBIndex = -1;

            //IDAC(室内机)
            key = autoCad + "idac";
            value = "IDU";
            tsBtnFlow_IDAC = CreateToolStripButton(key, value);
            ICFlowBtns.Insert(++tsBIndex, tsBtnFlow_IDAC);

            //换向器
            key = autoCad + "modeconvert";
            value = "Modeconvert";
            tsBtnFlow_Mode = CreateToolStripButton(key, value);
            ICFlowBtns.Insert(++tsBIndex, tsBtnFlow_Mode);

            //BRANCH
            key = autoCad + "branch";
            value = "Branch";
            tsBtnFlow_Branch = CreateToolStripButton(key, value);
            ICFlowBtns.Insert(++tsBIndex, tsBtnFlow_Branch);

            //ODAC(室外机)
            key = autoCad + "odac";
            value = "ODU";
            tsBtnFlow_ODAC = CreateToolStripButton(key, value);
            ICFlowBtns.Insert(++tsBIndex, tsBtnFlow_ODAC);



            //选型计算
            autoCad = "other_";
            key = autoCad + "Cal";
            value = "Check";
            tsBtnFlow_Cal = CreateToolStripButton(key, value);
            ICFlowBtns.Insert(++tsBIndex, tsBtnFlow_Cal);

            //工程量统计
            key = autoCad + "Spec";
            value = "Spec";
            tsBtnFlow_Spec = CreateToolStripButton(key, value);
            ICFlowBtns.Insert(++tsBIndex, tsBtnFlow_Spec);

            //导出报告书
            key = autoCad + "Report";
            value = "Report";
            tsBtnFlow_Report = CreateToolStripButton(key, value);
            ICFlowBtns.Insert(++tsBIndex, tsBtnFlow_Report);

            // Images are loaded from Pic/FlowPic under the application start-up folder after all
            // buttons exist; Image.FromFile throws if a file is absent, so each named PNG must
            // ship with the application.
            tsBtnFlow_IDAC.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "highEspduct.png"));
            tsBtnFlow_Branch.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "Branch-Y.png"));
            tsBtnFlow_Mode.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "M1TO1.png"));
            tsBtnFlow_ODAC.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "odus.png"));

            tsBtnFlow_Cal.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "SelectCal.png"));
            tsBtnFlow_Spec.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "Spec.png"));
            tsBtnFlow_Report.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "Report.png"));


            // Auto-sizing is switched off and images scale to 32 by 40 before the first
            // UpdateFlowChart, so the strip is laid out at its final image size before AddArrow
            // runs.
            MyToolStrip.AutoSize = false;
            MyToolStrip.ImageScalingSize = new System.Drawing.Size(32, 40);
            UpdateFlowChart();
            AddArrow();

        }


        /// <summary>
        /// TheEnd jumps straight to the end state; any other action walks the checks in strip order
        /// and highlights the first unfinished step. Example: if indoor units are named and mode
        /// converters are valid but a branch has PipingLength 0, the Branch step is shown even when
        /// the outdoor unit is also unset. Report is reached only when FloorChecked passes, and
        /// Spec is never chosen here.
        /// </summary>
        public override void Action(FlowAction action)
        {


            switch (action)
            {
                case FlowAction.TheEnd:
                    FlowTo(FlowPart.TheEnd);
                    break;
                default:
                    if (!IDACSelected())
                    {
                        FlowTo(FlowPart.IDAC);
                    }

                    else if (!ModeSelected())
                    {
                        FlowTo(FlowPart.Mode);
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
                    break;
            }
        }


        /// <summary>
        /// Maps a step to the key passed to FlowPartVisual. Cal and Report use bare names without
        /// the "other_" prefix their buttons carry, and Spec shares the Report key. A part not
        /// listed here skips FlowPartVisual, but UpdateFlowChart still runs.
        /// </summary>
        private void FlowTo(FlowPart part)
        {
            switch (part)
            {
                case FlowPart.IDAC:
                    FlowPartVisual("idac");
                    break;
                case FlowPart.Mode:
                    FlowPartVisual("modeconvert");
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
                case FlowPart.Report:
                    FlowPartVisual("Report");
                    break;

                case FlowPart.TheEnd:
                    FlowPartVisual("TheEnd");
                    break;

            }
            UpdateFlowChart();
        }

        /// <summary>
        /// 确认室内机类型都已选择，添加到室内机列表
        /// </summary>
        private bool IDACSelected()
        {
            // A floor with no indoor units counts as not done, so the flow stays on the
            // indoor-unit step.
            if (View_Common.CurrentFloor.AllViewIDUS.Count == 0)
                return false;

            foreach (var vIDUS in View_Common.CurrentFloor.AllViewIDUS)
            {
                // A single indoor unit with a null or empty model name fails the whole step.
                if (string.IsNullOrEmpty(vIDUS.IN_Unit.Name))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 连接第二级分歧管的配管长度是否都已填写
        /// </summary>
        private bool BranchSelected()
        {
            // There is no count check here, so a floor with no branch units passes. Each unit
            // needs a positive piping length and every one of its connect points matched.
            foreach (var bU in View_Common.CurrentFloor.BranchUnitList)
            {
                if (bU.PipingLength <= 0)
                {
                    return false;
                }
                foreach (ConnectPoint cp in bU.connectPointList)
                {
                    if (!cp.isMatch) return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 换向器能否都连接到了室内机和室外机上
        /// </summary>
        private bool ModeSelected()
        {
            // Unlike branches, at least one mode converter is required.
            if (View_Common.CurrentFloor.ModeConvertUnitList.Count == 0)
                return false;
            foreach (ModeConvertUnit m in View_Common.CurrentFloor.ModeConvertUnitList)
            {
                // Index 0 is read directly, so each converter is expected to have at least one
                // connect point, and that first point must be matched.
                if (m.PipingLength <= 0 || !m.connectPointList[0].isMatch)
                {
                    return false;
                }

                int i = 0;
                // The number of unmatched points tolerated is 1 when the converter has a single
                // point, otherwise half of MaxSplitCount with integer division. Example:
                // MaxSplitCount 8 gives j = 4, so 4 unmatched points pass and 5 fail;
                // MaxSplitCount 5 gives j = 2.
                int j = m.connectPointList.Count == 1 ? 1 : m.MaxSplitCount / 2;

                foreach (ConnectPoint cp in m.connectPointList)
                {

                    if (!cp.isMatch)
                    {
                        i++;
                    }
                }
                // Any recorded error on the converter fails the step, whatever the unmatched
                // count.
                if (m.ErrorMsg.Count > 0) return false;
                if (i > j) return false;
            }

            // Every indoor unit's first connect point must also be matched, so an unconnected
            // indoor unit keeps the flow on the mode-converter step.
            foreach (var idu in View_Common.CurrentFloor.AllViewIDUS)
            {
                if (!idu.IN_Unit.connectPointList[0].isMatch)
                {
                    return false;
                }


            }



            return true;
        }

        /// <summary>
        /// 确认是否已选择室外机
        /// </summary>
        private bool ODACSelected()
        {
            // Only ODACUnitList[0] is examined, so the list must hold at least one entry; it must
            // be named and carry no errors.
            if (string.IsNullOrEmpty(View_Common.CurrentFloor.ODACUnitList[0].Name))
            {
                return false;
            }
            else if (View_Common.CurrentFloor.ODACUnitList[0].ErrorMsg.Count > 0) return false;
            foreach (var bU in View_Common.CurrentFloor.BranchUnitList)
            {
                // On a heat-pump-water floor, the first branch unit, as judged by
                // FloorCalculator.IsFirstBranchUnit, is skipped and may have an empty Model; every
                // other branch unit needs one.
                if (View_Common.CurrentFloor.IsHeatPump == (int)VALVAFEN.Common.FunType.HeatPumpWater && FloorCalculator.IsFirstBranchUnit(View_Common.CurrentFloor, bU))
                {
                    continue;
                }
                if (string.IsNullOrEmpty(bU.Model))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 确认计算是否运行完成(可以选型成功) 
        /// </summary>
        private bool FloorChecked()
        {
            // All three conditions must hold: the calculation has run, it left no floor-level
            // errors, and it reports success.
            return View_Common.CurrentFloor.Checked && View_Common.CurrentFloor.ErrorMsg.Count == 0 && View_Common.CurrentFloor.IsSuccess;
        }
        /// <summary>
        /// 确认是否只有一台室内机连接一个换向器，一台室外机
        /// </summary>
        private bool OneIDAC_OneODAC()
        {
            if (View_Common.CurrentFloor.AllViewIDUS.Count == 1 && View_Common.CurrentFloor.ModeConvertUnitList.Count == 1)
            {
                View_IDUS iDUS = View_Common.CurrentFloor.AllViewIDUS[0];
                ModeConvertUnit mU = View_Common.CurrentFloor.ModeConvertUnitList[0];
                if (!string.IsNullOrEmpty(iDUS.IN_Unit.connectPointList[0].tailUnit.conUnitName) && !string.IsNullOrEmpty(mU.connectPointList[0].tailUnit.conUnitName))
                {
                    if (iDUS.IN_Unit.connectPointList[0].tailUnit.conUnitName.Contains("modeconvert") && mU.connectPointList[0].tailUnit.conUnitName.Contains("odac")
                         && iDUS.IN_Unit.connectPointList[0].isMatch && mU.connectPointList[0].isMatch
                         )
                    {
                        int i = 0;
                        int j = mU.MaxSplitCount / 2;
                        foreach (ConnectPoint cp in mU.connectPointList)
                        {
                            if (!cp.isMatch)
                            {
                                i++;
                            }
                        }
                        if (i > j) return false;
                    }
                }
            }
            return false;
        }
    }
}
