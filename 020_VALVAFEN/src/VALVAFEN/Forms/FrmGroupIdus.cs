/*
 * Lets the user put one indoor unit on one floor into a group of the project, with a central
 * control scheme and a controller model for that group. The constructor fills the scheme list and
 * shows the unit's existing assignments from the project's groupIdusList in the grid. It then
 * loads the first of them for editing, or switches to add mode when there are none. Picking a
 * scheme reloads the model list for it, and picking a model shows that model's remark. OK either
 * reuses a group whose name, model ID and model all match, or creates a group after checking that
 * its name is unused, and then links or relinks the unit to it. All changes are made directly on
 * the ProjectInfo lists passed in, and gi carries the assignment picked in the grid to the edit
 * path of OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.ControlEx;
using VALVAFEN.Project;
using VALVAFEN.UIUtil;
using AlteVan;

using CentralControlRow = AlteVan.db5DataSet.CentralControlRow;
namespace VALVAFEN.Forms
{
    public partial class FrmGroupIdus : MyForm
    {
        Group currNode = new Group();
        /// <summary>
        /// Together with IdusId, this is the key that selects this unit's rows from groupIdusList,
        /// both for the grid and for edit mode.
        /// </summary>
        Guid FloorId;
        Guid IdusId;
        private ProjectInfo currProject;
        private string SystemNum;
        /// <summary>
        /// The assignment that OK edits when not in add mode; it is set from the first grid row in
        /// the constructor and from each clicked row after that.
        /// </summary>
        GroupIdus gi;
        /// <summary>
        /// Set only in the constructor, when the unit has no assignments; nothing here resets it,
        /// so every OK in this dialog then takes the add branch.
        /// </summary>
        private bool IsAdd = false;
        public FrmGroupIdus(Guid _FloorId, Guid _IdusId, ProjectInfo project, string _SystemNum)
        {
            InitializeComponent();
            FloorId = _FloorId;
            IdusId = _IdusId;
            currProject = project;
            SystemNum = _SystemNum;
            // Must run before SelectedIndex is set, because the combo needs its data source. Index
            // 0 also requires the helper to return at least one scheme.
            bingcobdata();
            // The scheme combo's selection handler is what fills cbosolutionModel with that
            // scheme's models, and the model handler then fills the remark.
            cbosolution.SelectedIndex = 0;
   
            List<GroupIdus> newList = new List<GroupIdus>();
            if (currProject.groupIdusList == null)
            {
                // Giving the project an empty list here lets Edit and the filter below run without
                // null checks.
                currProject.groupIdusList = newList;
            }
            // This list only decides between edit and add mode; Edit builds the grid rows itself
            // with the same filter.
            newList = currProject.groupIdusList.Where(k => k.IdusId == IdusId && k.FloorId == FloorId).ToList();
            Edit();

            gi = null;
            if (newList != null && newList.Count > 0)
            {
                if (dgvcontrol.Rows.Count > 0)
                {
                    var fistRow = dgvcontrol.Rows[0];
                    if (fistRow != null)
                    {
                        dgvcontrol.Rows[0].Selected = true;
                        // The hidden Id cell is matched against each assignment by string form, so
                        // gi is the project's own object and edits to it change the project.
                        gi = currProject.groupIdusList.Where(e => e.Id.ToString() == fistRow.Cells["Id"].Value.ToString()).FirstOrDefault();
                        txtGroupName.Text = fistRow.Cells["GroupName"].FormattedValue.ToString();
                        // Setting Text on a drop-down list selects the matching item and rebinds
                        // the model list. The model text must therefore be set after this line, or
                        // the rebinding would replace it.
                        cbosolution.Text = fistRow.Cells["ControlType"].Value.ToString();
                        cbosolutionModel.Text = fistRow.Cells["ControlModel"].Value.ToString();
                    }
                }
            }
            else
            {
                IsAdd = true;
                if (currProject.groupList != null && currProject.groupList.Count>0)
                {
                    // With no assignment to show, the first group of the project is suggested as
                    // the default name, scheme and model.
                    Group group = currProject.groupList.FirstOrDefault();
                   txtGroupName.Text = group.Name;
                   cbosolution.Text = group.ControlType;
                   cbosolutionModel.Text = group.ControlModel;
                }
            }
        }
        /// <summary>
        /// 绑定主表数据
        /// </summary>
        private void Edit()
        {
            // When either id is the default Guid, the grid keeps its current data source.
            if (FloorId != new Guid() && IdusId != new Guid())
            {
                var DT = new DataTable();
                DT.Columns.Add(new DataColumn("Id"));
                DT.Columns.Add(new DataColumn("GroupID"));
                DT.Columns.Add(new DataColumn("GroupName"));
                DT.Columns.Add(new DataColumn("ControlType"));
                DT.Columns.Add(new DataColumn("ControlModel"));
                var groupIdusList = currProject.groupIdusList.Where(k => k.IdusId == IdusId && k.FloorId == FloorId).ToList();

                foreach (GroupIdus gIdus in groupIdusList)
                {
                    DataRow drNew = DT.NewRow();
                    drNew["Id"] = gIdus.Id;
                    drNew["GroupID"] = gIdus.GroupId;
                    // Every assignment's GroupId must exist in groupList, since Name is read from
                    // the match with no null check.
                    drNew["GroupName"] = currProject.groupList.Where(e => e.Id == gIdus.GroupId).FirstOrDefault().Name;
                    drNew["ControlType"] = gIdus.ControlType;
                    drNew["ControlModel"] = gIdus.ControlModel;
                    DT.Rows.Add(drNew);
                }
                // Rebinding a fresh table replaces all rows, so calling this again after a save
                // shows the updated assignments.
                dgvcontrol.DataSource = DT;
            }
        }

        /// <summary>
        /// 绑定控制方案数据
        /// </summary>
        private void bingcobdata()
        {
            List<CentralControlRow> contrals = new List<CentralControlRow>();
            // The helper receives 0 when the setting says China and 1 otherwise.
            int IsCn = VALVAFEN.Common.LocalSetting.SettingPar.IsChina ? 0 : 1;
            List<string> listid = new List<string>();

            try
            {
                var data = CentralControHelper.GetContral(IsCn);
                // Only the first row for each localized name is kept. For example, rows named A, A
                // and B give two entries, A from the first row and then B.
                if (Localization.Lang == "lang-zh")
                {
                    foreach (CentralControlRow item in data)
                    {
                        if (!listid.Contains(item.ControlNameCN))
                        {
                            listid.Add(item.ControlNameCN);
                            contrals.Add(item);
                        }
                    }
                }
                else
                {
                    foreach (CentralControlRow item in data)
                    {
                        if (!listid.Contains(item.ControlNameEN))
                        {
                            listid.Add(item.ControlNameEN);
                            contrals.Add(item);
                        }
                    }
                }

                // ValueMember is ID, so SelectedValue is the ID of the first row kept for the
                // chosen name.
                cbosolution.DataSource = contrals;
                cbosolution.ValueMember = "ID";
                cbosolution.DisplayMember = Localization.Lang == "lang-zh" ? "ControlNameCN" : "ControlNameEN"; ;

            }
            catch (Exception)
            {
                // Rethrows unchanged, so a load failure ends the constructor with the original
                // exception.
                throw;
            }
        }

       
        /// <summary>
        /// Returns true when the trimmed name is not used by any group, or when there are no
        /// groups. The comparison is exact and case-sensitive.
        /// </summary>
        public bool CheckGroup_Name(string Group_Name)
        {
            if (currProject.groupList != null && currProject.groupList.Where(e => e.Name == Group_Name.Trim()).Count() > 0)
            {
                return false;
            }
            else
                return true;
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it; nothing in the project lists
            // is undone.
            DialogResult = DialogResult.Cancel;
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            Group group;

            try
            {
                // Whitespace-only names are rejected the same way as empty ones.
                if (string.IsNullOrWhiteSpace(this.txtGroupName.Text))
                {
                    MessageBox.Show(Localization.GetShonMsg("1035"));
                    return;
                }

                if (IsAdd)
                {
                    Guid GroupID;
                    // Reuses an existing group only when name, model ID (or the scheme's first-model ID
                    // that projects saved before hold) and model all match; the
                    // name is trimmed here but the model text is not, so a model with surrounding
                    // spaces never matches.
                    if (currProject.groupList != null && currProject.groupList.Where(k => k.Name == txtGroupName.Text.Trim() && (k.CentralControlID == Utiltity.ConvertInt(cbosolutionModel.SelectedValue) || k.CentralControlID == Utiltity.ConvertInt(cbosolution.SelectedValue)) && k.ControlModel == cbosolutionModel.Text).Count() > 0)
                    {
                        // Takes the id of the first group with this name. Groups are created here
                        // only after CheckGroup_Name passes, so the name identifies one group.
                        GroupID = currProject.groupList.Where(k => k.Name == txtGroupName.Text.Trim()).FirstOrDefault().Id;
                    }
                    else
                    {
                        // Reaching this point means no group matches all three fields. A name that
                        // already exists therefore belongs to a group with another scheme or
                        // model, and the save stops with message 12008.
                        if (!CheckGroup_Name(txtGroupName.Text.Trim()))
                        {
                            MessageBox.Show(Localization.GetShonMsg("12008"));
                            return;
                        }

                        group = new Group();
                        group.Id = Guid.NewGuid();
                        GroupID = group.Id;
                        group.Name = txtGroupName.Text.Trim();
                        group.Control = cbosolution.Text.Trim();
                        group.ControlType = cbosolution.Text.Trim();
                        // The group stores the selected model's ID, not the scheme's ID.
                        group.CentralControlID = Utiltity.ConvertInt(cbosolutionModel.SelectedValue);
                        group.ControlModel = cbosolutionModel.Text.Trim();

                        if (currProject.groupList == null)
                        {
                            List<Group> groups = new List<Group>();
                            currProject.groupList = groups;
                        }
                        currProject.groupList.Add(group);
                    }

                    // The unit is linked to a group only once; the floor is not part of this
                    // check.
                    if (currProject.groupIdusList == null || currProject.groupIdusList.Where(o => o.GroupId == GroupID && o.IdusId == IdusId).ToList().Count == 0)
                    {
                        GroupIdus groupIdus = new GroupIdus();
                        groupIdus.Id = Guid.NewGuid();
                        groupIdus.IdusId = IdusId;
                        groupIdus.FloorId = FloorId;
                        groupIdus.SystemNum = SystemNum;
                        groupIdus.ControlType = cbosolution.Text.Trim();
                        groupIdus.ControlModel = cbosolutionModel.Text.Trim();
                        groupIdus.GroupId = GroupID;
                        groupIdus.GroupName = cbosolution.Text.Trim();

                        if (currProject.groupIdusList == null)
                        {
                            List<GroupIdus> groupIduses = new List<GroupIdus>();
                            currProject.groupIdusList = groupIduses;
                        }
                        currProject.groupIdusList.Add(groupIdus);
                    }
                }
                else
                {
                    // group1 is the group of the assignment picked in the grid. If gi or this
                    // group is missing, the resulting exception reaches the catch and shows
                    // message 5004.
                    Group group1 = currProject.groupList.Where(r => r.Id == gi.GroupId).FirstOrDefault();
                    Guid groupID;
                    if (currProject.groupList != null && (currProject.groupList.Where(k => k.Name == txtGroupName.Text.Trim() && (k.CentralControlID == Utiltity.ConvertInt(cbosolutionModel.SelectedValue) || k.CentralControlID == Utiltity.ConvertInt(cbosolution.SelectedValue)) && k.ControlModel == cbosolutionModel.Text).Count() > 0 || txtGroupName.Text.Trim() == group1.Name))
                    {
                        // Keeping the current name changes the group in place; a different name here
                        // belongs to the group matching all three fields, so the assignment moves to it.
                        if (txtGroupName.Text.Trim() != group1.Name)
                        {
                            group1 = currProject.groupList.Where(k => k.Name == txtGroupName.Text.Trim()).FirstOrDefault();
                        }
                        // Looked up by name, so when the name is unchanged this is group1's own
                        // id.
                        groupID = currProject.groupList.Where(k => k.Name == txtGroupName.Text.Trim()).FirstOrDefault().Id;

                        // The group object is changed in place, so every assignment linked to it
                        // now refers to the new scheme and model.
                        group1.Name = txtGroupName.Text.Trim();
                        group1.ControlType = cbosolution.Text.Trim();
                        group1.Control = cbosolution.Text.Trim();
                        group1.ControlModel = cbosolutionModel.Text.Trim();
                        group1.CentralControlID = Utiltity.ConvertInt(cbosolutionModel.SelectedValue);
                    }
                    else
                    {
                        // A new name that no group has yet creates a group, and gi is relinked to
                        // it below; the old group stays in the list.
                        if (!CheckGroup_Name(txtGroupName.Text.Trim()))
                        {
                            MessageBox.Show(Localization.GetShonMsg("12008"));
                            return;
                        }
                        group = new Group();
                        group.Id = Guid.NewGuid();
                        groupID = group.Id;
                        group.Name = txtGroupName.Text.Trim();
                        group.Control = cbosolution.Text.Trim();
                        group.ControlType = cbosolution.Text.Trim();
                        group.CentralControlID = Utiltity.ConvertInt(cbosolutionModel.SelectedValue);
                        group.ControlModel = cbosolutionModel.Text.Trim();

                        if (currProject.groupList == null)
                        {
                            List<Group> groups = new List<Group>();
                            currProject.groupList = groups;
                        }
                        currProject.groupList.Add(group);
                    }
                    // Relinks the picked assignment, whichever of the two branches supplied the
                    // id.
                    gi.GroupId = groupID;
                    gi.GroupName = cbosolution.Text.Trim();
                    gi.ControlType = cbosolution.Text.Trim();
                    gi.ControlModel = cbosolutionModel.Text.Trim();
                }
                MessageBox.Show(Localization.GetShonMsg("5003"));
                // Rebuilds the grid from the changed lists so that the saved row is shown.
                Edit();
            }
            catch
            {
                // Any exception during the save ends up here. Changes made to the lists before the
                // failure are kept.
                MessageBox.Show(Localization.GetShonMsg("5004"));
            }
        }

        private void cbosolutionModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bindingtxt_Remark();
        }

        /// <summary>
        /// 备注绑定
        /// </summary>
        private void Bindingtxt_Remark()
        {
            txt_Remark.Clear();
            // Assumes a model is selected, since the row's remark is read with no null check.
            CentralControlRow row = cbosolutionModel.SelectedItem as CentralControlRow;
            if (Localization.Lang == "lang-zh")
            {
                txt_Remark.Text = row.RemarkCN;
            }
            else
            {
                txt_Remark.Text = row.RemarkEN;
            }
        }

        private void cbosolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In add mode the group name follows the scheme: the first project group using this
            // scheme name is suggested, or the box is cleared when none does.
            if (IsAdd)
            {
                // The suggested name comes from the first group whose ControlType equals the
                // scheme text.
                if (currProject.groupList != null && currProject.groupList.Where(k => k.ControlType == cbosolution.Text.Trim()).Count() > 0)
                {
                    txtGroupName.Text = currProject.groupList.Where(k => k.ControlType == cbosolution.Text.Trim()).FirstOrDefault().Name;
                }
                else
                {
                    txtGroupName.Text =string.Empty;
                }
            }
           
            // Same 0/1 setting flag that bingcobdata passes to the helper.
            int IsCn = VALVAFEN.Common.LocalSetting.SettingPar.IsChina ? 0 : 1;
            string ControlNameCN = "";
            if (Localization.Lang == "lang-zh")
            {
                // Models are looked up by the scheme's displayed name in the current language, not
                // by its ID.
                ControlNameCN = (cbosolution.SelectedItem as CentralControlRow).ControlNameCN;
            }
            else
            {
                ControlNameCN = (cbosolution.SelectedItem as CentralControlRow).ControlNameEN;
            }
            List<CentralControlRow> CentralControlRows = new List<CentralControlRow>();
            CentralControlRows = CentralControHelper.GetContralModel(ControlNameCN, IsCn);
            // ValueMember and DisplayMember are set before DataSource, so the new list is shown
            // and valued by these members as soon as it is bound.
            cbosolutionModel.ValueMember = "ID";
            cbosolutionModel.DisplayMember = "ControlModel";
            // Replaces the model list with the rows for this scheme. The model combo's handler
            // then shows the remark of whichever model becomes selected.
            cbosolutionModel.DataSource = CentralControlRows;
        }

        private void dgvcontrol_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on the column header gives row index -1 and is ignored.
                if (e.RowIndex > -1)
                {

                    DataGridViewRow row = dgvcontrol.Rows[e.RowIndex]; ;
                    string Id = (row.Cells["Id"].Value).ToString();
                    // Picks the project's assignment whose Id string matches the hidden Id cell,
                    // so a following OK in edit mode changes it.
                    gi = currProject.groupIdusList.Where(r => r.Id.ToString() == Id).FirstOrDefault();
                    this.txtGroupName.Text = row.Cells["GroupName"].FormattedValue.ToString();
                    // The scheme is set before the model because changing the scheme rebinds the
                    // model list.
                    this.cbosolution.Text = row.Cells["ControlType"].Value.ToString();
                    this.cbosolutionModel.Text = row.Cells["ControlModel"].Value.ToString();
                }
            }
            catch
            {

            }
        }


    }
}
