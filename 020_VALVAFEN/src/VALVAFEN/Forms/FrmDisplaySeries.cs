/*
 * Lists the series of one product type in a grid, with the areas, function types and enabled flag
 * assigned to each, and lets a row be opened for editing. On Load, BindType replaces the combo
 * box's designer items with a filtered list of UnitType values. Each numeric selected value then
 * drives InitSeries, which reads that type's series source and the shared DisplaySeries assignment
 * table and builds a fresh DataTable for the grid. GetAreaName, GetFuntypestr and Getcheck each
 * filter the assignment rows by type and series ID to fill one column. Double-clicking a row opens
 * FrmDisplaySeriesEdit and reloads the same type when it returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace VALVAFEN.Forms
{
    public partial class FrmDisplaySeries : UIUtil.BaseForm
    {
        public FrmDisplaySeries()
        {
            InitializeComponent();
            // This selects from the designer's fixed string list; the data source that drives
            // loading is set later in BindType on Load, which replaces these items.
            cmbType.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the UnitType enum with key as text and val as value, dropping the rows whose val
        /// is 0, 5 or 7 so those types can never be chosen. InitSeries only has branches for 1, 2,
        /// 3, 4, 6, 9, 10 and 12, so any other value gives an empty grid.
        /// </summary>
        private void BindType()
        {
            DataTable dtUnitType =
     Common.Utiltity.EnumToDataTable(typeof(VALVAFEN.Common.UnitType), "key", "val");
            DataTable dtnew = Common.Utiltity.FilterDataTable(dtUnitType, string.Format("val <>{0} and val <> {1} and val <> {2}", 0, 5, 7), null);
            // DataSource is set before ValueMember, so selection events can fire while
            // SelectedValue is not yet the val column; the handler's null and IsNumber checks
            // decide whether InitSeries runs for those.
            cmbType.DataSource = dtnew;
            cmbType.ValueMember = "val";
            cmbType.DisplayMember = "key";
            
        }
        /// <summary>
        /// 初始化系列
        /// </summary>
        private void InitSeries(int type)
        {
            // A new table is built on every call, so switching type or returning from the edit
            // dialog replaces the grid contents rather than appending. Column names match the grid
            // columns' DataPropertyName; only TypeId is typed int, and the rest take DataColumn's
            // default string type.
            DataTable dataTable = new DataTable();
            try
            {
                dataTable.Columns.Add(new DataColumn("ID"));
                dataTable.Columns.Add(new DataColumn("Series"));
                dataTable.Columns.Add(new DataColumn("Area"));
                dataTable.Columns.Add(new DataColumn("FunType"));
                dataTable.Columns.Add(new DataColumn("IsEnabled"));
              dataTable.Columns.Add(new DataColumn("TypeId",typeof(int)));
                string strwhere = string.Empty;
                // dt holds the assignment rows (Type, SeriesId, AreaId, FunType, IsEnabled) and
                // dtArea the area names; both are read once here and handed to the per-row
                // helpers.
                DataTable dt = AlteVan.DisplaySeriesHelper.Getdata();
              DataTable dtArea=  AlteVan.AreaHelper.Getdata();

                // Each branch reads one source table and turns each of its rows into one grid row;
                // only the source and the name column differ. Branch-list arguments map as type
                // 1→1, 2→2, 10→3, 9→4, 3→5, 12→6, all named by SortCN, while type 6 uses SubSerial
                // and type 4 uses Sort.
                switch (type)
                { 
                    
                    //内机列表
                    case 6:
                        AlteVan.db5DataSet.IndoorSerialDataTable dtInDoor = AlteVan.IndoorSerialManager.GetIndoorSerial();
                        if (dtInDoor != null)
                        {
                            foreach (DataRow drSeries in dtInDoor.Rows)
                            {
                                int id = Common.Utiltity.ConvertInt(drSeries["ID"].ToString());
                                DataRow dr = dataTable.NewRow();
                                dr["ID"] = drSeries["ID"].ToString();
                                dr["Series"] = drSeries["SubSerial"].ToString();
                                // Example: for type 6 and series 12 the three helpers see only
                                // rows with Type=6 and SeriesId=12; with none, Area and FunType
                                // are empty and IsEnabled is false.
                                dr["Area"] = GetAreaName(dt, dtArea, type, id);
                                dr["FunType"] = GetFuntypestr(dt, type, id);
                                dr["IsEnabled"] = Getcheck(dt, type, id);
                              // Stored in the hidden TypeId column so the double-click handler can
                              // pass the type to the edit form without reading the combo box.
                              dr["TypeId"]=type;
                                dataTable.Rows.Add(dr);
                            }
                        }
                        break;
                    case 4://模式转换器
                        AlteVan.db5DataSetTableAdapters.ModeConverterSortTableAdapter modeSourt = new AlteVan.db5DataSetTableAdapters.ModeConverterSortTableAdapter();
                        AlteVan.db5DataSet.ModeConverterSortDataTable modeSortDataTable = modeSourt.GetData();
                        if (modeSortDataTable != null)
                        {
                            foreach (DataRow drSeries in modeSortDataTable.Rows)
                            {
                                int id = Common.Utiltity.ConvertInt(drSeries["ID"].ToString());
                                DataRow dr = dataTable.NewRow();
                                dr["ID"] = drSeries["ID"].ToString();
                                dr["Series"] = drSeries["Sort"].ToString();
                                dr["Area"] = GetAreaName(dt, dtArea, type, id);
                                dr["FunType"] = GetFuntypestr(dt, type, id);
                                dr["IsEnabled"] = Getcheck(dt, type, id);
                           
                                dr["TypeId"]=type;
                                dataTable.Rows.Add(dr);
                            }
                        }
                        break;
                    case 1://普通分歧管
                        DataTable dataTableGeneral = AlteVan.BranchHelper.GetBranchSortList(1);
                        if (dataTableGeneral != null)
                        {
                            foreach (DataRow drSeries in dataTableGeneral.Rows)
                            {
                                int id = Common.Utiltity.ConvertInt(drSeries["ID"].ToString());
                                DataRow dr = dataTable.NewRow();
                                dr["ID"] = drSeries["ID"].ToString();
                                dr["Series"] = drSeries["SortCN"].ToString();
                                dr["Area"] = GetAreaName(dt, dtArea, type, id);
                                dr["FunType"] = GetFuntypestr(dt, type, id);
                                dr["IsEnabled"] = Getcheck(dt, type, id);
                            
                                dr["TypeId"]=type;
                                dataTable.Rows.Add(dr);
                            }
                        }
                        break;
                    case 2://valvafen 分歧管
                        DataTable dataTableVALVAFEN = AlteVan.BranchHelper.GetBranchSortList(2);
                        if (dataTableVALVAFEN != null)
                        {
                            foreach (DataRow drSeries in dataTableVALVAFEN.Rows)
                            {
                                int id = Common.Utiltity.ConvertInt(drSeries["ID"].ToString());
                                DataRow dr = dataTable.NewRow();
                                dr["ID"] = drSeries["ID"].ToString();
                                dr["Series"] = drSeries["SortCN"].ToString();
                                dr["Area"] = GetAreaName(dt, dtArea, type, id);
                                dr["FunType"] = GetFuntypestr(dt, type, id);
                                dr["IsEnabled"] = Getcheck(dt, type, id);
                            
                               
                                dr["TypeId"]=type;
                              
                                dataTable.Rows.Add(dr);
                            }
                        }
                        break;
                    //液管分支管
                    case 10:
                        DataTable dataTableRefrigerantGBranch =
                            AlteVan.BranchHelper.GetBranchSortList(3);
                        if (dataTableRefrigerantGBranch != null)
                        {
                            foreach (DataRow drSeries in dataTableRefrigerantGBranch.Rows)
                            {
                                int id = Common.Utiltity.ConvertInt(drSeries["ID"].ToString());
                                DataRow dr = dataTable.NewRow();
                                dr["ID"] = drSeries["ID"].ToString();
                                dr["Series"] = drSeries["SortCN"].ToString();
                                dr["Area"] = GetAreaName(dt, dtArea, type, id);
                                dr["FunType"] = GetFuntypestr(dt, type, id);
                                dr["IsEnabled"] = Getcheck(dt, type, id);
                              
                                dr["TypeId"]=type;
                                dataTable.Rows.Add(dr);
                            }
                        }
                        break;
                    case 9://气管分支管
                        DataTable dataTableRefrigerantQGBranch =
                            AlteVan.BranchHelper.GetBranchSortList(4);
                        if (dataTableRefrigerantQGBranch != null)
                        {
                            foreach (DataRow drSeries in dataTableRefrigerantQGBranch.Rows)
                            {
                                int id = Common.Utiltity.ConvertInt(drSeries["ID"].ToString());
                                DataRow dr = dataTable.NewRow();
                                dr["ID"] = drSeries["ID"].ToString();
                                dr["Series"] = drSeries["SortCN"].ToString();
                                dr["Area"] = GetAreaName(dt, dtArea, type, id);
                                dr["FunType"] = GetFuntypestr(dt, type, id);
                                dr["IsEnabled"] = Getcheck(dt, type, id);
                               
                                 dr["TypeId"]=type;
                                dataTable.Rows.Add(dr);
                            }
                        }
                        break;
                    case 3://分集水器
                        DataTable dataTableColl = AlteVan.BranchHelper.GetBranchSortList(5);
                        if (dataTableColl != null)
                        {
                            foreach (DataRow drSeries in dataTableColl.Rows)
                            {
                                int id = Common.Utiltity.ConvertInt(drSeries["ID"].ToString());
                                DataRow dr = dataTable.NewRow();
                                dr["ID"] = drSeries["ID"].ToString();
                                dr["Series"] = drSeries["SortCN"].ToString();
                                dr["Area"] = GetAreaName(dt, dtArea, type, id);
                                dr["FunType"] = GetFuntypestr(dt, type, id);
                                dr["IsEnabled"] = Getcheck(dt, type, id);
                             
                                 dr["TypeId"]=type;
                                dataTable.Rows.Add(dr);
                            }
                        }
                        break;
                    case 12://水三通
                        DataTable dataTableWaterThree =
                            AlteVan.BranchHelper.GetBranchSortList(6);
                        if (dataTableWaterThree != null)
                        {
                            foreach (DataRow drSeries in dataTableWaterThree.Rows)
                            {
                                int id = Common.Utiltity.ConvertInt(drSeries["ID"].ToString());
                                DataRow dr = dataTable.NewRow();
                                dr["ID"] = drSeries["ID"].ToString();
                                dr["Series"] = drSeries["SortCN"].ToString();
                                dr["Area"] = GetAreaName(dt, dtArea, type, id);
                                dr["FunType"] = GetFuntypestr(dt, type, id);
                                dr["IsEnabled"] = Getcheck(dt, type, id);
                               
                                 dr["TypeId"]=type;
                                dataTable.Rows.Add(dr);
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            this.dataGridViewEx1.DataSource = dataTable;
            // Runs after binding and marks every added row as unchanged.
            dataTable.AcceptChanges();
        }

        /// <summary>
        /// Returns the distinct Chinese area names of a series, comma-joined in assignment-row
        /// order. Example: rows with AreaId 3, 5, 3, where 3 is named A and 5 is named B, give
        /// "A,B". AreaIds with no match on Area_Id are skipped, and no rows give an empty string.
        /// </summary>
        private string GetAreaName(DataTable dtDisplaySeries, DataTable dtArea, int type, int seriseID)
        {
            string Name = string.Empty;
            List<string> listArea = new List<string>();

            DataTable dtDisplaySeriseEdit = Common.Utiltity.FilterDataTable(dtDisplaySeries, "Type={0} and SeriesId={1}".FormatWith(type, seriseID), null);
            foreach (DataRow dr in dtDisplaySeriseEdit.Rows)
            {
                int areaID = Common.Utiltity.ConvertInt(dr["AreaId"].ToString());
                DataRow[] areas = dtArea.Select("Area_Id=" + VALVAFEN.Common.Utiltity.ConvertInt(areaID));
                if (areas.Length > 0)
                {
                    // Only the first matching area row is used, and the name is trimmed before the
                    // duplicate check.
                    string AreaChiness = areas[0]["Area_Chinese"].ToString().Trim();
                    if (!listArea.Contains(AreaChiness))
                    {
                        listArea.Add(AreaChiness);
                        Name = Name + (Name == "" ? "" : ",") + AreaChiness;
                    }
                }
            }

            return Name;
        }

        /// <summary>
        /// Builds the comma-joined Description text of a series' function types, in first-seen
        /// order and without repeats. Each row's FunType is compared as a string with the enum
        /// table's Val column, so a stored "2" matches the member whose value is 2; a FunType that
        /// matches no member adds nothing.
        /// </summary>
        private string GetFuntypestr(DataTable dtDisplaySeries, int type, int seriseID)
        {
            string funstr = string.Empty;
            List<string> typeArea = new List<string>();
            DataTable dtDisplaySeriseEdit = Common.Utiltity.FilterDataTable(dtDisplaySeries, "Type={0} and SeriesId={1}".FormatWith(type, seriseID), null);


            // The enum table is rebuilt on each call, once per grid row; its Description column
            // supplies the displayed text.
            DataTable dtFunType = Common.Utiltity.EnumToDataTable(typeof(VALVAFEN.Common.FunType), "Key", "Val");

            foreach (DataRow dr in dtDisplaySeriseEdit.Rows)
            {

                string funType = dr["FunType"].ToString();



                foreach (DataRow drFun in dtFunType.Rows)
                {
                    if (drFun["Val"].ToString() == funType)
                    {
                        if (!typeArea.Contains(drFun["Description"].ToString()))
                        {
                            typeArea.Add(drFun["Description"].ToString());

                            if (funstr == string.Empty)
                            {
                                funstr = drFun["Description"].ToString();
                            }
                            else
                            {
                                funstr = funstr + "," + drFun["Description"].ToString();
                            }

                            // The scan ends only after a new description is added; when the
                            // description is already listed, it carries on through the remaining
                            // members.
                            break;
                        }
                    }
                }
            }

            return funstr;
        }

        /// <summary>
        /// Reads the enabled flag from the first matching assignment row in table order. A DBNull
        /// flag reads as false, and a series with no rows shows as disabled. The edit form's Save
        /// writes the same flag into every row of a series, so the first row stands for all.
        /// </summary>
        private bool Getcheck(DataTable dtDisplaySeries, int type, int seriseID)
        {
            DataRow[] dtDisplaySeriseEdit = dtDisplaySeries.Select("Type=" + type + " and SeriesId=" + seriseID);
            if (dtDisplaySeriseEdit.Length > 0)
            {
                return Convert.ToBoolean(dtDisplaySeriseEdit[0]["IsEnabled"] == DBNull.Value ? 0 : dtDisplaySeriseEdit[0]["IsEnabled"]);
            }
            return false;
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and hands OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Takes the row of the first selected cell and reads the hidden TypeId and ColID along
        /// with the series name; with no selected cell nothing happens. When the edit dialog
        /// returns OK the grid is rebuilt for that same type, refreshing the Area, FunType and
        /// enabled columns; on Cancel nothing is reloaded.
        /// </summary>
        private void dataGridViewEx1_DoubleClick(object sender, EventArgs e)
        {
            if (dataGridViewEx1.SelectedCells.Count > 0)
            {
                DataGridViewRow drView = dataGridViewEx1.SelectedCells[0].OwningRow;
                int type = VALVAFEN.Common.Utiltity.ConvertInt(drView.Cells["TypeId"].Value);
                string ID = drView.Cells["ColID"].Value.ToString();
                string series = drView.Cells["ColSeries"].Value.ToString();
                FrmDisplaySeriesEdit frmEdit = new FrmDisplaySeriesEdit(type, ID, series);
                if (frmEdit.ShowDialog() == DialogResult.OK)
                {
                    InitSeries(type);
                }
              
            }
        }

        private void FrmDisplaySeries_Load(object sender, EventArgs e)
        {
            // The combo box gets its real items only here, so the first grid load comes through
            // the value-changed handler once this data source is bound.
            BindType();
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cmbType_SelectedValueChanged(object sender, EventArgs e)
        {
          
            // Loads only when the selected value is present and passes IsNumber; other states,
            // such as those during data-source binding, are ignored.
            if (this.cmbType.SelectedValue != null)
            {
                if (this.cmbType.SelectedValue.IsNumber())
                {
                   int type = Common.Utiltity.ConvertInt(this.cmbType.SelectedValue);
                    InitSeries(type);
                }
            }
        }
    }
}
