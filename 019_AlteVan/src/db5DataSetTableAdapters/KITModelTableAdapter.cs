/*
 * Wraps the KITModel table, a row of twenty columns made up largely of capacity, wind-volume and
 * cubage ranges stored as Doubles. The constructor hands the base the table name and column list
 * and registers a delete-by-ID statement. DeleteById runs that statement from slot 1, and Insert
 * sends the nineteen non-ID values to the adapter's insert command.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class KITModelTableAdapter : TableAdapterBase<db5DataSet.KITModelDataTable>
    {
        public KITModelTableAdapter()
            : base("KITModel",
                "ID Integer, AreaID Integer, Name VarWChar, Model VarWChar, CoolCap Double, HeatCap Double, CoolCap_Min Double, " +
                "CoolCap_Max Double, HeatCap_Min Double, HeatCap_Max Double, WindVol_Min Double, WindVol_Max Double, " +
                "Cubage_Min Double, Cubage_Max Double, Capacity Double, Cap_Switch VarWChar, Cap VarWChar, CorrOne VarWChar, " +
                "Line_Cur VarWChar, IsComponent Boolean")
        {
            this.AddQuery("DELETE FROM `KITModel` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        public virtual int Insert(Nullable<int> AreaID, string Name, string Model, Nullable<double> CoolCap, Nullable<double> HeatCap, Nullable<double> CoolCap_Min, Nullable<double> CoolCap_Max, Nullable<double> HeatCap_Min, Nullable<double> HeatCap_Max, Nullable<double> WindVol_Min, Nullable<double> WindVol_Max, Nullable<double> Cubage_Min, Nullable<double> Cubage_Max, Nullable<double> Capacity, string Cap_Switch, string Cap, string CorrOne, string Line_Cur, Nullable<bool> IsComponent)
        {
            // The argument order mirrors the column list exactly, so each Min/Max pair must keep
            // its order, for example CoolCap_Min before CoolCap_Max.
            return this.Execute(this.Adapter.InsertCommand, AreaID, Name, Model, CoolCap, HeatCap, CoolCap_Min, CoolCap_Max,
                HeatCap_Min, HeatCap_Max, WindVol_Min, WindVol_Max, Cubage_Min, Cubage_Max, Capacity, Cap_Switch, Cap, CorrOne,
                Line_Cur, IsComponent);
        }
    }
}
