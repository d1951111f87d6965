/*
 * Handles the main form's zoom, several branch-G and dialog menu handlers, and a timer-driven
 * project autosave. Zoom clamps the form's Scaling value, writes it into the current project,
 * syncs the scaling combo box and flags the workspace and connection lines for redraw; the combo's
 * change handler feeds its percentage back into Zoom. The branch-G handlers copy, edit or delete
 * the currently chosen unit, and deletion also registers an undo step and removes the unit's
 * connection points and lines. timer2_Tick copies the global unit-conversion and locale settings
 * into the project under a lock, saves it, then shows a short-lived tooltip by the autobackup
 * icon.
 */
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.UndoSupport;
using GarsaLin.Common;
using GarsaLin.Forms;
using AlteVan;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace VALVAFEN
{
    public partial class FrmMain : Form, IUndoHandler
    {
        /// <summary>
        /// 缩放
        /// </summary>
        private void Zoom()
        {
            // Clamps Scaling to the range 0.5 to 1.5; for example a value of 2.0 is stored as 1.5
            // and 0.3 as 0.5.
            if (Scaling > 1.5)
            {
                Scaling = 1.5f;
            }
            else if (Scaling < 0.5)
            {
                Scaling = 0.5f;
            }

            // With no open project the clamped value stays on the form, but nothing is stored,
            // synced or redrawn.
            if (View_Common.CurProjectInfo != null)
            {
                View_Common.CurProjectInfo.Scaling = Scaling;
                List<ListItem> scaling = cmbScaling.DataSource as List<ListItem>;
                if (scaling != null)
                {
                    // Looks for the item whose Value is the percentage string, e.g. Scaling 0.75
                    // gives "75"; Find returns null when no item matches. If the selection
                    // changes, cmbScaling_SelectedIndexChanged runs and calls Zoom again with the
                    // value taken from that item.
                    cmbScaling.SelectedItem = scaling.Find(o => o.Value == Utiltity.ConvertInt(Scaling * 100).ToString());
                }
                //当工作区图纸缩放时，重绘工作区背景
                tfPaintAll = true;
                // Forces the connection-line geometry to be rebuilt at the new scale.
                DrawConnectLines.isGetConLineAgain = true;
                //更新滚动条状态
                UpdateTwoScroll();
                // The panel is refreshed at once only when this flag is set; otherwise repainting
                // relies on tfPaintAll.
                if (FloorCalculator.bRefreshForMainPanel)
                {
                    this.panel1.Refresh();
                }
            }
        }

        private void tsmiFrmHW_terTaxQty_Click(object sender, EventArgs e)
        {
            if (new GarsaLin.Forms.FrmHW_WaterTankMaxQty() { Owner = this }.ShowDialog() == DialogResult.OK)
            {
            }
        }

        private void cmbScaling_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbScaling.SelectedItem != null)
            {
                ListItem model = cmbScaling.SelectedItem as ListItem;
                if (model != null)
                {
                    // Item values are percentages, so "50" becomes 0.5 before Zoom clamps and
                    // applies it.
                    Scaling = Utiltity.ConvertFloat(model.Value) / 100;
                    Zoom();
                }
            }
        }

        private void waterTankPaste_Click(object sender, EventArgs e)
        {
            try
            {
                // Both paste handlers call PasteCommon(true); any exception is written to the log
                // rather than shown to the user.
                this.PasteCommon(true);
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类,waterTankPaste_Click()." + ex.ToString() + Environment.NewLine + ex.StackTrace);
            }
        }

        private void branchGPaste_Click(object sender, EventArgs e)
        {
            try
            {
                this.PasteCommon(true);
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类,branchGPaste_Click()." + ex.ToString() + Environment.NewLine + ex.StackTrace);
            }
        }

        void BranchGDetail_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the detail dialog for the chosen branch-G unit on the chosen floor; only
                // an OK result marks the workspace for repaint.
                GarsaLin.Forms.FrmBranchGAndST startFrm = new GarsaLin.Forms.FrmBranchGAndST(this.currProject, this.currChooseFloor, this.currChooseBranchGUnit, null);
                if (DialogResult.OK == startFrm.ShowDialog())
                {
                    tfNeedPaint = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类,BranchGDetail_Click()." + ex.ToString() + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// BranchG复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BranchGCopy_Click(object sender, EventArgs e)
        {
            try
            {
                VALVAFEN.ACSystem.BranchGUnit branchG = this.currChooseBranchGUnit;
                if (branchG != null)
                {
                    // The copy type is set before the unit is stored, and CopySelectedUnit then
                    // works from the stored unit.
                    this.SetCopyGlobalParm(UnitType.branchUnit_G);
                    this.currNeedCopyBrachG = branchG;
                    this.CopySelectedUnit(true, this.currNeedCopyBrachG);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类,BranchGCopy_Click()." + ex.ToString() + Environment.NewLine + ex.StackTrace);
            }
        }


        /// <summary>
        /// branchG删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BranchGDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs both a chosen unit and a chosen floor; a declined confirmation also
                // returns with nothing changed.
                if (currChooseBranchGUnit == null || currChooseFloor == null)
                {
                    return;
                }
                if (!this.IsEnsureDelete())
                {
                    return;
                }
                this.currChooseFloor.BranchGUnitList.Remove(currChooseBranchGUnit);
                // The undo record is registered after the unit has left the floor's list.
                this.DeleteUnit_Undo(m_undoManager, currChooseBranchGUnit);//撤销重做
                // Clears a pending copy source when it is the unit being deleted, matched by
                // UnitId, so the copy state no longer refers to it.
                if (this.isNeedBranchGForCopy && this.currNeedCopyBrachG != null && this.currNeedCopyBrachG.UnitId == this.currChooseBranchGUnit.UnitId)
                {
                    this.currNeedCopyBrachG = null;
                    this.isNeedBranchGForCopy = false;
                }
                // These calls still use currChooseBranchGUnit to find the connection points and
                // lines that reference it; isMatching is passed by ref and may be changed.
                DrawConnectLines.DeleteRelatedConnectPoint(this.currProject, this.currChooseFloor, this.currChooseBranchGUnit, ref this.isMatching);
                DrawConnectLines.RemoveConnectLine(this.currChooseBranchGUnit, this.currChooseFloor, this.currProject);

                DrawConnectLines.isGetConLineAgain = true;
                UpdateUndoType();
                UpdateToolStates();
                tfNeedPaint = true;

                // After the removal, the floor's data source is refreshed, the current floor is
                // unchecked and the IDUS flow action is run again.
                PipingHelper.RefleshDataSource(this.currChooseFloor);
                View_Common.CurrentFloor.Checked = false;
                FlowChartCommon.Action(FlowAction.IDUS);
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类,BranchGDelete_Click()." + ex.ToString() + Environment.NewLine + ex.StackTrace);
            }
        }

        private void panel1_MouseEnter(object sender, EventArgs e)
        {
        }

        private void panel1_MouseLeave(object sender, EventArgs e)
        {
        }

        private void tsmiFrmOdusLimitCapacity_Click(object sender, EventArgs e)
        {
            if (new GarsaLin.Forms.FrmOdusLimitCapacity() { Owner = this }.ShowDialog() == DialogResult.OK)
            {
            }
        }

        private void 集中控制器维护ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (new GarsaLin.Forms.FrmCentralControl() { Owner = this }.ShowDialog() == DialogResult.OK)
            {

            }
        }

        private void FrmMain_Activated(object sender, EventArgs e)
        {
            // Each activation reruns the IDUS flow action, but only when a floor is chosen.
            if (currChooseFloor == null) return;

            FlowChartCommon.Action(FlowAction.IDUS);
        }

        private void tsmiSave_Click(object sender, EventArgs e)
        {
            Forms.FrmSaveProject FrmSaveProject = new VALVAFEN.Forms.FrmSaveProject(currProject);
            FrmSaveProject.ShowDialog();
        }

        private void FormSetToolStriMenuItem_Click(object sender, EventArgs e)
        {
            Forms.FrmViewSet FrmViewSet = new VALVAFEN.Forms.FrmViewSet(currProject);
            FrmViewSet.ShowDialog();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Without a work or project, every tick shows the message and saves nothing.
            if (currWork == null || currProject == null)
            {
                MessageBox.Show(Localization.GetShonMsg("23028"));
                return;
            }
            // Projects with no floors are skipped silently.
            if (currProject.AllFloor.Count < 1)
            {
                return;
            }
            // Locking currProject keeps the settings copy and save from overlapping with other
            // code that locks the same object.
            lock (currProject)
            {
                currProject.m_bCapacityKw = UnitConversion.m_bCapacityKw;
                currProject.m_bDimensionsMm = UnitConversion.m_bDimensionsMm;
                currProject.m_bLengthM = UnitConversion.m_bLengthM;
                currProject.m_bPressurePa = UnitConversion.m_bPressurePa;
                currProject.m_bTemperatureC = UnitConversion.m_bTemperatureC;
                currProject.m_bWeightKg = UnitConversion.m_bWeightKg;
                currProject.m_bVolumeUnit = UnitConversion.m_bVolumeUnit;
                currProject.AreaId = LocalSetting.SettingPar.AREA;
                currProject.Language = LocalSetting.SettingPar.Language;
                FileMag.SaveProject(currProject, 1);
            }
            // A new ToolTip is created each tick; the message shows for 3000 ms inside the icon's
            // grandparent, placed 5 px left of the icon's X and 22 px above its parent's Y.
            ToolTip tt = new ToolTip();
            tt.SetToolTip(picAutobackup, Localization.GetShonMsg("23047"));
            tt.Show(Localization.GetShonMsg("23048"), picAutobackup.Parent.Parent, picAutobackup.Location.X - 5, picAutobackup.Parent.Location.Y - 22, 3000);

        }

        private void picViewSetting_Click(object sender, EventArgs e)
        {
            Forms.FrmViewSet FrmViewSet = new VALVAFEN.Forms.FrmViewSet(currProject);
            FrmViewSet.ShowDialog();
        }

        private void picAutobackup_Click(object sender, EventArgs e)
        {
            Forms.FrmSaveProject FrmSaveProject = new VALVAFEN.Forms.FrmSaveProject(currProject);
            FrmSaveProject.ShowDialog();
        }

        private void pic_Grid_Click(object sender, EventArgs e)
        {
            // Toggles the grid setting and saves it straight away; no repaint is requested here.
            ViewSetting.Grid = ViewSetting.Grid == false ? true : false;
            ViewSetting.Save();
        }

        private void frmPipingTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GarsaLin.Test.FrmPipingTest frmPipingTest = new GarsaLin.Test.FrmPipingTest();
            frmPipingTest.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components only on an explicit dispose, then lets the
            // base form clean up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
