/*
 * Builds a parts list for one floor at a time: the combo box is filled with floors, and for the
 * chosen floor every View_IDUS with a selected model becomes a grid row showing its controllers of
 * types 1, 2 and 3 and its group control schemes. BindSystem must run before BindDgv, because
 * BindDgv reads the combo's selected Floor and returns early without one. BindDgv runs on load,
 * again through the Shown event, and on each selection change, rebuilding a fresh DataTable each
 * time. Export copies the grid cells into a second DataTable for NPOIHelper. ControlChange writes
 * controller edits back into the unit objects found through the Allfloor field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALVAFEN.ControlEx;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.UIUtil;
using System.Windows.Forms;
using VALVAFEN.ModelView;
using AlteVan;
using VALVAFEN.Room;
using VALVAFEN.Common;
using System.Data;
using GarsaLin.Common;
using System.Reflection;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 配件清单
    /// </summary>
    public partial class FrmPartsList : MyForm
    {
        /// <summary>
        /// Floors searched by ControlChange; set from the passed project in the constructor, then
        /// replaced by View_Common.GetAllFloor() when BindSystem runs on load.
        /// </summary>
        private List<Floor> Allfloor;


        private ProjectInfo currproject;//当前系统基本信息

        /// <summary>
        /// Holds the same ProjectInfo reference as currproject.
        /// </summary>
        private ProjectInfo projectTmp;//当前系统基本信息
       



        public FrmPartsList(ProjectInfo project)
        {
            // Must run first so that dvgparts exists before its DoubleBuffered property is set
            // below.
            InitializeComponent();
            currproject = project;
            Allfloor = currproject.AllFloor;
            projectTmp = project;
            
             // Form-level double buffering, so redraws on resize are painted off-screen in one
             // pass.
             this.SetStyle(ControlStyles.ResizeRedraw

                     | ControlStyles.AllPaintingInWmPaint

                             | ControlStyles.OptimizedDoubleBuffer, true);

            this.UpdateStyles();//支持双缓冲

            // DoubleBuffered is a protected property of Control, so it can only be set from
            // outside through reflection with the NonPublic and Instance flags.
            Type dgvsh = dvgparts.GetType();

            PropertyInfo dgvpiB = dgvsh.GetProperty("DoubleBuffered",

                    BindingFlags.Instance | BindingFlags.NonPublic);

            dgvpiB.SetValue(dvgparts, true, null);
        }

        /// <summary>
        /// 查询并绑定数据源
        /// </summary>
        private void BindDgv()
        {
            // The combo is bound to a List<Floor>, so SelectedItem is a Floor; with no selection
            // the method returns and the grid keeps its previous data.
            Floor floor = cbsystem.SelectedItem as Floor;
            if (floor == null) return;
            //初始化模板对象
            DataTable dt = new DataTable();
            // These names must match the DataPropertyName of the designer's grid columns, or the
            // bound columns stay empty.
            dt.Columns.Add(new DataColumn("System"));
            dt.Columns.Add(new DataColumn("IdusName"));
            dt.Columns.Add(new DataColumn("IdusNameCustomer"));
            dt.Columns.Add(new DataColumn("IdusID"));
            dt.Columns.Add(new DataColumn("SystemNum"));
            dt.Columns.Add(new DataColumn("Remote"));
            dt.Columns.Add(new DataColumn("Linecontrol"));
            dt.Columns.Add(new DataColumn("RomoteReciever"));
            dt.Columns.Add(new DataColumn("Control"));
            dt.Columns.Add(new DataColumn("YkCount"));
            dt.Columns.Add(new DataColumn("XkCount"));
            //从当前楼层选择设备
            List<GroupIdus> lstGroup = null;
            // Group assignments come from View_Common.CurProjectInfo, filtered to this floor; if
            // its list is null, lstGroup stays null and every row's Control cell is empty.
            if (View_Common.CurProjectInfo.groupIdusList != null)
            {
                lstGroup = View_Common.CurProjectInfo.groupIdusList.Where(o => o.FloorId == floor.FloorId).ToList();
            }
            List<View_IDUS> lstModel = View_IDUS.GetAllIdus(floor);
            foreach (View_IDUS model in lstModel)
            {
                // 遥控器=》遥控型号
                List<IdacController> clist = model.IdacControllerList;
               
                // A type is kept only if at least one controller of it has a nonzero quantity; the
                // kept list then holds all named controllers of that type, zero-quantity ones
                // included. Example: type 1 entries A (qty 2) and B (qty 0) give [A, B]; B alone
                // gives null.
                List<IdacController> ykCon = clist.Count == 0
                        ? null 
                        : clist.Where(o => o.ControllerType == 1 && o.Quantity!=0).ToList().Count <= 0 
                           ? null: clist.Where(o => o.ControllerType == 1 && o.ControllerName!=null).ToList();
                // 线控器 ====》 线控器型号
                List<IdacController> xkCon = clist.Count == 0
                        ? null 
                        : clist.Where(o => o.ControllerType == 2 && o.Quantity != 0).ToList().Count <= 0
                           ? null
                           : clist.Where(o => o.ControllerType == 2 && o.ControllerName != null).ToList();

                // Type 3 fills the RomoteReciever column, which the designer hides.
                List<IdacController> ykJd = clist.Count == 0
                        ? null
                        : clist.Where(o => o.ControllerType == 3 && o.Quantity != 0).ToList().Count <= 0
                           ? null
                           : clist.Where(o => o.ControllerType == 3 && o.ControllerName != null).ToList();
                
                // Groups are matched to the unit by UnitId; null when none match, which
                // GetstrByGrouplist turns into an empty string.
                List<GroupIdus> tempIdusGroup = lstGroup != null && lstGroup.Where(o => o.IdusId == model.IN_Unit.UnitId).ToList().Count > 0
                    ? lstGroup.Where(o => o.IdusId == model.IN_Unit.UnitId).ToList()
                    : null;
              
                //拿到型号值
                var idusobj = model.GetSelectModelItem();
                // Units with no selected model item get no row at all.
                if (idusobj == null) continue;
                DataRow dr = dt.NewRow();
                dr["SystemNum"] = model.IN_Unit.SystemNum;
                dr["System"] = floor.FloorName;
                dr["IdusName"] = idusobj.Name;
                dr["IdusNameCustomer"] = idusobj.NameCustomer;
                dr["IdusID"] = model.IN_Unit.UnitId;
                // Counts start at 0 and are overwritten only when a kept list exists for that
                // type.
                dr["YkCount"] = 0;
                dr["XkCount"] = 0;

                //遥控器型号和数量组合字符串
                string ykStr = string.Empty;
                if (ykCon != null)
                {
                    // Counts every kept entry, zero-quantity ones included, so it can exceed the
                    // entries shown in the text. Example: A x 2 and B x 0 give YkCount 2 but
                    // Remote "A x 2".
                    dr["YkCount"] = ykCon.Count;
                    //如果有多个遥控器 则 选择数量为0的就不显示
                    foreach (IdacController con in ykCon)
                    {
                        if(con.Quantity!=0)
                        ykStr += con.CustomerName + " x " + con.Quantity + ";";
                    }
                }
                // Every entry ends with ";", so the last character is cut. Example: "A x 2;C x 1;"
                // becomes "A x 2;C x 1".
                dr["Remote"] = ykStr != string.Empty ? ykStr.Substring(0, ykStr.Length - 1) : string.Empty;

                //线控器型号和数量组合字符串
                string xkStr = string.Empty;
                if (xkCon != null)
                {
                    dr["XkCount"] = xkCon.Count;
                    //如果有多个线控器 则 选择数量为0的就不显示
                    foreach (IdacController con in xkCon)
                    {
                        if (con.Quantity!=0)
                        xkStr += con.CustomerName + " x " + con.Quantity + ";";
                    }
                }
                // Same trimming as the remote column; both texts use CustomerName for the model.
                dr["Linecontrol"] = xkStr != string.Empty ? xkStr.Substring(0, xkStr.Length - 1) : string.Empty;


                string remoteReciever = string.Empty;// 遥控接收灯板
               
                if (ykJd != null)
                {
                    //如果有多个接收灯板 则 选择数量为0的就不显示
                    foreach (IdacController con in ykJd)
                    {
                        // Unlike the two columns above, this text uses ControllerName, and no
                        // count column is filled for type 3.
                        if(con.Quantity != 0)
                        remoteReciever += con.ControllerName + " x " + con.Quantity + ";";
                    }
                }
                dr["RomoteReciever"] = remoteReciever != string.Empty ? remoteReciever.Substring(0, remoteReciever.Length - 1) : string.Empty;


                //集中控制方案值组合字符串
                dr["Control"] = GetstrByGrouplist(tempIdusGroup);

                dt.Rows.Add(dr);
            }
            // Assigning a new table replaces the whole grid content on each call.
            dvgparts.DataSource = dt;
        }
              
        /// <summary>
        /// 绑定楼层信息
        /// </summary>
        private void BindSystem()
        {
            // 获取系统中所有的楼层信息
            Allfloor = View_Common.GetAllFloor();
            // The catch rethrows unchanged, so any binding error still reaches the caller.
            try
            {
                if (Allfloor != null)
                {
                    // The DataSource is cleared first so the members are set while unbound; then
                    // the floor list is attached and each item shows its FloorName.
                    cbsystem.DataSource = null;
                    cbsystem.ValueMember = "ID";
                    cbsystem.DisplayMember = "FloorName";
                    cbsystem.DataSource = Allfloor;
                }

            }
            catch (Exception)
            {
                throw;
            }
        }
        #region IEvents
        private void FrmPartsList_Load(object sender, EventArgs e)
        {
            // Floors are bound first so BindDgv finds a selected floor; the Shown handler rebuilds
            // the grid once more after the form appears.
            BindSystem();
            this.Shown += new EventHandler(cbsystem_SelectedIndexChanged);
            BindDgv();
        }

        /// <summary>
        /// 获取各楼层下的所有内机
        /// </summary>
        /// <param name="Allfloors">各楼层对象</param>
        /// <returns>IDUSlist</returns>
        public static List<View_IDUS> GetAllSystemIdus(List<Floor> Allfloors)
        {
            // Collects every View_IDUS of every room unit on every floor, in floor and room order.
            List<View_IDUS> retidus = new List<View_IDUS>();//最终返回IDUSLIST
            List<View_IDUS> tmpidus;//临时变量

            foreach (Floor floor in Allfloors)
            {
                tmpidus = new List<View_IDUS>();
                foreach (RoomUnit item in floor.AllRoomUnit)
                {
                    foreach (View_IDUS idus in item.ListViewIDUS)
                    {
                        retidus.Add(idus);
                    }
                }
            }

            return retidus;
        }

        /// <summary>
        /// 获得当前 当前系统下 个性化方案对象集合
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public static List<GroupIdus> GroupIdusList(ProjectInfo project)
        {
            // Returns the project's groupIdusList as read, which may be null.
            List<GroupIdus> groupidus = project.groupIdusList;
            return groupidus;
        }

        /// <summary>
        /// 获得当前 当前系统下 集中控制方案对象集合
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public static List<Group> GroupList(ProjectInfo project)
        {
            // Returns the project's groupList as read, which may be null.
            List<Group> group = project.groupList;
            return group;
        }

        /// <summary>
        /// 根据传入的内机ID和 控制器的型号 更新控制器，（如果没有就创建）
        /// </summary>
        /// <param name="NewControllerName">控制器型号</param>
        /// <param name="NewNum">选择个数</param>
        /// <param name="IdusId">内机ID</param>
        /// <param name="type">控制器类型,遥控器,线控器..</param>
        private bool ControlChange(string NewControllerName, string NewNum, Guid IdusId, int type)
        {
            // Finds the unit with IdusId across Allfloor, parses the ";" lists and rewrites that
            // unit's controllers of the given type; returns true once a unit is updated, false
            // when none matches or an exception occurs.
            try
            {
                List<View_IDUS> lstIdu = new List<View_IDUS>();
                lstIdu = GetAllSystemIdus(Allfloor);

                // Null when no unit carries the id, which skips the update and returns false.
                List<View_IDUS> tempidus = (lstIdu != null && lstIdu.Where(o => o.IN_Unit.UnitId == IdusId).ToList().Count > 0)
                    ? lstIdu.Where(o => o.IN_Unit.UnitId == IdusId).ToList()
                    : null;
                // Entries are split on ";" and empty parts are dropped. Blank names are also
                // removed, as are quantities equal to "0" together with their names. For example,
                // names "A;B" with nums "1;0" give names [A] and nums [1].
                string[] names = NewControllerName.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                string[] nums = NewNum.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (names != null && names.Length > 0)
                    names = names.Where(e => !string.IsNullOrWhiteSpace(e)).ToArray();
                if (nums != null && nums.Length > 0)
                {
                    // Filtering by index keeps names and quantities paired: a name is dropped only
                    // when the quantity at the same position is "0"; names past the end of nums
                    // are kept.
                    names = names.Where((e, k) => k >= nums.Length || nums[k].Trim() != "0").ToArray();
                    nums = nums.Where(e => e.Trim() != "0").ToArray();
                }

                if (tempidus != null)
                {
                    for (int i = 0; i < tempidus.Count; i++)
                    {
                        // The unit's existing controllers of the requested type, in list order.
                        List<IdacController> lst = tempidus[i].IdacControllerList.Where(o => o.ControllerType == type).ToList();
                        // 个数相同
                        if (lst.Count == names.Length)
                        {
                            // Same count: overwrite by position, so the j-th name replaces
                            // whatever the j-th controller had. Example: existing [X, Y] with
                            // names [A, B] become A and B.
                            for (int j = 0; j < names.Length; j++)
                            {
                                lst[j].ControllerName = names[j];
                                lst[j].Quantity = Utiltity.ConvertInt(nums[j]);
                                lst[j].IsStandard = false;
                            }
                        }
                        else if (names.Length > 0)
                        {
                            // 个数不同-1 原来的控制器不是空=》名称赋值；空=》新建对象，给对象赋值
                            tempidus[i].IdacControllerList.RemoveAll(k => k.ControllerType == type && !names.Contains(k.ControllerName));
                            // Different count: controllers whose names are gone were removed
                            // above; each new name updates its match or is appended. Example:
                            // existing [X], names [X, Z], nums [1, 3] give X x 1 and a new Z x 3.
                            for (int j = 0; j < names.Length; j++)
                            {
                                // Existing controllers are matched by name at any position in lst.
                                IdacController old = lst.FirstOrDefault(k => k.ControllerName == names[j]);
                                if (old != null)
                                {
                                    old.ControllerName = names[j];
                                    old.Quantity = Utiltity.ConvertInt(nums[j]);
                                    old.IsStandard = false;
                                }
                                else
                                {
                                    IdacController con = new IdacController();
                                    con.ControllerName = names[j];
                                    con.ControllerType = type;
                                    con.IsStandard = false;
                                    con.Quantity = Utiltity.ConvertInt(nums[j]);
                                    // A new controller is added only if its quantity is nonzero;
                                    // matched ones are kept even at zero.
                                    if (con.Quantity != 0)
                                        tempidus[i].IdacControllerList.Add(con);

                                }

                            }
                        }
                        else if (names.Length == 0 && lst.Count != 0)
                        {
                            // 取消选择 => 移除该类型的所有控制器
                            tempidus[i].IdacControllerList.RemoveAll(k=>k.ControllerType == type);
                        }
                        // Returns after the first matching unit, so at most one unit is changed
                        // per call.
                        return true;
                    }
                }
            }
            catch (Exception err)
            {
                // The error text is shown in a message box and the method falls through to return
                // false.
                MessageBox.Show(err.Message);
            }
            return false;
            
            

        }
       
        /// <summary>
        /// 根据方案列表数据 返回对应的字符串
        /// </summary>
        /// <param name="lstGroup"></param>
        /// <returns></returns>
        private string GetstrByGrouplist(List<GroupIdus> lstGroup)
        {
            // Null and empty lists both give an empty string.
            if (lstGroup == null || lstGroup.Count == 0)
            {
                return string.Empty;
            }
            else
            {
                string str = string.Empty;
                foreach (GroupIdus item in lstGroup)
                {
                    // A separator goes before every entry but the first, so no trailing ";" is
                    // left.
                    if (str != string.Empty) str += ";";
                    // GroupName and ControlModel are joined with no space. Example: (G1, M) and
                    // (G2, N) give "G1M;G2N".
                    str += item.GroupName + item.ControlModel;
                }
                return str;
            }
        }
        #endregion

        #region IEvents

        private void dvgparts_DoubleClick(object sender, EventArgs e)
        {
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            // Only closes the dialog with OK; the grid's data is not written anywhere here.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// 导出配件清单-生成Excel文档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                string Filter = "Excel 文件(*.Excel)|*.xls;||";
                SaveFileDialog SD = new SaveFileDialog();
                // A new dialog starts with an empty FileName, so "Detault" is always offered as
                // the default name.
                if (string.IsNullOrEmpty(SD.FileName)) SD.FileName = "Detault";
                SD.Filter = Filter;
                if (SD.ShowDialog() == DialogResult.OK)
                {
                    DataTable dt = new DataTable();
                    // The export is built from the grid's cells, not from the table that BindDgv
                    // bound.
                    dt = Getdt(dvgparts);
                    NPOIHelper.Export(dt, "配件清单", SD.FileName);
                }
            }

            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 获取导出数据
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        private DataTable Getdt(DataGridView dgv)
        {

            // Seven columns with display names; the id and count columns are not exported.
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("系统标识"));
            dt.Columns.Add(new DataColumn("内机型号"));
            dt.Columns.Add(new DataColumn("内机标识"));
            dt.Columns.Add(new DataColumn("遥控器"));
            dt.Columns.Add(new DataColumn("线控器"));
            dt.Columns.Add(new DataColumn("遥控接收灯板"));
            dt.Columns.Add(new DataColumn("集中控制方案"));

            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                DataRow dr = dt.NewRow();
                dr["系统标识"] = dgv.Rows[i].Cells["colsystem"].Value.ToString();
                // Takes the hidden IdusName column, not the visible customer model name; the
                // hidden receiver column is exported as well.
                dr["内机型号"] = dgv.Rows[i].Cells["Colidusmodel1"].Value.ToString();
                dr["内机标识"] = dgv.Rows[i].Cells["SystemNum"].Value.ToString();
                dr["遥控器"] = dgv.Rows[i].Cells["ColRemote"].Value.ToString();
                dr["线控器"] = dgv.Rows[i].Cells["collinecontrol"].Value.ToString();
                dr["遥控接收灯板"] = dgv.Rows[i].Cells["ColRomoteReciever"].Value.ToString();
                dr["集中控制方案"] = dgv.Rows[i].Cells["Colcontrol"].Value.ToString();
                dt.Rows.Add(dr);
            }
            return dt;
        }


        /// <summary>
        /// 修改系统选项时重置datasouce
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbsystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the grid for the newly selected floor; also wired to the form's Shown
            // event.
            BindDgv();
        }
        #endregion


        #region otherthings
        /// <summary>
        /// Builds a similar table for one floor, but takes only the first controller of each type,
        /// matches groups by SystemNum instead of UnitId, uses only the first group and fills no
        /// count columns.
        /// </summary>
        private void InitData(ProjectInfo project, Floor curfloor)
        {
            // This local list shadows the field and holds only curfloor.
            List<Floor> Allfloor = new List<Floor>();
            Allfloor.Add(curfloor);
            List<GroupIdus> lstGroupIdus = project.groupIdusList;
            DataTable dt = new DataTable();//定义新表
            #region DataTable初始化
            dt.Columns.Add(new DataColumn("System"));
            dt.Columns.Add(new DataColumn("IdusName"));
            dt.Columns.Add(new DataColumn("IdusNameCustomer"));
            dt.Columns.Add(new DataColumn("IdusID"));
            dt.Columns.Add(new DataColumn("SystemNum"));
            dt.Columns.Add(new DataColumn("Remote"));
            dt.Columns.Add(new DataColumn("Linecontrol"));
            dt.Columns.Add(new DataColumn("RomoteReciever"));
            dt.Columns.Add(new DataColumn("Control"));

            #endregion

            foreach (Floor floor in Allfloor)
            {
                List<View_IDUS> tempIdusList = View_IDUS.GetAllIdus(floor);
                foreach (View_IDUS model in tempIdusList)
                {
                    IdacController yikong = null, xikong = null, jijchong = null;
                    List<IdacController> controllers = model.IdacControllerList;
                    // The first controller of each type is taken whatever its quantity, so a
                    // zero-quantity controller still shows as "name x 0".
                    yikong = controllers.Count == 0 || controllers.Where(o => o.ControllerType == 1).ToList().Count <= 0 ? null : controllers.Where(o => o.ControllerType == 1).ToList()[0];
                    xikong = controllers.Count == 0 || controllers.Where(o => o.ControllerType == 2).ToList().Count <= 0 ? null : controllers.Where(o => o.ControllerType == 2).ToList()[0];
                    jijchong = controllers.Count == 0 || controllers.Where(o => o.ControllerType == 3).ToList().Count <= 0 ? null : controllers.Where(o => o.ControllerType == 3).ToList()[0];
                    List<GroupIdus> tempIdusGroup = lstGroupIdus != null && lstGroupIdus.Where(o => o.SystemNum == model.IN_Unit.SystemNum).ToList().Count > 0
                        ? lstGroupIdus.Where(o => o.SystemNum == model.IN_Unit.SystemNum).ToList() : null;

                    var idusobj = model.GetSelectModelItem();
                    if (idusobj == null) continue;
                    DataRow newrow = dt.NewRow();
                    newrow["SystemNum"] = model.IN_Unit.SystemNum;
                    newrow["System"] = floor.FloorName;
                    newrow["IdusName"] = idusobj.Name;
                    newrow["IdusNameCustomer"] = idusobj.NameCustomer;
                    newrow["IdusID"] = model.IN_Unit.UnitId;
                    // Uses ControllerName rather than CustomerName; an empty name gives an empty
                    // cell.
                    newrow["Remote"] = yikong != null && yikong.ControllerName != string.Empty ? yikong.ControllerName + " x " + yikong.Quantity : string.Empty;
                    newrow["Linecontrol"] = xikong != null && xikong.ControllerName != string.Empty ? xikong.ControllerName + " x " + xikong.Quantity : string.Empty;
                    newrow["RomoteReciever"] = jijchong != null && jijchong.ControllerName != string.Empty ? jijchong.ControllerName + " x " + jijchong.Quantity : string.Empty;
                    // Only the first matching group is shown, with no ";" joining.
                    newrow["Control"] = tempIdusGroup != null && tempIdusGroup.Count > 0 ? tempIdusGroup[0].GroupName + tempIdusGroup[0].ControlModel : string.Empty;
                    dt.Rows.Add(newrow);
                }

                // Set inside the floor loop; with the single floor it is assigned once.
                this.dvgparts.DataSource = dt;
            }
        }




        #endregion
    }
}
