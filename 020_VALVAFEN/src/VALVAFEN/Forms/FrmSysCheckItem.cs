/*
 * Loads one system-check item by its ID, fills the title and the outdoor model and outdoor unit
 * lists, and shows in the grid every item that shares the item's SysCheckId. Double-clicking
 * either list opens a selector dialog and rebinds the list from its result. Backspace or Delete
 * removes the selected model. The model list is always bound to a string array, and every handler
 * casts it back to one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.Common;
using AlteVan;
using VALVAFEN.Comm;
namespace VALVAFEN.Forms
{
    public partial class FrmSysCheckItem : VALVAFEN.UIUtil.BaseForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id"></param>
        public FrmSysCheckItem(int id)
        {
            InitializeComponent();
            // Attached here rather than in the designer; it must come after InitializeComponent,
            // which creates listodusModels.
            this.listodusModels.KeyDown += ListodusModels_KeyDown;
            ID = id;
            // InitData reads ID, so ID must be set first.
            InitData();
        }
        /// <summary>
        /// Key of the item being edited; 0 or less loads no item fields.
        /// </summary>
        int ID;

        /// <summary>
        /// Raw comma-separated outdoor IDs, handed to the outdoor selector and replaced by its
        /// result.
        /// </summary>
        string outdoorid;
        /// <summary>
        /// 绑定Cmb
        /// </summary>
        private void InitCmb()
        {
            //绑定检测表ID
            DataTable dtSysCheck = SysCheckHelper.getData();
            // Cells store and show the check table's ID.
            this.ColSysCheckId.DataSource = dtSysCheck;
            this.ColSysCheckId.DisplayMember = "ID";
            this.ColSysCheckId.ValueMember = "ID";
            //绑定检测项类型
            DataTable dtcheckType = VALVAFEN.Common.Utiltity.EnumToDataTable(typeof(CheckType), "Key", "Val");
            this.ColCheckType.DataSource = dtcheckType;
            this.ColCheckType.DisplayMember = "Description";
            // Cells store the Val column of the enum table.
            this.ColCheckType.ValueMember = "Val";
        }
        /// <summary>
        /// 初始化文本
        /// </summary>
        private List<AlteVan.db5DataSet.OutdoorRow> InitTxt(string outdoorids)
        {
            string result = string.Empty;
            // Split always returns at least one element, so this branch is always taken. An empty
            // string gives [""], which matches no outdoor.
            if (outdoorids.Split(',').Length > 0)
            {
                string[] ids = outdoorids.Split(',');
                // IDs are compared as strings. For example, "3,7" keeps the outdoors whose
                // Outdoor_ID is 3 or 7.
                var getOutdoor = AlteVan.OutdoorHelper.GetList().Where(e => ids.Contains(e.Outdoor_ID.ToString())).ToList();
                listOutdoorIds.DataSource = getOutdoor;
                listOutdoorIds.DisplayMember = "Name_Chinese";
                listOutdoorIds.ValueMember = "Outdoor_ID";
                return getOutdoor;
            }
            return null;
        }
        /// <summary>
        /// 初始化基本数据
        /// </summary>
        private void InitData()
        {
            InitCmb();//绑定cmb的数据
            DataTable dt = SysCheckItemHelper.getData();
            // With no items at all, the fields and grid are left unbound.
            if (dt.Rows.Count == 0)
                return;
            int id = this.ID;
            if (this.ID > 0)
            {
                // Find looks up the row by the table's primary key.
                DataRow drCheckItem = dt.Rows.Find(this.ID);
                this.txtTitle.Text = drCheckItem["Title"].ToString();
                string odusmodels = drCheckItem["OdusModels"].ToString();
                // Bound as a string[] because the double-click and key handlers cast DataSource
                // back to string[].
                listodusModels.DataSource = odusmodels.Split(',');
                this.txtOdusCoolCaps.Text = drCheckItem["OdusCoolCaps"].ToString();
                outdoorid = drCheckItem["OutdoorIds"].ToString();
                listOutdoorIds.DataSource = InitTxt(drCheckItem["OutdoorIds"].ToString());
                this.txtType.Text = drCheckItem["Type"].ToString();
                // From here on, id is the item's check ID rather than its own ID.
                id = VALVAFEN.Common.Utiltity.ConvertInt(drCheckItem["SysCheckId"].ToString());
            }
            var datas = SysCheckItemHelper.getData();
            // Only the items of this item's own check (its SysCheckId) are shown. When ID is 0 or
            // less, id stays as passed in.
            DataTable dtSysCheckItem = Utiltity.FilterDataTable(datas, "SysCheckId={0} ".FormatWith(id), null);//过滤
            this.dataGridViewEx1.AutoGenerateColumns = false;
            this.dataGridViewEx1.DataSource = dtSysCheckItem;
            // Marks the loaded rows unchanged, so later grid edits are tracked against this
            // baseline.
            dtSysCheckItem.AcceptChanges();
        }
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <returns></returns>
        private bool SavaData()
        {
            MessageBox.Show("请从数据库导入数据");
            return false;
        }
        /// <summary>
        /// 检查数据
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            if (txtTitle.Text == string.Empty)
            {
                MessageBox.Show("标题不能为空");
                return false;
            }
            if (listodusModels.DataSource == null || listodusModels.Items.Count == 0)//空选项
            {
                MessageBox.Show("外机型号不能为空");
                return false;
            }
            return true;
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            // SavaData shows its message and returns false, so this never sets DialogResult and
            // the dialog stays open.
            if (SavaData())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void bntCancel_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes it.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> vals = dataGridViewEx1.SelectedVales;
                if (vals.Count == 0)
                {
                    MessageBox.Show(Localization.GetShonMsg("1099"));
                    return;
                }
                // Counts failed deletions.
                int i = 0;
                foreach (string val in vals)
                {
                    // Each selected value is parsed as an item ID.
                    int id = Utiltity.ConvertInt(val);
                    if (!SysCheckItemHelper.deletebyID(id))
                    {
                        i++;
                    }
                }
                // The message and reload happen only if every delete succeeded; after a partial
                // failure nothing is shown and the grid is not refreshed.
                if (i == 0)
                {
                    MessageBox.Show("删除成功！");
                    InitData();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void listOutdoorIds_DoubleClick(object sender, EventArgs e)
        {
            // The selector starts from the current ID list. On OK its outdoorsID string replaces
            // that list.
            FrmSysCheckMessge FrmmSelectionOutdoor = new FrmSysCheckMessge(this.outdoorid);
            if (FrmmSelectionOutdoor.ShowDialog() == DialogResult.OK)
            {
                this.outdoorid = FrmmSelectionOutdoor.outdoorsID;
                listOutdoorIds.DataSource = InitTxt(this.outdoorid);
            }
        }

        private void listodusModels_DoubleClick(object sender, EventArgs e)
        {
            string odusmodelss = string.Empty;
            if (listodusModels.DataSource != null)
                odusmodelss = string.Join(",", listodusModels.DataSource as string[]);
            FrmSysCheckOdusmodels FrmmSelectionOdusmodels = new FrmSysCheckOdusmodels(odusmodelss);
            if (FrmmSelectionOdusmodels.ShowDialog() == DialogResult.OK)
            {
                // With no outdoor-wide set, the chosen models replace the whole list. Otherwise
                // that set is removed and the choice appended. Example: [A,B,C] with set [B,C] and
                // choice "C" gives [A,C].
                if (FrmmSelectionOdusmodels.ALLModel4OneOdus == null)
                {
                    listodusModels.DataSource = FrmmSelectionOdusmodels.OdusModels.Split(',');
                }
                else
                {
                    // Covers the case of the list not yet being bound.
                    var list = ((listodusModels.DataSource as string[]) ?? new string[0]).ToList();
                    var alllist = list.Except(FrmmSelectionOdusmodels.ALLModel4OneOdus).ToList();
                    alllist.AddRange(FrmmSelectionOdusmodels.OdusModels.Split(','));
                    listodusModels.DataSource = alllist.ToArray();
                }
            }
        }
        private void ListodusModels_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys other than Backspace and Delete are ignored.
                if (e.KeyCode != Keys.Back && e.KeyCode != Keys.Delete)
                {
                    return;
                }
                if (listodusModels.SelectedItem != null)
                {
                    var data = listodusModels.DataSource;
                    string[] models = (string[])data;
                    // Arrays are fixed-size, so the models are copied to a list, edited and
                    // rebound. Remove drops only the first matching entry.
                    List<string> list = models.ToList();
                    list.Remove(listodusModels.SelectedItem.ToString());
                    listodusModels.DataSource = list.ToArray();
                }
            }
            catch (Exception ex)
            {
                // Errors, such as a DataSource that is not a string[], are shown rather than
                // thrown.
                MessageBox.Show(ex.Message.ToString());
            }
        }
    }
}
