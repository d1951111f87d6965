/*
 * Menu, toolbar and context-menu handlers of the main form. Most of them open a modal dialog and
 * do nothing further with its result. The others read and change state the form shares across its
 * handlers: the open work and project, the chosen floor and unit, the copy flags and the undo
 * manager. Binding the project tree decides which project and floor are current. The notice banner
 * runs on timerMsg: each tick moves the label and reloads its text. Report export draws every
 * floor to an image first and then writes the report. Unit deletion removes the unit, records an
 * undo step and drops its connections before the views are refreshed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using VALVAFEN.Common;
using VALVAFEN.Room;
using VALVAFEN.Project;
using System.Xml.Linq;
using VALVAFEN.ACSystem;
using VALVAFEN.UndoSupport;
using AlteVan;
using System.ServiceModel;
using GarsaLin.Common;
using System.Diagnostics;
using VALVAFEN.ModelView;


namespace VALVAFEN
{
    public partial class FrmMain : Form, IUndoHandler
    {
        #region 更新项目文件信息
        /// <summary>
        /// 更新同开率
        /// </summary>
        private void UpdateSyncIndex()
        {
            try
            {
                if (currProject != null)
                {
                    //同开率最大100,最小30
                    if (currProject.SyncIndex >= 30 && currProject.SyncIndex <= 100)
                    {
                    }
                    else
                    { 
                    }
                }             
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中更新同开率时出现问题,UpdateSyncIndex()." + ex.ToString());
            }
        }

        /// <summary>
        /// 从服务器获取方案
        /// </summary>       
        private void picDownProject_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show("点击【工具栏】下载方案时有问题.", "提示");
                Logger.Write("FrmMain类中点击工具栏上传样板间按钮时出现问题,picTemplet_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 审核方案通过
        /// </summary>   
        private void picCheckOk_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (EndpointNotFoundException ex)
            {
                // EndpointNotFoundException is caught ahead of the general handler, so a service
                // that cannot be reached gives the user a network hint, while any other failure is
                // only logged.
                MessageBox.Show("提交结果至服务器失败,请检查网络连接.", "提示");
                Logger.Write("FrmMain类审核方案通过连接服务器异常:" + ex.ToString());
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中点击工具栏审核方案通过按钮时有问题,picCheckOk_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 审核方案不通过
        /// </summary>     
        private void picCheckNo_Click(object sender, EventArgs e)
        {
            try
            {   
            }
            catch (EndpointNotFoundException ex)
            {
                // Same split as the approve handler: only an unreachable service produces a
                // message box.
                MessageBox.Show("提交结果至服务器失败,请检查网络连接.", "提示");
                Logger.Write("FrmMain类审核方案不通过连接服务器异常:" + ex.ToString());
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中点击工具栏审核方案不通过按钮时有问题,picCheckNo_Click()." + ex.ToString());
            }
        }
        #endregion



        #region 项目树
        /// <summary>
        /// 进入软件后就默认登陆并开启文件，更新项目树视图
        /// </summary>
        public void BindListLogin(HomeWork Work)
        {
            // Rebuilds the tree from Work: one appended node per project, followed by one inserted
            // node per floor of that project. currProject and currChooseFloor are assigned inside
            // the loops, so they keep their earlier values when Work is null or has no projects.
            try
            {                
                //默认文件在服务器数据库中的状态值
                currWork = Work;
                // The tree is cleared before the null check, so a null Work still leaves an empty
                // tree and a null currWork.
                TreeClear();
                if (currWork != null)
                {
                    //获取正在使用的文件
                    Dictionary<string, ProjectInfo>.ValueCollection valueCol = currWork.AllProject.Values; 
                    foreach (ProjectInfo item in valueCol)
                    {
                        TreeAppend(item.ProjectName + "        ");
                        foreach (VALVAFEN.Room.Floor str in item.AllFloor)
                        {
                            TreeInser(str.FloorName + "       ");
                            // Overwritten on every pass, so after the loops this holds the last
                            // floor of the last project that had any floors.
                            currChooseFloor = str;                            
                        }
                        // Example: projects A (floors 1 and 2) and B (floor 3) leave currProject =
                        // B and currChooseFloor = floor 3. If B had no floors, currProject would
                        // be B while currChooseFloor stays floor 2 of A.
                        currProject = item;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中更新项目树视图时出现问题,ProjectTree()." + ex.ToString());
            }
        }
        #endregion


        #region 滚动通知消息信息
        /// <summary>
        /// 初始化公告栏信息
        /// </summary>
        private void InitPeopleCount()
        {
            // The bool returned by UploadUserSoftwareInfo is discarded, and that method already
            // catches its own exceptions, so these handlers only see failures raised outside it.
            try
            {
                //上传使用本软件的人数、软件版本和注册号等汇总信息
                UploadUserSoftwareInfo();
            }
            catch (EndpointNotFoundException ex)
            {
                Logger.Write("获取主界面上方滚动通知信息出错,ShowMessagesTitle()." + ex.ToString());
            }
            catch (Exception ex)
            {
                Logger.Write("获取主界面上方滚动通知信息的过程出错,ShowMessagesTitle()." + ex.ToString());
            }
        }

        /// <summary>
        /// 上传使用本软件的人数、软件版本和注册号等汇总信息
        /// </summary>
        /// <returns></returns>
        private bool UploadUserSoftwareInfo()
        {
            // Works out two address strings, reads the local version and registration number, and
            // sends them through two service calls. It returns true only when both calls finish
            // without an exception. Every caught exception is logged and turns into false.
            try
            {
                //局域网IP地址
                string ipAddr = "", ipAddr2 = "";
                //判断是否外网客户端用户请求IP地址
                if (DranoRen.NetManager.NetworkStyle == 1)
                {
                    //外网客户端限制访问内网
                    if (!CommonInfo.GetRealIPByWeb(out ipAddr, out ipAddr2))
                    {
                        //未成功获取到局域网地址
                        ipAddr = CommonInfo.GetLocalIPAddress();
                        // The fallback applies only when the web lookup reports failure. On
                        // success both values come from the lookup's out parameters.
                        ipAddr2 = "未能成功获取";
                    }
                }
                else
                {
                    //内网客户端
                    ipAddr = CommonInfo.GetLocalIPAddress();
                    // Clients whose NetworkStyle is not 1 never try the web lookup. The second
                    // value is always this fixed text.
                    ipAddr2 = "总部局域网";
                }

                //当前使用用户的软件版本号信息
                string version = CommonInfo.GetLocalVersion();
                //当前使用用户的注册码信息
                string RegisteredNum = CommonInfo.GetLocalRegisteredNum();
                //写入服务器数据库
                DranoRen.ServiceFacade.ServiceBase.Face.UpdateSoftwareInfo(DranoRen.ServiceFacade.UserBase.User.UserName, version, RegisteredNum, ipAddr);
                //记算IP地址详细信息
                DranoRen.ServiceFacade.ServiceBase.Face.UpdateSoftwareInfoForIPAddr(DranoRen.ServiceFacade.UserBase.User.UserName, ipAddr2);
                // The two calls run in order, so if the first one throws, the second is skipped
                // and false is returned.
                return true;
            }
            catch (EndpointNotFoundException ex)
            {
                Logger.Write("获取软件版本信息写入服务器数据库出错,GetUserSoftwareInfo()." + ex.ToString());
                return false;
            }
            catch (Exception ex)
            {
                Logger.Write("获取软件版本信息写入服务器数据库的过程出错,GetUserSoftwareInfo()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取所有系统滚动信息
        /// </summary>
        private void GetMsgContent()
        {
            try
            {
                // The timer is re-enabled and its interval reset every time this runs. Because
                // timerMsg_Tick calls this method, that happens on every tick.
                timerMsg.Enabled = true;
                timerMsg.Interval = 120;//调定时器定时时间
                //连接服务器读取消息
                DranoRen.ServiceEntity.ServiceData data = new DranoRen.ServiceEntity.ServiceData();
                //获取所有公告栏信息
                strMsg = data.sData;
            }
            catch (EndpointNotFoundException ex)
            {
                Logger.Write("获取主界面上方滚动通知信息出错,ShowMessagesTitle()." + ex.ToString());
            }
            catch (Exception ex)
            {
                Logger.Write("获取主界面上方滚动通知信息的过程出错,ShowMessagesTitle()." + ex.ToString());
            }
        }

        /// <summary>
        /// 滚动显示主界面上方滚动通知信息
        /// </summary>
        private void ShowMessagesTitle()
        {
            try
            {
                // strMsg is reassigned on every call, so clearing the label text elsewhere lasts
                // only until the next tick.
                kblMsgTitle.Text = strMsg;
                // At the 120 ms interval, 8 px per tick is about 66 px per second (8 × 1000 /
                // 120).
                kblMsgTitle.Left = kblMsgTitle.Left - 8;//控制移动的速度                                       
                // The check uses the label's right edge. Example: Left = 0 with a width of 90
                // gives Right = 90, and 90 − 100 < 0, so the label jumps back to the panel's right
                // side and scrolls in again.
                if (kblMsgTitle.Right - 100 < 0)
                {
                    kblMsgTitle.Left = kryptonPanel3.Width;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("获取主界面上方滚动通知信息的过程出错,ShowMessagesTitle()." + ex.ToString());
            }
        }

        /// <summary>
        /// 获取系统变量值定时器
        /// </summary>   
        private void timerMsg_Tick(object sender, EventArgs e)
        {
            // The current strMsg is drawn before the text is reloaded, so fresh content first
            // appears on the following tick.
            ShowMessagesTitle();
            GetMsgContent();                                   
        }

        /// <summary>
        /// 关闭滚动通知消息开关
        /// </summary>    
        private void kchbNotes_CheckedChanged(object sender, EventArgs e)
        {
            //关闭滚动通知消息开关
            if (timerMsg.Enabled)
            {
                // The toggle follows the timer's state, not the checkbox's Checked value. Stopping
                // also blanks the label. Restarting does not restore the text: the next tick's
                // ShowMessagesTitle does.
                kblMsgTitle.Text = "";
                timerMsg.Enabled = false;                              
            }
            else
            {                
                timerMsg.Enabled = true; 
            }
        }
        #endregion

        #region 菜单操作响应
        /// <summary>
        /// 房间维护
        /// </summary>
        private void btnRoomEdit_Click(object sender, EventArgs e)
        {            
            VALVAFEN.Forms.FrmRoomEdit editFrm = new VALVAFEN.Forms.FrmRoomEdit();
            // Setting Owner keeps the dialog tied to the main form. Several dialogs below skip
            // this and are opened without an owner.
            editFrm.Owner = this;
            // Neither dialog result triggers anything in this handler.
            if (editFrm.ShowDialog() == DialogResult.OK)
            {
            }
        }
        
        /// <summary>
        /// 界面设置
        /// </summary>
        private void kcmToolInterfaceSet_Click(object sender, EventArgs e)
        {
            VALVAFEN.Forms.FrmInterfaceSet frm = new VALVAFEN.Forms.FrmInterfaceSet();
            if (frm.ShowDialog() == DialogResult.OK)
            {                    
            }
        }

        /// <summary>
        /// 主菜单鼠标经过出现背景色
        /// </summary>
        private void changeColor()
        {
            // Each call subscribes both handlers once for every item present at that moment. Items
            // added later get no hover colouring, and a second call adds a second pair of
            // subscriptions.
            foreach (ToolStripItem item in toolStrip1.Items)
            {
                item.MouseEnter += new EventHandler(item_MouseEnter);
                item.MouseLeave += new EventHandler(item_MouseLeave);
            }
        }
        /// <summary>
        /// Leaving an item sets its text back to white. A sender that is not a ToolStripItem is
        /// ignored.
        /// </summary>
        private void item_MouseLeave(object sender, EventArgs e)
        {
            if (sender is ToolStripItem)
                (sender as ToolStripItem).ForeColor = Color.White;
        }
        /// <summary>
        /// Hovering turns the item's text black, so it stands out against the toolbar until
        /// MouseLeave resets it.
        /// </summary>
        private void item_MouseEnter(object sender, EventArgs e)
        {
            if (sender is ToolStripItem)
                (sender as ToolStripItem).ForeColor = Color.Black;
        }           
        
        /// <summary>
        /// 区域维护
        /// </summary>       
        private void 区域维护ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VALVAFEN.Forms.FrmAREAEdit editFrm = new VALVAFEN.Forms.FrmAREAEdit();
            editFrm.Owner = this;
            if (editFrm.ShowDialog() == DialogResult.OK)
            {
            }
        }
              
        /// <summary>
        /// 关闭方案
        /// </summary>
        private void tsmiClose_Click(object sender, EventArgs e)
        {
            // With no open project only the localized message is shown and nothing is closed.
            if (currProject == null)
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("23028"));
            }
            else
            {
                // Both Yes and No from IsSave lead to CloseWork. Cancel leaves the project open.
                // Any other result falls through and does nothing.
                DialogResult dr = IsSave(); //是否需要保存
                if (dr == DialogResult.Yes || dr == DialogResult.No)
                    CloseWork();
                else if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 关闭方案
        /// </summary>
        public void CloseWork()
        {
            // Closes without asking about saving, so callers that need the prompt must go through
            // IsSave first, as tsmiClose_Click does. Both references are cleared and the button
            // panel emptied before Init runs and panel1 is redrawn.
            currWork = null;
            currProject = null;
            pnl_Button.Controls.Clear();
            Init();
            panel1.Refresh();
        }
        
        /// <summary>
        /// 室内机属性设定
        /// </summary>
        private void AttibuteSetingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VALVAFEN.Forms.FrmODACEdit editFrm = new VALVAFEN.Forms.FrmODACEdit();
            editFrm.Owner = this;
            if (editFrm.ShowDialog() == DialogResult.OK)
            {
            }
        }
        
        /// <summary>
        /// 工程规格
        /// </summary>
        private void tsmiSpec_Click(object sender, EventArgs e)
        {
            if (currProject == null)
            {
                // The message offers OK and Cancel, but the choice is not read. With no project
                // the method ends here without opening FrmSpec.
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("23014"), VALVAFEN.Comm.Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            }
            else
            {
                VALVAFEN.Forms.FrmSpec editFrm = new VALVAFEN.Forms.FrmSpec(currProject);
                editFrm.Owner = this;
                if (editFrm.ShowDialog() == DialogResult.OK)
                {
                }
            }
        }       

        /// <summary>
        /// 选项设置
        /// </summary>
        private void tsmiSetting_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 静压维护
        /// </summary>
        private void 外机静压维护ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VALVAFEN.Forms.FrmOdusPressure editFrm = new VALVAFEN.Forms.FrmOdusPressure();
            editFrm.Owner = this;
            if (editFrm.ShowDialog() == DialogResult.OK)
            {
            }
        }
        #endregion

        #region 菜单选择响应
        /// <summary>
        /// 空调系统
        /// </summary>
        private void tsmiCentralControl_Click(object sender, EventArgs e)
        {
            // A missing work returns silently, while a missing project shows a message. The dialog
            // opens only when both are present.
            if (currWork == null)
            {
                return;
            }

            if (currProject == null)
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("23013"), VALVAFEN.Comm.Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return;
            }

            // The dialog receives whatever floor is currently chosen together with the project.
            VALVAFEN.Forms.FrmTempForm editFrm = new VALVAFEN.Forms.FrmTempForm(currChooseFloor, currProject);
            editFrm.Owner = this;
            if (editFrm.ShowDialog() == DialogResult.OK)
            {
            }
        }

        /// <summary>
        /// 配件清单
        /// </summary>
        private void 配件清单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (currProject == null)
            {
                // Same guard as ExportReport: no parts list is built without an open project.
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("23012"), VALVAFEN.Comm.Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return;
            }

            VALVAFEN.Forms.FrmPartsList editFrm = new VALVAFEN.Forms.FrmPartsList(currProject);
            editFrm.Owner = this;
            if (editFrm.ShowDialog() == DialogResult.OK)
            {
            }
        }
       
        /// <summary>
        /// 导出报表（流程图的Report）：保存对话框的文件类型为Excel、Word、PDF、参数表、CAD图纸.
        /// Asks for the file name, folder and type, saves each floor's drawing as the diagram image the
        /// reports read (NPOIHelper.OutputSysImgFilePath\FloorId.jpg), then writes the report of
        /// every floor of the project and marks the floors exported.
        /// </summary>
        private void ExportReport()
        {
            if (currProject == null)
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("23012"), VALVAFEN.Comm.Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return;
            }
            // The suggested file name is the project name. A cancelled dialog returns before any
            // image or report is written.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = currProject.ProjectName;
            dlg.Filter = "Excel|*.xls|Word|*.doc|PDF|*.pdf|参数表|*.xls|CAD|*.dwg";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // FilterIndex is 1-based, so it is reduced by one to index the array. Example: the
            // fourth filter gives index 3, "params". Both the Excel and the parameter-table
            // filters use *.xls, so only the index tells them apart.
            string kind = new[] { "xls", "doc", "pdf", "params", "dwg" }[dlg.FilterIndex - 1];
            // The folder and the bare name are passed on separately. The chosen extension is
            // dropped, and each exporter is handed only the folder and name.
            string FilePath = System.IO.Path.GetDirectoryName(dlg.FileName);
            string FileName = System.IO.Path.GetFileNameWithoutExtension(dlg.FileName);
            List<Floor> floors = currProject.AllFloor;
            bool written = false;
            try
            {
                NPOIHelper.OutputSysImgFilePath = System.IO.Path.Combine(Application.StartupPath, "temp");
                // The floor on screen is remembered, so the finally block can put it back even if
                // drawing a floor throws.
                Floor shown = currChooseFloor;
                try
                {
                    // The drawing area paints the chosen floor: each floor is chosen in turn.
                    foreach (Floor floor in floors)
                    {
                        currChooseFloor = floor;
                        // Each image has panel1's current width and height, so the panel's size at
                        // export time sets the size of every floor image.
                        using (Bitmap bmp = new Bitmap(panel1.Width, panel1.Height))
                        using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                        {
                            panel1.DrawToBitmap(bmp, new Rectangle(0, 0, panel1.Width, panel1.Height));
                            // The JPEG is encoded into memory so its header bytes can be changed
                            // before the file is written.
                            bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                            byte[] jpg = ms.ToArray();
                            // A JFIF header without a resolution (libgdiplus writes none) makes
                            // NPOI size the picture at 1 dpi: it is given the screen's 96 dpi.
                            if (jpg.Length > 18 && jpg[13] == 0) { jpg[13] = 1; jpg[14] = 0; jpg[15] = 96; jpg[16] = 0; jpg[17] = 96; }
                            // One file per floor, named by FloorId, is written to the temp folder
                            // that NPOIHelper.OutputSysImgFilePath was just set to. A file from an
                            // earlier export with the same FloorId is overwritten.
                            System.IO.File.WriteAllBytes(System.IO.Path.Combine(NPOIHelper.OutputSysImgFilePath, floor.FloorId + ".jpg"), jpg);
                        }
                    }
                }
                finally
                {
                    currChooseFloor = shown;
                }
                // Each case hands the whole floor list to one exporter. "params" opens the
                // parameter table as a modal form, and "dwg" does its work in the OutPutDWG
                // constructor.
                switch (kind)
                {
                    case "xls":
                        NPOIHelper.ExprotProjectReport(floors, currProject, FileName, FilePath);
                        break;
                    case "doc":
                        GarsaLin.Project.ExportWord.ExportWordFile(currProject, floors, FileName, FilePath);
                        break;
                    case "pdf":
                        GarsaLin.Project.ExportPdfBiz.ExportPdfFile(currProject, floors, FileName, FilePath);
                        break;
                    case "params":
                        VALVAFEN.Forms.FrmParameterTable frm = new VALVAFEN.Forms.FrmParameterTable(floors, FileName, FilePath, true, false);
                        frm.Owner = this;
                        frm.ShowDialog();
                        break;
                    case "dwg":
                        new VALVAFEN.Comm.OutPutDWG(currProject, floors, FileName, FilePath);
                        break;
                }
                // Reached only when every floor image and the chosen export completed without
                // throwing.
                written = true;
            }
            catch (Exception ex)
            {
                // The log names the chosen format, so failures can be told apart by type.
                Logger.Write("导出报表出错," + kind + ": " + ex.ToString());
                // the file is written when only the system's viewer that opens it fails to start
                written = ex is System.ComponentModel.Win32Exception;
                // the wait dialog runs on its own thread: it is closed before the message
                ThreadManager.IsClose();
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // IsClose runs on every path, so on failure it is called both before the message
                // and here.
                ThreadManager.IsClose();
            }
            // The floors are marked and the flow chart refreshed only after a successful export or
            // a Win32Exception. A cancelled dialog or any other failure leaves ReportIsExport
            // unchanged.
            if (written)
            {
                // Every floor passed to the exporters is marked, not only the one shown.
                floors.ForEach(p => p.ReportIsExport = true);
                FlowChartCommon.Action(FlowAction.IDUS);
            }
        }

        /// <summary>
        /// idac控制器列表
        /// </summary>
        private void IdacControllerList(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmIdacControllerList editFrm = new GarsaLin.Forms.FrmIdacControllerList();
            editFrm.Owner = this;
            if (editFrm.ShowDialog() == DialogResult.OK)
            {
            }
        }

        /// <summary>
        /// 修正系数
        /// </summary>
        private void tsmiFrostingCoefficient_Click(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmFrostingCoefficient frmFroster = new GarsaLin.Forms.FrmFrostingCoefficient();
            frmFroster.Owner = this;
            if (frmFroster.ShowDialog() == DialogResult.OK)
            {
            }
        }

        /// <summary>
        /// Opens the heating match coefficient dialog as an owned modal window. Neither result
        /// triggers any further action.
        /// </summary>
        private void tsmiHeatingMatchCoefficient(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmHeatingMatchCoefficient frmFroster = new GarsaLin.Forms.FrmHeatingMatchCoefficient();
            frmFroster.Owner = this;
            if (frmFroster.ShowDialog() == DialogResult.OK)
            {
            }
        }

        /// <summary>
        /// 外机修正系数
        /// </summary>
        private void 修正系数ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VALVAFEN.Forms.FrmEcelxImport frmFroster = new VALVAFEN.Forms.FrmEcelxImport();
            frmFroster.Owner = this;
            if (frmFroster.ShowDialog() == DialogResult.OK)
            {
            }
        }

        /// <summary>
        /// 错误提示(选配)
        /// </summary>
        private void btnopenError_Click(object sender, EventArgs e)
        {
            // The dialog is built from the current floor and opened without an owner.
            GarsaLin.Forms.FrmError errorFrm = new GarsaLin.Forms.FrmError(currChooseFloor);
            if (DialogResult.OK == errorFrm.ShowDialog())//弹出类
            {
            }
        }

        /// <summary>
        /// 内机修正系数
        /// </summary>
        private void 内机修正系数ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VALVAFEN.Forms.FrmCoolingHeatingCoefficient frm = new VALVAFEN.Forms.FrmCoolingHeatingCoefficient();
            if (DialogResult.OK == frm.ShowDialog())//弹出类
            {
            }
        }

        /// <summary>
        /// 外机新风静压表
        /// </summary>
        private void tsmiNewWind_Click(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmNewWindPressure frm = new GarsaLin.Forms.FrmNewWindPressure();
            if (DialogResult.OK == frm.ShowDialog())//弹出类
            {
            }
        }

        /// <summary>
        /// 内机静压高低顺序
        /// </summary>
        private void 内机静压高低顺序维护ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VALVAFEN.Forms.FrmidusPressEdit frm = new VALVAFEN.Forms.FrmidusPressEdit();
            if (DialogResult.OK == frm.ShowDialog())//弹出类
            { }
        }
        /// <summary>
        /// 语言选择
        /// </summary>
        private void tsmiFrmlangeuage_Click(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmLanguage frm = new GarsaLin.Forms.FrmLanguage();
            if (DialogResult.OK == frm.ShowDialog())//弹出类
            {
            }
        }

        /// <summary>
        /// 室内机推荐选项
        /// </summary>
        private void ParameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VALVAFEN.Forms.FrmParameterImport frm = new VALVAFEN.Forms.FrmParameterImport();
            if (DialogResult.OK == frm.ShowDialog())//弹出类
            { }
        }
        /// <summary>
        /// Opens the outdoor unit recommendation dialog. Neither result is acted on.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmODURecommend frm = new GarsaLin.Forms.FrmODURecommend();
            if (DialogResult.OK == frm.ShowDialog())//弹出类
            {
            }

        }
        #endregion

        #region 批量生成管道连接线菜单

        private void 快速连接竖线ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {                
                // Needs both an open project and a chosen floor, otherwise the click does nothing.
                if (currProject != null && currChooseFloor != null)
                {                                
                    //辅助批量生成管道连接线  
                    GarsaLin.Common.LocationHelper.mlstUndoCP = new List<UndoConnectPoint>();
                    //退回到原始状态
                    DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);                               
                    // A fresh undo list is set before the connect points are released and the
                    // lines are generated. Its Count afterwards therefore reflects only what this
                    // run added to it.
                    GarsaLin.Common.LocationHelper.QuickLinkLine(currChooseFloor); 
                    ClearErrLineWithoutConnMsg();                
                    //保存文件记录          
                    if (GarsaLin.Common.LocationHelper.mlstUndoCP.Count > 0)
                    {
                        // An undo step is recorded only when the run collected any connect points,
                        // so a run that links nothing adds no empty undo step.
                        AddCommand command = new AddCommand();
                        command.SetUndoTarget(null, GarsaLin.Common.LocationHelper.mlstUndoCP, null, null, null, null);
                        m_undoManager.AddUndoCommand(command, this);
                    }
                    // Set after every run, whether or not any line was made.
                    mbQuickLinkLineEnd = true;
                    //刷新配管DataSource
                    GarsaLin.Common.PipingHelper.RefleshDataSource(currChooseFloor);
                    //刷新系统图
                    FlowChartCommon.Action(FlowAction.IDUS);
                }
            }
            catch(Exception ex)
            {
                // Only the exception message is logged here, without the stack trace.
                Logger.Write("快速连线异常：" + ex.Message);
            }            
        }
        #endregion        

        /// <summary>
        /// Opens the options dialog. Neither result is acted on.
        /// </summary>
        private void tsmiFrmOptions_Click(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmOptions frm = new GarsaLin.Forms.FrmOptions();
            if (DialogResult.OK == frm.ShowDialog())
            {}
        }
        private void panel1_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the drawing area gives it focus, so key input goes to panel1 afterwards.
            panel1.Focus();
        }

        #region 分歧管复制粘贴
        /// <summary>
        /// The copy flags are set before the source is stored, so only the branch flag is on while
        /// the branch copy is taken.
        /// </summary>
        private void branchCopyMenu_Click(object sender, EventArgs e)
        {
            if (currChooseBranchUnit != null)
            {
                SetCopyGlobalParm(UnitType.branchUnit);
                currNeedCopyBranch = currChooseBranchUnit;
                CopySelectedUnit(true, currNeedCopyBranch);
            }
        }

        /// <summary>
        /// Uses UnitType.branchUnit_T, which turns on isNeedBranchTForCopy and turns off the plain
        /// branch flag.
        /// </summary>
        private void branchTCopyMenu_Click(object sender, EventArgs e)
        {
            if (currChooseBranchTUnit != null)
            {
                SetCopyGlobalParm(UnitType.branchUnit_T);
                currNeedCopyBranchT = currChooseBranchTUnit;
                CopySelectedUnit(true, currNeedCopyBranchT);
            }
        }

        private void ClearCopyCache()
        {
            // Only lstACGUID is emptied. The stored copy sources and flags keep their values.
            lstACGUID.Clear();
        }

        /// <summary>
        /// 粘贴分歧管
        /// </summary>
        private void branchPaste_Click(object sender, EventArgs e)
        {
            // The branch and mode-converter paste handlers share PasteCommon and pass true.
            PasteCommon(true);           
        }
        //刷新界面
        private void RefleshAfterPaste()
        {
            //计算机组和分歧管连接
            GarsaLin.Common.LocationHelper.RefleshLayout(currProject, currChooseFloor);
            //重新获取DataSource
            GarsaLin.Common.PipingHelper.RefleshDataSource(currChooseFloor);
            // Set after the layout and piping data are rebuilt, so the connection lines are
            // gathered again on the next pass. tfBusy is released before UpdateTwoScroll runs.
            DrawConnectLines.isGetConLineAgain = true;
            tfBusy = false;             
            UpdateTwoScroll();
        }
        #endregion

        #region 模块转换器复制粘贴
        /// <summary>
        /// Works like the branch copy: the flags are set for modelCovert before the unit is stored
        /// and copied.
        /// </summary>
        private void tsmiCopyModeConverter_Click(object sender, EventArgs e)
        {
            if (currChooseModeConvertUnit != null)
            {
                SetCopyGlobalParm(UnitType.modelCovert);
                currNeedCopyModeConvert = currChooseModeConvertUnit;
                CopySelectedUnit(true, currNeedCopyModeConvert);
            }
        }

        private void modeConvertPaste_Click(object sender, EventArgs e)
        {
            PasteCommon(true);
        }
        #endregion

        /// <summary>
        /// 室内机推荐
        /// </summary>     
        private void tsmiRecommendIdu_Click(object sender, EventArgs e)
        {
            // Opens the indoor unit recommendation dialog without an owner.
            GarsaLin.Forms.FrmRoomIdus frm = new GarsaLin.Forms.FrmRoomIdus();
            if (DialogResult.OK == frm.ShowDialog())////弹出类
            { }
        }

        private void tsmiFrmDesignCondition_Click(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmDesignCondition frm = new GarsaLin.Forms.FrmDesignCondition();
            if (DialogResult.OK == frm.ShowDialog())////弹出类
            { }
        }

        private void tsmiFrmBuilding_Click(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmBuilding frm = new GarsaLin.Forms.FrmBuilding();
            if (DialogResult.OK == frm.ShowDialog())////弹出类
            { }
        }

        private void tsmiFrmOUDAndIDUTube_Click(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmOUDAndIDUTube frm = new GarsaLin.Forms.FrmOUDAndIDUTube();
            if (DialogResult.OK == frm.ShowDialog())////弹出类
            { }
        }

        private void tsmiFrmBranchModel_Click(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmBranchModel frm = new GarsaLin.Forms.FrmBranchModel();
            if (DialogResult.OK == frm.ShowDialog())////弹出类
            { }
        }

        private void tsmiFrmBreaker_Click(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmBreaker frm = new GarsaLin.Forms.FrmBreaker();
            if (DialogResult.OK == frm.ShowDialog())////弹出类
            { }
        }
        private void kryptonPanel3_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// 主菜单工程维护里的上传方案文件
        /// </summary>      
        private void UploadProjectFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //判断登录认证是否为管理员
            if (!VALVAFEN.Common.NetworkManager.isCheckOK)
            {
                //主界面右下角菜单
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("23037"));
                return;
            }
            // Runs only when NetworkManager.isCheckOK is true. Otherwise the message above is
            // shown and the method returns.
            VALVAFEN.Project.FileMag.UpdateProject();
        }

        /// <summary>
        /// Opens the calculation parameter dialog. Neither result is acted on.
        /// </summary>
        private void tsmiFrmCalculateParameter_Click(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmCalculateParameter frm = new GarsaLin.Forms.FrmCalculateParameter();
            if (DialogResult.OK == frm.ShowDialog())////弹出类
            { }
        }

        private void tsMetricToIntch_Click(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmImperialUnit frm = new GarsaLin.Forms.FrmImperialUnit();
            if (DialogResult.OK == frm.ShowDialog())////弹出类
            { }
        }

        private void tsmiFrmFloorHeatingLoad_Click(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmFloorHeatingLoad frm = new GarsaLin.Forms.FrmFloorHeatingLoad();
            if (DialogResult.OK == frm.ShowDialog())////弹出类
            { }
        }

        private void tsmiFrmHotWater_Click(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmWaterContent frm = new GarsaLin.Forms.FrmWaterContent();
            if (DialogResult.OK == frm.ShowDialog())////弹出类
            { }
        }

        private void tsmiSeries_Click(object sender, EventArgs e)
        {
            VALVAFEN.Forms.FrmDisplaySeries frm = new VALVAFEN.Forms.FrmDisplaySeries();
            if (DialogResult.OK == frm.ShowDialog())//弹出类
            {
            }
        }

        private void tsmiSysCheck_Click(object sender, EventArgs e)
        {
            VALVAFEN.Forms.FrmSysCheck frm = new VALVAFEN.Forms.FrmSysCheck();
            if (DialogResult.OK == frm.ShowDialog())//弹出类
            {
            }
        }

        #region 模块转换器详情菜单

        /// <summary>
        /// 模块转换器详情
        /// </summary>
        private void ModelDetailMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a chosen mode converter the click does nothing. The detail form receives
                // the unit, the floor and the project.
                if (currChooseModeConvertUnit == null)
                {
                    return;
                }
                GarsaLin.Forms.FrmModeConvert editFrm = new GarsaLin.Forms.FrmModeConvert(currChooseModeConvertUnit, currChooseFloor, currProject);
                if (DialogResult.OK == editFrm.ShowDialog())//弹出类
                { }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中显示分歧管详情时出现问题,branchDetailMenu_Click()." + ex.ToString());
            }
        }
        #endregion

        #region 机组右键菜单
        /// <summary>
        /// 机组删除菜单
        /// </summary>
        private void generatorDeleteMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Both a chosen generator and a floor are required. IsEnsureDelete then asks for
                // confirmation, and declining leaves everything untouched.
                if (currChooseGeneratorUnti == null || currChooseFloor == null)
                {
                    return;
                }

                if (!IsEnsureDelete())
                {
                    return;
                }
                // The unit leaves the floor's list before the undo step is recorded with the same
                // unit object.
                currChooseFloor.GeneratorUntiList.Remove(currChooseGeneratorUnti);
                DeleteUnit_Undo(m_undoManager, currChooseGeneratorUnti);

                // When the deleted unit is the stored copy source, matched by UnitId, the copy
                // source and its flag are cleared, so a later paste cannot bring it back.
                if (isNeedGeneratorForCopy && currNeedCopyGenerator != null && currNeedCopyGenerator.UnitId == currChooseGeneratorUnti.UnitId)
                {
                    currNeedCopyGenerator = null;
                    isNeedGeneratorForCopy = false;
                }

                //删除与其他所有连接线的连接点
                DrawConnectLines.DeleteRelatedConnectPoint(currProject, currChooseFloor, currChooseGeneratorUnti, ref isMatching);
                //删除与它相连的所有管道
                DrawConnectLines.RemoveConnectLine(currChooseGeneratorUnti, currChooseFloor, currProject);
          
                // Connection lines are marked to be gathered again, the undo and tool buttons are
                // updated, and a repaint is requested before the piping data and the flow chart
                // are refreshed.
                DrawConnectLines.isGetConLineAgain = true;
                UpdateUndoType();
                UpdateToolStates();
                tfNeedPaint = true;
                //刷新配管DataSource
                GarsaLin.Common.PipingHelper.RefleshDataSource(currChooseFloor);
                //刷新侧视图
                View_Common.CurrentFloor.Checked = false;
                GarsaLin.Common.FlowChartCommon.Action(FlowAction.IDUS);
            }
            catch (System.Exception ex)
            {
                Logger.Write("FrmMain类中删除分歧管时出现问题,branchDeleteMenu_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 机组复制菜单
        /// </summary>
        private void generatorCopyMenu_Click(object sender, EventArgs e)
        {
            // Same copy sequence as the other units: flags for generator, store the source, copy
            // it.
            if (currChooseGeneratorUnti != null)
            {
                SetCopyGlobalParm(UnitType.generator);
                currNeedCopyGenerator = currChooseGeneratorUnti;
                CopySelectedUnit(true, currNeedCopyGenerator);
            }
        }

        /// <summary>
        /// 设置复制已选择
        /// </summary>       
        private void SetCopyGlobalParm(UnitType unitType)
        {
            // Each flag is true only for its own type, so at most one is on after a call. Example:
            // branchUnit_T sets only isNeedBranchTForCopy. A type that none of the flags covers
            // leaves them all false but still sets Copytype.
            isNeedGeneratorForCopy = unitType == UnitType.generator;
            isNeedBranchForCopy = unitType == UnitType.branchUnit;
            isNeedModeConvertForCopy = unitType == UnitType.modelCovert;
            isNeedRoomForCopy = unitType == UnitType.room;
            isNeedRadiantFloorHeatingForCopy = unitType == UnitType.floorHeating;

            isNeedWaterTankForCopy = unitType == UnitType.watertank;
            isNeedBranchTForCopy = unitType == UnitType.branchUnit_T;
            isNeedBranchGForCopy = unitType == UnitType.branchUnit_G;

            // Copytype holds the enum's integer value of the chosen type.
            Copytype = (Int32)unitType;
        }
        #endregion

        #region 机组详情菜单

        /// <summary>
        /// 机组详情菜单
        /// </summary>
        private void generatorDetailMenu_Click(object sender, EventArgs e)
        {
            if (currChooseGeneratorUnti == null)
            {
                return;
            }
            // The fourth argument is null. The form receives the project, the floor and the chosen
            // generator.
            GarsaLin.Forms.FrmGenerator editFrm = new GarsaLin.Forms.FrmGenerator(currProject, currChooseFloor, currChooseGeneratorUnti,null);
            if (editFrm.ShowDialog() == DialogResult.OK)
            {
            }
        }
        #endregion

        private void tsmiSys_Click(object sender, EventArgs e)
        {
  
        }

        #region 生活热水主机右键菜单复制删除详情菜单
        /// <summary>
        /// 生活热水主机复制
        /// </summary>
        private void WaterTankCopyMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // The copy is taken only when a water tank is chosen. Any exception is logged with
                // its stack trace.
                if (currChooseWaterTankUnit != null)
                {
                    SetCopyGlobalParm(UnitType.watertank);
                    currNeedCopyWaterTank = currChooseWaterTankUnit;
                    CopySelectedUnit(true, currNeedCopyWaterTank);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类," + "WaterTankCopyMenu_Click()." + ex.ToString() + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 生活热水主机详情
        /// </summary>
        private void WaterTankDetailMenu_Click(object sender, EventArgs e)
        {
            try
            {
                //联机操作
                bool isAccess = true;
                // The question is asked only while the floor's NeedPromptIDACSelected flag is set.
                // Answering No leaves the flag set, so it is asked again on the next click.
                if (currChooseFloor.NeedPromptIDACSelected)
                {
                    if (System.Windows.Forms.MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("23043"), VALVAFEN.Comm.Localization.GetShonMsg("2000"), System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        isAccess = false;
                    }
                }
                if (isAccess)
                {
                    // Cleared once the user goes ahead, so later clicks on this floor open the
                    // form without asking.
                    currChooseFloor.NeedPromptIDACSelected = false;
                    GarsaLin.Forms.FrmWaterTank editFrm = new GarsaLin.Forms.FrmWaterTank(currProject, currChooseFloor, currChooseWaterTankUnit);
                    if (editFrm.ShowDialog() == DialogResult.OK)
                    {
                        // A repaint is requested only when the form returns OK.
                        tfNeedPaint = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类," + "WaterTankDetailMenu_Click()." + ex.ToString() + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 生活热水主机删除
        /// </summary>
        private void WaterTankDeletemenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Follows the same steps as the generator deletion, but works on WaterTankUnitList
                // and the water tank copy source.
                if (currChooseWaterTankUnit == null || currChooseFloor == null)
                {
                    return;
                }
                if (!IsEnsureDelete())
                {
                    return;
                }
                currChooseFloor.WaterTankUnitList.Remove(currChooseWaterTankUnit);
                DeleteUnit_Undo(m_undoManager, currChooseWaterTankUnit);

                // The stored water tank copy is dropped only when its UnitId matches the deleted
                // unit.
                if (isNeedWaterTankForCopy && currNeedCopyWaterTank != null && currNeedCopyWaterTank.UnitId == currChooseWaterTankUnit.UnitId)
                {
                    currNeedCopyWaterTank = null;
                    isNeedWaterTankForCopy = false;
                }

                //删除与其他所有连接线的连接点
                DrawConnectLines.DeleteRelatedConnectPoint(currProject, currChooseFloor, currChooseWaterTankUnit, ref isMatching);
                //删除与它相连的所有管道
                DrawConnectLines.RemoveConnectLine(currChooseWaterTankUnit, currChooseFloor, currProject);

                // Same refresh sequence as after a generator deletion.
                DrawConnectLines.isGetConLineAgain = true;
                UpdateUndoType();
                UpdateToolStates();
                tfNeedPaint = true;
                //刷新配管DataSource
                GarsaLin.Common.PipingHelper.RefleshDataSource(currChooseFloor);
                //刷新侧视图
                View_Common.CurrentFloor.Checked = false;
                GarsaLin.Common.FlowChartCommon.Action(FlowAction.IDUS);
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类," + "WaterTankDeletemenu_Click()." + ex.ToString() + Environment.NewLine + ex.StackTrace);
            }
        }
        #endregion
        /// <summary>
        /// 粘贴机组
        /// </summary>
        private void generatorPaste_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same PasteCommon(true) path as the other paste handlers. This one also
                // logs any exception with its stack trace.
                PasteCommon(true);
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类," + "generatorPaste_Click()." + ex.ToString() + Environment.NewLine + ex.StackTrace);
            }
        }
        #region 空调系统菜单
        private void tsmiFrmOdusDesignCondition_Click(object sender, EventArgs e)
        {
            // Opens the outdoor unit design condition dialog as an owned modal window.
            GarsaLin.Forms.FrmOdusDesignCondition editFrm = new GarsaLin.Forms.FrmOdusDesignCondition();
            editFrm.Owner = this;
            if (DialogResult.OK == editFrm.ShowDialog())////弹出类
            { }
        }

        private void tsmiFrmSensibleheatofCool_Click(object sender, EventArgs e)
        {
            VALVAFEN.Forms.FrmSensibleheatofCool frm = new VALVAFEN.Forms.FrmSensibleheatofCool();
            frm.Owner = this;
            if (DialogResult.OK == frm.ShowDialog())////弹出类
            { }
        }
        #endregion
        #region 生活热水系统菜单
        private void tsmiFrmHW_WaterTankImport_Click(object sender, EventArgs e)
        {
            // Opens the water tank import dialog, owned by the main form.
            VALVAFEN.Forms.FrmHW_WaterTankImport frm = new VALVAFEN.Forms.FrmHW_WaterTankImport();
            frm.Owner = this;
            if (DialogResult.OK == frm.ShowDialog())////弹出类
            { }
        }

        private void tsmiFrmHW_GeneratorImport_Click(object sender, EventArgs e)
        {
            VALVAFEN.Forms.FrmHW_GeneratorImport frm = new VALVAFEN.Forms.FrmHW_GeneratorImport();
            frm.Owner = this;
            if (DialogResult.OK == frm.ShowDialog())////弹出类
            { }
        }

        private void tsmiFrmHW_WaterTank_Odus_Click(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmHW_WaterTank_Odus frm = new GarsaLin.Forms.FrmHW_WaterTank_Odus();
            frm.Owner = this;
            if (DialogResult.OK == frm.ShowDialog())////弹出类
            { }
        }

        private void tsmiFrmHW_WaterBoxVol_Click(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmHW_WaterBoxVol frm = new GarsaLin.Forms.FrmHW_WaterBoxVol();
            frm.Owner = this;
            if (DialogResult.OK == frm.ShowDialog())////弹出类
            { }
        }

        private void tsmiFrmHW_WaterPipe_Click(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmHW_WaterPipe frm = new GarsaLin.Forms.FrmHW_WaterPipe();
            frm.Owner = this;
            if (DialogResult.OK == frm.ShowDialog())////弹出类
            { }
        }
        #endregion
        #region 程序右下角选择缩放比
        private void BindScaling()
        {
            List<ListItem> SourceList = new List<ListItem>();
            this.cmbScaling.Items.Clear();
            // Walks from 150 down to 50 and keeps the multiples of 5, which gives 21 entries from
            // "150%" to "50%". Each Value holds the number without the percent sign.
            for (int i = 150; i >= 50; i--)
            {
                if (i % 5 == 0)
                {
                    ListItem tempItem = new ListItem();
                    tempItem.Text = i + "%";
                    tempItem.Value = i.ToString();
                    SourceList.Add(tempItem);
                }
            }

            this.cmbScaling.DataSource = SourceList;
            // Finds the 100 entry by its Value string so the list starts at 100%.
            ListItem number = SourceList.Find(o => o.Value == (100).ToString());
            try
            {
                // A failure while selecting the default is swallowed, leaving whatever selection
                // the data binding made.
                this.cmbScaling.SelectedItem = number;
            }
            catch
            {
            }
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Each click adds 0.05, for example 1.00 to 1.05. No bound is checked here before Zoom
            // applies it.
            Scaling += 0.05f;
            Zoom();
        }
        private void btnReduce_Click(object sender, EventArgs e)
        {
            // Each click subtracts 0.05, for example 1.00 to 0.95, with no bound checked here
            // before Zoom.
            Scaling -= 0.05f;
            Zoom();
        }

        #endregion
    }
}
