/*
 * Binds the DesignCondition table to the shared adapter base with a delete by ID and a typed
 * insert. IsCooling and FuncType are integers, while all the temperature and humidity columns are
 * text.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class DesignConditionTableAdapter : TableAdapterBase<db5DataSet.DesignConditionDataTable>
    {
        public DesignConditionTableAdapter()
            : base("DesignCondition",
                "ID Integer, IsCooling Integer, OutDBT VarWChar, OutWBT VarWChar, InDBT VarWChar, InWBT VarWChar, " +
                "InRelativeHumidity VarWChar, FuncType Integer, OutRelativeHumidity VarWChar")
        {
            // First added query, and so CommandCollection[1] for DeleteById.
            this.AddQuery("DELETE FROM `DesignCondition` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        /// <summary>
        /// The eight values keep the column order after ID. The temperatures and humidities arrive
        /// as strings.
        /// </summary>
        public virtual int Insert(Nullable<int> IsCooling, string OutDBT, string OutWBT, string InDBT, string InWBT, string InRelativeHumidity, Nullable<int> FuncType, string OutRelativeHumidity)
        {
            return this.Execute(this.Adapter.InsertCommand, IsCooling, OutDBT, OutWBT, InDBT, InWBT, InRelativeHumidity, FuncType,
                OutRelativeHumidity);
        }
    }
}
