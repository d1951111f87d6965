/*
 * Binds the FrostingCoefficient table (outdoor dry-bulb value and coefficient) to the shared
 * adapter base, with a delete by ID and a typed insert. The data set exposes Odoor_DBT on its rows
 * as OutDBT_H too.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class FrostingCoefficientTableAdapter : TableAdapterBase<db5DataSet.FrostingCoefficientDataTable>
    {
        public FrostingCoefficientTableAdapter()
            : base("FrostingCoefficient", "ID Integer, Odoor_DBT Double, Coefficient Double")
        {
            // First added query, and thus CommandCollection[1].
            this.AddQuery("DELETE FROM `FrostingCoefficient` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        public virtual int Insert(Nullable<double> Odoor_DBT, Nullable<double> Coefficient)
        {
            return this.Execute(this.Adapter.InsertCommand, Odoor_DBT, Coefficient);
        }
    }
}
