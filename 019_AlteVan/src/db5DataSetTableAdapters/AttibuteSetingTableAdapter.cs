/*
 * Binds the AttibuteSeting table (attribute names in several languages, type, metric flag, sort
 * and split settings) to the shared adapter base. It adds a delete by ID and a typed insert.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class AttibuteSetingTableAdapter : TableAdapterBase<db5DataSet.AttibuteSetingDataTable>
    {
        public AttibuteSetingTableAdapter()
            : base("AttibuteSeting",
                "ID Integer, AttributeName VarWChar, AttributeZH VarWChar, AttributeEN VarWChar, Type Integer, IsMetric Boolean, " +
                "SortNumber Integer, TransType Integer, SplitString VarWChar")
        {
            // As the only added query it sits at CommandCollection[1], which DeleteById relies on.
            this.AddQuery("DELETE FROM `AttibuteSeting` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        /// <summary>
        /// The eight values follow the column list after ID. IsMetric is the one boolean column, so
        /// it takes a nullable bool.
        /// </summary>
        public virtual int Insert(string AttributeName, string AttributeZH, string AttributeEN, Nullable<int> Type, Nullable<bool> IsMetric, Nullable<int> SortNumber, Nullable<int> TransType, string SplitString)
        {
            return this.Execute(this.Adapter.InsertCommand, AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber,
                TransType, SplitString);
        }
    }
}
