/*
 * Edits which areas and function types apply to one series of one type, and whether it is enabled.
 * The constructor only stores the type, ID and name. On Shown, InitData fills the labels and
 * checkbox, builds the area and function trees, and then ticks the nodes found in the saved rows;
 * Getcheck depends on that order because it only marks nodes that already exist. Save replaces the
 * series' rows with one row per checked area and checked function type, all with the checkbox's
 * flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using VALVAFEN.Common;
using AlteVan;

namespace VALVAFEN.Forms
{
    public partial class FrmDisplaySeriesEdit : BaseForm
    {
        private string SereisID;
        private string SerieisName;
        private int _Type;
        public FrmDisplaySeriesEdit(int Type,string id,string Name)
        {

            InitializeComponent();
            SereisID = id;
            _Type = Type;
            SerieisName = Name;
        }
        private void InitData(int Type)
        {

            this.InitTxt(Type);
            this.BingdArea();
            this.BindFunType();
            this.Getcheck();
        }
        /// <summary>
        /// The title depends only on the passed type: 1 and 3 have their own labels and any other
        /// value shows the branch label. The checkbox takes the first saved row's flag, or is
        /// checked when the series has no rows.
        /// </summary>
        private void InitTxt(int type)
        {
            if (type == 1)
            {
                this.lbTitle.Text = "内机系列";
            }
            else if (type == 3)
            {
                this.lbTitle.Text = "模式转换器";
            }
            else
            {
                this.lbTitle.Text = "分歧管";
            }

            this.lbSeries.Text = this.SerieisName;

            List<AlteVan.db5DataSet.DisplaySeriesRow> listSeries = DisplaySeriesHelper.GetListByseriesID(Utiltity.ConvertInt(SereisID), _Type);

            this.checkBox1.Checked = listSeries != null && listSeries.Count > 0 ? listSeries[0].IsEnabled : true;

        }

        private void BingdArea()
        {
            this.treeArea.Nodes.Clear();
            AlteVan.db5DataSet.areaDataTable dtarea = AlteVan.AreaHelper.Getdata();
            foreach (DataRow dr in dtarea.Rows)
            {
                TreeNode node = new TreeNode(dr["Area_Chinese"].ToString());
                // The tag holds the area table's ID column, which Getcheck compares as a string
                // with each saved AreaId.
                node.Tag = dr["ID"];
                this.treeArea.Nodes.Add(node);
            }
        }

        private void BindFunType()
        {
            this.treeFun.Nodes.Clear();

            DataTable dtUnitType = Common.Utiltity.EnumToDataTable(typeof(VALVAFEN.Common.FunType), "Key", "Val");

            foreach (DataRow dr in dtUnitType.Rows)
            {
                TreeNode node = new TreeNode(dr["Description"].ToString());
                node.Tag = dr["Val"];
                this.treeFun.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Area and function nodes are ticked independently. Because Save writes every checked area
        /// with every checked function, ticking the distinct values restores the selection: 2 areas
        /// and 3 functions saved as 6 rows tick those same 2 and 3 nodes.
        /// </summary>
        private void Getcheck()
        {
            List<AlteVan.db5DataSet.DisplaySeriesRow> listSeries = DisplaySeriesHelper.GetListByseriesID(Utiltity.ConvertInt(SereisID), _Type);
            if (listSeries == null || listSeries.Count == 0)
                return;

            List<string> listArea = new List<string>();
            List<string> listfunType = new List<string>();

            foreach (db5DataSet.DisplaySeriesRow dr in listSeries)
            {
                listArea.Add(dr.AreaId.ToString());
                listfunType.Add(dr.FunType.ToString());
            }

            foreach (TreeNode node in this.treeArea.Nodes)
            {
                if (listArea.Contains(node.Tag.ToString()))
                {
                    node.Checked = true;
                }
            }

            foreach (TreeNode node in this.treeFun.Nodes)
            {
                if (listfunType.Contains(node.Tag.ToString()))
                {
                    node.Checked = true;
                }
            }

        }

        private void FrmDisplaySeriesEdit_Shown(object sender, EventArgs e)
        {
            this.InitData(_Type);
        }
        /// <summary>
        /// Existing rows are deleted first, and nothing is inserted if that delete fails. A failed
        /// insert does not stop the loop; the remaining pairs are still tried, and the method
        /// returns false if any failed. With no area or no function checked, the series is left
        /// with no rows.
        /// </summary>
        private bool Save()
        {
            List<AlteVan.db5DataSet.DisplaySeriesRow> listSeries = DisplaySeriesHelper.GetListByseriesID(Utiltity.ConvertInt(SereisID), _Type);
            if (listSeries.Count > 0)
            {
                bool falg = DisplaySeriesHelper.DeletBySeriesID(Utiltity.ConvertInt(SereisID), _Type);
                if (!falg)
                {
                    return false;
                }
            }
          
            int errcount = 0;
            foreach (TreeNode area in this.treeArea.Nodes)
            {
                int areaId = Utiltity.ConvertInt(area.Tag.ToString());
                if (area.Checked)//被选中的区域
                {
                    foreach (TreeNode fun in this.treeFun.Nodes)
                    {
                        if (fun.Checked)
                        {
                            int _type = _Type;
                            int seriesId = Utiltity.ConvertInt(SereisID);
                            int funScore = Utiltity.ConvertInt(fun.Tag.ToString());
                            bool enabled = this.checkBox1.Checked;
                            bool ret = DisplaySeriesHelper.addToDb(_type, seriesId, areaId, funScore, enabled);
                            if (!ret)
                            {
                                errcount++;
                            }

                        }
                    }

                }
            }
            if (errcount > 0)
            {
                return false;
            }
            return true;

        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            // On success the OK result closes the dialog and makes the list form reload; on
            // failure a message is shown and the dialog stays open.
            bool falg = this.Save();
            if (falg)
                this.DialogResult = DialogResult.OK;
            else
            {
                MessageBox.Show("保存失败，请检查数据");
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
