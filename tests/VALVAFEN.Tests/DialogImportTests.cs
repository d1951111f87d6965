using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlteVan;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using VALVAFEN.Forms;
using Xunit;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// Parameter import from an Excel file made with NPOI, through the import dialog as the menu
    /// opens it (under Xvfb).
    /// </summary>
    public class DialogImportTests
    {
        [Fact]
        public void GeneratorImportAddsGoodRowsAndRefusesABadOne()
        {
            string mark = "GEN-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string path = Path.Combine(Path.GetTempPath(), mark + ".xls");
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("数据");
            string[][] lines =
            {
                new[] { "Name", "NameCustomer", "Type", "Freq", "IsCN" },
                new[] { mark + "A", mark + "A", "1", "50", "1" },
                new[] { mark + "B", mark + "B", "1", "fifty", "1" }
            };
            for (int i = 0; i < lines.Length; i++)
            {
                IRow row = sheet.CreateRow(i);
                for (int j = 0; j < lines[i].Length; j++)
                {
                    row.CreateCell(j).SetCellValue(lines[i][j]);
                }
            }
            using (FileStream fs = File.Create(path))
            {
                book.Write(fs);
            }

            FrmHW_GeneratorImport frm = DialogTests.Open<FrmHW_GeneratorImport>();
            ((TextBox)DialogTests.Field(frm, "txt_path")).Text = path;
            DialogTests.AnsweringMessages(() => DialogTests.Click(frm, "btnImport_Click"));
            Assert.Equal("1", ((Label)DialogTests.Field(frm, "lbSuccessCount")).Text);
            Assert.Equal("1", ((Label)DialogTests.Field(frm, "lbFailCount")).Text);
            Assert.StartsWith("3: Freq", ((TextBox)DialogTests.Field(frm, "txtShow")).Text);
            frm.Close();

            var added = HW_GeneratorHelper.GetAll().Where(p => p.Name.StartsWith(mark)).ToList();
            Assert.Equal(mark + "A", added.Single().Name);
            Assert.Equal(50.0, added.Single().Freq);
        }
    }
}
