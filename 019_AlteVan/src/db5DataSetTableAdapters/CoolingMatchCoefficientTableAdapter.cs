/*
 * Binds the CoolingMatchCoefficient table, which maps distribution rate and outdoor and indoor
 * temperatures to TC and PI, to the shared adapter base. Only a typed insert is added.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class CoolingMatchCoefficientTableAdapter : TableAdapterBase<db5DataSet.CoolingMatchCoefficientDataTable>
    {
        public CoolingMatchCoefficientTableAdapter()
            : base("CoolingMatchCoefficient", "ID Integer, DistributionRate Double, Odoor_DBT Double, InDBT Double, TC Double, PI Double")
        {
        }

        /// <summary>
        /// Five nullable doubles in column order after ID.
        /// </summary>
        public virtual int Insert(Nullable<double> DistributionRate, Nullable<double> Odoor_DBT, Nullable<double> InDBT, Nullable<double> TC, Nullable<double> PI)
        {
            return this.Execute(this.Adapter.InsertCommand, DistributionRate, Odoor_DBT, InDBT, TC, PI);
        }
    }
}
