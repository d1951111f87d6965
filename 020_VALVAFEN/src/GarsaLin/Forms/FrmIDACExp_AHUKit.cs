/*
 * Shows a modal pick list of AHU kits for the current floor's area and hands back the chosen kit
 * row. The list-taking constructor has Init fetch the kits into _ltKit, build a DataTable with a
 * readable name and capacity ranges for each kit, and bind it sorted by cooling capacity. The Load
 * handler appends the capacity unit symbol to the headers. A double-click or OK runs
 * SelectedHander, which maps the current grid row back to its entry in _ltKit, stores it in
 * SelectItem and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.Common;
using AlteVan;
using AlteVan.db5DataSetTableAdapters;
using GarsaLin.Common;

namespace GarsaLin.Forms
{
    public partial class FrmIDACExp_AHUKit : VALVAFEN.UIUtil.MyForm
    {
        /// <summary>
        /// Set by SelectedHander when the user confirms; it stays null after Cancel.
        /// </summary>
        AlteVan.db5DataSet.KITModelRow _selectItem = null;
        /// <summary>
        /// Filled only by Init, so SelectedHander can resolve a row only on forms built with the
        /// list-taking constructor.
        /// </summary>
        private List<AlteVan.db5DataSet.KITModelRow> _ltKit;

        public AlteVan.db5DataSet.KITModelRow SelectItem
        {
            get { return _selectItem; }
            set { _selectItem = value; }
        }

        private System.Windows.Forms.DataGridView dgvIDU;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmCapacity;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmCoolRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmHeatRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmKitModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmCoolCap;

        public FrmIDACExp_AHUKit()
        {
            InitializeComponent();
        }

        public FrmIDACExp_AHUKit(List<db5DataSet.idusRow> listAll)
        {
            InitializeComponent();
            // Columns come from the designer and bind by DataPropertyName, so only the six
            // designer columns are shown.
            dgvIDU.AutoGenerateColumns = false;
            dgvIDU.DataSource = Init(listAll);
            // CoolCap is a hidden double column, so rows sort by numeric cooling capacity rather
            // than by display text.
            dgvIDU.Sort(dgvIDU.Columns["ClmCoolCap"], System.ComponentModel.ListSortDirection.Ascending);
            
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
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Builds one display row per kit whose model names resolve in listAll. Kits whose names do
        /// not resolve are skipped, so the table can have fewer rows than _ltKit.
        /// </summary>
        private System.Data.DataTable Init(List<AlteVan.db5DataSet.idusRow> listAll)
        {    
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("Model");
            dt.Columns.Add("NameCustomer");
            dt.Columns.Add("Capacity", typeof(double));
            dt.Columns.Add("CoolRange");
            dt.Columns.Add("HeatRange");
            dt.Columns.Add("CoolCap", typeof(double));
            string areaId = GarsaLin.Common.PlugConfig.GetAreaIDFromPlugConfig(VALVAFEN.ModelView.View_Common.CurrentFloor);
            // The flag passed to the kit query is true only when the local AREA setting is "2".
            bool isShowSamePower = VALVAFEN.Common.LocalSetting.SettingPar.AREA == "2";
            _ltKit = AlteVan.KITModelHelper.GetDataListByClass(areaId,isShowSamePower);
            string item_Name;
            foreach (AlteVan.db5DataSet.KITModelRow kit in _ltKit)
            {
                item_Name = string.Empty;
                if (kit.IsComponent)
                {
                    // A component kit joins two unit names with '+'. For example, "A+B" becomes
                    // ["A","B"], and the display name is the NameCustomer of A, then "+", then the
                    // NameCustomer of B.
                    string[] Kits = kit.Model.Split(new char[] { '+' }, StringSplitOptions.RemoveEmptyEntries);
                    try
                    {
                        // First throws InvalidOperationException when no unit in listAll has that
                        // Name; the catch then skips this kit.
                        item_Name = listAll.First(item => item.Name == Kits[0]).NameCustomer;
                        item_Name += "+";
                        item_Name += listAll.First(item => item.Name == Kits[1]).NameCustomer;
                    }
                    catch (InvalidOperationException)
                    {
                        continue;
                    }
                }
                else
                {
                    try
                    {
                        item_Name = listAll.First(item => item.Name == kit.Model).NameCustomer;
                    }
                    catch (InvalidOperationException)
                    {
                        continue;
                    }
                }
                System.Data.DataRow item_Row = dt.NewRow();
                item_Row["NameCustomer"] = item_Name;
                item_Row["Model"] = kit.Model;
                // Capacity is converted to the user's output unit, but CoolCap keeps its raw value
                // so SelectedHander can match it exactly against _ltKit.
                item_Row["Capacity"] = kit.Capacity.ToOutputUnit(UnitCode.CapacityUnit, false);
                item_Row["CoolCap"] = kit.CoolCap;
                // Gives text such as "min~max" in output units, so these two columns sort as
                // strings.
                item_Row["CoolRange"] = string.Format("{0}~{1}",
                    kit.CoolCap_Min.ToOutputUnit(UnitCode.CapacityUnit, false).ToString(),
                    kit.CoolCap_Max.ToOutputUnit(UnitCode.CapacityUnit, false).ToString());
                item_Row["HeatRange"] = string.Format("{0}~{1}",
                    kit.HeatCap_Min.ToOutputUnit(UnitCode.CapacityUnit, false).ToString(),
                    kit.HeatCap_Max.ToOutputUnit(UnitCode.CapacityUnit, false).ToString());
                dt.Rows.Add(item_Row);               
            }
            return dt;
            
        }

        private List<AlteVan.db5DataSet.KITModelRow> AHUKitFilter(List<AlteVan.db5DataSet.KITModelRow> ltList)
        {
            List<AlteVan.db5DataSet.KITModelRow> newList = new List<AlteVan.db5DataSet.KITModelRow>();
            foreach (AlteVan.db5DataSet.KITModelRow kitRow in ltList)
            {
                if (!kitRow.IsComponent)
                {
                    string strKIT = kitRow.Model;
                    if (AlteVan.AHUCheckHelper.CheckdataOneByName(strKIT, kitRow.Cap_Switch) == false)
                    {
                        newList.Add(kitRow);
                    }
                }
            }
            return newList;
        }

        /// <summary>
        /// Reads the hidden Model and CoolCap cells of the current row. It uses the pair as the key
        /// into _ltKit, so kits that share a Model but differ in CoolCap are told apart.
        /// </summary>
        private void SelectedHander()
        {
            if (dgvIDU.RowCount > 0 && dgvIDU.CurrentRow.Index >= 0)
            {
                string strModel = dgvIDU.Rows[dgvIDU.CurrentRow.Index].Cells["ClmKitModel"].Value.ToString();
                double douCoolCap = VALVAFEN.Common.Utiltity.ConvertDouble(dgvIDU.Rows[dgvIDU.CurrentRow.Index].Cells["ClmCoolCap"].Value);
                _selectItem = _ltKit.First(item => item.Model == strModel && item.CoolCap == douCoolCap);
                // Setting DialogResult closes a dialog shown modally, and the caller then reads
                // SelectItem.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Wired to Load. Each run appends " (unit)" to the three capacity headers.
        /// </summary>
        private void FrmIDACExp_AHUKit_Shown(object sender, EventArgs e)
        {
            GarsaLin.Common.LocalUnits uintSymbol = GarsaLin.Common.UnitConversion.GetUnitSymbol();
            ClmCapacity.HeaderText += string.Format(" ({0})", uintSymbol.CapacityUnitStr);
            ClmCoolRange.HeaderText += string.Format(" ({0})", uintSymbol.CapacityUnitStr);
            ClmHeatRange.HeaderText += string.Format(" ({0})", uintSymbol.CapacityUnitStr);
        }
    }
}
