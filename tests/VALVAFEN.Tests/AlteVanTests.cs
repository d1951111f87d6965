/*
 * Exercises the product-data helpers against the db5 database: a five-key capacity lookup, an
 * import-parameter row taken through add, read and delete, and a batch insert whose failure must
 * leave no rows behind.
 */
using System.Collections.Generic;
using System.Linq;
using AlteVan;
using Xunit;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// The product data through 019's helpers, on the shipped db5 (made beside the tests by the OleDb stand-in).
    /// </summary>
    public class AlteVanTests
    {
        [Fact]
        public void CapacityLookupMatchesAllFiveKeys()
        {
            Assert.Equal(12.0, OdusModifyHelper.GetCapByParam(1, 27, 35, 100, 1));
            Assert.Equal(6.3, OdusModifyHelper.GetCapByParam(1, 27, 35, 50, 1));
            Assert.Equal(13.5, OdusModifyHelper.GetCapByParam(1, 20, 7, 100, 2));
            // One key off (34 for 35) matches no row, and the lookup answers 0 rather than
            // throwing.
            Assert.Equal(0, OdusModifyHelper.GetCapByParam(1, 27, 34, 100, 1));
        }

        [Fact]
        public void ImportParameterIsWrittenReadBackAndDeleted()
        {
            // The name goes in with spaces around it, but the reads below use the bare name, so
            // the helpers are expected to match it trimmed.
            Assert.True(OdusImportParameterHelper.AddToDB(" VO-335W ", "vo335.png"));
            Assert.Equal("vo335.png", OdusImportParameterHelper.GetPicName("VO-335W"));
            var row = OdusImportParameterHelper.GetData().First(p => p.OdusName.Trim() == "VO-335W");
            Assert.True(OdusImportParameterHelper.deleteByID(row.ID));
            // Once the row is gone the picture lookup answers "-", and a second delete of the same
            // ID reports false.
            Assert.Equal("-", OdusImportParameterHelper.GetPicName("VO-335W"));
            Assert.False(OdusImportParameterHelper.deleteByID(row.ID));
        }

        [Fact]
        public void FallHeightImportBatchIsAllOrNothing()
        {
            // The SQL as FrmEcelxImport builds it: quoted values, the series in Type.
            string insert = "INSERT INTO CoolingFallHeightCoefficien( Capacity, FallHeight, PipeLength, Coefficien, Type ) VALUES (\"|999|\",\"20\",\"60\",\"0.91\",\"7\")";
            // The second statement names a column the table lacks, so the batch fails, and the
            // check below finds that the valid first insert was not kept either.
            Assert.False(AccessHelper.insertToDB5ByBatch(new List<string> { insert, "INSERT INTO CoolingFallHeightCoefficien (NoSuchColumn) VALUES (1)" }));
            Assert.Equal(0, CoolingFallHeightCoefficienHelper.GetDataByType(7).Rows.Count);

            Assert.True(AccessHelper.insertToDB5ByBatch(new List<string> { insert }));
            var row = CoolingFallHeightCoefficienHelper.GetToDeleteData(7, "Capacity like '%999%'").Rows.Cast<System.Data.DataRow>().Single();
            // The value went in as the quoted text "0.91" but reads back as a double.
            Assert.Equal(0.91, (double)row["Coefficien"]);
            Assert.Equal(1, AccessHelper.DeleteFromDB5("delete from CoolingFallHeightCoefficien where Type =7 and ( Capacity like '%999%' )"));
        }
    }
}
