/*
 * Maps the area table for inserts: the base receives the name and eight columns, and Insert
 * forwards Area_ID, the three name columns and the two default text columns in order, ending with
 * the integer Unit_Default.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class areaTableAdapter : TableAdapterBase<db5DataSet.areaDataTable>
    {
        public areaTableAdapter()
            : base("area",
                "ID Integer, Area_ID Integer, Name VarWChar, Area_Chinese VarWChar, Area_English VarWChar, " +
                "OutDoor_Default VarWChar, Series_Default VarWChar, Unit_Default Integer")
        {
        }

        public virtual int Insert(Nullable<int> Area_ID, string Name, string Area_Chinese, string Area_English, string OutDoor_Default, string Series_Default, Nullable<int> Unit_Default)
        {
            return this.Execute(this.Adapter.InsertCommand, Area_ID, Name, Area_Chinese, Area_English, OutDoor_Default,
                Series_Default, Unit_Default);
        }
    }
}
