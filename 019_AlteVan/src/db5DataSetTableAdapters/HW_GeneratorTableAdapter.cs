/*
 * Binds the HW_Generator table to the shared adapter base with a typed insert and no delete query.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class HW_GeneratorTableAdapter : TableAdapterBase<db5DataSet.HW_GeneratorDataTable>
    {
        public HW_GeneratorTableAdapter()
            : base("HW_Generator", "ID Integer, Type Integer, Freq Double, IsCN Integer, Name VarWChar, NameCustomer VarWChar")
        {
        }

        /// <summary>
        /// Freq is a double, Type and IsCN are integers, and both names are text.
        /// </summary>
        public virtual int Insert(Nullable<int> Type, Nullable<double> Freq, Nullable<int> IsCN, string Name, string NameCustomer)
        {
            return this.Execute(this.Adapter.InsertCommand, Type, Freq, IsCN, Name, NameCustomer);
        }
    }
}
