/*
 * Edits an area's defaults: its unit system, default series, default outdoor units and which
 * function types are displayed. Each change of the selected area sets the unit radio buttons and
 * rebuilds the series and outdoor trees unchecked. CheckedValue then ticks nodes from the area's
 * stored ID lists and from its function-type rows. Saving writes the checked tags back as
 * comma-separated lists, or '-' when none is checked, and updates the area row. It then updates or
 * inserts each function type's display flag for the area. Area 1's function-type rows serve as the
 * full list of types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data; using AlteVan;
using VALVAFEN.Common;

namespace VALVAFEN.Forms
{
    public partial class FrmAREAEdit : UIUtil.MyForm
    {
        /// <summary>
        /// Windows erase-background message, which WndProc drops.
        /// </summary>
        private const int WM_ERASEBKGND = 0x0014;

        /// <summary>
        /// Area rows bound to the area combo.
        /// </summary>
        private List<db5DataSet.areaRow> list = null;


        public FrmAREAEdit()
        {
            InitializeComponent();

            this.Shown += new EventHandler(FrmAREAEdit_Shown);
        }


        /// <summary>
        /// 获取可参考数据
        /// </summary>
        private void FrmAREAEdit_Shown(object sender, EventArgs e)
        {
            try
            {
                //获取区域表数据 

                list = AreaHelper.GetAreaList();
                // DataSource is set before ValueMember, so a selection event raised in between
                // sees SelectedValue as the areaRow itself rather than an ID.
                cmb_Area.DataSource = list;
                cmb_Area.ValueMember = "ID";

                cmb_Area.DisplayMember = Common.LocalSetting.SettingPar.Language == "lang-zh" ? "Area_Chinese" : "Area_English";

            }
            catch (Exception)
            {
                throw;
            }

            // Once binding is complete, function types are rebuilt and the defaults of the
            // selected area are ticked again.
            BindFunType();

            CheckedValue();

            // The designer creates the trees with scrolling off; it is turned on only after their
            // nodes are in place.
            tvSeries.Scrollable = true;
            tvOutdoor.Scrollable = true;
            tvListFunType.Scrollable = true;
        }

        /// <summary>
        /// 关闭叠化窗体
        /// </summary>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// 根据选定区域加载系列，室外机单元选择框
        /// </summary>
        private void CheckedValue()
        {
            TreeNode tn;
            string[] strArray ;

            // SelectedValue is the areaRow before ValueMember is set and the ID after it; either
            // way an integer ID is derived here.
            var areaId = cmb_Area.SelectedValue is db5DataSet.areaRow ? (cmb_Area.SelectedValue as db5DataSet.areaRow).ID : Utiltity.ConvertInt(cmb_Area.SelectedValue);

            // Kept in the field so btn_Save_Click updates this same row; when no Area_ID matches,
            // it is null and nothing gets ticked.
            this.areaRow = AlteVan.AreaHelper.GetAreaList().Find(p => p.Area_ID == areaId);
            if (areaRow == null) return;

            if (areaRow != null)
            {
                foreach (var item in tvSeries.Nodes)
                {
                    tn = (System.Windows.Forms.TreeNode)item;
                    // Example: Series_Default '3,5|7' splits to '3', '5' and '7', and a node is
                    // ticked when its Tag text is one of them. The saved placeholder '-' yields
                    // only '-'. Nodes are only ticked here, never unticked, which is why the
                    // selection handler rebuilds the trees before calling this.
                    strArray = areaRow.Series_Default.Split(new char[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries);
                    if (strArray.Contains(tn.Tag.ToString()))
                    {
                          tn.Checked = true;
                    }
                }


                foreach (var item in tvOutdoor.Nodes)
                {
                    tn = (System.Windows.Forms.TreeNode)item;
                    strArray = areaRow.OutDoor_Default.Split(new char[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries);
                    if (strArray.Contains(tn.Tag.ToString()))
                    {
                          tn.Checked = true;
                    }
                }

                // Function-type nodes are rebuilt from area 1's list. A node is ticked when the
                // selected area has a row with the same FunTypeId and IsDisPlay '1'; with no such
                // row it stays unticked.
                BindFunType();
                var dt= FunTypeHelper.GetDataByAreaId(areaId);
                foreach (TreeNode item in this.tvListFunType.Nodes)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        if (item.Tag.ToString() == row["FunTypeId"].ToString() && row["IsDisPlay"].ToString() == "1")
                        {
                            item.Checked = true;
                            break;
                        }
                    }
                }
            }
           
        }

        /// <summary>
        /// 绑定室外机单元
        /// </summary>
        private void BindOutdoor()
        {
            tvOutdoor.Nodes.Clear();
            string name = Common.LocalSetting.SettingPar.Language == "lang-zh" ? "Name_Chinese" : "Name_English";
            var dt = OutdoorHelper.GetList();
            foreach (DataRow drr in dt.Rows)
            {
                var tn = new TreeNode(drr[name].ToString());
                // The Tag holds Outdoor_ID, which is compared as text with OutDoor_Default and
                // saved back on OK.
                tn.Tag = drr["Outdoor_ID"];
                tvOutdoor.Nodes.Add(tn);
            }
        }

        /// <summary>
        /// 绑定系列
        /// </summary>
        private void BindSeries()
        {
            tvSeries.Nodes.Clear();
            AlteVan.db5DataSetTableAdapters.SeriesTableAdapter ta = new AlteVan.db5DataSetTableAdapters.SeriesTableAdapter();
            db5DataSet.SeriesDataTable dt = ta.GetData();
            if (dt.Rows.Count > 0)
            {
                TreeNode tn;
                foreach (db5DataSet.SeriesRow dr in dt.Rows)
                {

                    tn = new TreeNode();
                    tn.Checked = false;
                    tn.Name = "TNode" + dr.ID;
                    // The Tag holds Series_ID, which is compared as text with Series_Default and
                    // saved back on OK.
                    tn.Tag = dr.Series_ID;
                    if (Common.LocalSetting.SettingPar.Language == "lang-zh")
                    {
                        tn.Text = dr.Name_Chinese; 
                    }
                    else
                    {
                        tn.Text = dr.Name_English; 
                    }
               
                    tvSeries.Nodes.Add(tn);

                }
            }
        }

        private void BindFunType()
        {
            var key= Common.LocalSetting.SettingPar.Language == "lang-zh" ? "FunTypeNameCN" : "FunTypeNameEN";
            // Area 1's rows define the set of function-type nodes shown for every area.
            var dt= FunTypeHelper.GetDataByAreaId(1);
            tvListFunType.Nodes.Clear();
            TreeNode tn;
            foreach (DataRow drr in dt.Rows)
            {
                tn = new TreeNode(drr[key].ToString());
                tn.Tag = drr["FunTypeId"];
                tvListFunType.Nodes.Add(tn);
            }
        }

        /// <summary>
        /// 更新修改后信息
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            if (areaRow != null)
            {
                // The first radio button stores 0 and the second stores 1;
                // cmb_Area_SelectedValueChanged maps 1 back to the second button.
                if (rbt_Unit.Checked)
                {
                    areaRow.Unit_Default = 0;
                }
                else
                {
                    areaRow.Unit_Default = 1;
                }

                string ids = string.Empty;
                foreach (TreeNode tn in tvSeries.Nodes)
                {
                    if (tn.Checked)
                    {
                        // Example: with tags 2 and 4 checked the string is '2,4,', and the
                        // trailing comma is cut to give '2,4'. With none checked, '-' is stored
                        // instead.
                        ids = ids + tn.Tag.ToString() + ",";
                    }
                }
                if (!string.IsNullOrEmpty(ids))
                {
                    areaRow.Series_Default = ids.Substring(0, ids.Length - 1);
                }
                else
                {
                    areaRow.Series_Default = "-";
                }

                ids = string.Empty;
                foreach (TreeNode tn in tvOutdoor.Nodes)
                {
                    if (tn.Checked)
                    {
                        ids = ids + tn.Tag.ToString() + ",";
                    }
                }
                if (!string.IsNullOrEmpty(ids))
                {
                    areaRow.OutDoor_Default = ids.Substring(0, ids.Length - 1);
                }
                else
                {
                    areaRow.OutDoor_Default = "-";
                }

                AreaHelper.UpdateArea(areaRow);
            }
            // Runs even when no area row was found, using the combo's current ID.
            UpdateFunType();
            this.DialogResult = DialogResult.OK;
        }

        private void UpdateFunType()
        {
            var areaId = cmb_Area.SelectedValue is db5DataSet.areaRow ? (cmb_Area.SelectedValue as db5DataSet.areaRow).ID : Utiltity.ConvertInt(cmb_Area.SelectedValue);
            foreach (TreeNode item in this.tvListFunType.Nodes)
            {
                // Every node's flag is written on each save, whether it is ticked or not.
                var isDisPlay = item.Checked ? 1:0;
                var id = Utiltity.ConvertInt(item.Tag);
                var result= FunTypeHelper.UpdateFunType(isDisPlay, areaId, id);
                // Area 1's row for this type supplies the Chinese and English names if a new row
                // has to be inserted.
                var rows = AlteVan.FunTypeHelper.GetDataByAreaId(1).Select("funTypeId='{0}'".FormatWith(id));
                if (rows.Length > 0)
                {
                    // When the update call returns 0 for this area and type, a row is inserted
                    // with area 1's names and the chosen flag.
                    if(result==0)
                    FunTypeHelper.InsertFunType(areaId, id, rows[0]["FunTypeNameCN"].ToString(), rows[0]["FunTypeNameEN"].ToString(), isDisPlay);
                }
            }
        }

        #region 事件

        private void cmb_Area_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The unit radio buttons are set only while an item is selected.
                if (cmb_Area.SelectedIndex > -1)
                {
                    int id = Utiltity.ConvertInt(cmb_Area.SelectedValue);
                    var ary = AreaHelper.GetAreaInfoByID(id);
                    if (ary != null)
                    {
                        if (ary.Unit_Default == 1)
                        {
                            this.rbt_Uint2.Checked = true;
                        }
                        else
                        {
                            this.rbt_Unit.Checked = true;
                        }
                    
                    }
                }

                // Both trees are rebuilt with unchecked nodes before CheckedValue ticks the new
                // area's defaults, so ticks from the previously selected area do not carry over.
                BindSeries();
                BindOutdoor();
                CheckedValue();
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the form stays open with whatever was bound so far.
                Logger.WriteSystemlog("cmb_Area_SelectedValueChanged 方法有异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
            }

        }
         #endregion

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The background is not erased before painting.
            if (m.Msg == WM_ERASEBKGND) return;
            base.WndProc(ref m);
        }

        /// <summary>
        /// Row found by CheckedValue and written back by btn_Save_Click; null when no area matched.
        /// </summary>
        private db5DataSet.areaRow areaRow;
    }
}
