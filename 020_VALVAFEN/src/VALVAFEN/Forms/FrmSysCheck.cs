/*
 * Lists system check items in a grid and lets one be edited by double-click. initData copies each
 * row from AlteVan.SysCheckItemHelper into a table with the same schema. While copying,
 * GetSeriseNameStr replaces the comma-separated outdoor IDs with ';'-joined series names for
 * display. A double-click opens FrmSysCheckItem for that row's ID, and an OK result reloads the
 * whole grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using VALVAFEN.Common;

namespace VALVAFEN.Forms
{
    public partial class FrmSysCheck : VALVAFEN.UIUtil.BaseForm
    {
        public FrmSysCheck()
        {
            InitializeComponent();
            initData();
        }

        void initData()
        {
            DataTable dt = AlteVan.SysCheckItemHelper.getData();
            // Clone copies only the schema, so the rows are refilled below and OutdoorIds can hold
            // names instead of IDs.
            DataTable tempDt = dt.Clone();

            foreach (DataRow dr in dt.Rows)
            {
                try
                { 
                    DataRow drTemp = tempDt.NewRow();
                    drTemp["ID"] = dr["ID"];
                    drTemp["Title"] = dr["Title"];
                    drTemp["OutdoorIds"] = GetSeriseNameStr(dr["OutdoorIds"].ToString());
                    drTemp["OdusModels"] = dr["OdusModels"];
                    drTemp["OdusCoolCaps"] = dr["OdusCoolCaps"];
                    drTemp["Type"] = dr["Type"];
                    tempDt.Rows.Add(drTemp);
                }
                catch (Exception ex)
                {
                    // A row that fails is reported and skipped, and the loop goes on with the
                    // other rows.
                    MessageBox.Show(ex.Message.ToString());
                }
            }

            // only the designer's columns: the item table holds more
            dataGridViewEx1.AutoGenerateColumns = false;
            dataGridViewEx1.DataSource = tempDt;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void dataGridViewEx1_DoubleClick(object sender, EventArgs e)
        {
            if (dataGridViewEx1.SelectedCells.Count > 0)
            {
                // Only the row of the first selected cell is opened.
                DataGridViewRow row = dataGridViewEx1.SelectedCells[0].OwningRow;
                int Id = Utiltity.ConvertInt(row.Cells["colID"].Value.ToString());

                FrmSysCheckItem form = new FrmSysCheckItem(Id);

                    if (DialogResult.OK == form.ShowDialog())
                    {
                        // Reloading rebuilds and rebinds the table so the grid shows the saved
                        // changes.
                        initData();
                    }
            }
        }

        private string GetSeriseNameStr(string ids)
        {
            string rtnStr = string.Empty;
            // The split is on ',' only, and pieces that fail IsNumber are skipped. For example,
            // "3,x,5" gives name(3) + ";" + name(5), and no valid piece gives an empty string.
            string[] _ids = ids.Split(',');


            if (_ids.Length > 0)
            {
                foreach(string s in _ids)
                {
                    if (s.IsNumber())
                    {
                        string seriseName = AlteVan.OutdoorHelper.GetOdusSeriesNameByOutdoorId(Utiltity.ConvertInt(s));
                        if (rtnStr == string.Empty)
                        {
                            rtnStr = seriseName;
                        }
                        else
                        {
                            rtnStr = rtnStr + ";" + seriseName;
                        }
                    }
                } 
            }
            return rtnStr;
        }


        private void btnDelete_Click(object sender, EventArgs e)
        {

        }
    }
}
