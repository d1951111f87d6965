/*
 * Binds the Accessory table to the shared adapter base. It adds a delete by ID and a typed insert
 * that takes one value for each column except ID.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class AccessoryTableAdapter : TableAdapterBase<db5DataSet.AccessoryDataTable>
    {
        public AccessoryTableAdapter()
            : base("Accessory",
                "ID Integer, AreaId Integer, IsFan Integer, Model VarWChar, Name VarWChar, NameCN VarWChar, BPLX VarWChar, " +
                "BPXH VarWChar, BPXHCustomer VarWChar, JS VarWChar, XK VarWChar, XKCustomer VarWChar, YK VarWChar, " +
                "YKCustomer VarWChar")
        {
            // This is the first query added, so DeleteById reaches it as CommandCollection[1].
            // Adding another query ahead of it would shift that index.
            this.AddQuery("DELETE FROM `Accessory` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        /// <summary>
        /// Arguments follow the column list after ID, from AreaId through YKCustomer. The nullable
        /// types let a caller pass null for the two integer columns.
        /// </summary>
        public virtual int Insert(Nullable<int> AreaId, Nullable<int> IsFan, string Model, string Name, string NameCN, string BPLX, string BPXH, string BPXHCustomer, string JS, string XK, string XKCustomer, string YK, string YKCustomer)
        {
            return this.Execute(this.Adapter.InsertCommand, AreaId, IsFan, Model, Name, NameCN, BPLX, BPXH, BPXHCustomer, JS, XK,
                XKCustomer, YK, YKCustomer);
        }
    }
}
