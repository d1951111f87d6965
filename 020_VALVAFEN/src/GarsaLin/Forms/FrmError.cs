/*
 * Shows, in a grid, the error messages collected on one or more floors, one row per distinct
 * message. A constructor stores the floors. The Load handler then flattens each floor's own
 * messages and those of every unit on it into a DataTable, which the grid binds by column name.
 * When no floor list was given, Load leaves the grid empty, and OK only closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using VALVAFEN.Comm;
using DataGridViewEx = VALVAFEN.ControlEx.DataGridViewEx;

namespace GarsaLin.Forms
{
    public partial class FrmError : MyForm
    {
        /// <summary>
        /// Stays null with the parameterless constructor or a null floor, and Load treats null as
        /// nothing to show.
        /// </summary>
        List<VALVAFEN.Room.Floor> mListFloor;

        public FrmError(VALVAFEN.Room.Floor floor)
        {
            InitializeComponent();
            if (floor != null)
            {
                mListFloor = new List<VALVAFEN.Room.Floor>();
                mListFloor.Add(floor);              
            }
        }
        public FrmError()
        {
            InitializeComponent(); 
        }


        /// <summary>
        /// The list reference is stored as given, so Load reads whatever the list holds when the
        /// form loads.
        /// </summary>
        public FrmError(List<VALVAFEN.Room.Floor> ListFloor)
        {
            InitializeComponent();
            this.BringToFront();
            mListFloor = ListFloor;
        }


        private void FrmError_Load(object sender, EventArgs e)
        {
            if (mListFloor == null)
                return;
            // FloorId and UnitType are kept only for the duplicate tests. The designer's columns
            // bind just ID, FloorName and ErrorMsg by DataPropertyName.
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add(new System.Data.DataColumn("ID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("ErrorMsg", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("FloorId", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("FloorName", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("UnitType", typeof(int)));
            VALVAFEN.Room.UnitErrorMsg t;
            string strErrorMsg;
            System.Data.DataRow dr;
            foreach (VALVAFEN.Room.Floor floor in mListFloor)
            {                
                foreach (VALVAFEN.Room.UnitErrorMsg c in floor.ErrorMsg)
                {
                    t = c;
                    // Floor-level messages count as duplicates by ID and FloorId alone, so a
                    // second message with the same pair is dropped even if its text differs.
                    if (dt.Select("ID={0} and FloorId='{1}'".FormatWith(t.Id, EscapeFilterValue(t.FloorId))).Length == 0)
                    {
                        strErrorMsg = Localization.GetShonMsg("30000");
                        dr = dt.NewRow();
                        dr["ID"] = t.Id;
                        dr["FloorId"] = t.FloorId;
                        dr["FloorName"] = t.FloorName;
                        dr["ErrorMsg"] = t.Content;
                        dr["UnitType"] = t.UnitType;
                        dt.Rows.Add(dr);
                    }
                }
                foreach (VALVAFEN.ACSystem.BaseUnit p in floor.GetFloorAllUnitList())
                {
                    foreach (VALVAFEN.Room.UnitErrorMsg f in p.ErrorMsg)
                    {
                        t = f;
                        try
                        {
                            // Unit messages use a wider key that adds UnitType and the text, so
                            // one ID can appear once per distinct content. A filter that throws
                            // skips only that message.
                            if (dt.Select("ID={0} and FloorId='{1}' and UnitType={2} and ErrorMsg='{3}'".FormatWith(t.Id, EscapeFilterValue(t.FloorId), t.UnitType, EscapeFilterValue(t.Content))).Length == 0)
                            {
                                dr = dt.NewRow();
                                dr["ID"] = t.Id;
                                dr["FloorId"] = t.FloorId;
                                dr["FloorName"] = t.FloorName;
                                dr["ErrorMsg"] = t.Content;
                                dr["UnitType"] = t.UnitType;
                                dt.Rows.Add(dr);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
            this.BringToFront();
            dgv.DataSource = dt;
        }

        /// <summary>
        /// Doubles single quotes so a value fits inside a quoted DataTable filter literal, for
        /// example a'b becomes a''b. A null value becomes an empty string.
        /// </summary>
        private static string EscapeFilterValue(object value)
        {
            string text = Convert.ToString(value);
            return text.Replace("'", "''");
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
