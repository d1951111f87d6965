/*
 * Builds and maintains the main form's workflow toolbar, user menu permissions, drawing-panel
 * scrolling, painting and drag-and-drop. CreateFlowButton adds hidden, disabled step buttons.
 * RefleshFlowButtonVisible then chooses which ones show for the current floor's system type.
 * RefleshFlowButtonEnabled enables at most one of them and moves the arrow picture through
 * FlowArrowDyn. Wheel scrolling, drops and the drag handlers set the locked tfNeedPaint flag and
 * floor scroll state. timer1_Tick and panel1_Paint later redraw the panel from that state; both
 * flow methods return early unless a floor and project are chosen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using AC = VALVAFEN.ACSystem;
using VALVAFEN.Project;
using GarsaLin.Common;
using Environment = System.Environment;
using VALVAFEN.ACSystem;
using VALVAFEN.Comm;
using System.ServiceModel;
using DranoRen;
using System.Data;
using DranoRen.ServiceEntity;
using VALVAFEN.UndoSupport;
using VALVAFEN.Common;

namespace VALVAFEN
{
    public partial class FrmMain : Form,IUndoHandler
    {
        #region 窗体加载

        /// <summary>
        /// 创建流程按钮
        /// </summary>
        private void CreateFlowButton()
        {
            string str = "";
            string name = "";
            string text = "";
            int insertPos = -1;

            // The arrow picture is parented to the form rather than the toolbar, so FlowArrowDyn
            // can place it anywhere over the toolbar using form coordinates.
            picBtnFlow_DynArrow.Parent = this;
            //IDU
            name = str + "idac";
            text = "IDU";
            tsBtnFlow_IDAC = CreateToolStripButton(name, text);
            toolStripFlow.Items.Insert(++insertPos, tsBtnFlow_IDAC);

            name = str + "StaticArrow";
            text = "";
            // Four arrow buttons are created, but the field keeps only the last one (after ODU),
            // and that is the arrow button that RefleshFlowButtonVisible later shows.
            tsBtnFlow_StaticArrow = CreateToolStripButton(name, text);
            toolStripFlow.Items.Insert(++insertPos, tsBtnFlow_StaticArrow);

            //Branch
            name = str + "branch";
            text = "Branch";
            tsBtnFlow_Branch = CreateToolStripButton(name, text);
            toolStripFlow.Items.Insert(++insertPos, tsBtnFlow_Branch);

            name = str + "StaticArrow";
            text = "";
            tsBtnFlow_StaticArrow = CreateToolStripButton(name, text);
            toolStripFlow.Items.Insert(++insertPos, tsBtnFlow_StaticArrow);

            //BranchT
            name = str + "branchT";
            text = "T型分歧管";
            tsBtnFlow_BranchT = CreateToolStripButton(name, text);
            toolStripFlow.Items.Insert(++insertPos, tsBtnFlow_BranchT);

            name = str + "StaticArrow";
            text = "";
            tsBtnFlow_StaticArrow = CreateToolStripButton(name, text);
            toolStripFlow.Items.Insert(++insertPos, tsBtnFlow_StaticArrow);

            //Mode
            name = str + "modeconvert";
            text = "Modeconvert";
            tsBtnFlow_Mode = CreateToolStripButton(name, text);
            toolStripFlow.Items.Insert(++insertPos, tsBtnFlow_Mode);

            //ODU
            name = str + "odac";
            text = "ODU";
            tsBtnFlow_ODAC = CreateToolStripButton(name, text);
            toolStripFlow.Items.Insert(++insertPos, tsBtnFlow_ODAC);

            name = str + "StaticArrow";
            text = "";
            tsBtnFlow_StaticArrow = CreateToolStripButton(name, text);
            toolStripFlow.Items.Insert(++insertPos, tsBtnFlow_StaticArrow);

            //Water Tank
            name = str + "watertank";
            text = "Watertank";
            tsBtnFlow_Water = CreateToolStripButton(name, text);
            toolStripFlow.Items.Insert(++insertPos, tsBtnFlow_Water);

            //Floor Heat
            name = str + "radiant";
            text = "Radiant";
            tsBtnFlow_FloorHeat = CreateToolStripButton(name, text);
            toolStripFlow.Items.Insert(++insertPos, tsBtnFlow_FloorHeat);

            //Generator
            name = str + "generator";
            text = "Generator";
            tsBtnFlow_Generator = CreateToolStripButton(name, text);
            toolStripFlow.Items.Insert(++insertPos, tsBtnFlow_Generator);

            //Translator
            name = str + "translator";
            text = "Translator";
            tsBtnFlow_Translator = CreateToolStripButton(name, text);
            toolStripFlow.Items.Insert(++insertPos, tsBtnFlow_Translator);

            //Cal
            str = "other_";
            name = str + "Cal";
            text = "Check";
            tsBtnFlow_Cal = CreateToolStripButton(name, text);
            toolStripFlow.Items.Insert(++insertPos, tsBtnFlow_Cal);

            //Spec
            name = str + "Spec";
            text = "Spec";
            tsBtnFlow_Spec = CreateToolStripButton(name, text);
            toolStripFlow.Items.Insert(++insertPos, tsBtnFlow_Spec);

            //Report
            name = str + "Report";
            text = "Report";
            tsBtnFlow_Report = CreateToolStripButton(name, text);
            toolStripFlow.Items.Insert(++insertPos, tsBtnFlow_Report);
        }

        /// <summary>
        /// 获取按钮
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="strText"></param>
        /// <returns></returns>
        private ToolStripButton CreateToolStripButton(string strName, string strText)
        {
            // Buttons start hidden and disabled; only the two Reflesh methods later turn them on.
            ToolStripButton tsbtnTemp = new ToolStripButton();
            tsbtnTemp.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            tsbtnTemp.ImageAlign = ContentAlignment.TopCenter;
            tsbtnTemp.TextAlign = ContentAlignment.BottomCenter;
            tsbtnTemp.TextImageRelation = TextImageRelation.Overlay;
            tsbtnTemp.Text = strText;
            tsbtnTemp.Name = strName;
            tsbtnTemp.Visible = false;
            tsbtnTemp.Enabled = false;
            // Adds a 30-pixel right gap between steps and trims 4 pixels from the bottom margin,
            // keeping the other margins.
            tsbtnTemp.Margin = new Padding(tsbtnTemp.Margin.Left, tsbtnTemp.Margin.Top, 30, tsbtnTemp.Margin.Bottom - 4);
            return tsbtnTemp;
        }

        /// <summary>
        /// 更新工作流程图表的可视性
        /// </summary>
        private void RefleshFlowButtonVisible()
        {
            if (currChooseFloor == null || currProject == null)
                return;

            // The "other_" steps are always shown; every unit step is hidden first and then
            // re-shown below according to the floor.
            foreach (ToolStripButton btn in toolStripFlow.Items)
            {
                btn.Visible = btn.Name.StartsWith("other_") ? true : false;
            }

            List<AC.BaseUnit> floorAllUnit = currChooseFloor.GetFloorAllUnitList();

            tsBtnFlow_IDAC.Visible = true;
            tsBtnFlow_ODAC.Visible = true;
            tsBtnFlow_StaticArrow.Visible = true;
            tsBtnFlow_BranchT.Visible = (floorAllUnit.FindAll(p => p.UnitName == "branchT").Count > 0) ? true : false;

            //热泵
            if (currChooseFloor.IsHeatPump == (int)ACUnitHpStyle.HeatPump)
            {
                // For a heat pump floor, Branch shows when the floor has branch units or has no
                // branchT units. A floor with only branchT units shows BranchT alone; a floor with
                // neither shows Branch alone.
                tsBtnFlow_Branch.Visible = (floorAllUnit.FindAll(p => p.UnitName == "branch").Count > 0 || floorAllUnit.FindAll(p => p.UnitName == "branchT").Count == 0) ? true : false;
            }
            else if (currChooseFloor.IsHeatPump == (int)ACUnitHpStyle.HeatRecovery)
            {
                //热回收
                tsBtnFlow_Mode.Visible = true;
            }
            else if (currChooseFloor.IsHeatPump == (int)ACUnitHpStyle.DHW)
            {
                //DHW
                tsBtnFlow_Branch.Visible = (floorAllUnit.FindAll(p => p.UnitName == "branch").Count > 0) ? true : false;

                // A water heater type of All shows both the radiant and the tank steps.
                tsBtnFlow_FloorHeat.Visible = (currChooseFloor.WaterHeaterType == (int)Common.IWaterHeaterType.FloorHeating || currChooseFloor.WaterHeaterType == (int)Common.IWaterHeaterType.All) ? true : false;
                tsBtnFlow_Water.Visible = (currChooseFloor.WaterHeaterType == (int)Common.IWaterHeaterType.Tank || currChooseFloor.WaterHeaterType == (int)Common.IWaterHeaterType.All) ? true : false;

                tsBtnFlow_Generator.Visible = (floorAllUnit.FindAll(p => p.UnitName == "generator").Count > 0) ? true : false;
                tsBtnFlow_Translator.Visible = (floorAllUnit.FindAll(p => p.UnitName == "translator").Count > 0) ? true : false;
            }
        }

        /// <summary>
        /// 更新工作流程图标动态图的显示
        /// </summary>
        /// <param name="info">显示图样的区别信息</param>
        /// <param name="StaticBtn">触发显示的按钮</param>
        private void FlowArrowDyn(ToolStripButton StaticBtn, int info)
        {
            // The static button is hidden and the picture takes its place. Info 2 loads the
            // animated arrow, 1 the static one, any other value the unable image.
            StaticBtn.Visible = false;
			if (info == 2)
			{
                // Once isPlay is set, no branch here swaps the image, so the animation keeps
                // playing across later calls until isPlay is cleared.
                if (!isPlay)
				{
					isPlay = true;
					picBtnFlow_DynArrow.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "DynArrow.gif"));
				}
			}
			else if (info == 1)
			{
                if (!isPlay)
				{
					picBtnFlow_DynArrow.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "StaticArrow.png"));
				}
			}
			else
			{
                if (!isPlay)
				{
					picBtnFlow_DynArrow.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Pic", "FlowPic", "StaticArrow_Unable.png"));
				}
			}
			
            // The button's bounds are relative to the toolbar, so kryptonPanel2's location is
            // added. The picture is then offset 30 pixels left and 10 down from the button.
            picBtnFlow_DynArrow.Location = new Point(kryptonPanel2.Location.X + StaticBtn.Bounds.Location.X - 30,
                kryptonPanel2.Location.Y + StaticBtn.Bounds.Location.Y + 10);
            // The picture is sized to whichever image is now loaded, including one kept from an
            // earlier call.
            picBtnFlow_DynArrow.Size = new Size(picBtnFlow_DynArrow.Image.Width, picBtnFlow_DynArrow.Image.Height);
            picBtnFlow_DynArrow.BringToFront();
			picBtnFlow_DynArrow.Visible = true;
        }

        /// <summary>
        /// 更新工作流程图表的可用性
        /// </summary>
        private void RefleshFlowButtonEnabled()
        {
            if (currChooseFloor == null || currProject == null)
                return;

            //先全部设为不可用
            foreach (ToolStripButton btn in toolStripFlow.Items)
            {
                btn.Enabled = false;
            }

            List<AC.BaseUnit> floorAllUnit = currChooseFloor.GetFloorAllUnitList();

            //获取各工作流第一步的可用性
            for (int i = 0; i < toolStripFlow.Items.Count; i++)
            {
                ToolStripButton btn = toolStripFlow.Items[i] as ToolStripButton;
                string strName = btn.Name.Trim();
                if (strName.StartsWith("other_") == false)
                {
                    // Trace: a heat pump floor whose IDUs all have models and that has no branch
                    // units. idac gives arrow 1 and continues. The hidden first arrow has an empty
                    // list and no missing models, so it continues. Branch is visible with zero
                    // units, so it is enabled with arrow 0.
                    List<AC.BaseUnit> list = floorAllUnit.FindAll(p => p.UnitName == strName);
                    if (list.Count == 0 && btn.Visible == true)
                    {
                        btn.Enabled = true;
                        FlowArrowDyn(tsBtnFlow_StaticArrow, 0);
                        break;
                    }
                    int notExitModel = list.FindAll(p => string.IsNullOrWhiteSpace(p.Model)).Count;
                    if (notExitModel > 0)
                    {
                        btn.Enabled = true;
                        FlowArrowDyn(tsBtnFlow_StaticArrow, 0);
                        break;
                    }

                    // Reached only when this step is complete; the loop moves on to the next
                    // button.
                    FlowArrowDyn(tsBtnFlow_StaticArrow, 1);
                }
                else
                {
                    // Check stays open until the floor is both checked and successful. Spec stays
                    // open until it is confirmed, and Report until it is exported.
                    if ((strName == "other_Cal" && (!currChooseFloor.Checked || !currChooseFloor.IsSuccess))
                        || (strName == "other_Spec" && !currChooseFloor.SpecIsConfirm)
                        || (strName == "other_Report" && !currChooseFloor.ReportIsExport))
                    {
                        btn.Enabled = true;
                        FlowArrowDyn(tsBtnFlow_StaticArrow, 2);
                        break;
                    }
                }
            }

            //需要系统推荐设备
            if (currChooseFloor.ListUnitNeedRecommend != null && currChooseFloor.ListUnitNeedRecommend.Count > 0)
            {
                foreach (ToolStripButton btn in toolStripFlow.Items)
                {
                    btn.Enabled = false;
                }

                for (int i = 0; i < toolStripFlow.Items.Count; i++)
                {
                    ToolStripButton btn = toolStripFlow.Items[i] as ToolStripButton;
                    string strName = btn.Name.Trim();
                    List<string> list = currChooseFloor.ListUnitNeedRecommend.FindAll(p => p.Equals(strName));
                    if (btn.Visible && list.Count > 0)
                    {
                        btn.Enabled = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Hides or shows each tagged toolbar menu according to the user's rows in the permission
        /// table. Untagged items keep their current visibility. With no user, no table or no rows
        /// for the user, nothing is changed.
        /// </summary>
        private void SetUserPermission()
        {
            if (myUser == null)
                return;
            DataTable dt = FileMag.OpenUserPermission();//获取user权限表
            if (dt == null)
            {
                return;
            }
            // Single quotes in the user name are doubled so that the name stays one string literal
            // inside the DataTable.Select filter.
            DataRow[] myuserrows = dt.Select(string.Format("UserName='{0}'", myUser.UserName.Trim().Replace("'", "''")));
            if (myuserrows.Length == 0)
            {
                return;
            }

            foreach (ToolStripMenuItem item in toolStrip1.Items)
            {
                if (item.Tag == null || item.Tag.ToString().Trim() == "")
                    continue;
                bool isHave = false;
                string tag = item.Tag.ToString().Trim();
                foreach (DataRow row in myuserrows)
                {
                    if (row["MenuCode"].ToString().Trim() == tag)
                    {
                        isHave = true;
                        break;
                    }

                }
                // An item is visible only when some permission row's trimmed MenuCode equals its
                // trimmed Tag; its drop-down items are then checked the same way.
                item.Visible = isHave;
                if (item.DropDownItems != null && item.DropDownItems.Count > 0)
                {
                    SetDownToolStripMenuItem(myuserrows, item);
                }
            }

        }

        /// <summary>
        /// Applies the same Tag-to-MenuCode rule to every tagged drop-down item, recursing to any
        /// depth. A child's visibility is set on its own rule, whatever its parent got.
        /// </summary>
        private void SetDownToolStripMenuItem(DataRow[] arr, ToolStripMenuItem parent)
        {
            foreach (ToolStripMenuItem item in parent.DropDownItems)
            {
                if (item.Tag == null || item.Tag.ToString().Trim() == "")
                    continue;
                bool isHave = false;
                string tag = item.Tag.ToString().Trim();
                foreach (DataRow row in arr)
                {
                    if (row["MenuCode"].ToString().Trim() == tag)
                    {
                        isHave = true;
                        break;
                    }

                }
                item.Visible = isHave;
                if (item.DropDownItems != null && item.DropDownItems.Count > 0)
                {
                    SetDownToolStripMenuItem(arr, item);
                }
            }
        }
        #endregion

        #region 1-滚动条事件

        /// <summary>
        /// 绘图区滚轮滚动时的滚动条的相关事件,使垂直滚动变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Panel1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Ignored while tfBusy is set or while the vertical scroll bar is disabled.
            if (tfBusy)
                return;
            if (!vScrollBar1.Enabled)
                return;
            // The step scales with the zoom; with Scaling 1 it is 10.
            int unit = Common.Utiltity.ConvertInt(10 * Scaling);

            //鼠标滚轮向下 负值时, 滚动条向下 滚动条值的最小值对应的方向是向上的
            if (vScrollBar1.Minimum != 0 || vScrollBar1.Maximum != 0)
            {
                if (e.Delta < 0)
                {
                    // Wheel down raises Value but clamps at Maximum. With Value 90, Maximum 100
                    // and unit 15, 105 is not below 100, so Value becomes 100. Wheel up clamps the
                    // same way at Minimum.
                    if (vScrollBar1.Value + unit < vScrollBar1.Maximum)
                    {
                        vScrollBar1.Value += unit;
                    }
                    else
                    {
                        vScrollBar1.Value = Common.Utiltity.ConvertInt(vScrollBar1.Maximum);
                    }

                }
                //向上
                else
                {
                    if (vScrollBar1.Value - unit > vScrollBar1.Minimum)
                    {
                        vScrollBar1.Value -= unit;
                    }
                    else
                    {
                        vScrollBar1.Value = Common.Utiltity.ConvertInt(vScrollBar1.Minimum);
                    }
                }
                // The scroll distance is the change in scrollbar value, which already holds the
                // step unit; with Scaling 1.5 the unit is 15, so a change from 20 to 35 moves the
                // frame selection by 15.
                int moveDistance = vScrollBar1.Value - currChooseFloor.CurrVValue;
                Room.DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, 0, moveDistance, m_undoManager, isMatching);
                // The floor stores the new value so the next wheel event measures its move from
                // here.
                currChooseFloor.CurrVValue = vScrollBar1.Value;
                this.tfNeedPaint = true;
                // Connection lines are marked for recomputation because the drawn content has
                // shifted.
                Room.DrawConnectLines.isGetConLineAgain = true;
            }
        }

        #endregion

        #region 5-加载工程文件

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // base.OnLoad raises the Load event; timer3 is started only after it returns
                // without throwing.
                base.OnLoad(e);
                timer3.Enabled = true;
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Logger.Write("FrmMain主界面类OnLoad()线程出现ThreadAbortException类错误." + ex.ToString());
                // ResetAbort cancels the pending thread abort so the UI thread keeps running after
                // the log entry.
                System.Threading.Thread.ResetAbort();
            }
            catch (System.Exception ex)
            {
                Logger.Write("FrmMain类OnLoad()加载主界面过程时出现错误." + ex.ToString());
            }
        }
        #endregion

        #region 6-初始化界面
        /// <summary>
        /// 加载主界面图片
        /// </summary>
        private void InitFrmImages()
        {
            try
            {
                // The images load in sequence, so a missing file stops the ones after it from
                // loading; the form still opens, with only a log entry.
                picUndo.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "skin", "undof.png"));
                picRedo.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "skin", "redof.png"));
                picDelete.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "skin", "deletef.png"));
                picDownProject.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "skin", "Downf.png"));
                picCheckOk.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "skin", "checkokf.png"));
                picCheckNo.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "skin", "checknof.png"));
            }
            catch (System.Exception ex)
            {
                Logger.Write("获取主界面上方滚动通知信息的过程出错,ShowMessagesTitle()." + ex.ToString());
            }
        }

        private void Init()
        {
            try
            {
                // Resolutions are loaded only when a project is already open.
                if (currProject != null)
                    LoadACResolutions();
                // Creates the tick-mark text box with an 8-character limit and its key handler.
                tbTickMark = new ControlEx.TextBoxEx();
                tbTickMark.MaxLength = 8;
                tbTickMark.Size = new System.Drawing.Size(60, 21);
                tbTickMark.KeyDown += new KeyEventHandler(tbTickMark_KeyDown);
                // Undo and redo start disabled with an empty history, so a fresh load cannot undo
                // into a previous session.
                tsmiUndo.Enabled = false;
                tsmiRedo.Enabled = false;
                ProjectUndo.Clear();
                ktvProjectInfo.Nodes.Clear();
                //缩放比列表与房间工具箱
                BindScaling();
                ToolBox_LoadRoom();
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中加载主窗体时,出现问题, Init()." + ex.ToString());
            }
        }

        #endregion

        #region 7-加载板块

        #region 1-加载标记的文本框

        #endregion

        #region 2-计时器事件

        /// <summary>
        /// The flag is read and written under _locker. The ref overload of Monitor.Enter records
        /// whether the lock was taken, so finally exits only a lock this thread holds.
        /// </summary>
        public bool tfNeedPaint
        {
            get
            {
                bool locked = false;
                try
                {
                    Monitor.Enter(_locker, ref locked);
                    return _tfNeedPaint;
                }
                finally
                {
                    if (locked) Monitor.Exit(_locker);
                }
            }
            set
            {
                bool locked = false;
                try
                {
                    Monitor.Enter(_locker, ref locked);
                    _tfNeedPaint = value;
                }
                finally
                {
                    if (locked) Monitor.Exit(_locker);
                }

            }
        }

        /// <summary>
        /// 计时器事件，绘图面板刷新，滚动条更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Nothing is refreshed while the floor calculator has turned main-panel refresh off;
            // tfNeedPaint then stays as it was.
            if (!GarsaLin.Common.FloorCalculator.bRefreshForMainPanel)
                return;


            // The tick repaints on every pass regardless of tfNeedPaint, then clears the flag at
            // the end.
            panel1.Refresh();
            if (isNeedUpdate)
            {
                UpdateTwoScroll();
            }

            this.UpdateUndoType();
            this.UpdateToolStates();

            tfNeedPaint = false;
        }
        #endregion

        #region 3-绘图面板的动作事件

        /// <summary>
        /// 绘图面板事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Graphics gg = e.Graphics;

            // The grid is drawn outside the try, so it still appears when the room drawing below
            // throws.
            GarsaLin.Draw.DrawGrid.Draw(gg, panel1);

            try
            {
                if (currProject != null)
                {
                    this.Text = currProject.ProjectName + " - " + "VRF Selector";

                    //启动自动保存
                    if (AutoSaveSetting.isSave)
                    {
                        //将自动备份时间转换为ms 每次改变间隔后重启计时器
                        timer2.Interval = Common.Utiltity.ConvertInt(Common.Utiltity.ConvertDouble(AutoSaveSetting.Time) * 60 * 1000);
                        timer2.Enabled = true;
                    }
                    else if (!AutoSaveSetting.isSave)
                    {
                        timer2.Enabled = false;
                    }
                }
                else
                {
                    this.Text = "VRF Selector";
                }

                //绘图
                gg.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // Rooms are drawn before the selection rectangle, so the dashed frame sits on top.
                PaintRoom(gg, tfPaintAll);

                DrawingFrameChooseRect(gg);
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中绘图有问题,panel1_Paint()." + ex.ToString());
                Console.WriteLine("FrmMain类中绘图有问题,panel1_Paint()." + ex.ToString());
            }
        }

        /// <summary>
        /// 绘制框选的矩形
        /// </summary>
        /// <param name="g"></param>
        private void DrawingFrameChooseRect(Graphics g)
        {
            try
            {
                if (isFrameChooseRect)
                {
                    // Dashes and gaps of 2 pixels each give an evenly dotted outline.
                    var vs = new float[] { 2, 2, 2, 2 };
                    Pen pen = new Pen(Color.Black, 1);

                    pen.DashPattern = vs;
                    //矩形
                    Point[] p ={
                                  startFrameChoosePoint,
                                  new Point(endFrameChoosePoint.X,startFrameChoosePoint.Y),
                                  endFrameChoosePoint,
                                  new Point(startFrameChoosePoint.X,endFrameChoosePoint.Y)
                              };
                    GarsaLin.Common.GDIHelper.DrawPolygon(g, pen, p);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中绘制框选的矩形时出现问题,DrawingFrameChooseRect()." + ex.ToString());
            }
        }

        #endregion

        #region 4-拖动所用到的事件

        private void lvSelect_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ListViewItem dragitem = e.Item as ListViewItem;
            // The ListViewItem itself is the drag data, and only Copy is allowed; panel1_DragEnter
            // gives Copy to any non-file data.
            this.DoDragDrop(dragitem, DragDropEffects.Copy);
        }

        private void panel1_DragEnter(object sender, DragEventArgs e)
        {
            // A file drop gets the Link effect, and panel1_DragDrop uses that effect to tell
            // project files from dragged list items.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Link;
            }
            else
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void panel1_DragDrop(object sender, DragEventArgs e)
        {
            #region--拖入Project - Room

            try
            {
                if (e.Effect == DragDropEffects.Link)
                {
                    // Only the first dropped file is opened; it is handed to the normal
                    // open-project handler through newProject and isOpenGhs.
                    string ss = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
                    if (!string.IsNullOrEmpty(ss))
                    {
                        this.newProject = FileMag.OpenProject(ss);
                        this.isOpenGhs = true;

                        this.kcmProjectOpen_Click(sender, e);
                    }
                }
                else
                {
                    //拖入房间时
                    if (currShowType == Room.ShowTypeEnum.Room)
                    {
                        // The template group name sends the drop to the template placement; any
                        // other room group adds a single room.
                        if (this.strCurrChooseRoomGroup == "我的户型")
                        {
                            DragDropTemplet(e);// 拖入快速户型
                        }
                        else
                        {
                            DragDropRoom(e);//拖入新的房间
                        }
                        if (currProject != null)
                        {
                            // After a room drop, the project's IsAmend flag is cleared.
                            currProject.IsAmend = false;
                        }

                    }
                    //拖入机组时
                    else if (currShowType == Room.ShowTypeEnum.AC)
                    {
                        DragDropAC(e);//拖入机组
                    }
                    this.tfNeedPaint = true;
                    if (this.isMatching)
                    {
                        // A pending connection match is released after a drop, so the placed units
                        // do not stay attached to a half-finished match.
                        Room.DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);
                    }
                    this.UpdateTwoScroll();
                }
                // The IDU flow action runs after both file and item drops, but not when an
                // exception reaches the catch.
                GarsaLin.Common.FlowChartCommon.Action(FlowAction.IDUS);
            }
            catch (Exception ex)
            {
                // On any failure the user sees a localized message, and the full exception goes
                // only to the log.
                System.Windows.Forms.MessageBox.Show(Comm.Localization.GetShonMsg("23001"), Comm.Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中拖入操作有问题,panel1_DragDrop()." + ex.ToString());
            }
            #endregion
        }


        #endregion

        #endregion
    }
}
