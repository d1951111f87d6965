/*
 * A dialog for renaming a floor in the current project. On OK it checks that the trimmed name is
 * not empty and that no other floor in the project uses it. It then saves the name and rebuilds
 * the SystemNum of each ODACUnit on the floor, copying that number to the tail unit of every
 * connect point. The KeyPress and TextChanged handlers remove characters that
 * Utiltity.IsErrorFileName rejects. With open type 0 the project settings dialog opens next.
 */
using VALVAFEN.ACSystem;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.Project;
using VALVAFEN.Room;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VALVAFEN.Forms
{
    public class FrmFloor : VALVAFEN.UIUtil.MyForm
    {
        private FrmMain frmMain;
        private Floor floor;
        private ProjectInfo currProject;
        private List<Floor> AllFloor;
        /// <summary>
        /// When 0, the project settings dialog for this floor opens after a rename; any other value
        /// closes straight away.
        /// </summary>
        int openType = 0;

        private TextBox txtFloorName;
        private Label lblSystemName;
        private Label kryptonLabel5;
        private IContainer components = null;

        public FrmFloor(FrmMain frm, Floor currFloor, ProjectInfo project, int currOpenType)
        {
            InitializeComponent();
            frmMain = frm;
            this.floor = currFloor;
            this.currProject = project;
            this.AllFloor = this.currProject.AllFloor;
            this.openType = currOpenType;
            this.txtFloorName.Text = this.floor.FloorName;

        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.txtFloorName.Text.Trim() == "")
                {
                    MessageBox.Show(Localization.GetShonMsg("1062"));
                    return;
                }
                foreach (Floor aFloor in this.AllFloor)
                {
                    // This is a reference comparison, so the floor being edited is skipped and
                    // keeping its current name is not reported as a duplicate.
                    if (aFloor == floor)
                    {
                        continue;
                    }
                    if (aFloor.FloorName == this.txtFloorName.Text.Trim()) //比较楼层名是否和以前重复
                    {
                        MessageBox.Show(Localization.GetShonMsg("1061"));
                        return;
                    }
                }
                floor.FloorName = this.txtFloorName.Text.Trim();
                foreach (ODACUnit currODAC in floor.ODACUnitList)
                {
                    // For floor "F1" with two units numbered 1 and 2 this gives "F1_Odac1" and
                    // "F1_Odac2". With a single unit the number is dropped, giving "F1_Odac".
                    currODAC.SystemNum = floor.FloorName + "_Odac" + (floor.ODACUnitList.Count > 1 ? currODAC.Num.ToString() : "");

                    foreach (ConnectPoint aCpInfo in currODAC.connectPointList)
                    {
                        aCpInfo.tailUnit.SystemNum = currODAC.SystemNum;
                        VALVAFEN.Room.DrawConnectLines.ResetRelatedUnitsSystemNum(currProject, floor, aCpInfo.tailUnit);
                    }
                }
                //楼层选项
                if (openType == 0)
                {
                   FrmProjectSetting frmSetting = new FrmProjectSetting(this.frmMain, this.currProject, floor);
                    if (DialogResult.OK == frmSetting.ShowDialog())
                    { }
                }

            }
            catch (Exception ex)
            {
                // Exceptions are only logged. The handler still falls through to return OK, even
                // if the rename was only partly applied.
                Logger.Write("FrmFloor,系统信息修改时出现问题,kbOK_Click()."+ex.ToString());
            }

            // The validation failures above return before this line, so the dialog stays open for
            // the user to correct the name.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void txtFloorName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys are blocked by default. Only characters the utility accepts, plus backspace
            // (8), get through.
            e.Handled = true;
            if (!VALVAFEN.Common.Utiltity.IsErrorFileName(e.KeyChar.ToString()) || e.KeyChar == 8)
                e.Handled = false;

            base.OnKeyPress(e);
        }

        private void txtFloorName_TextChanged(object sender, EventArgs e)
        {
            // Pasted text skips KeyPress, so the whole text is checked here. Replace removes every
            // copy of a rejected character.
            string currText = this.txtFloorName.Text;
            char[] chs = currText.ToCharArray();
            foreach (char ch in chs)
            {
                if (VALVAFEN.Common.Utiltity.IsErrorFileName(ch.ToString()))
                {
                    currText = currText.Replace(ch.ToString(), "");
                }
            }
            this.txtFloorName.Text = currText;
        }


        #region "Windows Form Designer generated code"

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

  
        /// <summary>
        /// kbOK and kbCancel are not declared in this class. They are only positioned and wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {

            this.txtFloorName = new System.Windows.Forms.TextBox();

            this.lblSystemName = new System.Windows.Forms.Label();
            this.kryptonLabel5 = new System.Windows.Forms.Label();

            this.SuspendLayout();
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(189, 98);
            this.kbCancel.Size = new System.Drawing.Size(99, 39);
            this.kbCancel.TabIndex = 2;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(79, 98);
            // 
            // kbOK
            // 
            
            this.kbOK.TabIndex = 1;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);


            this.txtFloorName.Location = new System.Drawing.Point(104, 55);
            this.txtFloorName.MaxLength = 20;
            this.txtFloorName.Name = "txtFloorName";
            this.txtFloorName.Size = new System.Drawing.Size(209, 21);
            this.txtFloorName.TabIndex = 0;
            this.txtFloorName.TextChanged += new System.EventHandler(this.txtFloorName_TextChanged);
            this.txtFloorName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFloorName_KeyPress);


            this.lblSystemName.Location = new System.Drawing.Point(12, 55);
            this.lblSystemName.Name = "lblSystemName";
            this.lblSystemName.Size = new System.Drawing.Size(86, 17);
            this.lblSystemName.TabIndex = 2;
            this.lblSystemName.Text = "系统名称";
            this.lblSystemName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.kryptonLabel5.Location = new System.Drawing.Point(319, 56);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(16, 18);
            this.kryptonLabel5.TabIndex = 19;
            this.kryptonLabel5.Text = "*";
        
            //
            // FrmFloor
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 160);

            this.Controls.Add(this.kryptonLabel5);

            this.Controls.Add(this.txtFloorName);
            this.Controls.Add(this.lblSystemName);

            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFloor";
            this.Text = "系统信息";

            this.Controls.SetChildIndex(lblSystemName, 0);
            this.Controls.SetChildIndex(txtFloorName, 0);
            this.Controls.SetChildIndex(kbCancel, 0);
            this.Controls.SetChildIndex(kbOK, 0);
            this.Controls.SetChildIndex(kryptonLabel5, 0);

           
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
