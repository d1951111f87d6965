/*
 * Drives the step guide toolbar for a radiant floor-heating layout. Init builds eight buttons on
 * the shared tool strip, and Action highlights the first step whose check fails against
 * View_Common.CurrentFloor. Before running the checks, Action sets isGenerator from whether the
 * floor has any generator units. BranchSelected and GeneratorORTranslatorSelected both read that
 * flag, so it must be set first. The checks run in order: indoor units, branches, outdoor unit,
 * radiant units, generator or translator, floor calculation; when all pass, the Report step is
 * shown. FlowTo converts the chosen step into a FlowPartVisual key and redraws.
 */
using VALVAFEN;
using VALVAFEN.ACSystem;
using VALVAFEN.ModelView;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace GarsaLin.Common
{
    public class FlowChart_Radiant : FlowChart
    {

        ToolStripButton tsBtnFlow_IDAC = null;
        ToolStripButton tsBtnFlow_Branch = null;
        ToolStripButton tsBtnFlow_ODAC = null;
        ToolStripButton tsBtnFlow_FloorHeat = null;
        ToolStripButton tsBtnFlow_Generator = null;
        ToolStripButton tsBtnFlow_Translator = null;
        ToolStripButton tsBtnFlow_Cal = null;
        ToolStripButton tsBtnFlow_Spec = null;
        ToolStripButton tsBtnFlow_Report = null;
        /// <summary>
        /// Recomputed at the start of every Action before any check reads it. It selects generator
        /// rules over translator rules and makes branch units mandatory.
        /// </summary>
        private bool isGenerator = true;
        /// <summary>
        /// The inherited tool strip, position, empty button collection and arrow list are set
        /// before Init fills and lays them out.
        /// </summary>
        public FlowChart_Radiant(System.Drawing.Point location, ref ToolStrip toolStrip)
        {
            MyToolStrip = toolStrip;
            Location = location;
            ICFlowBtns = new ToolStripItemCollection(toolStrip, new ToolStripItem[] { });
            ICArrows = new List<PictureBox>();
            Init();
        }
        public override void Action(FlowAction action)
        {

            // The generator button image is reloaded only when generators exist; otherwise it
            // keeps whatever image it already had.
            if (View_Common.CurrentFloor.GeneratorUntiList.Count > 0)
            {
                tsBtnFlow_Generator.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "generator.png"));
                isGenerator = true;
            }
            else
            {
                isGenerator = false;

            }
            // TheEnd is shown directly; any other action stops at the earliest step not yet done.
            // Example: a radiant unit with ALLCapacity 0 shows the Radiant step even if no
            // generator has been set up yet.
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
                    else if (!BranchSelected())
                    {
                        FlowTo(FlowPart.Branch);
                    }
                    else if (!ODACSelected())
                    {
                        FlowTo(FlowPart.ODAC);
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
                        FlowTo(FlowPart.Report);
                    }
                    break;
            }
        }
        private void Init()
        {
            string autoCad = "";

            string key = "";
            string value = "";
            // Buttons are inserted at indexes 0 to 7 in strip order: idac, branch, odac, radiant,
            // generator, other_Cal, other_Spec, other_Report.
            int tsBIndex = -1;

            //IDAC(室内机)
            key = autoCad + "idac";
            value = "IDU";
            tsBtnFlow_IDAC = CreateToolStripButton(key, value);
            ICFlowBtns.Insert(++tsBIndex, tsBtnFlow_IDAC);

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

            //FloorHeat(地暖)
            key = autoCad + "radiant";
            value = "Radiant";
            tsBtnFlow_FloorHeat = CreateToolStripButton(key, value);
            ICFlowBtns.Insert(++tsBIndex, tsBtnFlow_FloorHeat);

            //换热器
            key = autoCad + "generator";
            value = "Generator";
            tsBtnFlow_Generator = CreateToolStripButton(key, value);
            ICFlowBtns.Insert(++tsBIndex, tsBtnFlow_Generator);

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

            // Init gives the generator button generator.png; Action reloads it on calls where
            // generators exist.
            tsBtnFlow_IDAC.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "highEspduct.png"));
            tsBtnFlow_Branch.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "Branch-Y.png"));
            tsBtnFlow_ODAC.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "odus.png"));
            tsBtnFlow_Generator.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "generator.png"));
            tsBtnFlow_FloorHeat.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "floor.png"));

            tsBtnFlow_Cal.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "SelectCal.png"));
            tsBtnFlow_Spec.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "Spec.png"));
            tsBtnFlow_Report.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "Report.png"));


            // The image size is fixed before the first layout and arrow placement so both use the
            // final button size.
            MyToolStrip.AutoSize = false;
            MyToolStrip.ImageScalingSize = new System.Drawing.Size(32, 40);
            UpdateFlowChart();
            AddArrow();

        }
        /// <summary>
        /// Generator and Translator share the "generator" key because one button stands for both,
        /// and Spec shares "Report". Parts not listed skip FlowPartVisual, but UpdateFlowChart
        /// still runs.
        /// </summary>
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
                case FlowPart.Radiant:
                    FlowPartVisual("radiant");
                    break;
                case FlowPart.Generator:
                case FlowPart.Translator:
                    FlowPartVisual("generator");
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
            // A floor with no indoor units, or any unit with an empty model name, keeps the flow
            // on the first step.
            if (View_Common.CurrentFloor.AllViewIDUS.Count == 0)
                return false;

            foreach (var vIDUS in View_Common.CurrentFloor.AllViewIDUS)
            {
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
            // Branch units are required only when the floor has generators; without generators, an
            // empty branch list passes.
            if (View_Common.CurrentFloor.BranchUnitList.Count == 0 && isGenerator) return false;

            foreach (var bU in View_Common.CurrentFloor.BranchUnitList)
            {
                // Each branch unit needs a positive piping length and all of its connect points
                // matched.
                if (bU.PipingLength <= 0)
                {
                    return false;
                }
                foreach (ConnectPoint cp in bU.connectPointList)
                {
                    if (!cp.isMatch) return false;
                }
            }


            // Each BranchGUnit needs both its outdoor-side and its own piping length above zero
            // and no errors. GeneratorORTranslatorSelected repeats the outdoor-length and error
            // tests when generators exist.
            foreach (BranchGUnit item in View_Common.CurrentFloor.BranchGUnitList)
            {
                if (item.OdacPipingLength <= 0 || item.PipingLength <= 0)
                {
                    return false;
                }

                if (item.ErrorMsg.Count > 0) return false;
            }
            // Every indoor unit's first connect point must be matched; reading index 0 assumes
            // each unit has at least one point.
            foreach (var vIDUS in View_Common.CurrentFloor.AllViewIDUS)
            {
                if (!vIDUS.IN_Unit.connectPointList[0].isMatch)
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
            // Only ODACUnitList[0] is checked; it must exist, be named and carry no errors.
            if (string.IsNullOrEmpty(View_Common.CurrentFloor.ODACUnitList[0].Name))
            {
                return false;
            }
            else if (View_Common.CurrentFloor.ODACUnitList[0].ErrorMsg.Count > 0) return false;
            foreach (var bU in View_Common.CurrentFloor.BranchUnitList)
            {
                // On a heat-pump-water floor, the first branch unit is exempt from needing a
                // Model; all others must have one.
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
            // The floor passes only if its calculation has run, left no errors and succeeded.
            return View_Common.CurrentFloor.Checked && View_Common.CurrentFloor.ErrorMsg.Count == 0 && View_Common.CurrentFloor.IsSuccess;
        }

        /// <summary>
        /// 确认是否已添加地暖
        /// </summary>
        private bool RadiantSelected()
        {
            // An empty radiant list passes. Each radiant unit needs a positive total capacity, a
            // positive piping length and no errors.
            foreach (RadiantFloorHeatingUnit item in View_Common.CurrentFloor.RadiantFloorHeatingUnitList)
            {
                if (item.ALLCapacity <= 0) return false;
                if (item.PipingLength <= 0) return false;

                if (item.ErrorMsg.Count > 0) return false;
            }
            return true;
        }
        /// <summary>
        /// 确认换热器
        /// </summary>
        private bool GeneratorORTranslatorSelected()
        {
            // With generators, each one needs a positive piping length, and a zero or negative
            // OdacPipingLength is tolerated only when the floor has BranchGUnits. Example: a
            // generator with OdacPipingLength 0 fails on a floor with no BranchGUnit, but passes
            // if one exists, provided that unit's own OdacPipingLength is above zero.
            if (isGenerator)
            {
                foreach (GeneratorUnti item in View_Common.CurrentFloor.GeneratorUntiList)
                {
                    if (item.PipingLength <= 0) return false;

                    if (item.OdacPipingLength <= 0 && View_Common.CurrentFloor.BranchGUnitList.Count == 0) return false;

                    if (item.ErrorMsg.Count > 0) return false;

                }
                foreach (BranchGUnit item in View_Common.CurrentFloor.BranchGUnitList)
                {

                    if (item.OdacPipingLength <= 0) return false;


                    if (item.ErrorMsg.Count > 0) return false;
                }
            }
            else
            {
                // Without generators, translator units are checked instead; an empty translator
                // list passes, so a floor with neither kind moves on to the calculation step.
                foreach (TranslatorUnit item in View_Common.CurrentFloor.TranslatorUnitList)
                {
                    if (item.PipingLength <= 0) return false;

                    if (item.ErrorMsg.Count > 0) return false;
                }

            }
            return true;


        }
    }
}
