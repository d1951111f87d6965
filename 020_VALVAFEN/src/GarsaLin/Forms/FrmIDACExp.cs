/*
 * Shows a read-only grid of indoor-unit rows so the user can pick one, and returns the picked row
 * through SelectItem with DialogResult OK. The list-taking constructor copies each row into a
 * DataTable whose column names match the grid columns' DataPropertyName values. Capacities are
 * converted to the output capacity unit on the way in. OK or a double-click reads the hidden Model
 * cell of the current row and maps it back to the original row by Name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Linq;using AlteVan;
using GarsaLin.Common;

namespace GarsaLin.Forms
{
    public partial class FrmIDACExp : VALVAFEN.UIUtil.MyForm
    {
        /// <summary>
        /// Source rows, kept so a selection can be mapped back to its original row object; null
        /// when the parameterless constructor is used.
        /// </summary>
        List<AlteVan.db5DataSet.idusRow> _listAll;

        public AlteVan.db5DataSet.idusRow SelectItem
        {
            get { return _selectItem; }
            set { _selectItem = value; }
        }
        AlteVan.db5DataSet.idusRow _selectItem = null;

        public FrmIDACExp()
        {
            InitializeComponent();
        }
        public FrmIDACExp(List<AlteVan.db5DataSet.idusRow> listAll)
        {
            InitializeComponent();
            // Turned off so only the designer columns appear; they bind by DataPropertyName to the
            // columns built in Init.
            dgvIDU.AutoGenerateColumns = false;
            _listAll = listAll;
            dgvIDU.DataSource = Init(listAll);

        }
        private void kryptonDataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            SelectedHander();
        }


        private void kbOK_Click(object sender, EventArgs e)
        {
            SelectedHander();
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }


        private DataTable Init(List<AlteVan.db5DataSet.idusRow> listAll)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Model");
            dt.Columns.Add("NameCustomer");
            dt.Columns.Add("HeatCap", typeof(double));
            dt.Columns.Add("CoolCap", typeof(double));
            foreach (var item in listAll)
            {
                DataRow dr = dt.NewRow();
                dr["Model"] = item.Name;
                dr["NameCustomer"] = item.NameCustomer;
                dr["HeatCap"] = item.HeatCap.ToOutputUnit(UnitCode.CapacityUnit, false);
                dr["CoolCap"] = item.CoolCap.ToOutputUnit(UnitCode.CapacityUnit, false);
                dt.Rows.Add(dr);
            }
            return dt;
        }
        /// <summary>
        /// 选择型号
        /// </summary>
        private void SelectedHander()
        {
            // With no rows, for example when no list was given, nothing is selected and the dialog
            // stays open.
            if (dgvIDU.RowCount <= 0 || dgvIDU.CurrentRow.Index < 0) { return; }
            string strModel = dgvIDU.Rows[dgvIDU.CurrentRow.Index].Cells["ClmModel"].Value.ToString();
            // First takes the earliest row with this Name, so duplicate Names resolve to the first
            // one in the list.
            this._selectItem = _listAll.First(item => item.Name == strModel);
            this.DialogResult = DialogResult.OK;
        }

        private void FrmIDACExp_Shown(object sender, EventArgs e)
        {
            var unit = UnitConversion.GetUnitSymbol();
            // The current capacity unit symbol is appended to the headers, matching the converted
            // values from Init.
            this.ClmCoolCap.HeaderText += string.Format(" ({0})", unit.CapacityUnitStr);
            this.ClmHeatCap.HeaderText += string.Format(" ({0})", unit.CapacityUnitStr);
        }

    }
}
