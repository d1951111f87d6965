using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class idus_imTableAdapter : TableAdapterBase<db5DataSet.idus_imDataTable>
    {
        public idus_imTableAdapter()
            : base("idus_im",
                "ID Integer, Name VarWChar, NameCN VarWChar, SeriesName VarWChar, FuncType VarWChar, Class VarWChar, " +
                "Freq VarWChar, CoolCap Double, HeatCap Double, Breaker VarWChar, PLineDia Double")
        {
        }

        public virtual int Insert(string Name, string NameCN, string SeriesName, string FuncType, string Class, string Freq, Nullable<double> CoolCap, Nullable<double> HeatCap, string Breaker, Nullable<double> PLineDia)
        {
            return this.Execute(this.Adapter.InsertCommand, Name, NameCN, SeriesName, FuncType, Class, Freq, CoolCap, HeatCap,
                Breaker, PLineDia);
        }
    }
}
