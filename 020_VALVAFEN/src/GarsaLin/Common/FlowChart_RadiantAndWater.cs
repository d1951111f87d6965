/*
 * Runs the step-by-step flow chart for floors that combine radiant floor heating with a water
 * tank. The constructor builds nine tool strip buttons in a fixed order through Init. Each Action
 * call re-reads the current floor, finds the first step whose checks fail and highlights it
 * through FlowTo. The checks run in this order: IDU, branch, ODU, water tank, radiant, generator
 * or translator, then the floor check. When all of them pass, the report step is shown.
 * isGeneratorUntiList, set at the start of Action, decides which branch and generator rules apply.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.XPath;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.ModelView;


namespace GarsaLin.Common
{
    /// <summary>
    /// 水系统流程图处理类
    /// </summary>
    public class FlowChart_RadiantAndWater : FlowChart
    {
        //step1 设计idac选型
        private ToolStripButton tsBtnFlow_IDAC = null;
        //主流程 b
        private ToolStripButton tsBtnFlow_Branch = null;
        //主流程 odac
        private ToolStripButton tsBtnFlow_ODAC = null;

        /// <summary>
        /// Button for the water tank step, with the property name "watertank".
        /// </summary>
        private ToolStripButton tsBtnFlow_Water = null;

        /// <summary>
        /// Button for the radiant step, with the property name "radiant"; FlowTo reaches it through
        /// FlowPart.Radiant.
        /// </summary>
        private ToolStripButton tsBtnFlow_FloorHeat = null;

        //主流程 generator
        private ToolStripButton tsBtnFlow_Generator = null;

        //辅助流程 校验
        private ToolStripButton tsBtnFlow_Cal = null;

        //辅助流程 规格
        private ToolStripButton tsBtnFlow_Spec = null;

        //辅助流程 报表
        private ToolStripButton tsBtnFlow_Report = null;

        /// <summary>
        /// True when the floor has generator units, false when it has none and translator rules
        /// apply. It is refreshed at the start of every Action call and read by BranchSelected and
        /// GeneratorORTranslatorSelected.
        /// </summary>
        private bool isGeneratorUntiList = true;
        public FlowChart_RadiantAndWater(Point location, ref ToolStrip toolStrip)
        {
            this.MyToolStrip = toolStrip;
            this.Location = location;
            // The button collection starts empty and is tied to the given tool strip; Init fills
            // it.
            this.ICFlowBtns = new ToolStripItemCollection(toolStrip, new ToolStripItem[] { });
            this.ICArrows = new List<PictureBox>();
            // Init needs MyToolStrip and both collections set first, because it inserts into
            // ICFlowBtns and resizes MyToolStrip.
            Init();
        }

        /// <summary>
        /// 流程执行
        /// </summary>
        /// <param name="action">流程行为</param>
        public override void Action(FlowAction action)
        {

            // The generator button shows generator.png when any generator unit exists and
            // Adapter.png otherwise. The picture file is loaded again on every call. The flag set
            // here must be in place before the checks below read it.
            if (View_Common.CurrentFloor.GeneratorUntiList.Count > 0)
            {
                isGeneratorUntiList = true;
                this.tsBtnFlow_Generator.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "generator.png"));
               
            }
            else
            {
                isGeneratorUntiList = false;
                this.tsBtnFlow_Generator.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "Adapter.png"));
            }
           

            // TheEnd skips every check and goes straight to the end state.
            switch (action)
            {
                case FlowAction.TheEnd: FlowTo(FlowPart.TheEnd);
                    return;
                default: break;
            }

            // Only the first failing check is shown. Example: all IDUs are named, branches are
            // matched, the ODU is named with no errors, there are no water tanks, and one radiant
            // unit has ALLCapacity 0. The tank check passes on the empty list, RadiantSelected
            // fails, and the radiant step is highlighted.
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
            else if (!WanterTankSelected())
            {
                FlowTo(FlowPart.WaterTank);
            }
            else if (!RadiantSelected())
            {
                FlowTo(FlowPart.Radiant);
            }
            else if (!GeneratorORTranslatorSelected())
            {
                FlowTo(FlowPart.Generator);
            }

            else if (!FloorChecked())
            {
                FlowTo(FlowPart.Cal);
            }
            else
            {
                // Reached only when every check above passes. Action never chooses the Spec step.
                FlowTo(FlowPart.Report);
            }
        }

        #region 引擎 FlowChart
        /// <summary>
        /// 初始引擎流程图初始化
        /// </summary>
        private void Init()
        {
            // Each button's property name is tempBtnKey plus a step name: tempBtnKey is empty for
            // the main steps and "other_" for Check, Spec and Report. flowIndex starts at -1, so
            // the pre-increment places the first button at index 0 and the rest in order up to 8.
            string tempBtnPropertyName = "";
            string tempBtnKey = "";
            string tempBtnText = "";
            int flowIndex = -1;
            #region 1 设计选型
            tempBtnPropertyName = tempBtnKey + "idac";
            tempBtnText = "IDU";
            this.tsBtnFlow_IDAC = CreateToolStripButton(tempBtnPropertyName, tempBtnText);
            this.ICFlowBtns.Insert(++flowIndex, this.tsBtnFlow_IDAC);

            tempBtnPropertyName = tempBtnKey + "branch";
            tempBtnText = "Branch";
            this.tsBtnFlow_Branch = CreateToolStripButton(tempBtnPropertyName, tempBtnText);
            this.ICFlowBtns.Insert(++flowIndex, this.tsBtnFlow_Branch);

            tempBtnPropertyName = tempBtnKey + "odac";
            tempBtnText = "ODU";
            this.tsBtnFlow_ODAC = CreateToolStripButton(tempBtnPropertyName, tempBtnText);
            this.ICFlowBtns.Insert(++flowIndex, this.tsBtnFlow_ODAC);

            tempBtnPropertyName = tempBtnKey + "watertank";
            tempBtnText = "WaterTank";
            this.tsBtnFlow_Water = CreateToolStripButton(tempBtnPropertyName, tempBtnText);
            this.ICFlowBtns.Insert(++flowIndex, this.tsBtnFlow_Water);

            tempBtnPropertyName = tempBtnKey + "radiant";
            tempBtnText = "Radiant";
            this.tsBtnFlow_FloorHeat = CreateToolStripButton(tempBtnPropertyName, tempBtnText);
            this.ICFlowBtns.Insert(++flowIndex, this.tsBtnFlow_FloorHeat);

            tempBtnPropertyName = tempBtnKey + "generator";
            tempBtnText = "Generator";
            this.tsBtnFlow_Generator = CreateToolStripButton(tempBtnPropertyName, tempBtnText);
            this.ICFlowBtns.Insert(++flowIndex, this.tsBtnFlow_Generator);


            #endregion

            #region 3 其他
            // From here on the names carry the "other_" prefix, for example "other_Cal".
            tempBtnKey = "other_";
            tempBtnPropertyName = tempBtnKey + "Cal";
            tempBtnText = "Check";
            this.tsBtnFlow_Cal = CreateToolStripButton(tempBtnPropertyName, tempBtnText);
            this.ICFlowBtns.Insert(++flowIndex, this.tsBtnFlow_Cal);

            tempBtnPropertyName = tempBtnKey + "Spec";
            tempBtnText = "Spec";
            this.tsBtnFlow_Spec = CreateToolStripButton(tempBtnPropertyName, tempBtnText);
            this.ICFlowBtns.Insert(++flowIndex, this.tsBtnFlow_Spec);

            tempBtnPropertyName = tempBtnKey + "Report";
            tempBtnText = "Report";
            this.tsBtnFlow_Report = CreateToolStripButton(tempBtnPropertyName, tempBtnText);
            this.ICFlowBtns.Insert(++flowIndex, this.tsBtnFlow_Report);
            #endregion

            //设置引擎流程按钮图标
            tsBtnFlow_IDAC.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "highEspduct.png"));
            tsBtnFlow_Branch.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "Branch-Y.png"));
            tsBtnFlow_ODAC.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "odus.png"));
            // generator.png is only the starting picture; Action swaps it for Adapter.png when the
            // floor has no generator units.
            tsBtnFlow_Generator.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "generator.png"));
            tsBtnFlow_Water.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "waterIn.png"));
            tsBtnFlow_FloorHeat.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "floor.png"));
            tsBtnFlow_Cal.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "SelectCal.png"));
            tsBtnFlow_Spec.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "Spec.png"));
            tsBtnFlow_Report.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "Report.png"));

            // Auto sizing is turned off on the shared tool strip, and button images are scaled to
            // 32 by 40 pixels.
            MyToolStrip.AutoSize = false;
            MyToolStrip.ImageScalingSize = new Size(32, 40);

            // The chart is drawn once all nine buttons exist, and arrows are added after that
            // drawing.
            UpdateFlowChart();

            AddArrow();
        }


        /// <summary>
        /// 流程根据相关判断进入到下一步
        /// </summary>
        /// <param name="part"></param>
        private void FlowTo(FlowPart part)
        {

            // Translator shares the generator button and Spec shares the Report button, so each
            // pair leads to the same visual state.
            switch (part)
            {
                case FlowPart.IDAC:
                    FlowPartVisual("idac"); break;
                case FlowPart.Branch:
                    FlowPartVisual("branch"); break;
                case FlowPart.ODAC:
                    FlowPartVisual("odac"); break;
                case FlowPart.WaterTank:
                    FlowPartVisual("watertank"); break;
                case FlowPart.Generator:
                case FlowPart.Translator:
                    FlowPartVisual("generator"); break;
                case FlowPart.Radiant:
                    FlowPartVisual("radiant"); break;
                case FlowPart.Cal:
                    FlowPartVisual("Cal"); break;
                case FlowPart.Spec:
                case FlowPart.Report:
                    FlowPartVisual("Report"); break;
                case FlowPart.TheEnd:
                    FlowPartVisual("TheEnd"); break;
                default: break;
            }

            // The chart is redrawn after every step change, including TheEnd.
            UpdateFlowChart();
        }


        #endregion

        #region 判断该步是否完成
        /// <summary>
        /// 判断IDAC是否已经选择
        /// </summary>
        /// <returns></returns>
        private bool IDACSelected()
        {
            // An empty IDU list counts as not done, so the flow stays on the first step until at
            // least one IDU exists.
            if (View_Common.CurrentFloor.AllViewIDUS.Count == 0)
                return false;
            foreach (View_IDUS idus in View_Common.CurrentFloor.AllViewIDUS)
            {
                if (string.IsNullOrEmpty(idus.IN_Unit.Name))//经过excel设计时，取标签名称
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 判断主流程BranchUnit是否完成
        /// </summary>
        /// <returns></returns>
        private bool BranchSelected()
        {
            // An empty branch list fails only when generator units exist. Without them, the loops
            // below still run and the step can pass with no branches.
            if (View_Common.CurrentFloor.BranchUnitList.Count == 0 && isGeneratorUntiList)
                return false;

            foreach (BranchUnit bunit in View_Common.CurrentFloor.BranchUnitList)
            {

                // Each branch unit needs a piping length above zero and every one of its connect
                // points matched.
                if (bunit.PipingLength <= 0)
                {
                    return false;
                }

                foreach (ConnectPoint item in bunit.connectPointList)
                {
                    if (!item.isMatch)
                        return false;
                }
            }

            foreach (BranchGUnit bgunit in View_Common.CurrentFloor.BranchGUnitList)
            {

                // Each generator branch needs both piping lengths above zero and no error
                // messages.
                if (bgunit.OdacPipingLength <= 0 || bgunit.PipingLength <= 0)
                {
                    return false;
                }
               
                if (bgunit.ErrorMsg.Count > 0)
                    return false;
            }
            // The first connect point of each IDU must be matched, so every IDU is expected to
            // have at least one connect point.
            foreach (View_IDUS idu in View_Common.CurrentFloor.AllViewIDUS)
            {
                if (!idu.IN_Unit.connectPointList[0].isMatch)
                {
                    return false;
                }
            }
            return true;
        }
        private bool ODACSelected()
        {
            // Only the first ODU is read, so the list must hold at least one unit; that unit needs
            // a name and no error messages.
            if (string.IsNullOrEmpty(View_Common.CurrentFloor.ODACUnitList[0].Name))
            {
                return false;
            }
            else if (View_Common.CurrentFloor.ODACUnitList[0].ErrorMsg.Count > 0)
                return false;

            foreach (var item in View_Common.CurrentFloor.BranchUnitList)
            {
                // The empty block exempts the first branch unit from needing a model when the
                // floor type is HeatPumpWater. Every other branch unit must have a model.
                if (View_Common.CurrentFloor.IsHeatPump == (int)FunType.HeatPumpWater && FloorCalculator.IsFirstBranchUnit(View_Common.CurrentFloor, item))
                {

                }
                else
                {
                    if (string.IsNullOrEmpty(item.Model))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        private bool FloorChecked()
        {
            // The floor must have been checked, have no error messages and report success; any one
            // failing keeps the flow on the Check step.
            return View_Common.CurrentFloor.Checked && View_Common.CurrentFloor.ErrorMsg.Count == 0 && View_Common.CurrentFloor.IsSuccess;
        }
        private bool WanterTankSelected()
        {
            // An empty tank list passes. Each tank needs a name, a piping length above zero, a
            // positive length on its linked water pipe when one is set, and no error messages.
            foreach (WaterTankUnit item in View_Common.CurrentFloor.WaterTankUnitList)
            {
                if (string.IsNullOrEmpty(item.Name))//没有对齐型号
                    return false;
                if (item.PipingLength <= 0)
                    return false;
                if (item.WaterPipeLinkUnit != null)
                {
                    if (item.WaterPipeLinkUnit.PipingLength <= 0)
                        return false;
                }
                if (item.ErrorMsg.Count > 0)
                    return false;
            }
            return true;
        }
        private bool GeneratorORTranslatorSelected()
        {
            // Each generator unit needs a piping length above zero and no errors. Its ODU piping
            // length must be positive only when there are no generator branch units; when there
            // are, each of those must have a positive ODU piping length and no errors.
            if (isGeneratorUntiList)
            {
                foreach (GeneratorUnti item in View_Common.CurrentFloor.GeneratorUntiList)
                {
                    if (item.PipingLength <= 0)
                        return false;
                    if (item.OdacPipingLength <= 0 && View_Common.CurrentFloor.BranchGUnitList.Count == 0)
                        return false;
                    if (item.ErrorMsg.Count > 0)
                        return false;
                }
                foreach (BranchGUnit item in View_Common.CurrentFloor.BranchGUnitList)
                {
                    if (item.OdacPipingLength <= 0)
                        return false;
                    if (item.ErrorMsg.Count > 0)
                        return false;
                }
            }
            else
            {
                // Without generator units only translator units are checked: each needs a piping
                // length above zero and no errors, and an empty list passes.
                foreach (TranslatorUnit item in View_Common.CurrentFloor.TranslatorUnitList)
                {
                    if (item.PipingLength <= 0)
                        return false;
                    if (item.ErrorMsg.Count > 0)
                        return false;
                }
            }
            return true;
        }
        private bool RadiantSelected()
        {
            // Each radiant unit needs a capacity and a piping length above zero and no error
            // messages; an empty list passes.
            foreach (RadiantFloorHeatingUnit item in View_Common.CurrentFloor.RadiantFloorHeatingUnitList)
            {
                if (item.ALLCapacity <= 0)
                    return false;
                if (item.PipingLength <= 0)
                    return false;
                if (item.ErrorMsg.Count > 0)
                    return false;
            }
            return true;
        }
        #endregion
    }
}
