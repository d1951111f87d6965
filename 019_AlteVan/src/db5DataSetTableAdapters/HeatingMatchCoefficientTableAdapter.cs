/*
 * Binds the HeatingMatchCoefficient table to the shared adapter base with a delete by ID and a
 * typed insert. Its outdoor column is Odoor_WBT, where the cooling table uses Odoor_DBT.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class HeatingMatchCoefficientTableAdapter : TableAdapterBase<db5DataSet.HeatingMatchCoefficientDataTable>
    {
        public HeatingMatchCoefficientTableAdapter()
            : base("HeatingMatchCoefficient", "ID Integer, DistributionRate Double, Odoor_WBT Double, InDBT Double, TC Double, PI Double")
        {
            // The only added query, so DeleteById uses CommandCollection[1].
            this.AddQuery("DELETE FROM `HeatingMatchCoefficient` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        /// <summary>
        /// Five nullable doubles in column order after ID.
        /// </summary>
        public virtual int Insert(Nullable<double> DistributionRate, Nullable<double> Odoor_WBT, Nullable<double> InDBT, Nullable<double> TC, Nullable<double> PI)
        {
            return this.Execute(this.Adapter.InsertCommand, DistributionRate, Odoor_WBT, InDBT, TC, PI);
        }
    }
}
