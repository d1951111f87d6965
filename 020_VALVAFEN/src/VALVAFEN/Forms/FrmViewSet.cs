/*
 * Shows a dialog of display toggles backed by static ViewSetting flags. When the form loads, each
 * flag is copied into its checkbox. While the dialog is open, the four check-all boxes push their
 * state to their groups through CheckedChanged handlers. On OK, every box is written back to
 * ViewSetting, Save is called and the dialog closes with OK. Cancel closes without touching
 * ViewSetting, so edits made in the form are dropped. The project passed in only decides whether
 * the saved flags are restored.
 */
using VALVAFEN.Common;
using VALVAFEN.UIUtil;
using System;
using System.Windows.Forms;
using GarsaLin.Common;
using VALVAFEN.Project;

namespace VALVAFEN.Forms
{
    public partial class FrmViewSet : MyForm
    {

        /// <summary>
        /// Read only by the null check in the Load handler; nothing else uses the project.
        /// </summary>
        private ProjectInfo currProject;

        public FrmViewSet(ProjectInfo proj)
        {
            InitializeComponent();
            this.currProject = proj;
            this.Load += new EventHandler(FrmViewSetting_Load);

        }

        void FrmViewSetting_Load(object sender, EventArgs e)
        {
            // With a null project every box keeps its designer state, which is unchecked. Pressing
            // OK would then save every flag as false.
            if (currProject != null)
            {

                // The four check-all boxes are restored before the individual boxes. Setting one
                // of them fires its CheckedChanged handler, which overwrites every box in its
                // group. The saved per-item values that follow then replace that cascade.
                // CheckedChanged fires only when the value actually changes, so a saved false on
                // an unchecked box triggers nothing.
                this.allCheckBox.Checked = ViewSetting.AllCheck;
                this.idusAllCB.Checked = ViewSetting.AllCheck_IDU;
                this.pipingAllCB.Checked = ViewSetting.AllCheck_Pipe;
                this.ckbOtherAllCheck.Checked = ViewSetting.AllCheck_Other;

                // Example: if AllCheck_IDU was saved as true and IDUSModel as false, the group box
                // ends checked while IDUModelCB ends unchecked, because this line runs after the
                // cascade.
                this.roomNameCB.Checked = ViewSetting.RoomName;
                this.IDUNameCB.Checked = ViewSetting.IDUSName;
                this.IDUModelCB.Checked = ViewSetting.IDUSModel;
                this.CoolCapCB.Checked = ViewSetting.CoolCap;
                this.HeatCapCB.Checked = ViewSetting.HeatCap;


                this.actualCoolCB.Checked = ViewSetting.ActualCoolCap;
                this.actualHeatCB.Checked = ViewSetting.ActualHeatCap;
                this.actualSHCB.Checked = ViewSetting.ActualCapSH;

                this.pipingNameCB.Checked = ViewSetting.PipingName;
                this.diameterCB.Checked = ViewSetting.Diameter;
                this.lengthCB.Checked = ViewSetting.PipingLength;
                this.elbowCB.Checked = ViewSetting.Elbows;

                this.ckb_PartsMark.Checked = ViewSetting.PartsMark;
                this.ckb_PartsModel.Checked = ViewSetting.PartsModel;
            }


        }
        /// <summary>
        /// Any exception from the assignments or from Save is logged and swallowed. The dialog
        /// still closes with OK, so the caller gets the same result whether or not the save worked.
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                ViewSetting.AllCheck = allCheckBox.Checked;
                ViewSetting.AllCheck_IDU = idusAllCB.Checked;
                ViewSetting.AllCheck_Pipe = pipingAllCB.Checked;

                ViewSetting.RoomName = roomNameCB.Checked;
                ViewSetting.IDUSName = IDUNameCB.Checked;
                ViewSetting.IDUSModel = IDUModelCB.Checked;
                ViewSetting.CoolCap = CoolCapCB.Checked;
                ViewSetting.HeatCap = HeatCapCB.Checked;

                ViewSetting.ActualCoolCap = actualCoolCB.Checked;
                ViewSetting.ActualHeatCap = actualHeatCB.Checked;
                ViewSetting.ActualCapSH = actualSHCB.Checked;

                ViewSetting.PipingName = pipingNameCB.Checked;
                ViewSetting.PipingLength = lengthCB.Checked;
                ViewSetting.Diameter = diameterCB.Checked;
                ViewSetting.Elbows = elbowCB.Checked;
                
                ViewSetting.PartsMark = ckb_PartsMark.Checked;
                ViewSetting.PartsModel = ckb_PartsModel.Checked;
                ViewSetting.AllCheck_Other = ckbOtherAllCheck.Checked;

                // Save runs only after every flag is assigned, so an exception thrown partway
                // through the assignments means Save is skipped.
                ViewSetting.Save();
            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,kbOK_Click()." + ex.ToString());
            }
            // Setting DialogResult on a form shown with ShowDialog closes it and hands this value
            // back to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            // ViewSetting keeps the values it had when the dialog opened.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Sets all fourteen item boxes and the three group check-all boxes to this box's state.
        /// Changing a group check-all here also runs that group's handler, which sets the same
        /// boxes to the same value again. The cascade therefore ends with every box matching
        /// allCheckBox. No handler works in the other direction, so unchecking a single item leaves
        /// the check-all boxes as they were.
        /// </summary>
        private void allCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (allCheckBox.Checked)
            {
                this.roomNameCB.Checked = true;
                this.idusAllCB.Checked = true;
                this.IDUNameCB.Checked = true;
                this.IDUModelCB.Checked = true;
                this.CoolCapCB.Checked = true;
                this.HeatCapCB.Checked = true;
                this.actualCoolCB.Checked = true;
                this.actualHeatCB.Checked = true;
                this.actualSHCB.Checked = true;

                this.pipingAllCB.Checked = true;
                this.pipingNameCB.Checked = true;
                this.lengthCB.Checked = true;
                this.diameterCB.Checked = true;
                this.elbowCB.Checked = true;

                this.ckb_PartsMark.Checked = true;
                this.ckb_PartsModel.Checked = true;
                this.ckbOtherAllCheck.Checked = true;

            }
            else
            {
                this.roomNameCB.Checked = false;
                this.idusAllCB.Checked = false;
                this.IDUNameCB.Checked = false;
                this.IDUModelCB.Checked = false;
                this.CoolCapCB.Checked = false;
                this.HeatCapCB.Checked = false;
                this.actualCoolCB.Checked = false;
                this.actualHeatCB.Checked = false;
                this.actualSHCB.Checked = false;

                this.pipingAllCB.Checked = false;
                this.pipingNameCB.Checked = false;
                this.lengthCB.Checked = false;
                this.diameterCB.Checked = false;
                this.elbowCB.Checked = false;

                this.ckb_PartsMark.Checked = false;
                this.ckb_PartsModel.Checked = false;
                this.ckbOtherAllCheck.Checked = false;
            }
        }

        /// <summary>
        /// Drives the seven item boxes in idusGB. It runs when the user clicks, when allCheckBox
        /// cascades into it, and during the Load restore.
        /// </summary>
        private void idusAllCB_CheckedChanged(object sender, EventArgs e)
        {
            if (idusAllCB.Checked)
            {
                this.IDUNameCB.Checked = true;
                this.IDUModelCB.Checked = true;
                this.CoolCapCB.Checked = true;
                this.HeatCapCB.Checked = true;
                this.actualCoolCB.Checked = true;
                this.actualHeatCB.Checked = true;
                this.actualSHCB.Checked = true;

            }
            else
            {
                this.IDUNameCB.Checked = false;
                this.IDUModelCB.Checked = false;
                this.CoolCapCB.Checked = false;
                this.HeatCapCB.Checked = false;
                this.actualCoolCB.Checked = false;
                this.actualHeatCB.Checked = false;
                this.actualSHCB.Checked = false;
            }
        }

        /// <summary>
        /// Drives the four item boxes in pipingGB, following the same pattern as the other group
        /// handlers.
        /// </summary>
        private void pipingAllCB_CheckedChanged(object sender, EventArgs e)
        {
            if (pipingAllCB.Checked)
            {
                this.pipingNameCB.Checked = true;
                this.lengthCB.Checked = true;
                this.diameterCB.Checked = true;
                this.elbowCB.Checked = true;
            }
            else
            {
                this.pipingNameCB.Checked = false;
                this.lengthCB.Checked = false;
                this.diameterCB.Checked = false;
                this.elbowCB.Checked = false;
            }
        }

        /// <summary>
        /// Drives the three item boxes in roomGB, including roomNameCB, which allCheckBox also sets
        /// directly.
        /// </summary>
        private void ckbOtherAllCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbOtherAllCheck.Checked)
            {
                this.roomNameCB.Checked = true;
                this.ckb_PartsMark.Checked = true;
                this.ckb_PartsModel.Checked = true;
            }
            else
            {
                this.roomNameCB.Checked = false;
                this.ckb_PartsMark.Checked = false;
                this.ckb_PartsModel.Checked = false;
            }
        }
    }
}
