/*
 * Lets the user pick building types by ticking nodes in a checkbox tree. It returns the picks as
 * comma-joined strings. The constructor receives a comma-separated list of BuildingType_IDs, fills
 * the tree from BuildingTypeHelper.GetRoomList(0) sorted by BuildingType_ID, and pre-ticks the
 * nodes whose IDs appear in that list. On OK, Save joins the ticked nodes' tags into Building_Id
 * and their texts into Building_Name, both in tree order, before DialogResult is set so the caller
 * can read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.Comm;
using AlteVan;
using AlteVan.db5DataSetTableAdapters;
using VALVAFEN.UIUtil;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 建筑功能.
    /// </summary>
    public partial class FrmBuildingType : VALVAFEN.UIUtil.BaseForm
    {
        /// <summary>建筑类型列表</summary>
		private List<db5DataSet.BuildingTypeRow> list;
        /// <summary>
        /// Set only by Save. It is meant to be read after the dialog returns OK.
        /// </summary>
        public string Building_Name { get; set; }
        public string Building_Id { get; set; }
        string _Text = string.Empty;
        public FrmBuildingType(string name)
        {
            InitializeComponent();
            this._Text = name;
            // Calls the private Show(string) below, not a Form.Show overload. Filling the tree
            // here means the nodes exist before the form is displayed.
            this.Show(_Text);

        }


        private void FrmBuildingType_Load(object sender, EventArgs e)
        {
        }

        void Show(string text)
        {
            // 获取需要排序的资料并进行排序
            list = (from p in BuildingTypeHelper.GetRoomList(0) orderby p.BuildingType_ID select p).ToList();
            // With no building types the tree stays empty and nothing is pre-ticked.
            if (list != null && list.Count > 0)
            {
                foreach (var item in list)
                {
                    TreeNode tndiameter = new TreeNode("Buiding Type");//建筑类型				
                    tndiameter.Checked = false;
                    tndiameter.Name = "TNode" + item.ID;
                    // The tag holds BuildingType_ID. Both the pre-tick match below and Save read
                    // it back with ToString.
                    tndiameter.Tag = item.BuildingType_ID;
                    // Chinese text is used only for the exact setting "lang-zh". Any other value
                    // shows the English name.
                    if (VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-zh")
                        tndiameter.Text = item.BuildingType_Ch;
                    else
                        tndiameter.Text = item.BuildingType_En;

                    treeView1.Nodes.Add(tndiameter);
                }


                foreach (var item in treeView1.Nodes)
                {
                    TreeNode tn = (TreeNode)item;
                    // Exact ID match within the comma-separated list: with text "12", only the
                    // node tagged 12 is checked.
                    if (("," + text + ",").IndexOf("," + tn.Tag.ToString() + ",") > -1)
                    {
                        // For example, text "3,12" becomes ",3,12,", so tags 3 and 12 match while
                        // 1 and 2 do not. A null text becomes ",,", which matches no non-empty
                        // tag.
                        tn.Checked = true;
                    }
                    else
                    {
                        tn.Checked = false;
                    }
                }



            }
        }



        /// <summary>
        ///确定.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbOK_Click(object sender, EventArgs e)
        {
            // Save runs before DialogResult is set, so both properties are filled by the time a
            // modal caller gets OK back.
            Save();
            this.DialogResult = DialogResult.OK;

        }

        private void Save()
        {
            try
            {
                // These locals hide the properties of the same name, so the results are written
                // back below through this.
                string Building_Id = string.Empty;
                string Building_Name = string.Empty;
                foreach (var item in treeView1.Nodes)
                {
                    TreeNode tn = (TreeNode)item;
                    if (tn.Checked)
                    {
                        Building_Id += tn.Tag.ToString() + ",";
                        Building_Name += tn.Text.ToString() + ",";

                    }
                }
                // Drops the trailing comma: tags 3 and 12 give "3,12," and then "3,12". With
                // nothing ticked the string is empty, Substring(0, -1) throws, and the empty catch
                // leaves both properties at their earlier values.
                this.Building_Id = Building_Id?.Substring(0, Building_Id.Length - 1);
                this.Building_Name = Building_Name?.Substring(0, Building_Name.Length - 1);

            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// 取消.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

        }
    }
}
