using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;

namespace AlteVan.db5DataSetTableAdapters
{
    [DesignerCategory("code")]
    [Designer("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
    [DataObject(true)]
    [ToolboxItem(true)]
    public class SeriesTableAdapter : Component
    {
        private OleDbDataAdapter _adapter;
        private OleDbConnection _connection;
        private OleDbTransaction _transaction;
        private OleDbCommand[] _commandCollection;
        private bool _clearBeforeFill;

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public SeriesTableAdapter()
        {
            this.ClearBeforeFill = true;
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        protected internal OleDbDataAdapter Adapter
        {
            get
            {
                if ((this._adapter == null))
                {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        internal OleDbConnection Connection
        {
            get
            {
                if ((this._connection == null))
                {
                    this.InitConnection();
                }
                return this._connection;
            }
            set
            {
                this._connection = value;
                if ((this.Adapter.InsertCommand != null))
                {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null))
                {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null))
                {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1))
                {
                    if ((this.CommandCollection[i] != null))
                    {
                        this.CommandCollection[i].Connection = value;
                    }
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        internal OleDbTransaction Transaction
        {
            get
            {
                return this._transaction;
            }
            set
            {
                this._transaction = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1))
                {
                    this.CommandCollection[i].Transaction = this._transaction;
                }
                if (((this.Adapter != null) && (this.Adapter.DeleteCommand != null)))
                {
                    this.Adapter.DeleteCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) && (this.Adapter.InsertCommand != null)))
                {
                    this.Adapter.InsertCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) && (this.Adapter.UpdateCommand != null)))
                {
                    this.Adapter.UpdateCommand.Transaction = this._transaction;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        protected OleDbCommand[] CommandCollection
        {
            get
            {
                if ((this._commandCollection == null))
                {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public bool ClearBeforeFill
        {
            get
            {
                return this._clearBeforeFill;
            }
            set
            {
                this._clearBeforeFill = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitAdapter()
        {
            this._adapter = new OleDbDataAdapter();
            System.Data.Common.DataTableMapping tableMapping = new System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "Series";
            tableMapping.ColumnMappings.Add("ID", "ID");
            tableMapping.ColumnMappings.Add("Series_ID", "Series_ID");
            tableMapping.ColumnMappings.Add("Name_Chinese", "Name_Chinese");
            tableMapping.ColumnMappings.Add("Name_English", "Name_English");
            tableMapping.ColumnMappings.Add("AreaID", "AreaID");
            tableMapping.ColumnMappings.Add("Freq", "Freq");
            tableMapping.ColumnMappings.Add("Volt", "Volt");
            tableMapping.ColumnMappings.Add("Phase", "Phase");
            tableMapping.ColumnMappings.Add("IsHeatPump", "IsHeatPump");
            tableMapping.ColumnMappings.Add("SortNumber", "SortNumber");
            this._adapter.TableMappings.Add(tableMapping);

            this._adapter.DeleteCommand = new OleDbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM `Series` WHERE (`ID` = ?)";
            this._adapter.DeleteCommand.CommandType = CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Original, false, null));

            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO `Series` (`Series_ID`, `Name_Chinese`, `Name_English`, `AreaID`, `Freq`, `Volt`, `Phase`, `IsHeatPump`, `SortNumber`) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Series_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Series_ID", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Name_Chinese", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Name_Chinese", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Name_English", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Name_English", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("AreaID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "AreaID", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Freq", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Freq", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Volt", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Volt", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Phase", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Phase", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("IsHeatPump", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "IsHeatPump", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("SortNumber", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "SortNumber", DataRowVersion.Current, false, null));

            this._adapter.UpdateCommand = new OleDbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE `Series` SET `Series_ID` = ?, `Name_Chinese` = ?, `Name_English` = ?, `AreaID` = ?, `Freq` = ?, `Volt` = ?, `Phase` = ?, `IsHeatPump` = ?, `SortNumber` = ? WHERE (`ID` = ?)";
            this._adapter.UpdateCommand.CommandType = CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Series_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Series_ID", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Name_Chinese", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Name_Chinese", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Name_English", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Name_English", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("AreaID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "AreaID", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Freq", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Freq", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Volt", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Volt", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Phase", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Phase", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsHeatPump", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "IsHeatPump", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("SortNumber", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "SortNumber", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Original, false, null));
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitConnection()
        {
            this._connection = new OleDbConnection();
            this._connection.ConnectionString = AlteVan.Properties.Settings.Default.db5ConnectionString;
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitCommandCollection()
        {
            this._commandCollection = new OleDbCommand[1];
            this._commandCollection[0] = new OleDbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT ID, Series_ID, Name_Chinese, Name_English, AreaID, Freq, Volt, Phase, IsHeatPump, SortNumber FROM Series";
            this._commandCollection[0].CommandType = CommandType.Text;
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(db5DataSet.SeriesDataTable dataTable)
        {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true))
            {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public virtual db5DataSet.SeriesDataTable GetData()
        {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            db5DataSet.SeriesDataTable dataTable = new db5DataSet.SeriesDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(db5DataSet.SeriesDataTable dataTable)
        {
            return this.Adapter.Update(dataTable);
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(db5DataSet dataSet)
        {
            return this.Adapter.Update(dataSet, "Series");
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(DataRow dataRow)
        {
            return this.Adapter.Update(new DataRow[] { dataRow });
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(DataRow[] dataRows)
        {
            return this.Adapter.Update(dataRows);
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public virtual int Insert(Nullable<int> Series_ID, string Name_Chinese, string Name_English, Nullable<int> AreaID, string Freq, string Volt, Nullable<int> Phase, string IsHeatPump, Nullable<int> SortNumber)
        {
            OleDbParameterCollection parameters = this.Adapter.InsertCommand.Parameters;
            if ((Series_ID.HasValue == true))
            {
                parameters[0].Value = ((Series_ID.Value));
            }
            else
            {
                parameters[0].Value = DBNull.Value;
            }
            if ((Name_Chinese == null))
            {
                parameters[1].Value = DBNull.Value;
            }
            else
            {
                parameters[1].Value = ((Name_Chinese));
            }
            if ((Name_English == null))
            {
                parameters[2].Value = DBNull.Value;
            }
            else
            {
                parameters[2].Value = ((Name_English));
            }
            if ((AreaID.HasValue == true))
            {
                parameters[3].Value = ((AreaID.Value));
            }
            else
            {
                parameters[3].Value = DBNull.Value;
            }
            if ((Freq == null))
            {
                parameters[4].Value = DBNull.Value;
            }
            else
            {
                parameters[4].Value = ((Freq));
            }
            if ((Volt == null))
            {
                parameters[5].Value = DBNull.Value;
            }
            else
            {
                parameters[5].Value = ((Volt));
            }
            if ((Phase.HasValue == true))
            {
                parameters[6].Value = ((Phase.Value));
            }
            else
            {
                parameters[6].Value = DBNull.Value;
            }
            if ((IsHeatPump == null))
            {
                parameters[7].Value = DBNull.Value;
            }
            else
            {
                parameters[7].Value = ((IsHeatPump));
            }
            if ((SortNumber.HasValue == true))
            {
                parameters[8].Value = ((SortNumber.Value));
            }
            else
            {
                parameters[8].Value = DBNull.Value;
            }
            OleDbConnection connection = this.Adapter.InsertCommand.Connection;
            ConnectionState previousConnectionState = connection.State;
            if (((connection.State & ConnectionState.Open) != ConnectionState.Open))
            {
                connection.Open();
            }
            try
            {
                int returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally
            {
                if ((previousConnectionState == ConnectionState.Closed))
                {
                    connection.Close();
                }
            }
        }
    }
}
