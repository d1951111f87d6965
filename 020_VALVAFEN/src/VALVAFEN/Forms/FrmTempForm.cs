/*
 * Lets the user build groups and assign units from one floor to them. The form works on deep
 * copies of the project's group and membership lists and writes them back only when OK passes
 * validation. InitData clones the lists, drops memberships whose SystemNum no longer exists on any
 * floor, and fills both trees and the floor combo; the combo then limits the right-hand tree to
 * one floor. Adding puts the checked units into every checked group, but only after
 * ValidateGroupIdus checks each group's unit and floor limits from its central control record.
 * After every list change BindTreeIdusGroup rebuilds the group tree, so the group-tree node tags
 * are the list objects themselves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using VALVAFEN.Comm;
using VALVAFEN.ACSystem;
using AlteVan;
using AlteVan.db5DataSetTableAdapters;
using System.IO;
using VALVAFEN.Room;
using VALVAFEN.Project;
using VALVAFEN.UIUtil;

namespace VALVAFEN.Forms
{
    public partial class FrmTempForm : MyForm
    {
        #region 变量
        Floor floor;
        /// <summary>
        /// The initializer runs before the constructor body, so this value is replaced there by the
        /// project's own floor list.
        /// </summary>
        List<Floor> AllFloor = View_Common.GetAllFloor();
        ProjectInfo currProject;
        /// <summary>
        /// Working copy of the memberships; each GroupIdus links one unit to one group through
        /// GroupId.
        /// </summary>
        List<GroupIdus> groupIdusList = new List<GroupIdus>();
        /// <summary>
        /// Working copy of the groups; its order fixes the order of the root nodes in treeGroup.
        /// </summary>
        List<Group> groupList = new List<Group>();
        #endregion
        #region 初始化

        public FrmTempForm(Floor currFloor, ProjectInfo project)
        {
            InitializeComponent();
            floor = currFloor;
            currProject = project;
            // From here on every floor lookup, binding and membership check uses the project's
            // floors.
            AllFloor = currProject.AllFloor;

        }

        /// <summary>
        /// All loading waits for Load, so the controls exist before they are filled.
        /// </summary>
        private void TempForm_Load(object sender, EventArgs e)
        {
            InitData(currProject);

        }

        #region 取节点个数
        /// <summary>
        /// Returns 1 when the node has children (a floor or group node) and 0 for a leaf; the
        /// caller compares the result with 1.
        /// </summary>
        private int Node(TreeNode tn)
        {
            try
            {
                if (tn.Nodes.Count == 0)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region 有nodes是父节点，对nodes和其父节点操作
        /// <summary>
        /// Used on the unit tree's mouse-down. A node with children passes the opposite of its
        /// current Checked value to all of them. A leaf that is checked clears its parent's check,
        /// so a floor and its units are not both marked.
        /// </summary>
        private void ParentNode(TreeNode tn)
        {
            try
            {
                if (Node(tn) == 1)
                {
                    foreach (TreeNode item in tn.Nodes)
                    {
                        // The children take the inverse of the parent's current state. For
                        // example, an unchecked floor makes all its units checked.
                        if (tn.Checked)
                        {
                            item.Checked = false;
                        }
                        else
                        {
                            item.Checked = true;
                        }
                    }
                }
                else
                {
                    if (tn.Checked)
                    {
                        tn.Checked = true;

                        // Root leaves have no parent, so the parent is only touched when it
                        // exists.
                        if (tn.Parent != null)
                        {
                            tn.Parent.Checked = false;
                        }
                    }
                    else
                    {
                        tn.Checked = false;
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion
        #endregion

        #region 事件
        /// <summary>
        /// Moves checked units into the checked groups. It needs a node selected in the unit tree
        /// and a root (group) node selected in the group tree.
        /// </summary>
        private void butAdd_Click(object sender, EventArgs e)
        {
            if (treeIdus.SelectedNode == null)
            {
                MessageBox.Show(Localization.GetShonMsg("12000"));
                return;
            }
            // A non-null Parent means a member node is selected rather than a group, and that is
            // refused with the same message as no selection.
            if (treeGroup.SelectedNode == null || treeGroup.SelectedNode.Parent != null)
            {
                MessageBox.Show(Localization.GetShonMsg("12001"));
                return;
            }
            else
            {
                // If any checked group would go over its central control's limits, nothing is
                // added.
                if (!ValidateGroupIdus(treeGroup))
                {
                    return;
                }
                AddIdus();
            }
        }
        /// <summary>
        /// Deletes every checked group, not just the selected one, together with all of its
        /// memberships. A member node being selected blocks the whole action.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (treeGroup.SelectedNode != null)
            {
                if (treeGroup.SelectedNode.Parent == null)
                {
                    try
                    {
                        foreach (TreeNode item in treeGroup.Nodes)
                        {
                            if (item.Checked)
                            {
                                Group group = item.Tag as Group;
                                // The node's Tag is the same instance held in groupList, because
                                // BindTreeIdusGroup tags nodes with the list elements, so a
                                // reference Remove finds it.
                                groupList.Remove(group);
                                // Memberships go with their group so that no orphan GroupIdus
                                // stays behind to be saved.
                                groupIdusList.RemoveAll(k => k.GroupId == group.Id);
                            }
                        }
                        BindTreeIdusGroup();
                    }
                    catch (Exception)
                    {

                        throw;
                    }
                }
            }
        }
        private void treeIdus_MouseDown_1(object sender, MouseEventArgs e)
        {
            if (sender as TreeView != null)
            {
                // GetNodeAt returns null for a click on empty space, which leaves no selection and
                // skips the check handling below.
                treeIdus.SelectedNode = treeIdus.GetNodeAt(e.X, e.Y);
            }
            if (treeIdus.SelectedNode != null)
            {
                ParentNode(treeIdus.SelectedNode);
            }
        }

        /// <summary>
        /// Keeps group checks and member checks apart. Clicking a member clears its group's check,
        /// and clicking a group clears the checks of all its members.
        /// </summary>
        private void treeGroup_MouseDown_1(object sender, MouseEventArgs e)
        {
            if (sender as TreeView != null)
            {
                treeGroup.SelectedNode = treeGroup.GetNodeAt(e.X, e.Y);
                if (treeGroup.SelectedNode != null)
                {
                    if (treeGroup.SelectedNode.Parent != null)
                    {
                        treeGroup.SelectedNode.Parent.Checked = false;
                    }
                    else
                    {
                        foreach (TreeNode item in treeGroup.SelectedNode.Nodes)
                        {
                            item.Checked = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Double-clicking a group opens the group dialog in mode 1 with that group and the shared
        /// group list.
        /// </summary>
        private void treeGroup_DoubleClick(object sender, EventArgs e)
        {
            if (treeGroup.SelectedNode != null && treeGroup.SelectedNode.Parent == null)
            {
                Group group = treeGroup.SelectedNode.Tag as Group;
                FrmAddTemPGoup frm = new FrmAddTemPGoup(1, currProject, groupList, group);
                if (DialogResult.OK == frm.ShowDialog())
                {
                }
                // The tree is rebuilt whatever the dialog returns, so any change the dialog made
                // to the passed group or list shows up.
                BindTreeIdusGroup();
                return;
            }
        }

        private void btnAddroup_Click(object sender, EventArgs e)
        {
            // Mode 0 with no group; the new group is read from the dialog's _Group only when it
            // returns OK.
            FrmAddTemPGoup frm = new FrmAddTemPGoup(0, currProject, groupList, null);
            if (DialogResult.OK == frm.ShowDialog())
            {
                groupList.Add(frm._Group);
            }
            BindTreeIdusGroup();
        }
        /// <summary>
        /// Removes every checked member node from the membership list, across all groups. Each Tag
        /// is the list's own GroupIdus instance, so Remove matches it by reference.
        /// </summary>
        private void butRemove_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < treeGroup.Nodes.Count; i++)
                {
                    for (int j = 0; j < treeGroup.Nodes[i].Nodes.Count; j++)
                    {
                        if (treeGroup.Nodes[i].Nodes[j].Checked)
                        {
                            GroupIdus go = treeGroup.Nodes[i].Nodes[j].Tag as GroupIdus;
                            groupIdusList.Remove(go);
                        }

                    }
                }
            }
            catch
            {

            }
            // Any exception in the loop is ignored, and the tree is rebuilt from whatever the list
            // holds at that point.
            BindTreeIdusGroup();
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Every group is checked against its limits here, not only the checked ones. On
                // failure the form stays open and the project is left unchanged.
                if (ValidateGroupIdusBtnOK(treeGroup))
                {
                    // The lists are written back as they are, including when they are empty.
                    currProject.groupList = Clone<Group>(groupList);
                    currProject.groupIdusList = Clone<GroupIdus>(groupIdusList);
                    // Setting DialogResult closes the modal form with OK.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written back, so all edits to the working lists are dropped.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 方法
        /// <summary>
        /// Adds checked units to every checked group. The floor is taken from the combo, and units
        /// are taken from the floor of the selected unit-tree node. A unit already in a group (same
        /// GroupId and UnitId) is skipped, so repeated adds do not duplicate it.
        /// </summary>
        private void AddIdus()
        {
            try
            {
                List<int> list = new List<int>();
                // With no floor chosen, nothing is added and the group tree is not rebuilt.
                Floor currFloor = cbosystem.SelectedItem as Floor;
                if (currFloor == null) return;
                foreach (TreeNode tNode in treeGroup.Nodes)
                {

                    if (!tNode.Checked)
                    {
                        continue;
                    }
                    // The indexes of the checked groups are recorded so that their checks can be
                    // restored after the rebuild clears them.
                    list.Add(tNode.Index);
                    //已选中的叶子节点
                    if (treeIdus.SelectedNode.Parent != null)
                    {

                        // A selected leaf stands for its whole floor: the loop walks all of the
                        // leaf's siblings under the parent floor node, not only the leaf.
                        TreeNode treeSelectNode = new TreeNode();
                        treeSelectNode = treeIdus.SelectedNode.Parent;
                        Group group = tNode.Tag as Group;
                        foreach (TreeNode item in treeSelectNode.Nodes)
                        {
                            // Duplicate test. If group G already holds unit 7, a checked unit 7
                            // yields one match and is skipped.
                            List<GroupIdus> groupIdus = groupIdusList.Where(o => o.GroupId == group.Id && o.IdusId == (item.Tag as IDACUnit).UnitId).ToList();
                            if (groupIdus.Count == 0)
                            {
                                if (item.Checked)
                                {
                                    GroupIdus idus = new GroupIdus();
                                    idus.Id = Guid.NewGuid();
                                    idus.GroupId = group.Id;
                                    idus.IdusId = (item.Tag as IDACUnit).UnitId;
                                    idus.SystemNum = (item.Tag as IDACUnit).SystemNum;
                                    // GroupName is filled from the group's Control property, while
                                    // the group tree shows the group's Name.
                                    idus.GroupName = group.Control;
                                    idus.ControlModel = group.ControlModel;
                                    idus.FloorId = currFloor.FloorId;
                                    idus.FloorName = currFloor.FloorName;
                                    idus.AreaId = (item.Tag as IDACUnit).RoomUnitId;
                                    idus.ControlType = group.ControlType;
                                    groupIdusList.Add(idus);
                                }
                            }
                        }
                    }
                    else//没选叶子节点，即源于select树选择的是第几楼层的第几分组            
                    {
                        Group tem = tNode.Tag as Group;

                        // A floor node was selected, so its own children are the candidate units.
                        foreach (TreeNode item in treeIdus.SelectedNode.Nodes)
                        {
                            List<GroupIdus> groupIdus = groupIdusList.Where(o => o.GroupId == tem.Id && o.IdusId == (item.Tag as IDACUnit).UnitId).ToList();
                            if (groupIdus.Count == 0)
                            {
                                if (item.Checked)
                                {
                                    GroupIdus idus = new GroupIdus();
                                    idus.Id = Guid.NewGuid();
                                    idus.GroupId = tem.Id;
                                    idus.GroupName = tem.Control;
                                    idus.IdusId = (item.Tag as IDACUnit).UnitId;
                                    idus.SystemNum = (item.Tag as IDACUnit).SystemNum;
                                    idus.ControlModel = tem.ControlModel;
                                    idus.FloorId = currFloor.FloorId;
                                    idus.FloorName = currFloor.FloorName;
                                    idus.AreaId = (item.Tag as IDACUnit).RoomUnitId;
                                    idus.ControlType = tem.ControlType;
                                    groupIdusList.Add(idus);
                                }
                            }
                        }
                    }
                }
                // The group indexes stay valid because adding units does not change groupList, and
                // the rebuild keeps its order.
                BindTreeIdusGroup(list);
            }
            catch (Exception ex)
            {
                // Errors are logged and the add is abandoned; memberships created before the error
                // stay in the list.
                VALVAFEN.Common.Logger.Write("FrmTempForm集中控制器添加内机出错：" + ex.Message);
                return;
            }
        }

        /// <summary>
        /// 验证添加集中器的数量是否有上限
        /// </summary>
        /// <returns></returns>
        private bool ValidateGroupIdus(TreeView tNode)
        {
            // Checks each checked group before an add. The limits come from the group's central
            // control row, and the new units are every checked unit under any floor node in the
            // unit tree that the group does not already hold.
            foreach (TreeNode item in tNode.Nodes)
            {
                if (item.Checked && item != null && item.Parent == null)
                {
                    Group group = item.Tag as Group;
                    // The row is looked up by the group's CentralControlID and then passed through
                    // the localization refresh; when it comes back null the limits are skipped.
                    db5DataSet.CentralControlRow control = CentralControHelper.GetControl(group.CentralControlID);
                    control = Localization.RefreshInfo_CentralControl(control);
                    List<GroupIdus> list = groupIdusList.Where(o => o.GroupId == group.Id).ToList();
                    //已经有多少
                    //正准添加多少 
                    int Countnew = 0;
                    // Only second-level nodes are counted, so the check state of a floor node
                    // itself does not count as a unit.
                    foreach (TreeNode node in treeIdus.Nodes)
                    {
                        foreach (TreeNode node1 in node.Nodes)
                        {
                            if (node1.Checked)
                            {
                                IDACUnit idus = node1.Tag as IDACUnit;
                                var list1 = list.Where(o => o.IdusId == idus.UnitId).ToList();
                                if (list1.Count == 0)
                                {
                                    Countnew++;
                                }

                            }

                        }
                    }

                    if (control != null && list != null)
                    {
                        // Example: with MaxIdusCount 16, a group holding 14 units plus 3 new ones
                        // gives 17, so the add is refused.
                        if (list.Count + Countnew > Convert.ToInt32(control.MaxIdusCount))
                        {
                            MessageBox.Show(string.Format(Localization.GetShonMsg("12006"), group.ControlType, control.MaxIdusCount));
                            return false;
                        }
                        // The floor check counts the floors already in the group plus the floor
                        // of the new units, and refuses the add only when that exceeds the limit.
                        var floors = list.Select(e => e.FloorId).ToList();
                        Floor selFloor = cbosystem.SelectedItem as Floor;
                        // Example: the group spans floors A and B and MaxFloorCount is 2; adding
                        // from C gives 3 distinct floors and is refused, while adding from A keeps
                        // 2.
                        if (Countnew > 0 && selFloor != null)
                        {
                            floors.Add(selFloor.FloorId);
                        }
                        if (floors.Distinct().Count() > control.MaxFloorCount)
                        {
                            MessageBox.Show(string.Format(Localization.GetShonMsg("12007"), group.ControlType, control.MaxFloorCount));
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Final check on OK. It runs over every group with its current memberships only, stops at
        /// the first group over a limit, and puts that group's name in front of the message.
        /// </summary>
        private bool ValidateGroupIdusBtnOK(TreeView tNode)
        {
            foreach (TreeNode item in tNode.Nodes)
            {
                // The nodes come from the root collection, so Parent is null for each of them.
                if (item != null && item.Parent == null)
                {
                    Group group = item.Tag as Group;
                    db5DataSet.CentralControlRow control = CentralControHelper.GetControl(group.CentralControlID);
                    control = Localization.RefreshInfo_CentralControl(control);
                    List<GroupIdus> list = groupIdusList.Where(o => o.GroupId == group.Id).ToList();
                    //已经有多少

                    if (control != null && list != null)
                    {
                        // Here the members already assigned are compared with the limit on their
                        // own; no pending units are counted.
                        if (list.Count > Convert.ToInt32(control.MaxIdusCount))
                        {
                            MessageBox.Show(string.Format(group.Name + " " + Localization.GetShonMsg("12006"), group.ControlType, control.MaxIdusCount));
                            return false;
                        }
                        if (list.Select(e => e.FloorId).Distinct().Count() > control.MaxFloorCount)
                        {
                            MessageBox.Show(string.Format(group.Name + " " + Localization.GetShonMsg("12007"), group.ControlType, control.MaxFloorCount));
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 询问用户是否确定删除
        /// </summary>
        private bool IsEnsureDelete()
        {
            try
            {
                // Asks a Yes/No question; only Yes returns true. If showing the box fails, the
                // error is shown, logged and treated as No.
                string strValue = Localization.GetShonMsg("12003");
                string Caption = Localization.GetShonMsg("12002");
                MessageBoxButtons button = MessageBoxButtons.YesNo;
                MessageBoxIcon icon = MessageBoxIcon.Question;
                DialogResult dr = MessageBox.Show(strValue, Caption, button, icon);
                //选择是
                if (dr == DialogResult.Yes)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("12004"), Localization.GetShonMsg("2000"));
                Logger.WriteSystemlog("IsEnsureDelete 方法有异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
                return false;
            }
        }
        /// <summary>
        /// After confirmation, a root node is removed from the tree itself. For a child node, the
        /// checked nodes under the same parent are removed. Only tree nodes are removed; groupList
        /// and groupIdusList are not changed.
        /// </summary>
        private void RemoveNode(TreeNode tn)
        {
            if (!IsEnsureDelete())
            {
                return;
            }
            if (tn.Parent == null)
            {
                tn.Remove();
            }
            else
            {
                try
                {
                    TreeNode parentNode = tn.Parent;
                    foreach (TreeNode node in parentNode.Nodes)
                    {
                        if (node != null)
                        {
                            if (node.Checked)
                                node.Remove();
                        }
                    }
                }
                catch (Exception)
                {

                    throw;
                }
            }
        }

        /// <summary>
        /// Fills the unit tree with one root per floor, tagged with the Floor. Each root's children
        /// are the floor's units, tagged with IN_Unit, which AddIdus and the validators read back
        /// as IDACUnit.
        /// </summary>
        private void BindTreeIdus()
        {
            // With no floor list, a message is shown and the tree keeps its current content.
            if (AllFloor == null)
            {
                MessageBox.Show(Localization.GetShonMsg("12005"), Localization.GetShonMsg("2000"));
                return;
            }
            treeIdus.Nodes.Clear();
            for (int i = 0; i < AllFloor.Count; i++)
            {
                TreeNode parentNode = new TreeNode();
                parentNode.Text = AllFloor[i].FloorName;
                parentNode.Tag = AllFloor[i];
                List<View_IDUS> idus = View_IDUS.GetAllIdus(AllFloor[i]);
                if (idus != null && idus.Count > 0)
                {
                    foreach (View_IDUS node in idus)
                    {
                        TreeNode childnode = new TreeNode();
                        childnode.Text = node.IN_Unit.SystemNum;
                        childnode.Tag = node.IN_Unit;
                        parentNode.Nodes.Add(childnode);
                    }
                }
                // A floor with no units still gets a root node, with no children.
                treeIdus.Nodes.Add(parentNode);
            }
            treeIdus.ExpandAll();
        }

        /// <summary>
        /// Same layout as BindTreeIdus, but for the one floor chosen in the combo; checks made in
        /// the old tree are lost.
        /// </summary>
        private void BindTreeIdus(Floor currfloor)
        {
            List<Floor> currFloorlist = new List<Floor>();
            currFloorlist.Add(currfloor);
            treeIdus.Nodes.Clear();
            for (int i = 0; i < currFloorlist.Count; i++)
            {
                TreeNode parentNode = new TreeNode();
                parentNode.Text = currFloorlist[i].FloorName;
                parentNode.Tag = currFloorlist[i];
                List<View_IDUS> idus = View_IDUS.GetAllIdus(currFloorlist[i]);
                if (idus != null && idus.Count > 0)
                {
                    foreach (View_IDUS node in idus)
                    {
                        TreeNode childnode = new TreeNode();
                        childnode.Text = node.IN_Unit.SystemNum;
                        childnode.Tag = node.IN_Unit;
                        parentNode.Nodes.Add(childnode);
                    }
                }
                treeIdus.Nodes.Add(parentNode);
            }
            treeIdus.ExpandAll();
        }


        /// <summary>
        /// Rebuilds the group tree from the working lists. This clears all group and member checks,
        /// and the member nodes of each group follow the list's order.
        /// </summary>
        private void BindTreeIdusGroup()
        {
            if (groupList != null)
            {
                treeGroup.Nodes.Clear();
                foreach (Group gr in groupList)
                {
                    TreeNode parentNode = new TreeNode();
                    // The group node text is its name with the control type in parentheses, for
                    // example "Name(Type)", and the tooltip shows the control model.
                    parentNode.Text = gr.Name + "({0})".FormatWith(gr.ControlType);
                    parentNode.Tag = gr;
                    parentNode.ToolTipText = gr.ControlModel;

                    if (groupIdusList != null)
                    {
                        List<GroupIdus> groupidus = groupIdusList.Where(o => o.GroupId == gr.Id).ToList();
                        foreach (GroupIdus idus in groupidus)
                        {
                            TreeNode childnode = new TreeNode();
                            childnode.Text = idus.SystemNum;
                            childnode.Tag = idus;
                            parentNode.Nodes.Add(childnode);
                        }
                    }

                    treeGroup.Nodes.Add(parentNode);
                }
            }
            treeGroup.ExpandAll();
        }
        /// <summary>
        /// Rebuilds and then re-checks the groups at the given root indexes; the last index becomes
        /// the selected node. Setting Checked raises AfterCheck, which turns the Delete button back
        /// on.
        /// </summary>
        private void BindTreeIdusGroup(List<int> list)
        {
            BindTreeIdusGroup();
            foreach (int k in list)
            {
                treeGroup.Nodes[k].Checked = true;
                treeGroup.SelectedNode = treeGroup.Nodes[k];
            }
        }

        /// <summary>
        /// Deep copies keep every edit in this form away from the project until OK.
        /// </summary>
        private void InitData(ProjectInfo currProject)
        {
            if (currProject.groupList != null)
            {
                // Both project lists are cloned only when groupList is set; otherwise the working
                // lists start empty.
                groupList = Clone<Group>(currProject.groupList);
                groupIdusList = Clone<GroupIdus>(currProject.groupIdusList);
                List<View_IDUS> viewIdus = new List<View_IDUS>();
                foreach (Floor flo in AllFloor)
                {
                    viewIdus.AddRange(View_IDUS.GetAllIdus(flo));
                }
                // Memberships are matched to existing units by SystemNum, not UnitId, across all
                // floors of the project.
                for (int i = 0; i < groupIdusList.Count; i++)
                {
                    if (!viewIdus.Exists(l => l.IN_Unit.SystemNum == groupIdusList[i].SystemNum))
                    {
                        groupIdusList.Remove(groupIdusList[i]);
                        // Stepping back after a removal keeps the next element from being skipped.
                        // Example: for [a, b, c] with b missing, i=1 removes b, falls back to 0,
                        // and the loop's i++ lands on c.
                        i--;
                    }
                }
                BindTreeIdusGroup();
            }
            // The unit tree and the combo are filled even when the project has no groups.
            BindTreeIdus();
            Bindcbosystem();

        }

        /// <summary>
        /// The data source is cleared first so that the display and value members are set before
        /// the floor list is bound.
        /// </summary>
        private void Bindcbosystem()
        {
            try
            {
                if (AllFloor != null)
                {
                    // Assigning a new data source can select the first floor, and through
                    // cbosystem_SelectedIndexChanged that narrows the unit tree to that floor.
                    cbosystem.DataSource = null;
                    cbosystem.ValueMember = "ID";
                    cbosystem.DisplayMember = "FloorName";
                    cbosystem.DataSource = AllFloor;
                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion

        /// <summary>
        /// Each floor change rebuilds the unit tree for that floor alone.
        /// </summary>
        private void cbosystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            Floor f = cbosystem.SelectedItem as Floor;
            BindTreeIdus(f);
        }

        /// <summary>
        /// Only checked units count, never floor nodes. Add is enabled only when at least one unit
        /// is checked and at least one group exists.
        /// </summary>
        private void treeIdus_AfterCheck(object sender, TreeViewEventArgs e)
        {
            int count = 0;
            foreach (TreeNode idusaTn in treeIdus.Nodes)
            {
                foreach (TreeNode node in idusaTn.Nodes)
                {
                    if (node.Checked == true)
                        count++;
                }
            }
            btnAdd.Enabled = count > 0 && treeGroup.Nodes.Count > 0;
        }

        /// <summary>
        /// Sets the button states from the check marks: Remove needs a checked member and Delete
        /// needs a checked group.
        /// </summary>
        private void treeGroup_AfterCheck(object sender, TreeViewEventArgs e)
        {
            int count = 0;
            int child_count = 0;
            foreach (TreeNode item in treeGroup.Nodes)
            {
                foreach (TreeNode childnode in item.Nodes)
                {
                    if (childnode.Checked == true)
                    {
                        child_count++;
                    }
                }
            }
            btnRemove.Enabled = child_count > 0;

            foreach (TreeNode item in treeGroup.Nodes)
            {
                if (item.Checked == true)
                {
                    count++;
                }
            }
            btnDelete.Enabled = count > 0;
        }

        #region 深克隆泛型相信内存法

        /// <summary>
        /// Makes a deep copy by writing the list to a memory stream with DataContractSerializer and
        /// reading it back. preserveObjectReferences is true, so objects shared within the list
        /// stay shared in the copy, and the graph size limit is int.MaxValue. The as cast gives
        /// null if the result is not a List&lt;T&gt;.
        /// </summary>
        private List<T> Clone<T>(object List)
        {
            using (Stream objectStream = new MemoryStream())
            {
                //利用 System.Runtime.Serialization序列化与反序列化完成引用对象的复制  
                System.Runtime.Serialization.DataContractSerializer serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(List<T>), null, int.MaxValue, false, true, null);
                serializer.WriteObject(objectStream, List);
                // The write leaves the stream at its end, so it must be rewound before reading.
                objectStream.Seek(0, SeekOrigin.Begin);
                return serializer.ReadObject(objectStream) as List<T>;
            }
        }

        #endregion


    }
}
