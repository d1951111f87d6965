/*
 * Lists each floor's indoor and outdoor units in two grids and exports the checked rows as a
 * parameter table to a spreadsheet, a document or both. The constructor stores the floor list,
 * output name, path and format flags. On Load, InitData builds one DataTable per floor for each
 * side and merges each set into a single table bound to its grid; the column names match the
 * designer grids' DataPropertyName values. On export, GetUnitData reads the checked rows of one
 * grid through the designer column names, fetches an attribute table for each unit, and groups
 * these by floor id for NPOIHelper and ExportWord.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using VALVAFEN.ControlEx;
using VALVAFEN.Room;
using VALVAFEN.Common;
using VALVAFEN.ACSystem;
using AlteVan;
using VALVAFEN.ModelView;
using GarsaLin.Common;
using GarsaLin.Project;

namespace VALVAFEN.Forms
{
    public partial class FrmParameterTable : MyForm
    {
        #region 全局变量

        /// <summary>  
        /// 输出文件名
        /// </summary>  
        private string strFileName = string.Empty;

        /// <summary>  
        /// 文件路径
        /// </summary>  
        private string strFilePath = string.Empty;

        /// <summary>  
        /// 所有楼层
        /// </summary>  
        private List<Floor> Floorlist = null;

        /// <summary>  
        /// 是否输出Excle
        /// </summary>  
        private bool m_bOutputXls = false;

        /// <summary>  
        /// 是否输出Doc
        /// </summary>  
        private bool m_bOutputDoc = false;

        #endregion

        #region 构造器

        public FrmParameterTable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Floorlist feeds both data sources and GetUnitData; FileName, FilePath and the two flags
        /// are passed unchanged to the exporters in btnExport_Click. The parameterless constructor
        /// leaves Floorlist null, and then both data sources return an empty DataSet.
        /// </summary>
        public FrmParameterTable(List<Floor> list, string FileName, string FilePath, bool bOutputXls, bool bOutputDoc)
        {
            InitializeComponent();
            this.Floorlist = list;
            // The same call that btnExport_Click makes on both of its exit paths.
            ThreadManager.IsClose();
            this.strFileName = FileName;
            this.strFilePath = FilePath;
            this.m_bOutputXls = bOutputXls;
            this.m_bOutputDoc = bOutputDoc;
        }

        #endregion

        #region 内部外机数据源

        /// <summary>
        /// Idus数据源
        /// </summary>
        public DataSet GetIdusDataSource()
        {
            // One table per floor, named after the floor id; left empty when Floorlist is null.
            DataSet ds = new DataSet();
            if (Floorlist != null)
            {
                // 所有楼层
                foreach (Floor floor in Floorlist)
                {
                    // These names match the DataPropertyName values of the dvgIDUSModel columns.
                    // Model and Num are given no type, so they are string columns, and the 1
                    // stored in Num becomes "1".
                    DataTable dt = new DataTable();
                    dt.Columns.Add(new DataColumn("FloorId", typeof(Guid)));
                    dt.Columns.Add(new DataColumn("FloorName", typeof(string)));
                    dt.Columns.Add(new DataColumn("Model"));
                    dt.Columns.Add(new DataColumn("IDUName", typeof(string)));
                    dt.Columns.Add(new DataColumn("Num"));
                    dt.Columns.Add(new DataColumn("Type", typeof(int)));
                    // Keeps the View_IDUS object itself so GetUnitData can read it back from the
                    // idus_Unit cell.
                    dt.Columns.Add(new DataColumn("Unit", typeof(View_IDUS)));
                    // 楼层上的所有室内机
                    foreach (RoomUnit roomunit in floor.AllRoomUnit)
                    {
                        foreach (View_IDUS idu in roomunit.ListViewIDUS)
                        {
                            // IDUs with no model chosen are left out, as in the model count.
                            if (idu.SelectedModelItem == null)
                                continue;
                            //展示型号
                            DataRow row = dt.NewRow();
                            row["FloorId"] = floor.FloorId;
                            row["FloorName"] = floor.FloorName;
                            // NameCustomer of the selected model row fills both the visible
                            // colIDUS column and the hidden ColModelTemps key column.
                            row["Model"] = idu.GetSelectModelItem().NameCustomer;
                            row["IDUName"] = idu.IN_Unit.Name;
                            // Starts at 1 per unit; BindIdusDataSource later replaces it with the
                            // count of same-named units on the floor.
                            row["Num"] = 1;
                            // Type 0 marks indoor rows; outdoor rows use 1.
                            row["Type"] = 0;
                            row["Unit"] = idu;
                            dt.Rows.Add(row);
                        }
                    }


                    dt.TableName = floor.FloorId.ToString();
                    ds.Tables.Add(dt);
                }
            }

            return ds;
        }

        /// <summary>
        /// Odus数据源
        /// </summary>
        public DataSet GetOdusDataSource()
        {
            DataSet ds = new DataSet();
            if (Floorlist != null)
            {
                // 所有楼层
                foreach (Floor floor in Floorlist)
                {
                    // Both values are converted once per floor, and every GetODUSByName lookup for
                    // this floor, including the component lookups, uses the same pair.
                    double frequency = VALVAFEN.Common.Utiltity.ConvertDouble(floor.Frequency);
                    double isHeatPump = VALVAFEN.Common.Utiltity.ConvertDouble(floor.IsHeatPump);
                    DataTable dt = new DataTable();
                    dt.Columns.Add(new DataColumn("FloorId", typeof(Guid)));
                    dt.Columns.Add(new DataColumn("FloorName", typeof(string)));
                    dt.Columns.Add(new DataColumn("Model"));
                    dt.Columns.Add(new DataColumn("ODUName", typeof(string)));
                    dt.Columns.Add(new DataColumn("Num"));
                    dt.Columns.Add(new DataColumn("Type", typeof(int)));
                    // Holds the model row that was looked up; BindOdusDataSource and GetUnitData
                    // read it back as a DataRow.
                    dt.Columns.Add(new DataColumn("Unit", typeof(DataRow)));
                    foreach (View_ODUS odus in floor.ViewODUSList)
                    {
                        //展示型号
                        db5DataSet.odusRow row = CommMethod.GetODUSByName(odus.OUT_Unit.Name, isHeatPump, frequency);
                        // A unit whose name has no matching model row is left out, along with its
                        // components.
                        if (row == null)
                        {
                            continue;
                        }
                        DataRow row1 = dt.NewRow();
                        row1["FloorId"] = floor.FloorId;
                        row1["FloorName"] = floor.FloorName;
                        row1["Model"] = row.NameCustomer;
                        row1["ODUName"] = odus.OUT_Unit.Name;
                        row1["Num"] = 1;
                        row1["Type"] = 1;
                        row1["Unit"] = row;
                        dt.Rows.Add(row1);
                        // Components is a comma-separated list of model names, and null or "-"
                        // means there are none. Example: "A,A,B" splits into three entries, and
                        // Distinct leaves A and B, so two rows are added with Num "2" and "1",
                        // counted against the full split array.
                        string strComponents = row.Components;
                        if (strComponents != null && strComponents != "-")
                        {
                            string[] TZodus = strComponents.SplitEx(',');
                            string[] Components = TZodus.Distinct().ToArray();
                            for (int i = 0; i < Components.Length; i++)
                            {
                                string model = Components[i];
                                // Component lookups use the floor's frequency and heat-pump
                                // values; a component with no matching row is skipped without
                                // notice.
                                db5DataSet.odusRow zz = CommMethod.GetODUSByName(model, isHeatPump, frequency);
                                if (zz != null)
                                {
                                    //展示型号
                                    DataRow row2 = dt.NewRow();
                                    row2["FloorId"] = floor.FloorId;
                                    row2["FloorName"] = floor.FloorName;
                                    row2["Model"] = zz.NameCustomer;
                                    // For a component row, ODUName is the component model's own
                                    // Name, not the name of the parent unit.
                                    row2["ODUName"] = zz.Name;
                                    row2["Num"] = TZodus.Count(p => p == model).ToString();
                                    row2["Type"] = 1;
                                    row2["Unit"] = zz;
                                    dt.Rows.Add(row2);
                                }
                            }
                        }
                    }
                    dt.TableName = floor.FloorId.ToString();
                    ds.Tables.Add(dt);
                }
            }

            return ds;
        }
        #endregion

        #region 绑定数据源

        /// <summary>
        /// Idus绑定数据源
        /// </summary>
        public void BindIdusDataSource()
        {
            DataSet ds = GetIdusDataSource();
            // All per-floor tables share one schema, so cloning the first gives an empty table
            // with the right columns for the merged result.
            DataTable table = ds.Tables[0].Clone();
            foreach (DataTable dt in ds.Tables)
            {

                // Tracks the names already emitted for this floor only. It is reset for each
                // table, so a name that appears on two floors yields two rows. Example: units
                // named R1, R1 and R2 on one floor give two rows, R1 with Num 2 and R2 with Num 1,
                // each copied from the first unit with that name.
                List<string> strTemp = new List<string>();
                foreach (DataRow row in dt.Rows)
                {
                    string strName = row["IDUName"].ToString();
                    if (!strTemp.Contains(strName))
                    {
                        // 数量重新统计
                        int count = dt.Select("IDUName='{0}'".FormatWith(strName.Replace("'", "''"))).Length;
                        // Num is set before ImportRow so that the imported copy carries the count;
                        // the source row is changed as well.
                        row["Num"] = count;
                        table.ImportRow(row);
                    }
                    strTemp.Add(strName);
                }
            }
            // CheckAll is set after DataSource, once the merged rows are in the grid.
            dvgIDUSModel.DataSource = table;
            dvgIDUSModel.CheckAll = true;
        }

        /// <summary>
        /// Odus绑定数据源
        /// </summary>
        public void BindOdusDataSource()
        {
            DataSet ds = GetOdusDataSource();
            DataTable table = ds.Tables[0].Clone();
            foreach (DataTable dt in ds.Tables)
            {

                foreach (DataRow row in dt.Rows)
                {
                    // Every row built by GetOdusDataSource stores a non-null model row, so this
                    // only skips rows whose Unit is missing or of another type. Outdoor rows are
                    // not merged by name: each unit and each distinct component remains its own
                    // row.
                    DataRow drv = row["Unit"] as DataRow;
                    if (drv == null)
                    {
                        continue;
                    }
                    table.ImportRow(row);
                }
            }
            dvgODUSModel.DataSource = table;
            dvgODUSModel.CheckAll = true;
        }

        /// <summary>
        /// 初始化界面数据
        /// </summary>
        private void InitData()
        {
            // Each bind rebuilds its table from Floorlist, so calling InitData again refreshes
            // both grids.
            BindIdusDataSource();
            BindOdusDataSource();
        }
        #endregion

        #region 导出Excel
        /// <summary>  
        /// 获取外机和内机数据的集合
        /// </summary>
        /// <param name="Type">为0:室内；否则:室外</param>
        /// <returns></returns>  
        private Dictionary<Guid, List<DataTable>> GetUnitData(int Type)
        {
            // Maps floor id to the attribute tables for the checked rows of one grid: Type 0 reads
            // dvgIDUSModel, and any other value reads dvgODUSModel.
            Dictionary<Guid, List<DataTable>> dict = new Dictionary<Guid, List<DataTable>>();
            List<DataGridViewRow> drvlist = null;
            if (Type == 0)
            {
                drvlist = dvgIDUSModel.SelectedRowsEx;
            }
            else
            {
                drvlist = dvgODUSModel.SelectedRowsEx;
            }
            // 选中的行
            foreach (DataGridViewRow drv in drvlist)
            {
                Floor floor = null;
                List<DataTable> tablelist = new List<DataTable>();
                List<DataTable> tablelist1 = new List<DataTable>();
                DataTable dtTemp = new DataTable();
                string modelname = "";
                if (Type == 0)
                {
                    // The cell names are the designer's colIDUS, idus_FloorId and idus_Unit, bound
                    // to Model, FloorId and Unit. The floor is found by comparing Guid strings.
                    modelname = drv.Cells["colIDUS"].Value.ToString();
                    floor = Floorlist.Find(item => item.FloorId.ToString() == drv.Cells["idus_FloorId"].Value.ToString());
                    View_IDUS viewidus = drv.Cells["idus_Unit"].Value as View_IDUS;
                    if (viewidus == null)
                        continue;
                    int temptype = Type;
                    // An indoor unit with IsNewWind equal to 2 is requested as attribute type 2
                    // instead of 0; the outdoor branch always passes Type unchanged.
                    if (viewidus.IsNewWind == 2)
                        temptype = 2;

                    dtTemp = View_Common.GetACAttibute(temptype, viewidus.GetSelectModelItem(), floor);
                    tablelist1.Add(dtTemp);
                }
                else
                {
                    // Reads ColModel, odus_FloorId and odus_Unit, bound to Model, FloorId and Unit
                    // in the outdoor table.
                    modelname = drv.Cells["ColModel"].Value.ToString();
                    floor = Floorlist.Find(item => item.FloorId.ToString() == drv.Cells["odus_FloorId"].Value.ToString());
                    DataRow odusrow = drv.Cells["odus_Unit"].Value as DataRow;
                    if (odusrow == null)
                        continue;
                    dtTemp = View_Common.GetACAttibute(Type, odusrow, floor);
                    tablelist1.Add(dtTemp);
                }
                // Holds one table per row. ModelName gets the grid's visible model text, FloorId
                // is filled on every row, and the table is renamed to the floor id, so each
                // attribute row carries its unit and floor.
                foreach (DataTable item in tablelist1)
                {
                    item.TableName = floor.FloorId.ToString();
                    item.Columns.Add(new DataColumn("ModelName", typeof(string)));
                    item.Columns.Add(new DataColumn("FloorId", typeof(Guid)));
                    foreach (DataRow row in item.Rows)
                    {
                        row["ModelName"] = modelname;
                        row["FloorId"] = floor.FloorId;
                    }
                    tablelist.Add(item);
                }
                // Tables for the same floor accumulate in one list. Example: two checked rows on
                // floor F and one on floor G give F mapped to two tables and G mapped to one.
                if (dict.Keys.Contains(floor.FloorId))
                    dict[floor.FloorId].AddRange(tablelist);
                else
                    dict.Add(floor.FloorId, tablelist);
            }

            return dict;
        }

        /// <summary>
        /// 内机型号统计
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, int> idus()
        {
            // Counts the selected indoor models on all floors, keyed by Name, or by NameCN when
            // Name is "-". Example: two units with Name X and one with Name "-" and NameCN Y give
            // X:2 and Y:1. Units with no selection or no model row are skipped.
            Dictionary<string, int> dictidus = new Dictionary<string, int>();
            // 所有楼层
            foreach (Floor floor in Floorlist)
            {
                // 楼层上的所有室内机
                foreach (RoomUnit roomunit in floor.AllRoomUnit)
                {
                    //  相同型号数量统计
                    foreach (View_IDUS idu in roomunit.ListViewIDUS)
                    {
                        if (idu.SelectedModelItem == null)
                        {
                            continue;
                        }
                        db5DataSet.idusRow row = idu.GetSelectModelItem();
                        if (row != null)
                        {
                            string strTemp = string.Empty;
                            if (row.Name == "-")
                            {
                                strTemp = row.NameCN;
                            }
                            else
                            {
                                strTemp = row.Name;
                            }

                            if (dictidus.Keys.Contains(strTemp))
                            {
                                dictidus[strTemp] = dictidus[strTemp] + 1;
                            }
                            else
                            {
                                dictidus.Add(strTemp, 1);
                            }
                        }
                    }
                }
            }
            return dictidus;
        }

        /// <summary>
        /// 外机统计
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, int> odus()
        {
            // Counts Model over each floor's ODACUnitList, which is not the ViewODUSList the grid
            // is built from; null and empty models are skipped.
            Dictionary<string, int> dicodus = new Dictionary<string, int>();
            // 所有楼层
            foreach (Floor floor in Floorlist)
            {
                foreach (ODACUnit odus in floor.ODACUnitList)
                {
                    if (!string.IsNullOrEmpty(odus.Model))
                    {
                        if (dicodus.Keys.Contains(odus.Model))
                        {
                            dicodus[odus.Model] = dicodus[odus.Model] + 1;
                        }
                        else
                        {
                            dicodus.Add(odus.Model, 1);
                        }
                    }
                }
            }
            return dicodus;
        }

        #endregion

        #region 界面事件

        private void cmb_model_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Rebuilds both grids from Floorlist.
            InitData();
        }

        private void FrmParameterTable_Load(object sender, EventArgs e)
        {

            // The grids are filled before Activate brings the form to the front.
            InitData();
            this.Activate();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Each export opens the wait dialog itself (after its overwrite question); it is
                // closed here on both the success and failure paths. A second wait dialog opened
                // here as well left this dialog disabled once both were gone.
                // Both dictionaries are built before any export, so the spreadsheet and the
                // document receive identical selections.
                Dictionary<Guid, List<DataTable>> odustable = GetUnitData(1);
                Dictionary<Guid, List<DataTable>> idustable = GetUnitData(0);
                // The two flags are independent: when both are set, both files are written from
                // the same dictionaries. When neither is set, no exporter runs, but IsClose still
                // runs.
                if (m_bOutputXls)
                {
                    NPOIHelper.ExprotParameterTable(Floorlist, odustable, idustable, strFileName, strFilePath);
                }
                if (m_bOutputDoc)
                {
                    ExportWord.ExprotParameterTableWord(Floorlist, odustable, idustable, strFileName, strFilePath);
                }
                ThreadManager.IsClose();
            }
            catch (Exception ex)
            {
                ThreadManager.IsClose();
                // Export errors are logged and shown once the wait dialog is closed; the dialog
                // stays open.
                Logger.Write("输出报告-参数表存在问题" + ex.ToString());
                // The log receives ex.ToString(), which includes the stack trace; the user sees
                // only the message.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
