/*
 * Edits a branch unit in a dialog. The constructor fills the text boxes from the unit and floor,
 * converting the piping length to the display unit. When undo data is on, it also keeps an XML
 * round-tripped snapshot of the unit in mUnitOrg. The direction handlers only set cornerTemp.
 * kbOK_Click validates the length and applies a 90 limit converted to the current unit, unless the
 * entrance leads to an ODAC unit's connect point. It writes the values back, refreshes piping
 * data, redraws connection lines when the direction changed, then compares with the snapshot to
 * mark the floor and push an undo command.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using VALVAFEN.ACSystem;
using VALVAFEN.Room;
using VALVAFEN.Project;
using VALVAFEN.Common;
using GarsaLin.Common;

namespace VALVAFEN.Forms
{
    public partial class FrmBRANCH : MyForm
    {
        //撤销数据
        BranchUnit mUnitOrg;

        /// <summary>
        /// Edited in place: kbOK_Click writes length, elbow count, flag and direction straight onto
        /// this object.
        /// </summary>
        private BranchUnit unit;

        /// <summary>
        /// Read for FloorName in the constructor, where null would throw and be logged, leaving the
        /// later fields unfilled; kbOK_Click checks it for null before the odac search and the
        /// refresh.
        /// </summary>
        private Floor currChooseFloor;

        private ProjectInfo currProject;

        /// <summary>
        /// Direction when the dialog opened; kbOK_Click compares it with the saved value to decide
        /// whether connection lines are redrawn.
        /// </summary>
        private int corner = 0;

        /// <summary>
        /// Direction chosen by the user, in degrees (0, 90, 180, 270). It starts at the unit's stored
        /// direction and is saved on OK even when no direction button is clicked.
        /// </summary>
        private int cornerTemp = 0;




        /// <summary>
        /// Any exception while filling the controls is logged and swallowed, so the dialog still
        /// opens with whatever was set before the failure.
        /// </summary>
        public FrmBRANCH(BranchUnit unitBranch, Floor floor, ProjectInfo project)
        {
            try
            {
                InitializeComponent();
                unit = unitBranch;
                currChooseFloor = floor;
                currProject = project;
                // Without undo data, mUnitOrg stays null, and that null is what the change check
                // in kbOK_Click receives.
                if (LocalSetting.IsUndoData)
                {
                    string tXmlStr = SerializerHelper<BranchUnit>.XmlSerialize(unitBranch);
                    mUnitOrg = SerializerHelper<BranchUnit>.XmlDeserializeStr(tXmlStr);
                }

                //初始化控件
                txt_SystemFlag.Text = floor.FloorName;
                txt_BranchFlag.Text = unitBranch.UnitFlag;
                txt_Count.Text = unitBranch.ElbowPipe.ToString();
                // The stored length is converted to the unit in UnitCode.LengthUnit, and the
                // matching symbol goes into the unit label.
                txt_Length.Text = unitBranch.PipingLength.ToOutputUnit(UnitCode.LengthUnit).ToString();
                lbl_LengthUnit.Text = UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
                txt_Model.Text = unitBranch.Model;

                //方向
                corner = unit.Corner;
                cornerTemp = corner;

                //选中对应方向对应的状态
                InitChecked();
            }
            catch(Exception ex)
            {
                Logger.Write("FrmBRANCH,初始化分歧管方向界面时出现问题,FrmBRANCH()."+ex.ToString());
            }
        }


        /// <summary>
        /// Each early return leaves DialogResult unset, so the dialog stays open for correction.
        /// </summary>
        void kbOK_Click(object sender, EventArgs e)
        {
            try
            {


                //0 长度判空
                if (string.IsNullOrEmpty(txt_Length.Text.Trim()))
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("1042"));
                    return;
                }

                else
                {
                    // Zero or negative values such as "0" or "-2" are rejected with message 1043.
                    if (Utiltity.ConvertDouble(txt_Length.Text.Trim()) <= 0)
                    {
                        MessageBox.Show(Comm.Localization.GetShonMsg("1043"));
                        return;
                    }

                }

                //判断分歧管与对应的odac是否有短配管
                Boolean tmpODACIsContacts = false;
                // The flag becomes true when an entrance connection's tail unit is named "odac"
                // and its tailPoint equals a headPoint on any connect point of the floor's ODAC
                // units. The break leaves only the innermost loop, and the flag is never reset.
                if (currChooseFloor != null)
                {
                    foreach (ConnectPoint cp in unit.connectPointList)
                    {
                        if (cp.Position == "entrance")
                        {
                            if (cp.tailUnit != null)
                            {
                                if (cp.tailUnit.conUnitName == "odac")
                                {
                                    foreach (ODACUnit odacUnit in currChooseFloor.ODACUnitList)
                                    {
                                        foreach (ConnectPoint odacpoint in odacUnit.connectPointList)
                                        {
                                            if (odacpoint.headPoint == cp.tailUnit.tailPoint)
                                            {
                                                tmpODACIsContacts = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                }

                //短配管
                if (!tmpODACIsContacts)
                {
                    // The 90 limit and the entered text are both converted with the current length
                    // unit, so they compare in one scale; message 1096 shows the limit back in
                    // display units with its symbol.
                    double tmpLimitGasDisUnit = ObjectExtensions.ToConstConvert(90, UnitCode.LengthUnit);
                    if (txt_Length.Text.Trim().ToInputUnit(UnitCode.LengthUnit, false, 2) > tmpLimitGasDisUnit)
                    {
                        MessageBox.Show(string.Format(Comm.Localization.GetShonMsg("1096"), tmpLimitGasDisUnit.ToOutputUnit(UnitCode.LengthUnit).ToString(), UnitConversion.GetUnitSymbol(UnitCode.LengthUnit)));
                        return;
                    }
                }

                //保存新配管长度
                unit.PipingLength = this.txt_Length.Text.ToInputUnit(UnitCode.LengthUnit, false, 2);

                //保存弯头数量
                unit.ElbowPipe = Utiltity.ConvertInt(this.txt_Count.Text.Trim());

                //保存分歧管标识
                unit.UnitFlag = this.txt_BranchFlag.Text.Trim();

                //保存新方向
                unit.Corner = cornerTemp;


                //重新计算长度及弯头
                if (currChooseFloor != null)
                {
                    //配管长度
                    PipingHelper.RefleshDataSource(currChooseFloor);
                }

                //重画连接线
                if (corner != unit.Corner)
                {
                    DrawConnectLines.RemoveConnectLine(unit, currChooseFloor, currProject);
                    DrawConnectLines.isGetConLineAgain = true;
                    DrawConnectLines.RelocationBranchConnectPoints(unit, currChooseFloor, currProject);
                }


                //检测数据是否发生变化
                bool tHow = false;
                // asn is false when the snapshot and the edited unit differ; tHow, filled by the
                // comparison, is passed on to SetFloorAction and SetUnitNeedRecommend.
                bool asn = CommMethod.ClassPropertyValueIsSame(mUnitOrg, unit, out tHow);

                if (!asn)
                {
                    currChooseFloor.SetFloorAction(tHow);
                    //没有发生计算过程,是手动计算的单元重新计算
                    if (currChooseFloor.FlowFinishYet)
                    {
                        currChooseFloor.SetUnitNeedRecommend("", tHow, true);
                    }
                }


                if (LocalSetting.IsUndoData)
                {


                    // The pushed command carries the snapshot taken on open, and nothing is pushed
                    // when nothing changed.
                    if (!asn)
                    {
                        // +堆栈 数据记录
                        List<object> ObjList = new List<object>();
                        ObjList.Add(mUnitOrg);
                        UndoSupport.AddCommand tmp = new UndoSupport.AddCommand();

                        tmp.SetUndoTarget(ObjList);
                        DrawConnectLines.m_undoManager.AddUndoCommand(tmp, DrawConnectLines.mMainForm);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,kbOK_Click()." + ex.ToString());
            }
            // Reached after the catch too, so a failure during saving still closes the dialog with
            // OK, and values written before it stay on the unit.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes without writing anything, since the unit is only changed in kbOK_Click.
        /// </summary>
        void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void kryptonComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void InitChecked()
        {
            try
            {
            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,InitChecked()." + ex.ToString());
            }
        }

        /// <summary>
        /// The radio buttons and picture boxes come in pairs that set the same direction:
        /// radioButton1 and pictureBox2 give 0, radioButton2 and pictureBox3 give 90, radioButton3
        /// and pictureBox4 give 180, and radioButton4 and pictureBox5 give 270.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            try
            {
                cornerTemp = 0;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,radioButton1_Click()." + ex.ToString());
            }
        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            try
            {
                cornerTemp = 90;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,radioButton2_Click()." + ex.ToString());
            }
        }

        private void radioButton3_Click(object sender, EventArgs e)
        {
            try
            {
                cornerTemp = 180;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,radioButton3_Click()." + ex.ToString());
            }
        }

        private void radioButton4_Click(object sender, EventArgs e)
        {
            try
            {
                cornerTemp = 270;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,radioButton4_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// Same as radioButton1_Click: direction 0, applied only when OK is clicked.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            try
            {
                cornerTemp = 0;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,pictureBox2_Click()." + ex.ToString());
            }
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            try
            {
                cornerTemp = 90;
            }
            catch (Exception ex)
            {

                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,pictureBox3_Click()." + ex.ToString());
            }
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            try
            {
                cornerTemp = 180;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,pictureBox4_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// Same as radioButton4_Click: direction 270, applied only when OK is clicked.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            try
            {
                cornerTemp = 270;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,pictureBox5_Click()." + ex.ToString());
            }
        }
    }
}
