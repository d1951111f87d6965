/*
 * Wraps the IdusPressureItem table: the constructor passes the table name and a ten-column list to
 * the base, then registers a delete-by-ID query that DeleteById reaches as command slot 1.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class IdusPressureItemTableAdapter : TableAdapterBase<db5DataSet.IdusPressureItemDataTable>
    {
        public IdusPressureItemTableAdapter()
            : base("IdusPressureItem",
                "ID Integer, IdusPressureId Integer, Model VarWChar, DefaultPressure VarWChar, Pressure_Optional VarWChar, " +
                "CapacityMin Double, CapacityMax Double, Desctiption VarWChar, IndoorSerialId Integer, Hz Double")
        {
            this.AddQuery("DELETE FROM `IdusPressureItem` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        public virtual int Insert(Nullable<int> IdusPressureId, string Model, string DefaultPressure, string Pressure_Optional, Nullable<double> CapacityMin, Nullable<double> CapacityMax, string Desctiption, Nullable<int> IndoorSerialId, Nullable<double> Hz)
        {
            // Values follow the column list with ID left out; swapping same-typed neighbours such
            // as CapacityMin and CapacityMax would store them in the wrong columns with no type
            // error.
            return this.Execute(this.Adapter.InsertCommand, IdusPressureId, Model, DefaultPressure, Pressure_Optional,
                CapacityMin, CapacityMax, Desctiption, IndoorSerialId, Hz);
        }
    }
}
