/*
 * Handles the main form's project menu: deleting a selected connecting pipe, rebuilding the
 * project tree and reacting to clicks in it, and creating, editing, opening, saving and reopening
 * recent projects. A project that is created or loaded becomes currProject. It is stored in
 * currWork.AllProject under its ProjectName and mirrored into View_Common.CurProjectInfo and
 * View_Common.CurrentFloor, which other helpers read. Each such project takes the next uProjNum as
 * its UndoNum. ProjectUndo maps that UndoNum to dicUndoMan, a map from floor Num to UndoManager,
 * and m_undoManager is picked from dicUndoMan when a floor is selected. IsSave asks the user
 * whether to save and calls the save handler, which reports failure back through isLastSaveFailed.
 * Tree nodes mirror the model by text: the root is the project name and each level-1 node is a
 * floor name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Common;
using System.Data.SqlClient;
using VALVAFEN.Forms;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.ModelView;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.UndoSupport;
using System.Resources;
using GarsaLin.Common;
using GarsaLin;
using System.ServiceModel;

namespace VALVAFEN
{
    public partial class FrmMain : Form, IUndoHandler
    {
        /// <summary>
        /// 删除连接管（传递连接管的进出端点变量）
        /// </summary>
        private void connectLineDeleteMenu_Click(object sender, EventArgs e)
        {
            try
            {

                // Nothing is deleted when no pipe is selected, but the tool-state refresh and
                // repaint at the end still run.
                if (currConnectLine != null)
                {
                    //屏蔽水箱连接管
                    if (currConnectLine.IsWaterTankPipe)
                    {
                        // Water-tank pipes are left alone, and this early return also skips the
                        // tool-state refresh and repaint at the end.
                        return;
                    }
                    //控制复制时外机后面和室内机连管无法删除
                    if (!GarsaLin.Common.CommMethod.LineCanDelete(currChooseFloor, currConnectLine))
                    {
                        // When LineCanDelete refuses, the handler returns before the confirmation
                        // prompt and without any refresh.
                        return;
                    }
                    //弹出确认删除提示
                    if (IsEnsureDelete())
                    {
                        // isNeedCheck ends up true only when the pipe's head point is a plain,
                        // non-union connect point of a module unit, so the module check runs after
                        // the pipe is gone.
                        bool isNeedCheck = false;
                        // Scans module units in list order and stops at the first unit whose
                        // connectPointList holds a point whose headPoint matches the pipe's
                        // primeHeadPoint.
                        foreach (ModeConvertUnit MC in currChooseFloor.ModeConvertUnitList)
                        {
                            //删除模块机的连管
                            ConnectPoint cPointTemp = MC.connectPointList.Find(p1 => p1.headPoint == currConnectLine.primeHeadPoint);
                            if (cPointTemp != null)
                            {
                                //说明选中连管被模块机组合管头引用
                                if (cPointTemp.UnionPoint)
                                {
                                    // For a union point the union pipe is removed here and
                                    // isNeedCheck stays false, so no module check runs afterwards.
                                    DrawConnectLines.DeleteModeConvertUnionPoint(currChooseFloor, currProject, MC, cPointTemp);
                                    //删除模块机组合管
                                    break;
                                }
                                else
                                {
                                    //设置需要计算
                                    isNeedCheck = true;
                                    break;
                                }
                            }
                        }

                        List<UndoConnectPoint> connLine4Undo = new List<UndoConnectPoint>();
                        // The undo record is taken from the floor before the deletion calls below
                        // change it, using the pipe's head and tail points.
                        UndoConnectPoint connLine = DrawConnectLines.GetUndoConnectPoint(currChooseFloor, currConnectLine.primeHeadPoint, currConnectLine.primeTailPoint);
                        if (connLine != null)
                        {
                            connLine4Undo.Add(connLine);
                        }
                        // When no undo record is found, the pipe is still deleted but no undo
                        // command is pushed, so the deletion cannot be undone.
                        if (connLine4Undo.Count > 0)
                        {
                            DeleteCommand command = new DeleteCommand();
                            //只删除连管。
                            command.SetUndoTarget(null, connLine4Undo, null, null);
                            // The form itself is passed as the IUndoHandler that will carry out
                            // undo and redo for this command.
                            m_undoManager.AddUndoCommand(command, this);
                        }
                        //删除选中的连管及其连接的管道。
                        DrawConnectLines.DeleteConnectLine(currConnectLine, currChooseFloor, currProject);
                        // Runs after DeleteConnectLine and removes the pipes attached between the
                        // same head and tail points.
                        DrawConnectLines.DeleteConnectedConLine(currConnectLine.primeHeadPoint,
                                                             currConnectLine.primeTailPoint, currChooseFloor, currProject);

                        //模块机确认后做计算。
                        if (isNeedCheck)
                        {
                            // The module check runs last so that it sees the floor with the pipe
                            // already removed.
                            GarsaLin.Common.FloorCalculator.CheckModeConvertWhenConnect(currChooseFloor, currProject);
                        }

                    } //End if.

                }//end if.
                // These three calls run after a deletion and also when no pipe was selected; the
                // early returns above skip them.
                UpdateToolStates();
                tfNeedPaint = true;
                FlowChartCommon.Action(FlowAction.IDUS);
            }
            catch (System.Exception ex)
            {
                // Failures are only logged, and the refresh calls are skipped when the exception
                // is thrown before them.
                Logger.Write("FrmMain类中删除连管时出现问题,connectLineDeleteMenu_Click()." + ex.ToString() + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 创建系统树
        /// </summary>
        private TreeNode CreateNewItem(string _name, int _index)
        {
            // Image index 0 is used for the project root and 1 for floor nodes, as passed in by
            // TreeAppend and TreeAppendChild.
            TreeNode _newNode = new TreeNode();

            _newNode.Text = _name;
            _newNode.ImageIndex = _index;
            // Setting the selected image to the same index keeps the icon from changing when the
            // node is selected.
            _newNode.SelectedImageIndex = _newNode.ImageIndex;

            return _newNode;
        }

        /// <summary>
        ///插入系统树的根节点
        /// </summary>
        /// <param name="_name"></param>
        private void TreeAppend(string _name)
        {
            try
            {
                TreeNode currNode = CreateNewItem(_name, 0);
                ktvProjectInfo.Nodes.Add(currNode);
                // SelectedNode is the form's own field, not the tree's selection; pointing it at
                // the new root makes the next TreeInser add floors beneath it.
                SelectedNode = currNode;
            }
            catch (System.Exception ex)
            {
                Logger.Write("FrmMain类中创建项目树根节点时出现问题,TreeAppend()." + ex.ToString());
            }
        }

        /// <summary>
        ///插入系统树的子节点
        /// </summary>
        /// <param name="_name"></param>
        private void TreeAppendChild(string _name)
        {
            try
            {
                TreeNode currNode = CreateNewItem(_name, 1);

                //获取当前节点的状态，如果是根节点，插入子节点，如果是节点，则插入对应父节点的同级节点
                if (SelectedNode.Level == 0)
                {
                    SelectedNode.Nodes.Add(currNode);
                }
                else if (SelectedNode.Level == 1)
                {
                    SelectedNode.Parent.Nodes.Add(currNode);
                }

                // Moving SelectedNode to the new level-1 node keeps later inserts under the same
                // root. Example: root "P", insert F1 under P with SelectedNode = F1, then insert
                // F2, which goes to F1.Parent, that is P.
                SelectedNode = currNode;
            }
            catch (System.Exception ex)
            {
                Logger.Write("FrmMain类中插入项目树子节点时出现问题,TreeAppendChild()." + ex.ToString());
            }
        }

        /// <summary>
        /// 插入系统树视图
        /// </summary>
        /// <param name="_name"></param>
        private void TreeInser(string _name)
        {
            try
            {
                //插入系统树节点。如果当前节点不存在，插入根节点，如果存在则插入子节点
                if (SelectedNode != null)
                {
                    TreeAppendChild(_name);
                }
                else
                {
                    TreeAppend(_name);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中插入项目树视图节点时出现问题,TreeInser()." + ex.ToString());
            }
        }

        /// <summary>
        /// 更新项目树视图
        /// </summary>
        public void ProjectTree()
        {
            try
            {
                // All nodes are cleared first, so the tree shows only currProject even while
                // currWork holds several projects.
                TreeClear();
                // With no current project the tree stays empty, and TreeImgRefresh is not called
                // because it reads the first root node.
                if (currProject != null)
                {
                    //插入项目名
                    TreeAppend(currProject.ProjectName);

                    //插入项目楼层信息
                    foreach (Floor f in currProject.AllFloor)
                    {
                        // Floor nodes are added in AllFloor order, each under the root or beside
                        // the previous floor.
                        TreeInser(f.FloorName);
                    }

                    //刷新图标和显示
                    TreeImgRefresh();
                }
            }
            catch (System.Exception ex)
            {
                Logger.Write("FrmMain类中更新项目树视图时出现问题,ProjectTree()." + ex.ToString());
            }
        }

        //清空树
        private void TreeClear()
        {
            ktvProjectInfo.Nodes.Clear();
        }

        /// <summary>
        /// 刷新图标
        /// </summary>
        private void TreeImgRefresh()
        {
            // Reads only the first root node and needs View_Common.CurrentFloor to be set. This
            // method has no try block, so its exceptions reach the caller's handler.
            foreach (TreeNode node in ktvProjectInfo.Nodes[0].Nodes)
            {
                // Floors are matched by node text against the current floor's name, so two floors
                // with the same name would both be marked.
                if (node.Text != View_Common.CurrentFloor.FloorName)
                {
                    // A state image index of -1 shows no state icon; only the current floor gets
                    // the "Edit.gif" state image.
                    node.StateImageIndex = -1;
                }
                else
                {
                    node.StateImageKey = "Edit.gif";
                }
            }
            // Expanding the whole tree keeps every floor node visible after each refresh.
            ktvProjectInfo.ExpandAll();
        }

        private void ktvProjectInfo_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (currProject != null)
                {
                    // Any pending pipe matching is released before the selection is handled, on
                    // every kind of selection.
                    DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);
                }

                // Only mouse selections switch floor or project. Other selections fall through to
                // the tail, which just copies the current fields into View_Common and refreshes.
                if (e.Action == TreeViewAction.ByMouse)
                {
                    if (!e.Node.Checked)
                    {
                        if (e.Node != null && e.Node.Level != 0)
                        {
                            // Rename, delete and copy apply only to floor nodes, so they are shown
                            // here and hidden again for the root below.
                            renameSystem.Visible = true;
                            deleteSystem.Visible = true;
                            copySystem.Visible = true;

                            if (ktvProjectInfo.SelectedNode.Level == 1)
                            {
                                SelectedNode = ktvProjectInfo.SelectedNode;
                                if (isMatching)
                                {
                                    DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);
                                }

                                // The floor is found by comparing trimmed names with the node
                                // text, and the first match wins.
                                foreach (Floor floor in currProject.AllFloor)
                                {
                                    string s1, s2;
                                    s1 = ktvProjectInfo.SelectedNode.Parent.Text;
                                    s2 = ktvProjectInfo.SelectedNode.Text;
                                    if (floor.FloorName.Trim() == s2.Trim())
                                    {
                                        Floor f;
                                        f = floor;
                                        // currChooseFloor and View_Common.CurrentFloor are kept
                                        // pointing at the same floor because the helpers called
                                        // below read View_Common.
                                        currChooseFloor = f;
                                        View_Common.CurrentFloor = currChooseFloor;

                                        if (currProject != null)
                                        {
                                            //刷新硬件列表组件的列表显示
                                            LocationHelper.RefleshLayout(currProject, currChooseFloor);
                                        }

                                        //更新连接线（视图中获取连接点数据）
                                        DrawConnectLines.isGetConLineAgain = true;

                                        //获取undo
                                        m_undoManager = null;
                                        // Looks up this floor's undo manager in dicUndoMan by
                                        // floor Num. A fresh manager created below when none is
                                        // found is not stored in dicUndoMan.
                                        foreach (KeyValuePair<int, UndoManager> undoPair in dicUndoMan)
                                        {
                                            if (currChooseFloor.Num == undoPair.Key)
                                            {
                                                m_undoManager = undoPair.Value;
                                                break;
                                            }
                                        }
                                        //如果没有存储此楼层undo，新建
                                        if (m_undoManager == null)
                                        {
                                            m_undoManager = new UndoManager();
                                        }

                                        // The refresh sequence runs only after the floor and its
                                        // undo manager are in place, so the scrollbars, tools and
                                        // tree icons reflect the new floor.
                                        UpdateTwoScroll();
                                        UpdateToolStates();
                                        tfNeedPaint = true;
                                        //刷新图标
                                        TreeImgRefresh();
                                        LoadACResolutions();
                                        FlowChartCommon.Action(FlowAction.IDUS);

                                        PipingHelper.RefleshDataSource(View_Common.CurrentFloor);
                                        // Returning here skips the tail, so
                                        // View_Common.CurProjectInfo is left as it was for a floor
                                        // switch.
                                        return;
                                    }// End if 
                                }// End foreach.

                            }//End if.
                        }//End if
                        else if (e.Node.Level == 0)
                        {
                            if (ktvProjectInfo.SelectedNode.Level == 0)
                            {
                                // The root stands for the project, so the floor-only menu items
                                // are hidden.
                                renameSystem.Visible = false;
                                deleteSystem.Visible = false;
                                copySystem.Visible = false;
                                if (currWork == null)
                                {
                                    return;
                                }

                                // The project is found by key equal to the root text. Both come
                                // from ProjectName, which is used as the key when a project is
                                // added to AllProject.
                                foreach (KeyValuePair<string, ProjectInfo> strPrj in currWork.AllProject)
                                {
                                    if (strPrj.Key == ktvProjectInfo.SelectedNode.Text)
                                    {
                                        SelectedNode = ktvProjectInfo.SelectedNode;
                                        // Only the project changes here; currChooseFloor and
                                        // m_undoManager keep their previous values.
                                        currProject = strPrj.Value;

                                        //项目切换的时候切换对应的undo。
                                        foreach (KeyValuePair<int, Dictionary<int, UndoManager>> undoPrj in ProjectUndo)
                                        {
                                            // ProjectUndo is keyed by the project's UndoNum. Its
                                            // floor-to-manager map replaces dicUndoMan, and when
                                            // no entry matches, dicUndoMan is kept.
                                            if (currProject.UndoNum == undoPrj.Key)
                                            {
                                                //切换存储的undo
                                                dicUndoMan = undoPrj.Value;
                                            }
                                        }

                                        UpdateSyncIndex();
                                        LoadACResolutions();
                                        PipingHelper.RefleshDataSource(View_Common.CurrentFloor);
                                        // Returning skips the tail block, as in the floor branch.
                                        return;
                                    }
                                }//end foreach.

                            }//end if.
                        }//end else.
                        else if (e.Node == null)
                        {
                            return;
                        }//end else.
                    }
                }


                // Reached for non-mouse selections, checked nodes and clicks that matched no floor
                // or project; it only pushes the current fields into View_Common and refreshes.
                if (currProject != null) View_Common.CurProjectInfo = currProject;

                if (currChooseFloor != null)
                {
                    View_Common.CurrentFloor = currChooseFloor;
                }
                LoadACResolutions();
                PipingHelper.RefleshDataSource(View_Common.CurrentFloor);
                FlowChartCommon.Action(FlowAction.IDUS);

            }
            catch (System.Exception ex)
            {
                Logger.Write("FrmMain类中选择项目树视图节点时出现问题,ktvProjectInfo_AfterSelect()." + ex.ToString());
            }
        }

        private void kcmProjectEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Editing needs an open project with at least one floor; otherwise a localized
                // message is shown and nothing opens.
                if (currProject == null)
                {
                    MessageBox.Show(Localization.GetShonMsg("23028"));
                    return;
                }
                if (currProject.AllFloor.Count == 0)
                {
                    MessageBox.Show(Localization.GetShonMsg("23050"));
                    return;
                }
                // The dialog is given View_Common.CurProjectInfo, and on OK both currProject and
                // currChooseFloor are reloaded from View_Common, so whatever the dialog leaves
                // there becomes current.
                FrmProjectSetting frmProSet = new FrmProjectSetting(this, View_Common.CurProjectInfo, false);
                frmProSet.IsEdit = true;
                if (DialogResult.OK == frmProSet.ShowDialog())
                {
                    currProject = View_Common.CurProjectInfo;
                    currChooseFloor = View_Common.CurrentFloor;
                    LoadACResolutions();
                    PipingHelper.RefleshDataSource(currChooseFloor);
                    //检查电气接线方式
                    if (!GarsaLin.Common.FloorCalculator.CheckElectricType(currChooseFloor))
                    {
                        MessageBox.Show(Localization.GetShonMsg("24056"));
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.Write("FrmMain类中选项界面显示时出现问题,kcmToolOption_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// Set to false by IsSave before it calls the save handler, and set to true by that handler
        /// when FileMag.SaveProject returns false or an exception is caught. The handler's early
        /// returns for a missing project or no floors leave it false.
        /// </summary>
        private bool isLastSaveFailed;

        /// <summary>
        /// 保存方案是否
        /// </summary>
        /// <returns>用户的选择：Yes-已保存 No-不保存 Cancel-取消</returns>
        public DialogResult IsSave()
        {
            // Starts as Yes, so with no open project the caller goes ahead without any prompt.
            DialogResult rstDialoag = System.Windows.Forms.DialogResult.Yes;

            if (currWork != null && currWork.AllProject.Count > 0)
            {
                string strDialog = Localization.GetShonMsg("23017");
                // Yes saves, No discards the current project's floors, and Cancel is passed
                // straight back to the caller.
                rstDialoag = MessageBox.Show(strDialog, Localization.GetShonMsg("2000"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (rstDialoag == DialogResult.Yes)
                {
                    // Saving goes through the menu handler and uses its checks. A save that
                    // fails or is cancelled returns Cancel to the caller.
                    isLastSaveFailed = false;
                    kcmProjectSave_Click(null, null);
                    if (isLastSaveFailed)
                    {
                        rstDialoag = DialogResult.Cancel;
                    }
                }
                else if (rstDialoag == DialogResult.No)
                {
                    // Choosing not to save empties the current project's floor list in memory; the
                    // project itself stays in AllProject.
                    currProject.AllFloor.Clear();
                }
            }
            return rstDialoag;
        }

        private void kcmProjectNew_Click(object sender, EventArgs e)
        {
            // Yes and No close the current work before the new project is set up, and Cancel stops
            // here.
            DialogResult result = IsSave();
            if (result == DialogResult.Yes || result == DialogResult.No)
                CloseWork();
            else if (result == DialogResult.Cancel)
            {
                return;
            }
            try
            {
                ClearGlobal();

                //清除问题诊断
                if (dbTickMark != null)
                {
                    panel1.Controls.Remove(tbTickMark);
                    dbTickMark = null;
                }

                if (currProject != null)
                {
                    isMatching = false;
                    DrawConnectLines.ReleaseCorrespUnit();
                }
                //项目信息
                if (currWork == null)
                {
                    // A fresh HomeWork is created when none exists, so the AllProject checks below
                    // have something to read.
                    HomeWork home = new HomeWork();
                    currWork = home;
                }

                // No more than five projects may be open: with 4 open a new one is allowed and
                // makes 5, and with 5 open the message is shown and creation stops.
                if (!(currWork.AllProject.Count < 5))
                {
                    MessageBox.Show(Localization.GetShonMsg("23019"), Localization.GetShonMsg("2000"));
                    return;
                }
                ProjectInfo currProjectTemp = new ProjectInfo();
                // The counter is increased before the dialog, so a cancelled dialog still uses up
                // a number. Each new or opened project in this file takes the next value as its
                // UndoNum.
                uProjNum++;
                currProjectTemp.UndoNum = uProjNum;
                // The new project is made current in View_Common before the dialog, because the
                // code after OK reads it back from View_Common.
                View_Common.CurProjectInfo = currProjectTemp;


                //新建过程中，将创建的工程信息设置为当前工程
                FrmProjectSetting frmProSet = new FrmProjectSetting(this, currProjectTemp, true);
                if (DialogResult.OK == frmProSet.ShowDialog())
                {
                    // Names are the AllProject keys, so a name already in use is refused here
                    // before Add would throw.
                    if (currWork.AllProject != null && currWork.AllProject.Count > 0 && currWork.AllProject.Keys.Contains<string>(currProjectTemp.ProjectName))
                    {
                        MessageBox.Show(Localization.GetShonMsg("23020"), Localization.GetShonMsg("2000"));
                        return;
                    }
                    if (currProject != null)
                    {
                        // A drawing project and a non-drawing project cannot be open together: if
                        // the kinds differ, the user is asked, and Yes removes every open project.
                        if (currProject.IsDrawProject == false && currProjectTemp.IsDrawProject == true)
                        {
                            DialogResult rstDilog = MessageBox.Show(Localization.GetShonMsg("23021"), Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo);
                            if (rstDilog == DialogResult.No)
                            {
                                return;
                            }
                            currWork.AllProject.Clear();
                        }
                        else if (currProject.IsDrawProject == true && currProjectTemp.IsDrawProject == false)
                        {
                            DialogResult rstDilog = MessageBox.Show(Localization.GetShonMsg("23021"), Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo);
                            if (rstDilog == DialogResult.No)
                            {
                                return;
                            }
                            currWork.AllProject.Clear(); //移除方案
                        }
                    }

                    // The current project and floor are read back from View_Common, where the
                    // settings dialog left them.
                    currProject = View_Common.CurProjectInfo;
                    currChooseFloor = View_Common.CurrentFloor;

                    DrawConnectLines.isGetConLineAgain = true;
                    DrawConnectLines.ClearCorrespondUnit();
                    isMatching = false;
                    currChooseRoom = null;

                    // Registered under its name, the same key that tree selection uses to find it.
                    currWork.AllProject.Add(currProject.ProjectName, currProject);

                    //新建工程而工程是可绘制工程的情况
                    if (currProject.IsDrawProject)
                    {
                        // Each floor gets its own UndoManager keyed by floor Num; two floors with
                        // the same Num would make Add throw.
                        dicUndoMan = new Dictionary<int, UndoManager>();
                        dicUndoMan.Clear();

                        //新建此方案的所有楼层Undo
                        foreach (Floor f in currProject.AllFloor)
                        {
                            m_undoManager = new UndoManager();
                            dicUndoMan.Add(f.Num, m_undoManager);
                        }

                        // The floor map is registered under the project's UndoNum, so switching
                        // projects in the tree can restore it.
                        if (!ProjectUndo.Keys.Contains<int>(currProject.UndoNum))
                        {
                            ProjectUndo.Add(currProject.UndoNum, dicUndoMan);
                        }

                        // A drawing project turns on the timer, the drawing panel, the floor save
                        // item and the list views.
                        timer1.Enabled = true;
                        panel1.Enabled = true;
                        panel1.Visible = true;

                        if (panelShowAll != null)
                        {
                            panelShowAll.Enabled = true;
                        }

                        kcmFloorSave.Enabled = true;
                        if (this.listViewControl != null)
                        {
                            listViewControl.Enabled = true;
                        }

                        if (this.listViewControl2 != null)
                        {
                            listViewControl2.Enabled = true;
                        }

                        UpdateTwoScroll();
                        UpdateToolStates();
                    }
                    else
                    {
                        // A non-drawing project hides and disables the drawing panel, the timer
                        // and the floor save item, while both list views stay enabled.
                        timer1.Enabled = false;
                        panel1.Enabled = false;
                        panel1.Visible = false;

                        if (panelShowAll != null)
                        {
                            panelShowAll.Enabled = false;
                        }
                        kcmFloorSave.Enabled = false;

                        if (this.listViewControl != null)
                        {
                            listViewControl.Enabled = true;
                        }

                        if (this.listViewControl2 != null)
                        {
                            listViewControl2.Enabled = true;
                        }
                    }

                    // The tree is rebuilt after currProject is set, because ProjectTree reads
                    // currProject and its floors.
                    ProjectTree();
                    tfNeedPaint = true;

                    DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);

                    //做新方案时清空以前项目的Undo
                    m_undoManager = new UndoManager();

                    // Runs a second time so that no copy data gathered while the dialog was open
                    // is carried into the new project.
                    ClearGlobal();

                    // Zoom is reset to 100% for the new project.
                    Scaling = 1.0f;
                    Zoom();

                }//End if.

            }
            catch (System.Exception ex)
            {
                Logger.Write("FrmMain类中新建项目时出现问题,kcmProjectNew_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 清除缓存的复制粘贴数据
        /// </summary>
        private void ClearGlobal()
        {
            // Resets every copy-and-paste flag, so the next paste finds nothing queued.
            isNeedBranchForCopy = false;
            isNeedModeConvertForCopy = false;
            isNeedRoomForCopy = false;
            isNeedRadiantFloorHeatingForCopy = false;
            isNeedWaterTankForCopy = false;
            isNeedBranchTForCopy = false;
            isNeedBranchGForCopy = false;
            // -1 is stored as the copy type while nothing is queued for copying.
            Copytype = -1;
            mCurrCopyUnit = null;
            // A new empty list replaces the old one rather than clearing it.
            mlstUnit2Copy = new List<BaseUnit>();

        }

        private void kcmProjectOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (currWork == null)
                {
                    HomeWork home = new HomeWork();
                    currWork = home;
                }
                // When isOpenGhs is set, newProject already holds the project to open and the file
                // dialog is skipped; the flag is reset only at the end of a successful open.
                if (!isOpenGhs)
                    newProject = FileMag.OpenProject();

                // A cancelled dialog, a load that returns null or a project with no floors ends
                // the open without a message.
                if (newProject == null || (newProject != null && newProject.AllFloor.Count == 0))
                {
                    return;
                }

                // The file's area id must match the local setting; otherwise a localized message
                // is shown and nothing is loaded.
                if (newProject.AreaId != LocalSetting.SettingPar.AREA)
                {
                    MessageBox.Show(Localization.GetShonMsg("23038"));
                    return;
                }

                ClearGlobal();

                // Prepares each loaded floor before any prompt, so these links are already set
                // when the project becomes current.
                foreach (var floor in newProject.AllFloor)
                {
                    floor.RoomLimitSwitchShow = true;
                    if (floor.ViewODUSList != null && floor.ODACUnitList != null)
                    {
                        // Outdoor views are linked to units by position only when both lists have
                        // the same length. Example: with 3 views and 3 units, view i gets unit i;
                        // with 3 views and 2 units, no links are set.
                        if (floor.ViewODUSList.Count == floor.ODACUnitList.Count)
                        {
                            for (int i = 0; i < floor.ViewODUSList.Count; i++)
                            {
                                floor.ViewODUSList[i].OUT_Unit = floor.ODACUnitList[i];
                            }
                        }
                    }

                    // Only the first floor-heating room on each floor gets that floor's radiant
                    // heating list.
                    var floorHeatRoom = floor.AllRoomUnit.Find(p => p.RoomUnitType == RoomUnitTypeEnum.FloorHeat);

                    if (floorHeatRoom != null)
                    {
                        floorHeatRoom.ListFloorHeatUnit = floor.RadiantFloorHeatingUnitList;
                    }
                }

                // The save prompt comes after the file is loaded and checked, so a rejected file
                // never triggers it.
                if (IsSave() == DialogResult.Cancel)
                {
                    return;
                }

                // Once the prompts are answered, all open projects are dropped. Opening a file
                // always leaves it as the only open project.
                if (currProject == null || currProject.IsDrawProject == newProject.IsDrawProject)
                {
                    currWork.AllProject.Clear();
                }

                if (currProject != null)
                {
                    // When the drawing kinds differ, the user must confirm before every open
                    // project is removed; No ends the open.
                    if (currProject.IsDrawProject == true && newProject.IsDrawProject == false)
                    {
                        DialogResult rstDilog = MessageBox.Show(Localization.GetShonMsg("23022"), Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo);
                        if (rstDilog == DialogResult.No)
                        {
                            return;
                        }
                        currWork.AllProject.Clear();
                    }
                    else if (currProject.IsDrawProject == false && newProject.IsDrawProject == true)
                    {
                        DialogResult rstDilog = MessageBox.Show(Localization.GetShonMsg("23022"), Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo);
                        if (rstDilog == DialogResult.No)  //取消了覆盖
                        {
                            return;
                        }
                        currWork.AllProject.Clear(); //移除方案
                    }
                }

                //判断打开工程是否有效
                if (newProject.AllFloor.Count < 1)
                {
                    MessageBox.Show(Localization.GetShonMsg("23023"), Localization.GetShonMsg("2000"));
                    return;
                }

                //判断打开的工程。
                if (currWork.AllProject.Count > 0)
                {
                    DialogResult rstDilog;
                    if (currWork.AllProject.Keys.Contains<string>(newProject.ProjectName))
                    {
                        rstDilog = IsSave();
                    }

                    if (!(currWork.AllProject.Count < 5))  //若是打开方案个数达到5，则提示
                    {
                        MessageBox.Show(Localization.GetShonMsg("23019"), Localization.GetShonMsg("2000"));
                        return;
                    }
                }

                // The opened project takes the next UndoNum, which keys its entry in ProjectUndo.
                uProjNum++;
                newProject.UndoNum = uProjNum;

                currProject = newProject;
                // The first floor is made current; the checks above guarantee that AllFloor has at
                // least one entry.
                currChooseFloor = newProject.AllFloor[0];

                // The project's saved unit choices are copied into the global UnitConversion
                // flags; saving copies them back in the other direction.
                UnitConversion.m_bCapacityKw = currProject.m_bCapacityKw;
                UnitConversion.m_bDimensionsMm = currProject.m_bDimensionsMm;
                UnitConversion.m_bLengthM = currProject.m_bLengthM;
                UnitConversion.m_bPressurePa = currProject.m_bPressurePa;
                UnitConversion.m_bTemperatureC = currProject.m_bTemperatureC;
                UnitConversion.m_bWeightKg = currProject.m_bWeightKg;
                UnitConversion.m_bVolumeUnit = currProject.m_bVolumeUnit;
                //打开工程后设置。
                View_Common.CurProjectInfo = newProject;
                View_Common.CurrentFloor = newProject.AllFloor[0];
                // Saved materials are loaded into the list views and the load calculator's
                // material list is cleared.
                if (currProject.Materias != null)
                {
                    ListViewMag.ChangeTypeReadMaterials(currProject.Materias);
                    BurthenCalc.MaterialList.Clear();
                }
                LoadACResolutions();

                // Removing an entry with the same name first lets Add succeed without a
                // duplicate-key exception.
                if (currWork.AllProject.ContainsKey(currProject.ProjectName))
                    currWork.AllProject.Remove(currProject.ProjectName);
                currWork.AllProject.Add(currProject.ProjectName, currProject);

                //清除匹配、对应模块机。
                isMatching = false;
                // Any matching state and module-unit pairing from the previous project is dropped.
                DrawConnectLines.ClearCorrespondUnit();

                //打开的工程是可绘制工程的情况
                if (currProject.IsDrawProject == true)
                {
                    // Only the first floor gets an undo manager here; other floors get one when
                    // they are selected in the tree.
                    dicUndoMan = new Dictionary<int, UndoManager>();
                    dicUndoMan.Clear();
                    if (currProject.AllFloor.Count > 0)
                    {
                        currChooseFloor = currProject.AllFloor[0];
                        m_undoManager = new UndoManager();
                        dicUndoMan.Add(currChooseFloor.Num, m_undoManager);
                        if (m_undoManager.CanUndo())
                        {
                            tsmiUndo.Enabled = true;
                        }
                        if (m_undoManager.CanRedo())
                        {
                            tsmiRedo.Enabled = true;
                        }

                        UpdateToolStates();
                    }

                    // The floor map is registered under the new UndoNum so that switching projects
                    // in the tree can find it.
                    if (!ProjectUndo.Keys.Contains<int>(currProject.UndoNum))
                    {
                        ProjectUndo.Add(currProject.UndoNum, dicUndoMan);
                    }

                    timer1.Enabled = true;
                    panel1.Enabled = true;
                    panel1.Visible = true;

                    if (panelShowAll != null)
                    {
                        panelShowAll.Enabled = true;
                    }

                    kcmFloorSave.Enabled = true;
                    if (this.listViewControl != null)
                    {
                        listViewControl.Enabled = true;
                    }

                    if (this.listViewControl2 != null)
                    {
                        listViewControl2.Enabled = true;
                    }
                }
                else
                {
                    // A non-drawing project disables the timer, the drawing panel, the floor save
                    // item and both list views.
                    timer1.Enabled = false;
                    panel1.Enabled = false;
                    panel1.Visible = false;

                    if (panelShowAll != null)
                    {
                        panelShowAll.Enabled = false;
                    }
                    kcmFloorSave.Enabled = false;

                    if (this.listViewControl != null)
                    {
                        listViewControl.Enabled = false;
                    }

                    if (this.listViewControl2 != null)
                    {
                        listViewControl2.Enabled = false;
                    }
                }

                // The tree is rebuilt after currProject and View_Common are set, because it marks
                // the current floor by name.
                ProjectTree();

                PipingHelper.RefleshDataSource(View_Common.CurrentFloor);
                if (View_Common.CurrentFloor != null)
                {
                    LocationHelper.RefleshLayout(currProject, View_Common.CurrentFloor);
                }
                tfNeedPaint = true;
                UpdateTwoScroll();

                // Resetting the flag makes the next open show the file dialog again.
                isOpenGhs = false;

                // Zoom runs with the current Scaling value, which is not reset here.
                Zoom();

                FlowChartCommon.Action(FlowAction.IDUS);
            }
            catch (System.Exception ex)
            {
                Logger.Write("FrmMain类中打开项目时出现问题,kcmProjectOpen_Click()." + ex.ToString());
            }

        }

        private void kcmProjectSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving needs an open workspace and a project with at least one floor; these
                // returns show a localized message but do not set isLastSaveFailed.
                if (currWork == null || currProject == null)
                {
                    MessageBox.Show(Localization.GetShonMsg("23028"));
                    return;
                }

                if (currProject.AllFloor.Count < 1)
                {
                    MessageBox.Show(Localization.GetShonMsg("23028"));
                    return;
                }

                // The global unit choices are stored in the project so that opening the file
                // restores them into UnitConversion.
                currProject.m_bCapacityKw = UnitConversion.m_bCapacityKw;
                currProject.m_bDimensionsMm = UnitConversion.m_bDimensionsMm;
                currProject.m_bLengthM = UnitConversion.m_bLengthM;
                currProject.m_bPressurePa = UnitConversion.m_bPressurePa;
                currProject.m_bTemperatureC = UnitConversion.m_bTemperatureC;
                currProject.m_bWeightKg = UnitConversion.m_bWeightKg;
                currProject.m_bVolumeUnit = UnitConversion.m_bVolumeUnit;

                // The area id is written from the local setting; opening a project later refuses
                // files whose area id differs from it.
                currProject.AreaId = LocalSetting.SettingPar.AREA;
                currProject.Language = LocalSetting.SettingPar.Language;

                // A false return marks the save as failed for IsSave, which then reports Cancel to
                // its caller.
                if (!FileMag.SaveProject(currProject, 0))
                    isLastSaveFailed = true;
            }
            catch (System.Exception ex)
            {
                // An exception during the save also counts as a failed save for IsSave.
                isLastSaveFailed = true;
                Logger.Write("FrmMain类中保存项目时出现问题,kcmProjectSave_Click()." + ex.ToString());
            }
        }

        private void kcmProjectOpenLast_Click(object sender, EventArgs e)
        {
            try
            {


                if (currWork == null)
                {
                    HomeWork home = new HomeWork();
                    currWork = home;
                }
                // This placeholder is replaced by the loaded project once a file is chosen.
                ProjectInfo Project = new ProjectInfo();
                //打开的路径
                string path = string.Empty;

                //获取最近使用文件信息
                List<ReserveInfo.UsedFile> files = ReserveInfo.ConfigHelperManager.getLastFiles();
                // A null recent-file list ends the command with no dialog.
                if (files == null)
                {
                    return;
                }
                else
                {
                    FrmOpenLast f = new FrmOpenLast(files);
                    if (DialogResult.OK == f.ShowDialog())
                    {
                        path = f.getFilePath();

                        // A null result from the loader ends the command quietly.
                        Project = FileMag.OpenLastProject(path);
                        if (Project == null)
                        {
                            return;
                        }

                        // Recent files are refused unless their area id matches the local setting,
                        // as for a normal open.
                        if (Project.AreaId != LocalSetting.SettingPar.AREA)
                        {
                            MessageBox.Show(Localization.GetShonMsg("23038"));
                            return;
                        }

                        // With projects open, the user must answer Yes or No before anything is
                        // replaced; Cancel stops the reopen. Either answer clears all open
                        // projects when the file is of their drawing kind; for a file of the other
                        // kind they are cleared only once the draw-kind prompt below is answered Yes.
                        if (currWork.AllProject.Count > 0)
                        {
                            // IsSave may save the current project or empty its floors before the
                            // list is cleared.
                            DialogResult rstDilog = IsSave();
                            if (rstDilog == DialogResult.Yes || rstDilog == DialogResult.No)
                            {
                                if (currProject == null || currProject.IsDrawProject == Project.IsDrawProject)
                                    currWork.AllProject.Clear(); //移除方案
                            }
                            else
                            {
                                return;
                            }
                        }

                        // Copy data is cleared only after the user has agreed to go on, so a
                        // Cancel above keeps it.
                        ClearGlobal();

                        // A No at the draw-kind prompt stops the reopen and keeps the open
                        // projects.
                        if (currProject != null)
                        {
                            // The two kind-change cases show different localized prompts; Yes in
                            // either removes every open project.
                            if (currProject.IsDrawProject == true && Project.IsDrawProject == false)
                            {
                                DialogResult rstDilog = MessageBox.Show(Localization.GetShonMsg("23021"), Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo);
                                if (rstDilog == DialogResult.No)
                                {
                                    return;
                                }
                                currWork.AllProject.Clear();
                            }
                            else if (currProject.IsDrawProject == false && Project.IsDrawProject == true)
                            {
                                DialogResult rstDilog = MessageBox.Show(Localization.GetShonMsg("23022"), Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo);
                                if (rstDilog == DialogResult.No)  //取消了覆盖
                                {
                                    return;
                                }
                                currWork.AllProject.Clear(); //移除方案
                            }
                        }

                        //判断打开工程是否有效
                        if (Project.AllFloor.Count < 1)
                        {
                            MessageBox.Show(Localization.GetShonMsg("23023"));
                            return;
                        }

                        // The reopened project takes the next UndoNum, which keys its undo map in
                        // ProjectUndo.
                        uProjNum++;
                        Project.UndoNum = uProjNum;

                        currProject = Project;
                        currChooseFloor = Project.AllFloor[0];

                        // View_Common is updated so that the helpers called below work on the
                        // reopened project and its first floor.
                        View_Common.CurProjectInfo = Project;
                        View_Common.CurrentFloor = currChooseFloor;

                        if (currProject == null)
                        {
                            return;
                        }
                        // Saved materials are loaded into the list views and the load calculator's
                        // material list is cleared, as for a normal open.
                        if (currProject.Materias != null)
                        {
                            ListViewMag.ChangeTypeReadMaterials(currProject.Materias);
                            BurthenCalc.MaterialList.Clear();
                        }

                        LoadACResolutions();

                        // Added under its name; the clearing above leaves no other open project of
                        // the same kind with that key.
                        currWork.AllProject.Add(currProject.ProjectName, currProject);

                        //打开的工程是可绘制工程的情况
                        if (currProject.IsDrawProject == true)
                        {
                            // As in the normal open, only the first floor gets an undo manager up
                            // front, and the map is registered under the project's UndoNum.
                            dicUndoMan = new Dictionary<int, UndoManager>();
                            dicUndoMan.Clear();
                            if (currProject.AllFloor.Count > 0)
                            {
                                currChooseFloor = currProject.AllFloor[0];
                                m_undoManager = new UndoManager();
                                dicUndoMan.Add(currChooseFloor.Num, m_undoManager);
                                if (m_undoManager.CanUndo())
                                {
                                    tsmiUndo.Enabled = true;
                                }
                                if (m_undoManager.CanRedo())
                                {
                                    tsmiRedo.Enabled = true;
                                }
                                UpdateToolStates();
                            }

                            if (!ProjectUndo.Keys.Contains<int>(currProject.UndoNum))
                            {
                                ProjectUndo.Add(currProject.UndoNum, dicUndoMan);
                            }

                            // A drawing project turns on the timer, the drawing panel, the floor
                            // save item and the list views, matching the normal open.
                            timer1.Enabled = true;
                            panel1.Enabled = true;
                            panel1.Visible = true;

                            if (panelShowAll != null)
                            {
                                panelShowAll.Enabled = true;
                            }

                            kcmFloorSave.Enabled = true;

                            if (this.listViewControl != null)
                            {
                                listViewControl.Enabled = true;
                            }

                            if (this.listViewControl2 != null)
                            {
                                listViewControl2.Enabled = true;
                            }
                        }//End if.



                        // The piping data, the tree and the flow chart are refreshed last, once
                        // currProject, currChooseFloor and View_Common all point at the reopened
                        // project.
                        PipingHelper.RefleshDataSource(View_Common.CurrentFloor);
                        ProjectTree();
                        FlowChartCommon.Action(FlowAction.IDUS);

                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.Write("FrmMain类中打开最近使用的项目文件时出现问题,kcmProjectOpenLast_Click()." + ex.ToString());
            }
        }

    }
}
