/*
 * Provides insert access to the IndoorSerial table: the base gets the table name and ten columns,
 * and Insert passes nine values to the adapter's insert command.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class IndoorSerialTableAdapter : TableAdapterBase<db5DataSet.IndoorSerialDataTable>
    {
        public IndoorSerialTableAdapter()
            : base("IndoorSerial",
                "ID Integer, Serial VarWChar, SubSerial VarWChar, SubSerialEN VarWChar, ImageName VarWChar, Level Integer, " +
                "lang_id Integer, Remark VarWChar, DisplayOrder Integer, IsDisPlay Integer")
        {
        }

        public virtual int Insert(string Serial, string SubSerial, string SubSerialEN, string ImageName, Nullable<int> Level, Nullable<int> lang_id, string Remark, Nullable<int> DisplayOrder, Nullable<int> IsDisPlay)
        {
            // The order matches the column list after ID, so Level and lang_id, both nullable
            // ints, must not be swapped.
            return this.Execute(this.Adapter.InsertCommand, Serial, SubSerial, SubSerialEN, ImageName, Level, lang_id, Remark,
                DisplayOrder, IsDisPlay);
        }
    }
}
