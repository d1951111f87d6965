/*
 * Lets the user choose a checking method, an adjust type and a modification target for a project,
 * then runs the floor check on the chosen floors. The radio handlers write each choice into the
 * shared ProjectInfo as soon as it changes. OK hands the project to FloorCalculator and runs
 * SelectorCalc on a background task. A continuation then shows the changed models and a completion
 * message, or the error form, and closes the dialog. The static flag
 * FloorCalculator.bRefreshForMainPanel is false while the calculation runs, and every handler here
 * returns early while it is false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using VALVAFEN;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.UIUtil;
using GarsaLin.Common;

namespace GarsaLin.Forms
{
    public partial class FrmAdjustType : MyForm
    {
        /// <summary>
        /// Load reads this, so the form must be built with a constructor that sets it; the handlers
        /// write into it directly.
        /// </summary>
        private ProjectInfo currProject = null;
        /// <summary>
        /// The floors passed to SelectorCalc and FrmError; only the three-argument constructor sets
        /// this.
        /// </summary>
        private List<Floor> ChoosefloorList = null;
        /// <summary>
        /// Owner of the result dialogs and the control used to marshal them onto the UI thread.
        /// </summary>
        private FrmMain frmMain;
        public FrmAdjustType()
        {
            InitializeComponent();
        }

        public FrmAdjustType(ProjectInfo project)
        {
            InitializeComponent();
            currProject = project;
        }

        public FrmAdjustType(FrmMain frm, ProjectInfo project, List<Floor> listfloor)
        {
            InitializeComponent();
            currProject = project;
            ChoosefloorList = listfloor;
            frmMain = frm;
        }

        private void FrmAdjustType_Load(object sender, EventArgs e)
        {
            // With None, the cancel button does not close the form by itself; closing goes through
            // kbCancel_Click, which checks the running flag first.
            CancelButton.DialogResult = DialogResult.None;

            // CheckingMethod 0 selects manual and any other value selects auto; changing Checked
            // also raises rbt_Manual_CheckedChanged.
            if (currProject.CheckingMethod == 0)
            {
                rbt_Manual.Checked = true;
                rbt_Auto.Checked = false;
            }
            else
            {
                rbt_Manual.Checked = false;
                rbt_Auto.Checked = true;
            }

            // AdjustType 0 selects rbtAdjustType1 and any other value selects rbtAdjustType2.
            if (currProject.AdjustType == 0)
            {
                rbtAdjustType1.Checked = true;
                rbtAdjustType2.Checked = false;
            }
            else
            {
                rbtAdjustType1.Checked = false;
                rbtAdjustType2.Checked = true;
            }

            // Called directly so gbChange's enabled state matches the loaded method even when the
            // change handler returned early.
            CheckAdjustTypeShow();

            // The value 1 selects economy and 0 selects comfort; any other value leaves both
            // unchecked.
            rbModifyEconomy.Checked = currProject.ProjectModificationType == 1;
            rbModifyComfort.Checked = currProject.ProjectModificationType == 0;

            toolTip1.SetToolTip(rbModifyComfort, Localization.GetShonMsg("24054"));
            toolTip1.SetToolTip(rbModifyEconomy, Localization.GetShonMsg("24055"));
        }

        /// <summary>
        /// 判断选择方式是否为自动判断，若为自动判断则开启调整方式。否则关闭调整方式
        /// </summary>
        private void CheckAdjustTypeShow()
        {
            // Writes the method back to the project, so a toggle is saved before OK is pressed.
            if (rbt_Auto.Checked) //选中自动判断则开启调整方式
            {
                gbChange.Enabled = true;
                currProject.CheckingMethod = 1;
            }
            else
            {
                gbChange.Enabled = false;
                currProject.CheckingMethod = 0;
            }
        }

        /// <summary>
        /// 当选择校验方式发生改变的时候触发
        /// </summary>
        private void rbt_Manual_CheckedChanged(object sender, EventArgs e)
        {
            // Both checking buttons share this handler, so a switch raises it twice; it is skipped
            // while a calculation runs.
            if (!FloorCalculator.bRefreshForMainPanel) return;
            CheckAdjustTypeShow();
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            if (!FloorCalculator.bRefreshForMainPanel) return;
            Show();

            // The target is stored and handed to FloorCalculator before the worker thread starts.
            currProject.ProjectModificationType = rbModifyEconomy.Checked ? 1 : 0;
            FloorCalculator.SetProjectModificition(currProject);
            ThreadManager.OpenThread();

            // The worker task fills these, and the continuation reads them only after the task has
            // finished.
            DataTable dtModelChanged = null;
            int iErrorCount = 0;
            bool isSuccess = false;

            var t = Task.Factory.StartNew(() =>
            {
                try
                {
                    // Clearing the flag blocks every handler on this form during matching; both
                    // the success path and the catch path set it back.
                    FloorCalculator.bRefreshForMainPanel = false;
                    //阻塞线程后需要解除阻塞刷新主界面；在匹配过程中不允许开启另外线程
                    isSuccess = FloorCalculator.SelectorCalc(currProject, ChoosefloorList, out dtModelChanged, out iErrorCount);
                    FloorCalculator.bRefreshForMainPanel = true;
                    ThreadManager.IsClose();
                }
                catch(Exception ex){
                    ThreadManager.IsClose();
                    FloorCalculator.bRefreshForMainPanel = true;
                    Logger.Write("校核异常" + ex.Message);
                    this.DialogResult = DialogResult.OK;
                }
            });
            t.ContinueWith(t1 =>
            {
                if (isSuccess)
                {
                    //显示模型变化表
                    if (dtModelChanged != null)
                    {
                        if (dtModelChanged.Rows.Count > 0)
                        {
                            // The loop runs backwards because removing a row shifts the rows after
                            // it; with rows 0 to 2, removing row 2 first still leaves rows 1 and 0
                            // to visit.
                            for (int i = dtModelChanged.Rows.Count - 1; i >= 0; i--)
                            {
                                DataRow dr = dtModelChanged.Rows[i];
                                // Only rows whose model actually changed are kept for
                                // FrmModelChanged.
                                if (dr["MODELOLD"].ToString() == dr["MODELNEW"].ToString())
                                {
                                    dtModelChanged.Rows.Remove(dr);
                                }
                            }
                            Action action = null;
                            FrmModelChanged modelChanged = new FrmModelChanged(dtModelChanged);
                            if (frmMain.InvokeRequired)
                            {
                                frmMain.Invoke(action = () =>
                                {
                                    if (DialogResult.OK == modelChanged.ShowDialog(this.frmMain))
                                    {
                                    }
                                });
                            }
                        }
                    }
                    //提示系统校核完成

                    if (frmMain.InvokeRequired)
                    {
                        frmMain.Invoke(new Action(() =>
                        {
                            MessageBox.Show(frmMain, Localization.GetShonMsg("24000"));
                        }));
                    }
                }
                else
                {
                    // A failed check with error rows opens FrmError; a failure without errors just
                    // closes the form.
                    if (iErrorCount > 0)
                    {
                        //存在错误数据
                        ShowFrmError(this, ChoosefloorList);
                    }
                }
                this.DialogResult = DialogResult.OK;
            });
        }

        public delegate void SetShowFrmErrordelegate(Form f, List<Floor> ChoosefloorList);
        public void ShowFrmError(Form f, List<Floor> ChoosefloorList)
        {
            // Off the UI thread, the method calls itself again through f.Invoke, so FrmError is
            // created and shown modally on f's thread.
            if (f.InvokeRequired)
            {
                SetShowFrmErrordelegate shftx = ShowFrmError;
                f.Invoke(shftx, new object[] { f, ChoosefloorList });
            }
            else
            {
                FrmError fe = new FrmError(ChoosefloorList);
                fe.BringToFront();
                fe.Focus();
                fe.Update();
                fe.ShowDialog(f);
            }
        }
        private void rbtAdjustType1_CheckedChanged(object sender, EventArgs e)
        {
            // Both adjust buttons share this handler; rbtAdjustType1 maps to 0 and the other to 1,
            // so the second call of a switch writes the same value again.
            if (!FloorCalculator.bRefreshForMainPanel) return;
            if (rbtAdjustType1.Checked)
            {
                currProject.AdjustType = 0;
            }
            else
            {
                currProject.AdjustType = 1;
            }
        }

        protected override void button4_Click(object sender, EventArgs e)
        {
            // Blocks the base button behaviour while a calculation is running.
            if (!FloorCalculator.bRefreshForMainPanel) return;
            base.button4_Click(sender, e);
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            if (!FloorCalculator.bRefreshForMainPanel) return;
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
