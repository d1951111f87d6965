/*
 * Lets the user pick display units for seven quantities, with a metric/imperial master switch. On
 * load it copies the project's stored flags into the static UnitConversion flags and ticks the
 * matching radio buttons. On OK it writes the ticked buttons back to UnitConversion and to the
 * project, saves them through ConfigHelperManager.SetUserInfo, and then refreshes piping and
 * floor-heat data. Picking metric or imperial resets all seven groups at once through SetUnit, and
 * each group can then be changed on its own.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALVAFEN.Common;
using VALVAFEN.UIUtil;
using VALVAFEN.Project;
using GarsaLin;
using GarsaLin.Common;
using VALVAFEN.ACSystem;
using VALVAFEN.ModelView;
using ReserveInfo;

namespace VALVAFEN.Forms
{
    public partial class FrmUnitSetting : MyForm
    {

        /// <summary>
        /// Project being edited; if it is null, the Load handler sets no buttons and no flags.
        /// </summary>
        ProjectInfo currProject = null;
        public FrmUnitSetting(ProjectInfo proj)
        {
            InitializeComponent();
            currProject = proj;
            Load += new EventHandler(FrmUnitSetting_Load);
        }



        void FrmUnitSetting_Load(object sender, EventArgs e)
        {
            if (currProject != null)
            {
                //单位
                if (currProject.IsMetric)
                {
                    // The designer already checks rbtMetric, so this assignment changes nothing
                    // and raises no event. In the imperial branch, checking rbtImperialUnit raises
                    // its CheckedChanged handler and SetUnit(false) ticks every imperial button.
                    // The per-quantity lines below then override both cases with the project's
                    // stored choices, so a mixed set such as imperial with kg still shows
                    // correctly.
                    rbtMetric.Checked = currProject.IsMetric;
                }
                else
                {
                    rbtImperialUnit.Checked = true;
                }
                View_Common.CurProjectInfo = currProject;
                //进项单位设置
                UnitConversion.m_bCapacityKw = currProject.m_bCapacityKw;
                // UnitConversion flags are static and shared, so they take the project's values
                // here even if the dialog is later cancelled.
                UnitConversion.m_bDimensionsMm = currProject.m_bDimensionsMm;
                UnitConversion.m_bLengthM = currProject.m_bLengthM;
                UnitConversion.m_bTemperatureC = currProject.m_bTemperatureC;
                UnitConversion.m_bWeightKg = currProject.m_bWeightKg;
                UnitConversion.m_bPressurePa = currProject.m_bPressurePa;
                UnitConversion.m_bVolumeUnit = currProject.m_bVolumeUnit;
                // Each group holds two buttons in one GroupBox, so checking one unchecks the
                // other. A true flag selects the metric button of the pair.
                if (UnitConversion.m_bCapacityKw) rbtKW.Checked = true;
                else rbtKbtu.Checked = true;

                if (UnitConversion.m_bDimensionsMm) rbtmm.Checked = true;
                else rbtinch.Checked = true;

                if (UnitConversion.m_bLengthM) rbtM.Checked = true;
                else rbtFT.Checked = true;

                if (UnitConversion.m_bTemperatureC) rbtC.Checked = true;
                else rbtF.Checked = true;

                if (UnitConversion.m_bWeightKg) rbtkg.Checked = true;
                else rbtlbs.Checked = true;

                if (UnitConversion.m_bPressurePa) rbtpa.Checked = true;
                else rbtinwg.Checked = true;

                if (UnitConversion.m_bVolumeUnit) rbtL.Checked = true;
                else rbtGal.Checked = true;
            }
        }



        private void kbCancel_Click(object sender, EventArgs e)
        {
            // Cancel writes nothing back, but the static flags already hold the values copied at
            // load.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Buttons are read into the static flags first, and the flags are then copied into the
        /// project, so both end up identical. Example: imperial with ℃ kept gives IsMetric false
        /// and m_bTemperatureC true.
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            //General
            UnitConversion.m_bCapacityKw = rbtKW.Checked;
            UnitConversion.m_bDimensionsMm = rbtmm.Checked;
            UnitConversion.m_bLengthM = rbtM.Checked;
            UnitConversion.m_bTemperatureC = rbtC.Checked;
            UnitConversion.m_bWeightKg = rbtkg.Checked;
            UnitConversion.m_bPressurePa = rbtpa.Checked;
            UnitConversion.m_bVolumeUnit = rbtL.Checked;
            // The square-unit flag has no group of its own and follows the length choice: m gives
            // true, ft gives false.
            UnitConversion.m_bWSquareUnit = rbtM.Checked;

            // IsMetric reflects only the master switch, not the seven individual choices.
            currProject.IsMetric = rbtMetric.Checked;
            currProject.m_bCapacityKw = UnitConversion.m_bCapacityKw;
            currProject.m_bDimensionsMm = UnitConversion.m_bDimensionsMm;
            currProject.m_bLengthM = UnitConversion.m_bLengthM;
            currProject.m_bPressurePa = UnitConversion.m_bPressurePa;
            currProject.m_bTemperatureC = UnitConversion.m_bTemperatureC;
            currProject.m_bWeightKg = UnitConversion.m_bWeightKg;
            currProject.m_bVolumeUnit = UnitConversion.m_bVolumeUnit;
            currProject.m_bWSquareUnit = UnitConversion.m_bWSquareUnit;
            View_Common.CurProjectInfo = currProject;

            Dictionary<string, string> nodes = new Dictionary<string, string>();
            nodes.Clear();
            // The "type" entry holds a different value for the metric and imperial selections.
            if (rbtMetric.Checked)
            {
                nodes.Add("type", "4");
            }
            else
            {
                nodes.Add("type", "5");
            }
            // Convert.ToString on a bool stores the text "True" or "False".
            nodes.Add("Metric", Convert.ToString(rbtMetric.Checked));
            nodes.Add("Temperature", Convert.ToString(rbtC.Checked));
            nodes.Add("Capaticy", Convert.ToString(rbtKW.Checked));
            nodes.Add("Weight", Convert.ToString(rbtkg.Checked));
            nodes.Add("Length", Convert.ToString(rbtM.Checked));
            nodes.Add("Dimensions", Convert.ToString(rbtmm.Checked));
            nodes.Add("PressurePa", Convert.ToString(rbtpa.Checked));
            nodes.Add("Volume", Convert.ToString(rbtL.Checked));
            ConfigHelperManager.SetUserInfo(nodes);


            if (currProject != null)
            {
                // Runs after the flags and the project are updated, so both refresh calls see the
                // new settings.
                PipingHelper.RefleshDataSource(View_Common.CurrentFloor);
                View_RadiantFloorHeat.ReflashFloorHeatModelInProject(currProject);
            }

            // Setting DialogResult closes a form shown modally and reports OK to its caller.
            DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// Unchecking also raises CheckedChanged, and that case is ignored, so only the newly
        /// selected system resets the groups.
        /// </summary>
        private void rbtMetric_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtMetric.Checked)
            {
                SetUnit(true);
            }
        }
        /// <summary>
        /// True ticks the metric button of every group and false the imperial one. Each assignment
        /// may raise that button's CheckedChanged handler.
        /// </summary>
        private void SetUnit(bool b)
        {
            if (b)
            {
                rbtC.Checked = true;
                rbtM.Checked = true;
                rbtKW.Checked = true;
                rbtmm.Checked = true;
                rbtkg.Checked = true;
                rbtpa.Checked = true;
                rbtL.Checked = true;
            }
            else
            {
                rbtF.Checked = true;
                rbtFT.Checked = true;
                rbtKbtu.Checked = true;
                rbtinch.Checked = true;
                rbtlbs.Checked = true;
                rbtinwg.Checked = true;
                rbtGal.Checked = true;
            }
        }

        /// <summary>
        /// Same pattern as the metric handler: only the newly checked state calls SetUnit.
        /// </summary>
        private void rbtImperialUnit_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtImperialUnit.Checked)
            {
                SetUnit(false);
            }
        }

        private void rbtF_CheckedChanged(object sender, EventArgs e)
        {

        }

    }
}
