/*
 * Typed table adapter for the odus_im table, which odus_imHelper reads and prunes. The constructor
 * gives the base class the table name and column spec, and Insert forwards one string per column
 * after ID to Execute with the insert command. Unlike odus, every column here, capacities, pipe
 * diameters and weights included, is VarWChar, so numbers are stored and compared as text.
 */
namespace AlteVan.db5DataSetTableAdapters
{
    public class odus_imTableAdapter : TableAdapterBase<db5DataSet.odus_imDataTable>
    {
        /// <summary>
        /// Apart from the all-text types, this column set differs from odus: it has PDF_Name but
        /// lacks AreaID, IsCN, IsHeat, MA2, TypeFAC, sType and the fall and pipe-length limits, so
        /// rows don't map column for column between the two tables.
        /// </summary>
        public odus_imTableAdapter()
            : base("odus_im",
                "ID Integer, Name VarWChar, SeriesName VarWChar, FuncType VarWChar, Freq VarWChar, Volt VarWChar, " +
                "Breaker VarWChar, Climate VarWChar, Components VarWChar, Compressor VarWChar, ConMethod VarWChar, " +
                "Con_Boards VarWChar, CoolCap VarWChar, CtrlMode VarWChar, DimInstall VarWChar, FitTFA VarWChar, " +
                "GPipe_Unit VarWChar, GasPipeDia VarWChar, HPGasPipeDia VarWChar, HeatCap VarWChar, Height VarWChar, " +
                "Length VarWChar, LiPipeDia VarWChar, LtHtCap VarWChar, LtHtRatedCurr VarWChar, LtHtRatedPow VarWChar, " +
                "MCA VarWChar, MOP VarWChar, MaxIDUs VarWChar, ModulesBranchName VarWChar, Moisture_pro VarWChar, NameCN VarWChar, " +
                "NameCustomer VarWChar, Noise VarWChar, PDF_Name VarWChar, PLineCount VarWChar, PLineDia VarWChar, " +
                "PacDim_D VarWChar, PacDim_H VarWChar, PacDim_W VarWChar, Phases VarWChar, Pic_Name VarWChar, " +
                "RatedCoCurr VarWChar, RatedCoPower VarWChar, RatedHtCurr VarWChar, RatedHtPower VarWChar, RefVol VarWChar, " +
                "Refrigerant VarWChar, Weight VarWChar, Width VarWChar")
        {
        }

        /// <summary>
        /// Because every parameter is a string, the exact text written is what later lookups match.
        /// odus_imHelper.Updataodus compares Freq and Volt with ==, so a row inserted with Freq
        /// "50.0" is not found by a search for "50".
        /// </summary>
        public virtual int Insert(string Name, string SeriesName, string FuncType, string Freq, string Volt, string Breaker, string Climate, string Components, string Compressor, string ConMethod, string Con_Boards, string CoolCap, string CtrlMode, string DimInstall, string FitTFA, string GPipe_Unit, string GasPipeDia, string HPGasPipeDia, string HeatCap, string Height, string Length, string LiPipeDia, string LtHtCap, string LtHtRatedCurr, string LtHtRatedPow, string MCA, string MOP, string MaxIDUs, string ModulesBranchName, string Moisture_pro, string NameCN, string NameCustomer, string Noise, string PDF_Name, string PLineCount, string PLineDia, string PacDim_D, string PacDim_H, string PacDim_W, string Phases, string Pic_Name, string RatedCoCurr, string RatedCoPower, string RatedHtCurr, string RatedHtPower, string RefVol, string Refrigerant, string Weight, string Width)
        {
            // Keep this list in the constructor's column order; since all the parameters share one
            // type, a misplaced argument still compiles.
            return this.Execute(this.Adapter.InsertCommand, Name, SeriesName, FuncType, Freq, Volt, Breaker, Climate, Components,
                Compressor, ConMethod, Con_Boards, CoolCap, CtrlMode, DimInstall, FitTFA, GPipe_Unit, GasPipeDia, HPGasPipeDia,
                HeatCap, Height, Length, LiPipeDia, LtHtCap, LtHtRatedCurr, LtHtRatedPow, MCA, MOP, MaxIDUs, ModulesBranchName,
                Moisture_pro, NameCN, NameCustomer, Noise, PDF_Name, PLineCount, PLineDia, PacDim_D, PacDim_H, PacDim_W, Phases,
                Pic_Name, RatedCoCurr, RatedCoPower, RatedHtCurr, RatedHtPower, RefVol, Refrigerant, Weight, Width);
        }
    }
}
