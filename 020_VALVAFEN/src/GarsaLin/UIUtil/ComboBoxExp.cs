/*
 * Combo box that suggests values from the shared ComboBoxBase history, filtered by its
 * ComboBoxType. On creation it lists up to ten of the most recent entries. As the user types, each
 * key release other than Return and the arrow keys reloads the list with entries containing the
 * typed text and opens the drop-down. When nothing matches, a single empty item keeps the list
 * non-empty and the drop-down is closed.
 */
using System;
using System.Windows.Forms;
using System.Data;
using VALVAFEN.Common;
using System.ComponentModel;


namespace GarsaLin.UIUtil
{
    /// <summary>
    /// 自定义下拉列表
    /// </summary>
    public class ComboBoxExp : ComboBox
    {
        private EComboBoxType cmb_type; 
        DataTable dt_Source = new DataTable();

        public ComboBoxExp()
        {
            dt_Source.Columns.Add("TYPE", typeof(string));
            dt_Source.Columns.Add("VALUE", typeof(string));
            dt_Source.Columns.Add("COUNT", typeof(int));
            // This runs before any property is assigned, so it filters by the field's default enum
            // value. Calling ComboBox_Load again after setting ComboBoxType lists that type
            // instead.
            ComboBox_Load();
            this.Cursor = Cursors.Default;
            this.KeyUp += new KeyEventHandler(ComboBoxExp_KeyUp);
        }

        /// <summary>
        /// 下拉列表本地保存类型
        /// </summary>
        [Description("下拉列表本地保存类型"),EditorBrowsable(EditorBrowsableState.Advanced),DefaultValue(EComboBoxType.CustomerInfo)]
        public EComboBoxType ComboBoxType
        {
            get { return cmb_type; }
            set { cmb_type = value; }
        }

        private void ComboBoxExp_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
            }
            else if (e.KeyCode != Keys.Down && e.KeyCode != Keys.Up && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right && e.KeyCode != Keys.Return)//down/up/enter/left/right
            {
                try
                {
                    LoadData(this.Text);
                    // Puts the caret back at the end of the typed text after the items are
                    // refilled.
                    this.SelectionStart = this.Text.Length;

                    // A lone empty item is the placeholder LoadData adds when nothing matches, so
                    // the drop-down is closed instead of opened.
                    if (Items.Count == 1)
                    {
                        if (string.IsNullOrEmpty(Items[0].ToString()))
                        {
                            if (DroppedDown) DroppedDown = false;
                            return;
                        }
                    }
                    if (!DroppedDown)
                        DroppedDown = true;
                }
                catch (Exception ex)
                {
                    Logger.WriteSystemlog("ComboBoxExp_KeyUp 方法有异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
                }
            }
        }
        /// <summary>
        /// 权宜之良策，想不到好的方法，这个方法是因为新增地点之后通过快捷键找不到地点用的
        /// </summary>
        /// <param name="str_Value"></param>
        private void LoadData(string str_Value)
        {
            try
            {
                Items.Clear();
                if (!string.IsNullOrEmpty(str_Value))
                {
                    // Matches VALUE as a substring and sorts newest DATETIME first, with quotes
                    // doubled as in ComboBoxBase. Typing ab lists both cab and abc, with the more
                    // recently saved one first.
                    DataRow[] dr = ComboBoxBase.DataSet_All.Tables[0].Select(string.Format("TYPE = '{0}' AND VALUE LIKE '%{1}%'"
                        , ComboBoxType.ToString(), str_Value.Trim().Replace("'", "''")), "DATETIME DESC");
                    foreach (DataRow d in dr)
                    {
                        Items.Add(d["VALUE"].ToString().Trim());
                    }
                }
                if (Items.Count < 1)
                {
                    Items.Add("");
                }

            }
            catch { }
        }

        /// <summary>
        /// 从XML数据中读取信息更新到下拉框中
        /// </summary>
        public void ComboBox_Load()
        {
            try
            {
                Items.Clear();
                DataRow[] dr = ComboBoxBase.DataSet_All.Tables[0].Select(string.Format("TYPE = '{0}'", ComboBoxType.ToString()), "DATETIME DESC");
                int i = 0;
                foreach (DataRow d in dr)
                {
                    // Stops after ten items. The rows are already sorted newest first, so these
                    // are the ten most recent.
                    if (i < 10)
                    {
                        Items.Add(d["VALUE"].ToString().Trim());
                        i++;
                    }
                    else
                        break;
                }
                if (Items.Count == 0)
                {
                    Items.Add("");
                }
            }
            catch { }
        }
    }
}
