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
            Assert.Equal(0, OdusModifyHelper.GetCapByParam(1, 27, 34, 100, 1));
        }

        [Fact]
        public void OutdoorListFiltersByAreaSeriesFrequencyAndType()
        {
            var names = ODUSHelper.GetList(true, "1", "VS", 50, 1, true).Select(p => p.Name).ToList();
            Assert.Equal(new[] { "VO-120W/A", "VO-224W/A", "VO-280W/A" }, names);
            Assert.Empty(ODUSHelper.GetList(true, "2", "VSN", 60, 1, true));
            Assert.Equal(3, ODUSHelper.GetList(false, "2", "VSN", 60, 1, true).Count);
        }

        [Fact]
        public void ImportParameterIsWrittenReadBackAndDeleted()
        {
            Assert.True(OdusImportParameterHelper.AddToDB(" VO-335W ", "vo335.png"));
            Assert.Equal("vo335.png", OdusImportParameterHelper.GetPicName("VO-335W"));
            var row = OdusImportParameterHelper.GetData().First(p => p.OdusName.Trim() == "VO-335W");
            Assert.True(OdusImportParameterHelper.deleteByID(row.ID));
            Assert.Equal("-", OdusImportParameterHelper.GetPicName("VO-335W"));
            Assert.False(OdusImportParameterHelper.deleteByID(row.ID));
        }

        [Fact]
        public void MissingRowsGiveNullOrFalse()
        {
            Assert.Null(AreaHelper.GetAreaInfoByID(99));
            Assert.Null(ODUSHelper.GetODUSByName("1", "VO-999W", 1, 50, true));
            Assert.False(KITModelHelper.Updata(99999, "KIT-0", 1m, 1m, 0, 0, "0", false));
        }

        [Fact]
        public void FallHeightImportBatchIsAllOrNothing()
        {
            // The SQL as FrmEcelxImport builds it: quoted values, the series in Type.
            string insert = "INSERT INTO CoolingFallHeightCoefficien( Capacity, FallHeight, PipeLength, Coefficien, Type ) VALUES (\"|999|\",\"20\",\"60\",\"0.91\",\"7\")";
            Assert.False(AccessHelper.insertToDB5ByBatch(new List<string> { insert, "INSERT INTO CoolingFallHeightCoefficien (NoSuchColumn) VALUES (1)" }));
            Assert.Equal(0, CoolingFallHeightCoefficienHelper.GetDataByType(7).Rows.Count);

            Assert.True(AccessHelper.insertToDB5ByBatch(new List<string> { insert }));
            var row = CoolingFallHeightCoefficienHelper.GetToDeleteData(7, "Capacity like '%999%'").Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal(0.91, (double)row["Coefficien"]);
            Assert.Equal(1, AccessHelper.DeleteFromDB5("delete from CoolingFallHeightCoefficien where Type =7 and ( Capacity like '%999%' )"));
        }

        [Fact]
        public void FunTypeUpdateCountsRowsSoTheAreaDialogKnowsWhenToInsert()
        {
            // FrmAREAEdit inserts the type for the area when the update changed no row.
            Assert.Equal(1, FunTypeHelper.UpdateFunType(1, 1, 1));
            Assert.Equal(0, FunTypeHelper.UpdateFunType(1, 3, 1));
        }

        [Fact]
        public void DesignConditionKeepsItsCoolingOrHeatingMode()
        {
            var table = OdusDesignConditionHelper.Get();
            Assert.Equal(new[] { 0, 1 }, table.Where(p => p.LangID == 1 && p.RegionID == 2).Select(p => p.IsCooling).OrderBy(p => p));

            var row = table.NewOdusDesignConditionRow();
            row.LangID = 1; row.RegionID = 99; row.IsCooling = 1; row.MinOutDBT = -25;
            table.AddOdusDesignConditionRow(row);
            Assert.True(OdusDesignConditionHelper.Add(row));
            var saved = OdusDesignConditionHelper.Get().Single(p => p.RegionID == 99);
            Assert.Equal(1, saved.IsCooling);
            Assert.True(OdusDesignConditionHelper.Delete(saved.ID));
        }
    }
}
