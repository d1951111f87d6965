/*
 * A dialog for editing a mode-convert unit's piping length, elbow count and flag; the caller
 * passes in the unit, its floor and the project. The constructor copies the unit's values into the
 * text boxes, converting the length to the current display unit. When undo is enabled, it also
 * keeps a separate snapshot of the unit. On OK, the inputs are validated and a length cap is
 * applied unless the unit's entrance links to an outdoor-unit connect point on the floor. The
 * edited values are then written straight into the unit and the floor is refreshed. If the unit
 * differs from the snapshot, the floor is marked for re-evaluation and an undo command holding the
 * snapshot is registered.
 */
using VALVAFEN.ControlEx;
using System;
using System.Windows.Forms;

namespace GarsaLin.Forms
{
    public class FrmModeConvert : VALVAFEN.UIUtil.MyForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The object being edited. It is changed in place on OK, so the caller sees the edits
        /// without copying anything back.
        /// </summary>
        private VALVAFEN.ACSystem.ModeConvertUnit unit;
        private VALVAFEN.Room.Floor currChooseFloor;
        private VALVAFEN.Project.ProjectInfo currProject;
        /// <summary>
        /// Snapshot taken before editing. It is used on OK to tell whether anything changed and as
        /// the undo target.
        /// </summary>
        private VALVAFEN.ACSystem.ModeConvertUnit mUnitOrg;
        private System.Windows.Forms.TextBox txt_Model;
        private System.Windows.Forms.TextBox txt_ModeFlag;
        private System.Windows.Forms.TextBox txt_SystemFlag;
        private System.Windows.Forms.Label lblmodeltype;
        private System.Windows.Forms.Label lblmodel;
        private System.Windows.Forms.Label lblsusystem;
        private System.Windows.Forms.Label lblBend;
        private System.Windows.Forms.Label lblUnit1;
        private System.Windows.Forms.Label lblPipeLength;
        /// <summary>
        /// Configured in InitializeComponent as a Decimal box with IntPlace 4 and Place Two;
        /// txt_Count is configured the same way but as Integer.
        /// </summary>
        private TextBoxEx txt_Length;
        private TextBoxEx txt_Count;
        
        public FrmModeConvert(VALVAFEN.ACSystem.ModeConvertUnit unitMode, VALVAFEN.Room.Floor floor, VALVAFEN.Project.ProjectInfo project)
        {
            this.InitializeComponent();
            this.unit = unitMode;
            this.currChooseFloor = floor;
            this.currProject = project;
            if (VALVAFEN.Common.LocalSetting.IsUndoData)
            {
                // The XML serialize and deserialize round trip builds an independent copy, so
                // later edits to unit do not alter mUnitOrg.
                string unitModeStr = GarsaLin.Common.SerializerHelper<VALVAFEN.ACSystem.ModeConvertUnit>.XmlSerialize(unitMode);
                this.mUnitOrg = GarsaLin.Common.SerializerHelper<VALVAFEN.ACSystem.ModeConvertUnit>.XmlDeserializeStr(unitModeStr);
            }

            txt_SystemFlag.Text = floor.FloorName;
            txt_ModeFlag.Text = unitMode.UnitFlag;
            txt_Count.Text = unitMode.ElbowPipe.ToString();
            // ToOutputUnit converts the stored length to the current LengthUnit for display, and
            // ToInputUnit in kbOK_Click converts it back before storing.
            txt_Length.Text = unitMode.PipingLength.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit).ToString();
            lblUnit1.Text = GarsaLin.Common.UnitConversion.GetUnitSymbol(GarsaLin.Common.UnitCode.LengthUnit);
            txt_Model.Text = unitMode.Model;
        }

        /// <summary>
        /// Nothing is written to the unit before OK, so cancelling leaves it unchanged.
        /// </summary>
        private void kbCancel_Click(object sender ,EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Checks run in order: length present, length positive, flag present, then the length cap.
        /// Any failure shows a message and returns before the unit is touched.
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txt_Length.Text.Trim()))
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5000"));
                    return;
                }

                // The text is parsed through ConvertDouble, so zero or a negative value is
                // rejected here.
                if (Convert.ToDouble(VALVAFEN.Common.Utiltity.ConvertDouble(this.txt_Length.Text.Trim())) <= 0)
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5001"));
                    return;
                }

                if (string.IsNullOrEmpty(txt_ModeFlag.Text.Trim()))
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5002"));
                    return;
                }

                #region 配管长度校核
                // Becomes true only when an entrance point's tail unit is named "odac" and some
                // ODAC unit on the floor has a connect point whose headPoint equals that
                // tailPoint. Each break exits its own loop, and the outer checks stop the
                // remaining loops. With no floor, the flag stays false and the cap always applies.
                bool isLengthControl = false;
                if (currChooseFloor != null)
                {
                    foreach (var item in this.unit.connectPointList)
                    {
                        if ("entrance".Equals(item.Position))
                        {
                            if (item.tailUnit != null)
                            {
                                if ("odac".Equals(item.tailUnit.conUnitName))
                                {
                                    foreach (var oduItem in currChooseFloor.ODACUnitList)
                                    {
                                        foreach (var connectItem in oduItem.connectPointList)
                                        {
                                            if (connectItem.headPoint == item.tailUnit.tailPoint)
                                            {
                                                isLengthControl = true;
                                                break;
                                            }
                                        }
                                        if (isLengthControl)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (isLengthControl)
                        {
                            break;
                        }
                    }
                }
                if (!isLengthControl)
                {
                    // The fixed limit 90 goes through ToConstConvert, and the typed length goes
                    // through ToInputUnit, so the comparison is made in the stored unit. The error
                    // message converts the limit back to the output unit and adds the unit symbol.
                    double maxValue = (90).ToConstConvert(GarsaLin.Common.UnitCode.LengthUnit);
                    if (txt_Length.Text.Trim().ToInputUnit(GarsaLin.Common.UnitCode.LengthUnit) > maxValue)
                    {
                        MessageBox.Show(string.Format(VALVAFEN.Comm.Localization.GetShonMsg("1096"), maxValue.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit).ToString(), GarsaLin.Common.UnitConversion.GetUnitSymbol(GarsaLin.Common.UnitCode.LengthUnit)));
                        return;
                    }
                }
                #endregion

                // The values are written back only after every check has passed.
                unit.PipingLength = this.txt_Length.Text.Trim().ToInputUnit(GarsaLin.Common.UnitCode.LengthUnit);
                unit.ElbowPipe = VALVAFEN.Common.Utiltity.ConvertInt(this.txt_Count.Text.Trim());
                unit.UnitFlag = txt_ModeFlag.Text.Trim();
                if (currChooseFloor != null)
                {
                    GarsaLin.Common.PipingHelper.RefleshDataSource(this.currChooseFloor);
                }

                bool isCommSelect = false;
                // Compares the snapshot with the edited unit property by property; isCommSelect is
                // filled by the comparison and passed on to the floor calls below.
                bool isSame = GarsaLin.Common.CommMethod.ClassPropertyValueIsSame(this.mUnitOrg, this.unit, out isCommSelect);
                if (!isSame)
                {
                    this.currChooseFloor.SetFloorAction(isCommSelect);
                    if (this.currChooseFloor.FlowFinishYet)
                    {
                        // Units are flagged for recommendation only once the floor's flow has
                        // finished.
                        this.currChooseFloor.SetUnitNeedRecommend(string.Empty, isCommSelect, true);
                    }
                }
                
                //加入撤销操作
                if (VALVAFEN.Common.LocalSetting.IsUndoData)
                {
                    if (!isSame)
                    {
                        // The undo command carries the pre-edit snapshot, so undoing restores the
                        // unit as it was when the dialog opened.
                        System.Collections.Generic.List<object> unitList = new System.Collections.Generic.List<object> ();
                        unitList.Add(this.mUnitOrg);
                        VALVAFEN.UndoSupport.AddCommand unitAddCmd = new VALVAFEN.UndoSupport.AddCommand();
                        unitAddCmd.SetUndoTarget(unitList, null, null, null, null, null);
                        VALVAFEN.Room.DrawConnectLines.m_undoManager.AddUndoCommand(unitAddCmd, VALVAFEN.Room.DrawConnectLines.mMainForm);
                    }
                }
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,kbOK_Click()." + ex.ToString());
            }
            // This line is also reached after a logged exception, so the dialog closes with OK in
            // either case.
            this.DialogResult = DialogResult.OK;
        }

        private void CheckIsNumber()
        {
            if (!string.IsNullOrEmpty(txt_Length.Text))
            {
                if (!txt_Length.Text.IsNumber())
                {
                    txt_Length.Text = "0";
                }
            }
            if (!string.IsNullOrEmpty(txt_Count.Text))
            {
                if (!txt_Count.Text.IsNumber())
                {
                    txt_Count.Text = "0";
                }
            }
        }

        private void txt_Length_TextChanged(object sender, EventArgs e)
        {

        }

        #region 输入控制

        /// <summary>
        /// Digits and control keys such as Backspace pass through. Any other non-punctuation key is
        /// blocked. Among punctuation, only '.' is allowed, and only when the box is not empty and
        /// has no '.' yet. For example, with "12", typing '.' is accepted; with "12.5", another '.'
        /// is blocked; with an empty box, '.' is blocked; and '-' is always blocked.
        /// </summary>
        private void txtNumber_Keypress(object sender, KeyPressEventArgs e)
        {
            System.Windows.Forms.TextBox senderObj = (System.Windows.Forms.TextBox)sender;
            if (!Char.IsNumber(e.KeyChar) && !Char.IsPunctuation(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                //e.KeyChar is not a number, punctuation or control character
                e.Handled = true;
            }
            else if (Char.IsPunctuation(e.KeyChar))
            {
                if (e.KeyChar != '.' || senderObj.Text.Length == 0)
                {
                    e.Handled = true;
                }
                if (senderObj.Text.LastIndexOf('.') != -1)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Wired only to txt_Length; txt_Count relies on its TextBoxEx Integer type instead.
        /// </summary>
        private void txt_Length_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtNumber_Keypress(sender, e);
        }

        #endregion

        private void FrmModeConvert_Load(object sender, EventArgs e)
        {
            // Replaces the designer's "m" placeholder with the current length unit's symbol.
            lblUnit1.Text = GarsaLin.Common.UnitConversion.GetUnitSymbol(GarsaLin.Common.UnitCode.LengthUnit);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// kbOK, kbCancel and lblFormText come from the base form and are only positioned and wired
        /// here. Each SetChildIndex(…, 0) call brings a control to the front, so the control
        /// handled last ends up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_Model = new System.Windows.Forms.TextBox();
            this.txt_ModeFlag = new System.Windows.Forms.TextBox();
            this.txt_SystemFlag = new System.Windows.Forms.TextBox();
            this.lblmodeltype = new System.Windows.Forms.Label();
            this.lblmodel = new System.Windows.Forms.Label();
            this.lblsusystem = new System.Windows.Forms.Label();
            this.lblBend = new System.Windows.Forms.Label();
            this.lblUnit1 = new System.Windows.Forms.Label();
            this.lblPipeLength = new System.Windows.Forms.Label();
            this.txt_Length = new TextBoxEx();
            this.txt_Count = new TextBoxEx();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(181, 197);
            this.kbCancel.Size = new System.Drawing.Size(99, 39);
            this.kbCancel.TabIndex = 5;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(76, 197);
            this.kbOK.TabIndex = 4;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(106, 17);
            this.lblFormText.Text = "模式转换器信息";
            // 
            // txt_Model
            // 
            this.txt_Model.Location = new System.Drawing.Point(157, 162);
            this.txt_Model.Name = "txt_Model";
            this.txt_Model.ReadOnly = true;
            this.txt_Model.Size = new System.Drawing.Size(140, 21);
            this.txt_Model.TabIndex = 19;
            this.txt_Model.TabStop = false;
            // 
            // txt_ModeFlag
            // 
            this.txt_ModeFlag.Location = new System.Drawing.Point(157, 130);
            this.txt_ModeFlag.Name = "txt_ModeFlag";
            this.txt_ModeFlag.Size = new System.Drawing.Size(140, 21);
            this.txt_ModeFlag.TabIndex = 3;
            // 
            // txt_SystemFlag
            // 
            this.txt_SystemFlag.Location = new System.Drawing.Point(157, 104);
            this.txt_SystemFlag.Name = "txt_SystemFlag";
            this.txt_SystemFlag.ReadOnly = true;
            this.txt_SystemFlag.Size = new System.Drawing.Size(140, 21);
            this.txt_SystemFlag.TabIndex = 21;
            this.txt_SystemFlag.TabStop = false;
            // 
            // lblmodeltype
            // 
            this.lblmodeltype.Location = new System.Drawing.Point(12, 162);
            this.lblmodeltype.Name = "lblmodeltype";
            this.lblmodeltype.Size = new System.Drawing.Size(122, 20);
            this.lblmodeltype.TabIndex = 17;
            this.lblmodeltype.Text = "模式转换器型号";
            this.lblmodeltype.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblmodel
            // 
            this.lblmodel.Location = new System.Drawing.Point(12, 129);
            this.lblmodel.Name = "lblmodel";
            this.lblmodel.Size = new System.Drawing.Size(122, 20);
            this.lblmodel.TabIndex = 16;
            this.lblmodel.Text = "模式转换器标识";
            this.lblmodel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblsusystem
            // 
            this.lblsusystem.Location = new System.Drawing.Point(12, 103);
            this.lblsusystem.Name = "lblsusystem";
            this.lblsusystem.Size = new System.Drawing.Size(122, 20);
            this.lblsusystem.TabIndex = 13;
            this.lblsusystem.Text = "子系统标识";
            this.lblsusystem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBend
            // 
            this.lblBend.Location = new System.Drawing.Point(2, 77);
            this.lblBend.Name = "lblBend";
            this.lblBend.Size = new System.Drawing.Size(132, 20);
            this.lblBend.TabIndex = 15;
            this.lblBend.Text = "弯头数量";
            this.lblBend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUnit1
            // 
            this.lblUnit1.Location = new System.Drawing.Point(228, 51);
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.Size = new System.Drawing.Size(21, 20);
            this.lblUnit1.TabIndex = 14;
            this.lblUnit1.Text = "m";
            this.lblUnit1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPipeLength
            // 
            this.lblPipeLength.Location = new System.Drawing.Point(12, 51);
            this.lblPipeLength.Name = "lblPipeLength";
            this.lblPipeLength.Size = new System.Drawing.Size(122, 20);
            this.lblPipeLength.TabIndex = 12;
            this.lblPipeLength.Text = "配管长度";
            this.lblPipeLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Length
            // 
            this.txt_Length.IntPlace = 4;
            this.txt_Length.Location = new System.Drawing.Point(157, 50);
            this.txt_Length.Name = "txt_Length";
            this.txt_Length.Place = Places.Two;
            this.txt_Length.Size = new System.Drawing.Size(57, 21);
            this.txt_Length.TabIndex = 0;
            this.txt_Length.Type = AllowType.Decimal;
            this.txt_Length.TextChanged += new System.EventHandler(this.txt_Length_TextChanged);
            this.txt_Length.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Length_KeyPress);
            // 
            // txt_Count
            // 
            this.txt_Count.IntPlace = 4;
            this.txt_Count.Location = new System.Drawing.Point(157, 76);
            this.txt_Count.Name = "txt_Count";
            this.txt_Count.Place = Places.Two;
            this.txt_Count.Size = new System.Drawing.Size(57, 21);
            this.txt_Count.TabIndex = 2;
            this.txt_Count.Type = AllowType.Integer;
            // 
            // FrmModeConvert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 255);
            this.Controls.Add(this.txt_Count);
            this.Controls.Add(this.txt_Length);
            this.Controls.Add(this.txt_Model);
            this.Controls.Add(this.txt_ModeFlag);
            this.Controls.Add(this.txt_SystemFlag);
            this.Controls.Add(this.lblmodeltype);
            this.Controls.Add(this.lblmodel);
            this.Controls.Add(this.lblsusystem);
            this.Controls.Add(this.lblBend);
            this.Controls.Add(this.lblUnit1);
            this.Controls.Add(this.lblPipeLength);
            this.Name = "FrmModeConvert";
            this.Text = "FrmModeConvert";
            this.Load += new System.EventHandler(this.FrmModeConvert_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.lblPipeLength, 0);
            this.Controls.SetChildIndex(this.lblUnit1, 0);
            this.Controls.SetChildIndex(this.lblBend, 0);
            this.Controls.SetChildIndex(this.lblsusystem, 0);
            this.Controls.SetChildIndex(this.lblmodel, 0);
            this.Controls.SetChildIndex(this.lblmodeltype, 0);
            this.Controls.SetChildIndex(this.txt_SystemFlag, 0);
            this.Controls.SetChildIndex(this.txt_ModeFlag, 0);
            this.Controls.SetChildIndex(this.txt_Model, 0);
            this.Controls.SetChildIndex(this.txt_Length, 0);
            this.Controls.SetChildIndex(this.txt_Count, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
