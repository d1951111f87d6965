/*
 * Limits what users can type into text and numeric boxes, and extends a grid with a check column,
 * row numbers and display names for combo cells. Both input boxes work out the text a key press
 * would produce and ask InputCheck.IsAllowed whether it passes; a rejected key is marked handled
 * so the base control drops it. AllowType picks the character rules, and Places and IntPlace
 * become the digit limits that IsAllowed takes, where -1 or 0 means no limit. DataGridViewEx keeps
 * checked state in an appended checkbox column; without that column, row selection stands in for
 * checking. Row keys come from GetKey, which tries several sources in turn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Globalization;
using System.Windows.Forms;

namespace VALVAFEN.ControlEx
{
    /// <summary>
    /// 文本框允许输入的内容
    /// </summary>
    public enum AllowType
    {
        /// <summary>不限制</summary>
        None,
        /// <summary>不限制</summary>
        All,
        /// <summary>任意字符</summary>
        AllChar,
        /// <summary>数字（可负、可小数）</summary>
        Number,
        /// <summary>数字（可负、可小数）</summary>
        IfNumber,
        /// <summary>小数（可负）</summary>
        Decmail,
        /// <summary>
        /// Decimal has Decmail's value, so either name reaches the same case in
        /// InputCheck.IsAllowed: the default branch, which allows a sign and a fraction.
        /// </summary>
        Decimal = Decmail,
        /// <summary>非负小数</summary>
        PositiveNumber,
        /// <summary>非负小数</summary>
        UnsignedFloat,
        /// <summary>负数或数字</summary>
        Negative,
        /// <summary>整数（可负）</summary>
        Int,
        /// <summary>整数（可负）</summary>
        Integer,
        /// <summary>整数（可负，Int32范围）</summary>
        OnlyInt32,
        /// <summary>数字字符</summary>
        Digit,
        /// <summary>非负整数</summary>
        PositiveInteger,
        /// <summary>字母和数字</summary>
        LetterNumber
    }

    /// <summary>
    /// 小数位数
    /// </summary>
    public enum Places
    {
        /// <summary>不限</summary>
        All_Half_Width,
        /// <summary>不限</summary>
        IfAuto,
        /// <summary>不限</summary>
        After,
        /// <summary>不限</summary>
        Middle,
        /// <summary>一位</summary>
        One,
        /// <summary>一位</summary>
        OneDecimal,
        /// <summary>两位</summary>
        Two,
        /// <summary>两位</summary>
        P2
    }

    /// <summary>
    /// 按Type限制输入字符、按Place限制小数位数、按IntPlace限制整数位数的文本框
    /// </summary>
    public class TextBoxEx : TextBox
    {
        /// <summary>
        /// These starting values must match the DefaultValue attributes below so the designer does
        /// not serialize them; together they mean no restriction.
        /// </summary>
        private AllowType type = AllowType.All;
        private Places place = Places.All_Half_Width;
        private int intPlace = 0;

        [DefaultValue(AllowType.All)]
        public AllowType Type { get { return type; } set { type = value; } }

        [DefaultValue(Places.All_Half_Width)]
        public Places Place { get { return place; } set { place = value; } }

        /// <summary>
        /// 整数部分最多位数（0 不限）
        /// </summary>
        [DefaultValue(0)]
        public int IntPlace { get { return intPlace; } set { intPlace = value; } }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar))
            {
                // Builds the text as it would be with the key applied, replacing any selection:
                // Text "12.5", SelectionStart 2, SelectionLength 0 and key '3' give "123.5".
                // Control characters such as backspace skip the check, so editing keys always
                // work.
                string newText = Text.Substring(0, SelectionStart) + e.KeyChar + Text.Substring(SelectionStart + SelectionLength);
                if (!InputCheck.IsAllowed(type, newText, DecimalPlaces(place), intPlace))
                {
                    // Handled stops the base TextBox from inserting the character; base.OnKeyPress
                    // still runs, so KeyPress subscribers see every key.
                    e.Handled = true;
                }
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Maps a Places value to the most fraction digits allowed: One and OneDecimal give 1, Two
        /// and P2 give 2, and every other value gives -1, which IsAllowed reads as unlimited.
        /// </summary>
        internal static int DecimalPlaces(Places place)
        {
            switch (place)
            {
                case Places.One:
                case Places.OneDecimal:
                    return 1;
                case Places.Two:
                case Places.P2:
                    return 2;
                default:
                    return -1;
            }
        }
    }

    /// <summary>
    /// 与TextBoxEx同样限制输入的数字框
    /// </summary>
    public class NumericUpDownEx : NumericUpDown
    {
        private AllowType type = AllowType.Number;

        private Places place = Places.All_Half_Width;

        [DefaultValue(AllowType.Number)]
        public AllowType Type { get { return type; } set { type = value; } }

        /// <summary>
        /// 小数位数（设置DecimalPlaces）
        /// </summary>
        [DefaultValue(Places.All_Half_Width)]
        public Places Place
        {
            get { return place; }
            set
            {
                place = value;
                int d = TextBoxEx.DecimalPlaces(value);
                // NumericUpDown.DecimalPlaces cannot be negative, so the unlimited value -1 shows
                // as 2 places.
                DecimalPlaces = d < 0 ? 2 : d;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Only the typed character is tested, with no digit limits, so just the character
            // class is enforced. A key passes if it is allowed on its own or after "0". For Int,
            // '.' fails both as "." and as "0." because a fraction is not allowed.
            if (!char.IsControl(e.KeyChar) && !InputCheck.IsAllowed(type, e.KeyChar.ToString(), -1, 0) && !InputCheck.IsAllowed(type, "0" + e.KeyChar, -1, 0))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }

    /// <summary>
    /// 表格：ShowCheckBox时最前显示勾选列，按KeyFieldName（列名或数据字段名）取勾选行的键值；
    /// ShowRowPost时行头显示行号
    /// </summary>
    public class DataGridViewEx : DataGridView
    {
        /// <summary>
        /// Whether this named column exists is what turns check mode on for IsChecked, SetChecked
        /// and OnCellFormatting.
        /// </summary>
        private const string CheckColumnName = "ColCheckBoxEx";
        private bool showCheckBox = false;

        public DataGridViewEx()
        {
            // An off-screen buffer keeps repaints, including the row numbers drawn in
            // OnRowPostPaint, from flickering.
            DoubleBuffered = true;
        }

        /// <summary>
        /// 键值所在的列名或数据字段名
        /// </summary>
        [DefaultValue(null)]
        public string KeyFieldName { get; set; }

        [DefaultValue(null)]
        public string FileName { get; set; }

        [DefaultValue(null)]
        public string Language { get; set; }

        /// <summary>
        /// 每页行数（0 不分页）
        /// </summary>
        [DefaultValue(0)]
        public int PagerSize { get; set; }

        /// <summary>
        /// 行头是否显示行号
        /// </summary>
        [DefaultValue(false)]
        public bool ShowRowPost { get; set; }

        /// <summary>
        /// 是否在第一列显示勾选框
        /// </summary>
        [DefaultValue(false)]
        public bool ShowCheckBox
        {
            get { return showCheckBox; }
            set
            {
                showCheckBox = value;
                // Adding the column only when it is missing stops repeated true assignments from
                // creating duplicate columns.
                if (value && !Columns.Contains(CheckColumnName))
                {
                    DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
                    col.Name = CheckColumnName;
                    col.HeaderText = string.Empty;
                    col.Width = 30;
                    // Read-only keeps the grid's own editing from toggling the box; clicks toggle
                    // it through OnCellContentClick, and code can still set the value.
                    col.ReadOnly = true;
                    // 加在最后、显示在最前：设计器各列的序号（ColumnIndex）不变
                    Columns.Add(col);
                    col.DisplayIndex = 0;
                }
                else if (!value && Columns.Contains(CheckColumnName))
                {
                    // Removing the column discards all check states, so turning it back on starts
                    // with every row unchecked.
                    Columns.Remove(CheckColumnName);
                }
            }
        }

        /// <summary>
        /// 勾选或取消全部行
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CheckAll
        {
            set
            {
                foreach (DataGridViewRow row in Rows)
                {
                    // SetChecked does nothing without the check column and skips the new-row
                    // placeholder.
                    SetChecked(row, value);
                }
            }
        }

        /// <summary>
        /// 勾选的行
        /// </summary>
        [Browsable(false)]
        public List<DataGridViewRow> SelectedRowsEx
        {
            // Without the check column, IsChecked returns the selected rows instead.
            get { return Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && IsChecked(r)).ToList(); }
        }

        /// <summary>
        /// 勾选行的键值
        /// </summary>
        [Browsable(false)]
        public List<string> SelectedVales
        {
            // Keys come in row order; rows whose key cannot be found give an empty string, and
            // duplicates are kept.
            get { return SelectedRowsEx.Select(r => GetKey(r)).ToList(); }
        }

        /// <summary>
        /// 按键值勾选或取消一行
        /// </summary>
        public void CheckRow(string key, bool check)
        {
            foreach (DataGridViewRow row in Rows)
            {
                // Keys are compared as strings, and every matching row is changed, not just the
                // first one.
                if (!row.IsNewRow && GetKey(row) == key)
                {
                    SetChecked(row, check);
                }
            }
        }

        private bool IsChecked(DataGridViewRow row)
        {
            if (!Columns.Contains(CheckColumnName))
            {
                return row.Selected;
            }
            object v = row.Cells[CheckColumnName].Value;
            // Null or DBNull counts as unchecked; only a boxed true counts as checked.
            return v is bool && (bool)v;
        }

        private void SetChecked(DataGridViewRow row, bool check)
        {
            if (Columns.Contains(CheckColumnName) && !row.IsNewRow)
            {
                row.Cells[CheckColumnName].Value = check;
            }
        }

        private string GetKey(DataGridViewRow row)
        {
            // Key sources in order: the row index when no name is set (row 0 gives "0"), a column
            // with that name, a column whose DataPropertyName matches, then a field of the bound
            // DataRowView.
            if (string.IsNullOrEmpty(KeyFieldName))
            {
                return row.Index.ToString();
            }
            if (Columns.Contains(KeyFieldName))
            {
                return Convert.ToString(row.Cells[KeyFieldName].Value);
            }
            foreach (DataGridViewColumn col in Columns)
            {
                if (col.DataPropertyName == KeyFieldName)
                {
                    return Convert.ToString(row.Cells[col.Index].Value);
                }
            }
            // Reaches fields of a bound DataTable that no grid column shows.
            DataRowView drv = row.DataBoundItem as DataRowView;
            if (drv != null && drv.Row.Table.Columns.Contains(KeyFieldName))
            {
                return Convert.ToString(drv.Row[KeyFieldName]);
            }
            return string.Empty;
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            // Header clicks (index -1) are skipped. This handler fires on clicks on the box
            // itself, which is then toggled from its current state because the column is
            // read-only.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && Columns[e.ColumnIndex].Name == CheckColumnName)
            {
                DataGridViewRow row = Rows[e.RowIndex];
                SetChecked(row, !IsChecked(row));
            }
            base.OnCellContentClick(e);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // Mono's combo cell shows the stored value itself: the name is looked up in the column's list
            DataGridViewComboBoxColumn col = e.ColumnIndex >= 0 ? Columns[e.ColumnIndex] as DataGridViewComboBoxColumn : null;
            if (col != null && col.DataSource != null && e.Value != null && !string.IsNullOrEmpty(col.ValueMember) && !string.IsNullOrEmpty(col.DisplayMember))
            {
                // ListBindingHelper resolves the DataSource to its list, such as a DataTable's
                // default view. Values are compared as strings so that int 3 matches "3". With
                // ValueMember "Id" and DisplayMember "Name", a cell holding 3 shows the Name of
                // the first item whose Id is 3.
                foreach (object item in (System.Collections.IEnumerable)ListBindingHelper.GetList(col.DataSource))
                {
                    PropertyDescriptorCollection props = TypeDescriptor.GetProperties(item);
                    if (props[col.ValueMember] != null && props[col.DisplayMember] != null && Convert.ToString(props[col.ValueMember].GetValue(item)) == Convert.ToString(e.Value))
                    {
                        e.Value = props[col.DisplayMember].GetValue(item);
                        // FormattingApplied tells the grid the value is final, so it does no
                        // further conversion.
                        e.FormattingApplied = true;
                        break;
                    }
                }
            }
            base.OnCellFormatting(e);
        }

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            // The base draws first so the number is painted on top of the row header.
            base.OnRowPostPaint(e);
            if (ShowRowPost)
            {
                // RowIndex starts at zero, hence +1. The text fills the header width, and the grid
                // font is used when the header style has none.
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), RowHeadersDefaultCellStyle.Font ?? Font,
                    new Rectangle(e.RowBounds.Left, e.RowBounds.Top, RowHeadersWidth, e.RowBounds.Height),
                    RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
            }
        }
    }

    /// <summary>
    /// 按允许类型检查输入后的文字
    /// </summary>
    internal static class InputCheck
    {
        /// <summary>
        /// decimals -1 means any number of fraction digits, and intPlace 0 means any number of
        /// integer digits. The switch sets two flags: negative allows one leading '-', and fraction
        /// allows one '.'.
        /// </summary>
        internal static bool IsAllowed(AllowType type, string text, int decimals, int intPlace)
        {
            bool negative = false;
            bool fraction = false;
            switch (type)
            {
                case AllowType.None:
                case AllowType.All:
                case AllowType.AllChar:
                    return true;
                case AllowType.LetterNumber:
                    foreach (char c in text)
                    {
                        // char.IsLetterOrDigit also accepts non-ASCII letters such as Chinese
                        // characters; the digit limits do not apply here.
                        if (!char.IsLetterOrDigit(c)) return false;
                    }
                    return true;
                case AllowType.Digit:
                case AllowType.PositiveInteger:
                    // Digit and PositiveInteger allow neither a sign nor a point.
                    break;
                case AllowType.Int:
                case AllowType.Integer:
                case AllowType.OnlyInt32:
                    negative = true;
                    break;
                case AllowType.PositiveNumber:
                case AllowType.UnsignedFloat:
                    fraction = true;
                    break;
                default:
                    // Number, IfNumber, Decmail and Negative land here and allow both a sign and a
                    // fraction.
                    negative = true;
                    fraction = true;
                    break;
            }
            string body = text;
            if (negative && body.StartsWith("-"))
            {
                // Only one minus sign is removed, so "--1" leaves "-1", which then fails the digit
                // check.
                body = body.Substring(1);
            }
            string[] parts = body.Split('.');
            // "1.2.3" splits into three parts and is rejected. An empty text gives one empty part,
            // which passes.
            if (parts.Length > 2 || (parts.Length == 2 && !fraction))
            {
                return false;
            }
            foreach (string part in parts)
            {
                foreach (char c in part)
                {
                    // char.IsDigit accepts any Unicode decimal digit, such as full-width digits,
                    // not only 0 to 9.
                    if (!char.IsDigit(c)) return false;
                }
            }
            // With intPlace 3, "1234" fails and "123.45" passes on this test.
            if (intPlace > 0 && parts[0].Length > intPlace)
            {
                return false;
            }
            // With decimals 2, "1.234" fails, while "1." passes because its fraction part is
            // empty.
            if (decimals >= 0 && parts.Length == 2 && parts[1].Length > decimals)
            {
                return false;
            }
            if (type == AllowType.OnlyInt32 && body.Length > 0)
            {
                int i;
                // TryParse with the invariant culture rejects values outside Int32: "2147483647"
                // passes and "2147483648" fails. An empty body or a lone "-" skips this test, so
                // typing can begin.
                return int.TryParse(text == "-" ? "0" : text, NumberStyles.Integer, CultureInfo.InvariantCulture, out i);
            }
            return true;
        }
    }
}
