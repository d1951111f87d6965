/*
 * Binds the CoolingCoefficient table to the shared adapter base. Each row keys an indoor relative
 * humidity and an outdoor dry-bulb value to coefficients for indoor dry-bulb values from 19 to 33.
 * It adds a delete by ID and a typed insert.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class CoolingCoefficientTableAdapter : TableAdapterBase<db5DataSet.CoolingCoefficientDataTable>
    {
        public CoolingCoefficientTableAdapter()
            : base("CoolingCoefficient",
                "ID Integer, I_RelHumid Double, Odoor_DBT Double, InDBT_19 Double, InDBT_20 Double, InDBT_21 Double, " +
                "InDBT_22 Double, InDBT_23 Double, InDBT_24 Double, InDBT_25 Double, InDBT_26 Double, InDBT_27 Double, " +
                "InDBT_28 Double, InDBT_29 Double, InDBT_30 Double, InDBT_31 Double, InDBT_32 Double, InDBT_33 Double")
        {
            // The only added query, reached as CommandCollection[1] by DeleteById.
            this.AddQuery("DELETE FROM `CoolingCoefficient` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        /// <summary>
        /// Seventeen nullable doubles follow the column list after ID. I_RelHumid and Odoor_DBT
        /// come first, then fifteen InDBT columns in ascending order, so argument position alone
        /// decides which indoor temperature each value lands under.
        /// </summary>
        public virtual int Insert(Nullable<double> I_RelHumid, Nullable<double> Odoor_DBT, Nullable<double> InDBT_19, Nullable<double> InDBT_20, Nullable<double> InDBT_21, Nullable<double> InDBT_22, Nullable<double> InDBT_23, Nullable<double> InDBT_24, Nullable<double> InDBT_25, Nullable<double> InDBT_26, Nullable<double> InDBT_27, Nullable<double> InDBT_28, Nullable<double> InDBT_29, Nullable<double> InDBT_30, Nullable<double> InDBT_31, Nullable<double> InDBT_32, Nullable<double> InDBT_33)
        {
            return this.Execute(this.Adapter.InsertCommand, I_RelHumid, Odoor_DBT, InDBT_19, InDBT_20, InDBT_21, InDBT_22,
                InDBT_23, InDBT_24, InDBT_25, InDBT_26, InDBT_27, InDBT_28, InDBT_29, InDBT_30, InDBT_31, InDBT_32, InDBT_33);
        }
    }
}
