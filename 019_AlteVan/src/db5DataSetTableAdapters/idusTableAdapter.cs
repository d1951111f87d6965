/*
 * Gives insert access to the idus table, whose wide column list mixes text and Double
 * specifications for each AreaID and Name. The constructor hands the base the table name and the
 * full list and adds no queries, so Insert is the only operation defined here. It forwards all
 * fifty-three non-ID values, in the list's order, to the adapter's insert command.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class idusTableAdapter : TableAdapterBase<db5DataSet.idusDataTable>
    {
        public idusTableAdapter()
            : base("idus",
                "ID Integer, AreaID Integer, Name VarWChar, NameCN VarWChar, NameCustomer VarWChar, SeriesName VarWChar, " +
                "Class VarWChar, Freq Double, FuncType Double, CoolCap Double, HeatCap Double, AddRefrigerant Double, " +
                "AdjSurPres Double, AiHeatPower Double, AiHeat_Curr Double, Breaker VarWChar, Comment VarWChar, " +
                "ConMethod VarWChar, CorrOne VarWChar, DPipe_Unit VarWChar, DrPipeODia VarWChar, DrPipeThickness Double, " +
                "Drain_pipeDia VarWChar, Drain_pipeThic Double, Fan_Curr VarWChar, Fan_Power VarWChar, GPipe_Unit VarWChar, " +
                "GasPipeDia VarWChar, Height VarWChar, HighPressure Double, Kit_Line VarWChar, Length VarWChar, " +
                "LiPipeDia VarWChar, MCA VarWChar, MOP VarWChar, Model VarWChar, Noise Double, PDF_Name VarWChar, " +
                "PLineCount Double, PLineDia Double, PacDim_D VarWChar, PacDim_H VarWChar, PacDim_W VarWChar, Phases Double, " +
                "Refrigerant VarWChar, StaSurPres Double, Static_Pressure VarWChar, Volt VarWChar, Weight VarWChar, " +
                "Width VarWChar, WindVol VarWChar, WindVol_L VarWChar, WindVol_M VarWChar, " +
                "_Anti_electric_shock_protect_type VarWChar")
        {
        }

        /// <summary>
        /// The argument list is long and many neighbours share a type, so order is the main rule:
        /// the values must line up with the column list after ID. Many numeric-sounding fields are
        /// strings here, such as MCA, MOP, Height, Weight, Width and the three WindVol values.
        /// FuncType, PLineCount and Phases are Doubles, and callers convert each value to the type
        /// its parameter declares.
        /// </summary>
        public virtual int Insert(Nullable<int> AreaID, string Name, string NameCN, string NameCustomer, string SeriesName, string Class, Nullable<double> Freq, Nullable<double> FuncType, Nullable<double> CoolCap, Nullable<double> HeatCap, Nullable<double> AddRefrigerant, Nullable<double> AdjSurPres, Nullable<double> AiHeatPower, Nullable<double> AiHeat_Curr, string Breaker, string Comment, string ConMethod, string CorrOne, string DPipe_Unit, string DrPipeODia, Nullable<double> DrPipeThickness, string Drain_pipeDia, Nullable<double> Drain_pipeThic, string Fan_Curr, string Fan_Power, string GPipe_Unit, string GasPipeDia, string Height, Nullable<double> HighPressure, string Kit_Line, string Length, string LiPipeDia, string MCA, string MOP, string Model, Nullable<double> Noise, string PDF_Name, Nullable<double> PLineCount, Nullable<double> PLineDia, string PacDim_D, string PacDim_H, string PacDim_W, Nullable<double> Phases, string Refrigerant, Nullable<double> StaSurPres, string Static_Pressure, string Volt, string Weight, string Width, string WindVol, string WindVol_L, string WindVol_M, string _Anti_electric_shock_protect_type)
        {
            // Refrigerant sits between Phases and StaSurPres, and PLineDia follows PLineCount, the
            // same places they hold in the column list; a value moved here lands in a different
            // column.
            return this.Execute(this.Adapter.InsertCommand, AreaID, Name, NameCN, NameCustomer, SeriesName, Class, Freq, FuncType,
                CoolCap, HeatCap, AddRefrigerant, AdjSurPres, AiHeatPower, AiHeat_Curr, Breaker, Comment, ConMethod, CorrOne,
                DPipe_Unit, DrPipeODia, DrPipeThickness, Drain_pipeDia, Drain_pipeThic, Fan_Curr, Fan_Power, GPipe_Unit,
                GasPipeDia, Height, HighPressure, Kit_Line, Length, LiPipeDia, MCA, MOP, Model, Noise, PDF_Name, PLineCount,
                PLineDia, PacDim_D, PacDim_H, PacDim_W, Phases, Refrigerant, StaSurPres, Static_Pressure, Volt, Weight, Width,
                WindVol, WindVol_L, WindVol_M, _Anti_electric_shock_protect_type);
        }
    }
}
