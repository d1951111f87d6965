/*
 * Binds the CoefficientSH table to the shared adapter base. Each row holds a serial, a group, a
 * capacity, an indoor relative humidity, one coefficient for each indoor dry-bulb value from 20 to
 * 34, and an outdoor dry-bulb value. It adds two delete queries and a typed insert.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class CoefficientSHTableAdapter : TableAdapterBase<db5DataSet.CoefficientSHDataTable>
    {
        public CoefficientSHTableAdapter()
            : base("CoefficientSH",
                "ID Integer, Serial VarWChar, GroupID Integer, Capacity Double, I_RelHumid Double, InDBT_20 Double, " +
                "InDBT_21 Double, InDBT_22 Double, InDBT_23 Double, InDBT_24 Double, InDBT_25 Double, InDBT_26 Double, " +
                "InDBT_27 Double, InDBT_28 Double, InDBT_29 Double, InDBT_30 Double, InDBT_31 Double, InDBT_32 Double, " +
                "InDBT_33 Double, InDBT_34 Double, Odoor_DBT Double")
        {
            // Added first, so DeleteById uses it through CommandCollection[1].
            this.AddQuery("DELETE FROM `CoefficientSH` WHERE (`ID` = ?)", "ID");
            // Added second, so it is CommandCollection[2]. The two AddQuery calls have to stay in
            // this order for the indexes in the delete methods to hold.
            this.AddQuery("DELETE FROM `CoefficientSH` WHERE (`GroupID` = ?)", "GroupID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        public virtual int DeleteBySerial(string Serial)
        {
            return this.Execute(this.CommandCollection[2], Serial);
        }

        /// <summary>
        /// Twenty values run in column order after ID. The fifteen InDBT_20 to InDBT_34 values sit
        /// between I_RelHumid and Odoor_DBT, so a missed or swapped argument moves every later
        /// value into the wrong column.
        /// </summary>
        public virtual int Insert(string Serial, Nullable<int> GroupID, Nullable<double> Capacity, Nullable<double> I_RelHumid, Nullable<double> InDBT_20, Nullable<double> InDBT_21, Nullable<double> InDBT_22, Nullable<double> InDBT_23, Nullable<double> InDBT_24, Nullable<double> InDBT_25, Nullable<double> InDBT_26, Nullable<double> InDBT_27, Nullable<double> InDBT_28, Nullable<double> InDBT_29, Nullable<double> InDBT_30, Nullable<double> InDBT_31, Nullable<double> InDBT_32, Nullable<double> InDBT_33, Nullable<double> InDBT_34, Nullable<double> Odoor_DBT)
        {
            return this.Execute(this.Adapter.InsertCommand, Serial, GroupID, Capacity, I_RelHumid, InDBT_20, InDBT_21, InDBT_22,
                InDBT_23, InDBT_24, InDBT_25, InDBT_26, InDBT_27, InDBT_28, InDBT_29, InDBT_30, InDBT_31, InDBT_32, InDBT_33,
                InDBT_34, Odoor_DBT);
        }
    }
}
