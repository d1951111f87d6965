/*
 * Wraps the OdusDesignCondition table, which holds MaxInDBT, MaxOutDBT, MinInDBT and MinOutDBT
 * values per LangID and RegionID, plus an integer IsCooling column. The constructor registers a
 * delete-by-ID statement, which DeleteById reaches as slot 1.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class OdusDesignConditionTableAdapter : TableAdapterBase<db5DataSet.OdusDesignConditionDataTable>
    {
        public OdusDesignConditionTableAdapter()
            : base("OdusDesignCondition",
                "ID Integer, LangID Integer, RegionID Integer, MaxInDBT Double, MaxOutDBT Double, MinInDBT Double, " +
                "MinOutDBT Double, IsCooling Integer")
        {
            this.AddQuery("DELETE FROM `OdusDesignCondition` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        public virtual int Insert(Nullable<int> LangID, Nullable<int> RegionID, Nullable<double> MaxInDBT, Nullable<double> MaxOutDBT, Nullable<double> MinInDBT, Nullable<double> MinOutDBT, Nullable<int> IsCooling)
        {
            // The argument order matches the column list, so the four Doubles go in as both maxima
            // first and then both minima, each pair with In before Out.
            return this.Execute(this.Adapter.InsertCommand, LangID, RegionID, MaxInDBT, MaxOutDBT, MinInDBT, MinOutDBT, IsCooling);
        }
    }
}
