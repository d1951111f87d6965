/*
 * Binds the HeatingCoefficient table to the shared adapter base. Each row keys an indoor relative
 * humidity and an outdoor dry-bulb value to coefficients for indoor dry-bulb values from 15 to 23.
 * It adds a delete by ID and a typed insert.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class HeatingCoefficientTableAdapter : TableAdapterBase<db5DataSet.HeatingCoefficientDataTable>
    {
        public HeatingCoefficientTableAdapter()
            : base("HeatingCoefficient",
                "ID Integer, I_RelHumid Double, Odoor_DBT Double, InDBT_15 Double, InDBT_16 Double, InDBT_17 Double, " +
                "InDBT_18 Double, InDBT_19 Double, InDBT_20 Double, InDBT_21 Double, InDBT_22 Double, InDBT_23 Double")
        {
            // First added query, at CommandCollection[1].
            this.AddQuery("DELETE FROM `HeatingCoefficient` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        /// <summary>
        /// Eleven nullable doubles in column order after ID. I_RelHumid and Odoor_DBT come first,
        /// then the nine InDBT columns from 15 to 23 in ascending order, so each value's position
        /// fixes its indoor temperature.
        /// </summary>
        public virtual int Insert(Nullable<double> I_RelHumid, Nullable<double> Odoor_DBT, Nullable<double> InDBT_15, Nullable<double> InDBT_16, Nullable<double> InDBT_17, Nullable<double> InDBT_18, Nullable<double> InDBT_19, Nullable<double> InDBT_20, Nullable<double> InDBT_21, Nullable<double> InDBT_22, Nullable<double> InDBT_23)
        {
            return this.Execute(this.Adapter.InsertCommand, I_RelHumid, Odoor_DBT, InDBT_15, InDBT_16, InDBT_17, InDBT_18,
                InDBT_19, InDBT_20, InDBT_21, InDBT_22, InDBT_23);
        }
    }
}
