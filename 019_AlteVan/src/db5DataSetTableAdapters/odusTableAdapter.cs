/*
 * Typed table adapter for the odus table. The constructor hands the base class the table name and
 * a spec of every column with its OLE DB type. Insert forwards one value per column after ID to
 * the base Execute, together with the adapter's insert command. Integer columns map to
 * Nullable<int> parameters, Double to Nullable<double> and VarWChar to string, so any numeric
 * field can be passed as null.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class odusTableAdapter : TableAdapterBase<db5DataSet.odusDataTable>
    {
        /// <summary>
        /// Insert's parameters follow the order of this string. Adding, removing or moving a column
        /// here needs the same change in Insert's signature and in its Execute call, because
        /// Execute receives the values as a plain positional list.
        /// </summary>
        public odusTableAdapter()
            : base("odus",
                "ID Integer, AreaID Integer, Name VarWChar, NameCN VarWChar, SeriesName VarWChar, Freq Double, FuncType Double, " +
                "Volt VarWChar, Phases Double, CoolCap Double, HeatCap Double, IsCN Integer, UpMaxFall Double, DownMaxFall Double, " +
                "MaxIndoorsFall Double, MaxLengthToIndoor Double, MaxFirBranchLen Double, MaxSumTubeLength Double, " +
                "Breaker VarWChar, Climate VarWChar, Components VarWChar, Compressor VarWChar, ConMethod VarWChar, " +
                "Con_Boards Double, CtrlMode Double, DimInstall VarWChar, FitTFA Double, GPipe_Unit VarWChar, GasPipeDia Double, " +
                "HPGasPipeDia Double, Height VarWChar, IsHeat Integer, Length VarWChar, LiPipeDia Double, LtHtCap Double, " +
                "LtHtRatedCurr Double, LtHtRatedPow Double, MA2 Integer, MCA VarWChar, MOP VarWChar, MaxIDUs Double, " +
                "ModulesBranchName VarWChar, Moisture_pro VarWChar, NameCustomer VarWChar, Noise Double, PLineCount Double, " +
                "PLineDia Double, PacDim_D VarWChar, PacDim_H VarWChar, PacDim_W VarWChar, Pic_Name VarWChar, RatedCoCurr Double, " +
                "RatedCoPower Double, RatedHtCurr Double, RatedHtPower Double, RefVol Double, Refrigerant VarWChar, " +
                "TypeFAC Integer, Weight Double, Width VarWChar, sType Integer")
        {
        }

        /// <summary>
        /// ID is in the column spec but has no parameter, so callers never supply it. Some size
        /// fields (Height, Length, Width, PacDim_D/H/W) are text while pipe diameters and
        /// capacities are doubles, matching the column types above.
        /// </summary>
        public virtual int Insert(Nullable<int> AreaID, string Name, string NameCN, string SeriesName, Nullable<double> Freq, Nullable<double> FuncType, string Volt, Nullable<double> Phases, Nullable<double> CoolCap, Nullable<double> HeatCap, Nullable<int> IsCN, Nullable<double> UpMaxFall, Nullable<double> DownMaxFall, Nullable<double> MaxIndoorsFall, Nullable<double> MaxLengthToIndoor, Nullable<double> MaxFirBranchLen, Nullable<double> MaxSumTubeLength, string Breaker, string Climate, string Components, string Compressor, string ConMethod, Nullable<double> Con_Boards, Nullable<double> CtrlMode, string DimInstall, Nullable<double> FitTFA, string GPipe_Unit, Nullable<double> GasPipeDia, Nullable<double> HPGasPipeDia, string Height, Nullable<int> IsHeat, string Length, Nullable<double> LiPipeDia, Nullable<double> LtHtCap, Nullable<double> LtHtRatedCurr, Nullable<double> LtHtRatedPow, Nullable<int> MA2, string MCA, string MOP, Nullable<double> MaxIDUs, string ModulesBranchName, string Moisture_pro, string NameCustomer, Nullable<double> Noise, Nullable<double> PLineCount, Nullable<double> PLineDia, string PacDim_D, string PacDim_H, string PacDim_W, string Pic_Name, Nullable<double> RatedCoCurr, Nullable<double> RatedCoPower, Nullable<double> RatedHtCurr, Nullable<double> RatedHtPower, Nullable<double> RefVol, string Refrigerant, Nullable<int> TypeFAC, Nullable<double> Weight, string Width, Nullable<int> sType)
        {
            // The arguments must stay in the constructor's column order. Swapping two neighbouring
            // fields of the same type, such as UpMaxFall and DownMaxFall, would still compile, so
            // only that order guards against a mix-up.
            return this.Execute(this.Adapter.InsertCommand, AreaID, Name, NameCN, SeriesName, Freq, FuncType, Volt, Phases,
                CoolCap, HeatCap, IsCN, UpMaxFall, DownMaxFall, MaxIndoorsFall, MaxLengthToIndoor, MaxFirBranchLen,
                MaxSumTubeLength, Breaker, Climate, Components, Compressor, ConMethod, Con_Boards, CtrlMode, DimInstall, FitTFA,
                GPipe_Unit, GasPipeDia, HPGasPipeDia, Height, IsHeat, Length, LiPipeDia, LtHtCap, LtHtRatedCurr, LtHtRatedPow,
                MA2, MCA, MOP, MaxIDUs, ModulesBranchName, Moisture_pro, NameCustomer, Noise, PLineCount, PLineDia, PacDim_D,
                PacDim_H, PacDim_W, Pic_Name, RatedCoCurr, RatedCoPower, RatedHtCurr, RatedHtPower, RefVol, Refrigerant, TypeFAC,
                Weight, Width, sType);
        }
    }
}
