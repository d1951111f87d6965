/*
 * Lets the user create a new group or edit an existing one by choosing a group name, a control
 * scheme and a controller model. The constructor fills the scheme list with one row per distinct
 * localized scheme name. Whenever the scheme selection changes, the model list is reloaded for
 * that name, and each model change shows that model's description and picture. In edit mode, Edit
 * copies the given node's values into the controls. On OK, the name is checked for blanks and
 * duplicates. Then AddGroup builds a new Group in _Group (add) or ChangeGroup overwrites currNode
 * in place (edit), and the dialog closes with DialogResult.OK.
 */
using VALVAFEN.Comm;
using VALVAFEN.Project;
using AlteVan;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlteVan.db5DataSetTableAdapters;
using VALVAFEN.UIUtil;
using System.IO;
using VALVAFEN.Common;
using CentralControlRow = AlteVan.db5DataSet.CentralControlRow;

namespace VALVAFEN.Forms
{
    public partial class FrmAddTemPGoup : MyForm
    {
        /// <summary>
        /// 当前分组
        /// </summary>
        public Group _Group { get; set; }

        /// <summary>
        /// 当前项目
        /// </summary>
        ProjectInfo currProject = null;
        /// <summary>
        /// 执行操作类型，0:添加；1：编辑
        /// </summary>
        int type = 0;

       
        /// <summary>
        ///当前选中树节点 
        /// </summary>
        Group currNode = new Group();

        /// <summary>
        /// Groups supplied by the caller; CheckGroup_Name checks them for name clashes in addition
        /// to currProject.groupList.
        /// </summary>
        List<Group> groupList = null;

        /// <summary>
        /// 当系统主机数小于两台的时候无法分组，这里是判断之前是否是两台分组的情况
        /// </summary>
        string oldGroup_Name = "";

        /// <summary>
        /// DoType 0 adds and 1 edits; in edit mode Node must be non-null because Edit reads it at
        /// once. bingcobdata runs before Edit so the scheme list already holds items when Edit sets
        /// its text.
        /// </summary>
        public FrmAddTemPGoup(int DoType, ProjectInfo project, List<Group> _groupList, Group Node = null)
        {
            InitializeComponent();

            currProject = project;

            type = DoType;

            bingcobdata();
            // Selects the first scheme so a model list is loaded. This throws if the helper
            // returned no rows.
            cbosolution.SelectedIndex = 0;

            groupList = _groupList;
            if (type == 1)
            {
                currNode = Node;
                Edit();
            }
        }
        /// <summary>
        /// Setting cbosolution.Text selects the matching scheme, which reloads the model list, so
        /// the model text set next can match one of the newly loaded rows. The picture and
        /// description then come from the selected model row, as in
        /// cbosolutionModel_SelectedIndexChanged.
        /// </summary>
        private void Edit()
        {
              txtGroupName.Text = currNode.Name;
              cbosolution.Text = currNode.ControlType;
              cbosolutionModel.Text = currNode.ControlModel; 
              
              // kbOK_Click compares the edited name with this value so that keeping the same name
              // does not count as a duplicate.
              oldGroup_Name = currNode.Name;

              CentralControlRow centralrow = cbosolutionModel.SelectedItem as CentralControlRow;
              //图片
              string file = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Pic", "Controller", centralrow.PicName);
              if (File.Exists(file))
              {
                  Image myImage = Image.FromFile(file);
                  pic_Controller.Image = myImage;
              }
              else
              {
                  pic_Controller.Image = null;
              }

              txt_Remark.Text = Localization.GetShonMsg(centralrow.lang_id.ToString());//描述
        }
        /// <summary>
        /// 绑定控制方案combobox
        /// </summary>
        private void bingcobdata()
        { 

            List<CentralControlRow> listcentall = new List<CentralControlRow>();
            // 0 when the setting IsChina is true, otherwise 1; the same code is passed when models
            // are loaded later.
            int unitType = LocalSetting.SettingPar.IsChina ? 0 : 1;
            List<string> listString = new List<string>();
            try
            {
                var listcen = CentralControHelper.GetContral(unitType);


                // Keeps only the first row for each localized scheme name. For example, rows named
                // A, A, B give the entries A and B, with the first A row kept. The models for a
                // name are fetched separately when it is selected.
                if (Localization.Lang == "lang-zh")
                {
                    foreach (var item in listcen)
                    {
                        if (!listString.Contains(item.ControlNameCN)) {
                            listString.Add(item.ControlNameCN);
                            listcentall.Add(item);
                        }
                        // Runs for every row, including rows dropped as duplicates.
                        Localization.RefreshInfo_CentralControl(item);
                    }

                }
                else
                {
                    foreach (var item in listcen)
                    {
                        if (!listString.Contains(item.ControlNameEN))
                        {
                            listString.Add(item.ControlNameEN);
                            listcentall.Add(item);
                        }
                        Localization.RefreshInfo_CentralControl(item);
                    }

                }
                // The data source is set before DisplayMember, so the display member is applied to
                // rows that are already bound.
                cbosolution.DataSource = listcentall;
                cbosolution.ValueMember = "ID";
                cbosolution.DisplayMember = Localization.Lang == "lang-zh" ? "ControlNameCN" : "ControlNameEN";
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// 检查分组名称是否重复
        /// </summary>
        /// <param name="Group_Name"></param>
        /// <returns></returns>
        public bool CheckGroup_Name(string Group_Name)
        {
            //目的在于判断所有的组，与，添加组操作
            if (currProject.groupList != null && currProject.groupList.Where(e => (e.Name == Group_Name.Trim())).Count() > 0)
            {
                // A name already used by a project group is rejected.
                return false;
            }
            // Reads the text box rather than the parameter; both callers pass that same trimmed
            // text.
            if (groupList != null && groupList.Where(r => (r.Name == txtGroupName.Text.Trim())).Count() > 0)
            {
                return false;
            }


            return true;
        }

        /// <summary>
        /// 添加分组
        /// </summary>
        /// <returns></returns>
        private void AddGroup()
        {

            try
            {
                Group gr = new Group();

                // Each added group gets a fresh Guid; Control and ControlType both receive the
                // trimmed scheme text.
                gr.Id = Guid.NewGuid();
                gr.Control = cbosolution.Text.Trim();
                gr.Name = txtGroupName.Text.Trim();
                gr.ControlType = cbosolution.Text.Trim();
                gr.ControlModel = cbosolutionModel.Text;
                // SelectedValue is the selected model row's ID because ValueMember is "ID".
                gr.CentralControlID=Utiltity.ConvertInt(cbosolutionModel.SelectedValue);
                // The caller reads the new group from _Group after an OK result.
                _Group = gr;
 

            }
            catch (Exception)
            {
                throw;
            }
        }
        private void Bindingtxt_Remark()
        {
            txt_Remark.Clear();
            // The description is the localized message found under the model row's lang_id.
            CentralControlRow centalmodel = cbosolutionModel.SelectedItem as CentralControlRow;
            txt_Remark.Text = Localization.GetShonMsg(centalmodel.lang_id.ToString());


        }
        /// <summary>
        /// 编辑分组
        /// </summary>
        /// <param name="gr"></param>
        /// <returns></returns>
        private bool ChangeGroup(Group gr)
        {
            // Overwrites the given group in place, so the caller's node changes directly. This
            // method always returns true.
            gr.Name = txtGroupName.Text.Trim();
            gr.ControlType =cbosolution.Text.Trim();
            gr.CentralControlID=Utiltity.ConvertInt(cbosolutionModel.SelectedValue);
            gr.Control = cbosolution.Text;
            gr.ControlModel = cbosolutionModel.Text; 
            return true;
        }


        private void kbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            // Empty or whitespace-only names are rejected before any other check.
            if (string.IsNullOrWhiteSpace(txtGroupName.Text))
            {
                MessageBox.Show(Localization.GetShonMsg("1035"));
                return;
            }

            if (type == 0)
            {
                if (!CheckGroup_Name(txtGroupName.Text.Trim()))
                {
                    MessageBox.Show(Localization.GetShonMsg("12008"));
                    return;
                }
                AddGroup();
            }
            else
            {

                // The duplicate check runs only when the name has changed. Keeping "G1" skips the
                // check, while changing "G1" to "G2" checks "G2".
                if (txtGroupName.Text.Trim() != oldGroup_Name.Trim() && !CheckGroup_Name(txtGroupName.Text.Trim()))
                {
                    MessageBox.Show(Localization.GetShonMsg("12008"));
                    return;
                }

                if (!ChangeGroup(currNode))
                {
                    MessageBox.Show(Localization.GetShonMsg("1036"));
                    return;
                }
            }


            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs after the constructor, so in edit mode it replaces the name that Edit set. The name
        /// is cut at the first '(', so "Zone A (2)" shows as "Zone A". oldGroup_Name still holds
        /// the full name, so the duplicate check will run when OK is pressed.
        /// </summary>
        private void FrmAddTemPGoup_Load(object sender, EventArgs e)
        {
            if (type == 1)
            {
                string[] str = currNode.Name.Split('(');
                txtGroupName.Text = str[0].Trim();
                cbosolution.Text = currNode.Control;

            }
        }

        private void cbosolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            int unitType = LocalSetting.SettingPar.IsChina ? 0 : 1;
            string ControlNameCN="";
            // The variable holds the English name when the language is not Chinese; models are
            // looked up by whichever localized name is shown.
            if(Localization.Lang=="lang-zh")
            {
                ControlNameCN=(cbosolution.SelectedItem as CentralControlRow).ControlNameCN;
            }else{
                ControlNameCN=(cbosolution.SelectedItem as CentralControlRow).ControlNameEN;
            }
            List<CentralControlRow> listcentall = new List<CentralControlRow>();
            listcentall = CentralControHelper.GetContralModel(ControlNameCN, unitType);
            foreach (var item in listcentall)
            {
                Localization.RefreshInfo_CentralControl(item);
               
            }
            // The value and display members are set before the data source. Binding the data
            // source selects the first model, which fires cbosolutionModel_SelectedIndexChanged.
            cbosolutionModel.ValueMember = "ID";
            cbosolutionModel.DisplayMember = "ControlModel";
            cbosolutionModel.DataSource = listcentall;
        }

        private void cbosolutionModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Updates the description first, then loads the picture from Pic/Controller/<PicName>
            // under the startup folder. If the file is missing, the picture is cleared.
            Bindingtxt_Remark();
            CentralControlRow centralrow = cbosolutionModel.SelectedItem as CentralControlRow;
            //图片
            string file = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Pic", "Controller", centralrow.PicName);
            if (File.Exists(file))
            {
                Image myImage = Image.FromFile(file);
                pic_Controller.Image = myImage;
            }
            else {
                pic_Controller.Image = null;
            }
        }

        private void pic_Controller_Click(object sender, EventArgs e)
        {
            // Opens a FrmFade window with the shown picture, but only when a picture is loaded.
            if (pic_Controller.Image != null) {
                GarsaLin.Forms.FrmFade frm = new GarsaLin.Forms.FrmFade(pic_Controller.Image);
                frm.Show();
            }
        }

    }
}
