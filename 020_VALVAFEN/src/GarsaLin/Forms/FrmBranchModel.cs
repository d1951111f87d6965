/*
 * Edits the branch-pipe model table for one area and one branch type in a grid, then writes the
 * grid's pending changes back through BranchModelHelper. The area and type combo boxes filter the
 * grid, and each change of either reloads it through BindBranchModel. OK walks the bound table's
 * row states to add, update or delete records, Delete removes checked rows at once, and Copy
 * merges one area's rows into another area chosen in a second combo box. Area_Id and Area_IdDis
 * hold the source and target area ids these handlers share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using AlteVan;
using VALVAFEN;
using VALVAFEN.ControlEx;
using VALVAFEN.UIUtil;

namespace GarsaLin.Forms
{
    public partial class FrmBranchModel : BaseForm
    {
        /// <summary>
        /// Area id of the grid's current filter; set by the area combo box and by BindBranchModel,
        /// and used as the area of new rows on OK and as the source area of Copy.
        /// </summary>
        int Area_Id = 1;
        /// <summary>
        /// Target area id for Copy; only the second area combo box changes it, and nothing reloads
        /// the grid when it changes.
        /// </summary>
        int Area_IdDis = 1;

        public FrmBranchModel()
        {
            InitializeComponent();
            // Only the designer's columns are shown, each bound through its DataPropertyName;
            // extra table columns such as AreaId get no column.
            this.dgvBranchModel.AutoGenerateColumns = false;
            // An empty DataError handler keeps the grid from showing its default error dialog when
            // a cell value, such as a Type the combo column does not list, cannot be shown or
            // parsed.
            this.dgvBranchModel.DataError+= new DataGridViewDataErrorEventHandler((s, e) =>
            {
               
            });
         
        }

        /// <summary>
        /// The order matters: the Type combo column needs its list before rows bind, and binding
        /// the area and type combo boxes fires their SelectedIndexChanged handlers, which reload
        /// the grid. So the grid loads several times here, and the last load, after BindFuncTpye,
        /// filters by both area and type.
        /// </summary>
        private void FrmBranchModel_Load(object sender, EventArgs e)
        {
            this.BindGridviewFuncTpye();
            this.BindBranchModel();
            this.BindcmbArea();
            this.BindAreaDis();
            this.BindFuncTpye();
        }

        private void BindcmbArea() 
        {
            // The area table's English or Chinese name column is shown, chosen by the language
            // setting; the value is always Area_ID.
            string displayMember = LocalSetting.SettingPar.Language == "lang-en".ToString() ? "Area_English" : "Area_Chinese";
            this.cmbArea.DisplayMember = displayMember;
            this.cmbArea.ValueMember = "Area_ID";
            List<db5DataSet.areaRow> List = AreaHelper.GetAreaList();
            if (List != null) 
            {
                this.cmbArea.DataSource = List;            
            }
            // Setting the index fires cmbArea_SelectedIndexChanged, which stores the area id and
            // reloads the grid.
            this.cmbArea.SelectedIndex = 0;
        }
        /// <summary>
        /// Reloads every branch model and filters it by the combo selections into a filter string
        /// such as "AreaId=2 and Type=1". An area selection also updates Area_Id as a side effect
        /// of building the string. A filter error is logged and the grid keeps its old data source.
        /// </summary>
        private void BindBranchModel()
        {
            DataTable dt = BranchModelHelper.GetBranchModel();
            string query = string.Empty;
            if (this.cmbArea.SelectedValue != null)
            {
                query = query + string.Format("AreaId={0}", (Area_Id = Utiltity.ConvertInt(this.cmbArea.SelectedValue)));
            }
            if (this.cmbBranchType.SelectedValue != null)
            {
                query = query + string.Format(" and Type={0}", Utiltity.ConvertInt(this.cmbBranchType.SelectedValue));
            }
            try
            {
                this.dgvBranchModel.DataSource = Utiltity.FilterDataTable(dt, query);
            }
            catch (Exception error)
            {
                Logger.WriteSystemlog("BindBranchModel 方法有异常：" + (error.Message + Environment.NewLine + error.StackTrace));
            }
        }

        /// <summary>
        /// Fills the Copy target combo box from the same area list; its first item becomes the
        /// target through cmbAreaDis_SelectedIndexChanged.
        /// </summary>
        private void BindAreaDis()
        {
            string displayMember = LocalSetting.SettingPar.Language == "lang-en".ToString() ? "Area_English" : "Area_Chinese";
            this.cmbAreaDis.DisplayMember = displayMember;
            this.cmbAreaDis.ValueMember = "Area_ID";
            List<db5DataSet.areaRow> list = AreaHelper.GetAreaList();
     
            if (list != null)
            {
                this.cmbAreaDis.DataSource = list;
            }
            this.cmbAreaDis.SelectedIndex = 0;
        }
        /// <summary>
        /// Gives the grid's Type combo column the BranchType enum as a table, showing its
        /// Description column and storing Val in the cell. The data source is cleared first, so the
        /// member names are set before the table binds.
        /// </summary>
        private void BindGridviewFuncTpye() 
        {
            DataTable dtTable = Utiltity.EnumToDataTable(typeof(VALVAFEN.Common.BranchType), "Key", "Val");
            Type.DataSource = null;
            Type.DisplayMember = "Description";
            Type.ValueMember = "Val";
            Type.DataSource = dtTable;
        }
        /// <summary>
        /// Same enum table as the grid column, but for the type filter; binding it fires
        /// cmbBranchType_SelectedIndexChanged and so reloads the grid.
        /// </summary>
        private void BindFuncTpye() 
        {
            DataTable dtTable = Utiltity.EnumToDataTable(typeof(VALVAFEN.Common.BranchType), "Key", "Val");
            cmbBranchType.DataSource = null;
            cmbBranchType.DisplayMember = "Description";
            cmbBranchType.ValueMember = "Val";
            cmbBranchType.DataSource = dtTable;
        }
        /// <summary>
        /// Deletes the checked rows straight from the store, without waiting for OK, after a
        /// confirm box; nothing is deleted if none is checked or the user cancels. Each key is
        /// converted to int and deleted one by one, and the grid is reloaded afterwards. Any
        /// exception is swallowed with no message.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                 
                List<string> keyList = this.dgvBranchModel.SelectedVales;
                if (keyList.Count == 0)
                {
                    MessageBox.Show(
                       VALVAFEN.Comm.Localization.GetShonMsg("1099"));
                    return;
                }
                DialogResult dResult = MessageBox.Show(
                       VALVAFEN.Comm.Localization.GetShonMsg("1098"),
                       VALVAFEN.Comm.Localization.GetShonMsg("2000"),
                         MessageBoxButtons.OKCancel,
                           MessageBoxIcon.Question);
                bool bResult = false;
                if (dResult == DialogResult.OK)
                {
                    if (keyList.Count > 0)
                    {
                        int iKey = 0;
                        foreach (string key in keyList)
                        {
                            iKey = Utiltity.ConvertInt(key);
                            if (BranchModelHelper.Delete(iKey))
                            {
                                bResult = true;
                            }
                            else {
                                bResult = false;
                            }                            
                        }
                        if (bResult)
                        {
                            MessageBox.Show(
                              Localization.GetShonMsg("1030"));
                        }
                        else 
                        {
                            MessageBox.Show(Localization.GetShonMsg("1031"));
                        }
                        BindBranchModel();
                    }
                }
            }
            catch (Exception)
            {
            }
         

        }

        /// <summary>
        /// Saves the grid's pending edits. GetChanges returns null when nothing changed, and only
        /// then does OK close the form. Otherwise each changed row is sent to BranchModelHelper by
        /// row state, one result message is shown, and the grid is reloaded from the store.
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtTableNew = (DataTable)this.dgvBranchModel.DataSource;
                DataTable dtGetChanges = dtTableNew.GetChanges();
                if (dtGetChanges != null)
                {
                    bool bResult = true;
                    foreach (DataRow dr in dtGetChanges.Rows)
                    {
                        // A deleted row can only be read through its Original version; reading
                        // Current on it would throw.
                        DataRowVersion version = dr.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                        // New rows always go to the area now chosen in the area combo box, not to
                        // an area stored in the row.
                        int iAreaId = this.Area_Id;
                        string stOdusModels = dr["OdusModels", version].ToString().Trim();
                        string stBranchModel = dr["BranchModel", version].ToString().Trim();
                        string stLoadMin = dr["LoadMin", version].ToString().Trim();
                        string stLoadMax = dr["LoadMax", version].ToString().Trim();
                        int iType = Utiltity.ConvertInt(dr["Type", version].ToString().Trim());
                        int iSplitCount = Utiltity.ConvertInt(dr["SplitCount", version].ToString().Trim());
                        if (dr.RowState == DataRowState.Added)
                        {
                            bResult &= BranchModelHelper.Add(iAreaId, stBranchModel, stLoadMax, stLoadMin, iSplitCount, iType, stOdusModels);
                        }
                        else if (dr.RowState == DataRowState.Modified)
                        {
                            // A modified row is passed whole, so the helper reads its own fields
                            // from the DataRow.
                            bResult &= BranchModelHelper.Update(dr);
                        }
                        else if (dr.RowState == DataRowState.Deleted)
                        {
                            int iKey = Utiltity.ConvertInt(dr["ID", version].ToString());
                            bResult &= BranchModelHelper.Delete(iKey);
                        }
                    }

                    // bResult is true only when every row processed succeeded.
                    if (bResult)
                    {
                        MessageBox.Show(Localization.GetShonMsg("5003"));
                    }
                    else
                    {
                        MessageBox.Show(Localization.GetShonMsg("5004"));
                    }
                }
                else
                {
                    // Closing here does not set DialogResult, unlike Cancel.
                    this.Close();
                }
            }
            catch (Exception exp)
            {
                // Any failure, including a grid data source that is not a DataTable, shows a
                // general error message and is logged; the reload below still runs.
                MessageBox.Show(Localization.GetShonMsg("1032"));
                Logger.WriteSystemlog("frmBranchModel-OK 方法有异常：" + exp.Message + Environment.NewLine + exp.StackTrace);
            }

            BindBranchModel();
        }

        /// <summary>
        /// Setting DialogResult closes a modal form, and the button also carries
        /// DialogResult.Cancel from the designer.
        /// </summary>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// 枚举类型转化为表格
        /// </summary>
        /// <param name="type">枚举类型</param>
        /// <returns></returns>
        public static DataTable GetStatus(Type type)
        {
            // Builds a two-column table from an enum: "Value" holds the Description attribute
            // text, or the field name when there is none, and "Key" holds the integer value.
            DataTable tab = new DataTable();
            tab.Columns.Add("Value");
            tab.Columns.Add("Key", typeof(int));
            try
            {
                List<string[]> keyList = new List<string[]>();
                FieldInfo[] fList = type.GetFields();
                // The loop starts at 1, so the first field GetFields returns is left out of the
                // table.
                for (int i = 1; i < fList.Length; i++)
                {
                    string[] mn = new string[3];
                    FieldInfo f = fList[i];
                    mn[1] = ((int)Enum.Parse(type, f.Name)).ToString();
                    mn[2] = f.Name;
                    Object[] objs = f.GetCustomAttributes(typeof(DescriptionAttribute),
                        false);
                    if (objs == null || objs.Length == 0)
                    {
                        mn[0] = f.Name;
                    }
                    else
                    {
                        DescriptionAttribute attr = (DescriptionAttribute)objs[0];
                        mn[0] = attr.Description;
                    }
                    System.Data.DataRow row = tab.NewRow();
                    row["Key"] = Utiltity.ConvertInt(mn[1]);
                    row["Value"] = mn[0];
                    tab.Rows.Add(row);
                }
            }
            catch (Exception)
            {
                // Any reflection or parse failure makes the whole result null, not a partial
                // table.
                return null;
            }
            return tab;
        }

        /// <summary>
        /// A cleared selection gives index -1 and is ignored, so the grid keeps its last filter.
        /// </summary>
        private void cmbArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbArea.SelectedIndex > -1) {
                Area_Id = Utiltity.ConvertInt(cmbArea.SelectedValue);
                this.BindBranchModel();
            }
        }

        /// <summary>
        /// Copies every row of the source area (Area_Id) into the target area (Area_IdDis) after a
        /// Yes/No prompt naming both areas. Rows are matched by BranchModel text and integer Type:
        /// with source rows {A, 1} and {B, 2} and a target holding only {A, 1}, A is updated and B
        /// is added. Nothing is written if the source area has no rows, and errors are only logged.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(string.Format(Localization.GetShonMsg("1092"), this.cmbArea.Text.ToString(), this.cmbAreaDis.Text.ToString()), Localization.GetShonMsg("28002"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
            {
                try
                {
                    DataTable dtAll = BranchModelHelper.GetBranchModel();
                    DataTable dtFilted = dtAll.Clone();
                    DataTable dtFiltedDis = dtAll.Clone();
                    if (dtAll != null)
                    {
                        // The area filter is built from the stored ids, not the combo box text
                        // shown in the prompt.
                        foreach (DataRow dr in dtAll.Select(string.Format("AreaID={0}", Area_Id)))
                        {
                            dtFilted.ImportRow(dr);
                        }
                        foreach (DataRow dr in dtAll.Select(string.Format("AreaID={0}", Area_IdDis)))
                        {
                            dtFiltedDis.ImportRow(dr);
                        }
                        if (dtFilted != null && dtFilted.Rows.Count > 0)
                        {
                            bool bResult = false;
                            foreach (DataRow dr in dtFilted.Rows)
                            {
                                // When the target area has no rows, every source row is added.
                                // Otherwise each source row updates the target row of the same model
                                // and type, or is added when the target lacks it.
                                if (dtFiltedDis == null || (dtFiltedDis != null && dtFiltedDis.Rows.Count == 0))
                                {
                                    string stOdusModels = dr["OdusModels"].ToString();
                                    string stBranchModel = dr["BranchModel"].ToString();
                                    string stLoadMin = dr["LoadMin"].ToString();
                                    string stLoadMax = dr["LoadMax"].ToString();
                                    int iType = Utiltity.ConvertInt(dr["Type"]);
                                    int iSplitCount = Utiltity.ConvertInt(dr["SplitCount"]);
                                    // Add here receives max before min, as in kbOK_Click.
                                    bResult = BranchModelHelper.Add(this.Area_IdDis, stBranchModel, stLoadMax, stLoadMin, iSplitCount, iType, stOdusModels);
                                }
                                else
                                {
                                    bool bFound = false;
                                    foreach (DataRow drdis in dtFiltedDis.Rows)
                                    {
                                        if (drdis["BranchModel"].ToString() != dr["BranchModel"].ToString() || Utiltity.ConvertInt(drdis["Type"]) != Utiltity.ConvertInt(dr["Type"]))
                                        {
                                            continue;
                                        }
                                        string stOdusModels = dr["OdusModels"].ToString();
                                        string stBranchModel = dr["BranchModel"].ToString();
                                        string stLoadMin = dr["LoadMin"].ToString();
                                        string stLoadMax = dr["LoadMax"].ToString();
                                        int iType = Utiltity.ConvertInt(dr["Type"]);
                                        int iSplitCount = Utiltity.ConvertInt(dr["SplitCount"]);
                                        // Passes the target area, model and type along with the
                                        // source row's loads, split count and outdoor models.
                                        bResult = BranchModelHelper.Update(Area_IdDis, stBranchModel, stLoadMax, stLoadMin, Utiltity.ConvertInt(iType), Area_IdDis, stBranchModel, iSplitCount, iType, stOdusModels);
                                        bFound = true;
                                        break;
                                    }
                                    if (!bFound)
                                    {
                                        // Only when no target row matched both model and type.
                                        bResult = BranchModelHelper.Add(this.Area_IdDis, dr["BranchModel"].ToString(), dr["LoadMax"].ToString(), dr["LoadMin"].ToString(), Utiltity.ConvertInt(dr["SplitCount"]), Utiltity.ConvertInt(dr["Type"]), dr["OdusModels"].ToString());
                                    }
                                }
                            }
                            if (bResult)
                            {
                                MessageBox.Show(Localization.GetShonMsg("5003"));
                            }
                            else
                            {
                                MessageBox.Show(Localization.GetShonMsg("5004"));
                            }
                            // The grid still shows the source area; the copied rows appear only
                            // when the target area is chosen in the area combo box.
                            this.BindBranchModel();
                        }
                    }
                }
                catch (Exception exp)
                {
                    Logger.WriteSystemlog("frmBranchModel-btnCopy_Click 方法有异常：" + exp.Message + Environment.NewLine + exp.StackTrace);
                }
            }
        }

        /// <summary>
        /// Only records the target id for Copy; the grid is not reloaded.
        /// </summary>
        private void cmbAreaDis_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbAreaDis.SelectedIndex > -1) {
                Area_IdDis = Utiltity.ConvertInt(cmbAreaDis.SelectedValue);
            }
        }

        /// <summary>
        /// Reloads the grid so the type filter applies together with the current area.
        /// </summary>
        private void cmbBranchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbBranchType.SelectedIndex > -1) 
            {
                this.BindBranchModel();
            }
        }

        /// <summary>
        /// Filters keys while a grid cell is edited. In the order the designer adds the columns,
        /// index 6 is SplitCount, which accepts digits and backspace (char 8), and 3 and 4 are
        /// LoadMin and LoadMax, which also accept '.' and '-'. Other columns take any key, and text
        /// pasted into a cell does not pass through this check.
        /// </summary>
        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.dgvBranchModel.CurrentCell.ColumnIndex == 6)
            {
                if ((e.KeyChar != 8) && (!Char.IsDigit(e.KeyChar)))
                {
                    e.Handled = true;
                }
            }
            else if (this.dgvBranchModel.CurrentCell.ColumnIndex == 3 ||
                   this.dgvBranchModel.CurrentCell.ColumnIndex == 4)
            {
                if ((e.KeyChar != 8) && (!Char.IsDigit(e.KeyChar))
                    && e.KeyChar != '.' && e.KeyChar != '-') e.Handled = true;
            }

        }

        /// <summary>
        /// The grid reuses its editing controls, so the handler is removed before it is added
        /// again; otherwise each edit would add another subscription and the filter would run more
        /// than once per key.
        /// </summary>
        private void dgvBranchModel_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -=
     new KeyPressEventHandler(TextBoxDec_KeyPress);

            e.Control.KeyPress +=
                new KeyPressEventHandler(TextBoxDec_KeyPress);
        }
    }
}
