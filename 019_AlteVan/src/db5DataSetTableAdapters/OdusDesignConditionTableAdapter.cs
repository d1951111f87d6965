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
    public class OdusDesignConditionTableAdapter : Component
    {
        private OleDbDataAdapter _adapter;
        private OleDbConnection _connection;
        private OleDbTransaction _transaction;
        private OleDbCommand[] _commandCollection;
        private bool _clearBeforeFill;

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public OdusDesignConditionTableAdapter()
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
            tableMapping.DataSetTable = "OdusDesignCondition";
            tableMapping.ColumnMappings.Add("ID", "ID");
            tableMapping.ColumnMappings.Add("LangID", "LangID");
            tableMapping.ColumnMappings.Add("RegionID", "RegionID");
            tableMapping.ColumnMappings.Add("MaxInDBT", "MaxInDBT");
            tableMapping.ColumnMappings.Add("MaxOutDBT", "MaxOutDBT");
            tableMapping.ColumnMappings.Add("MinInDBT", "MinInDBT");
            tableMapping.ColumnMappings.Add("MinOutDBT", "MinOutDBT");
            tableMapping.ColumnMappings.Add("IsCooling", "IsCooling");
            this._adapter.TableMappings.Add(tableMapping);

            this._adapter.DeleteCommand = new OleDbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM `OdusDesignCondition` WHERE (`ID` = ?)";
            this._adapter.DeleteCommand.CommandType = CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Original, false, null));

            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO `OdusDesignCondition` (`LangID`, `RegionID`, `MaxInDBT`, `MaxOutDBT`, `MinInDBT`, `MinOutDBT`, `IsCooling`) VALUES (?, ?, ?, ?, ?, ?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("LangID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LangID", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("RegionID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RegionID", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MaxInDBT", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxInDBT", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MaxOutDBT", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxOutDBT", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MinInDBT", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MinInDBT", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MinOutDBT", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MinOutDBT", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("IsCooling", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "IsCooling", DataRowVersion.Current, false, null));

            this._adapter.UpdateCommand = new OleDbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE `OdusDesignCondition` SET `LangID` = ?, `RegionID` = ?, `MaxInDBT` = ?, `MaxOutDBT` = ?, `MinInDBT` = ?, `MinOutDBT` = ?, `IsCooling` = ? WHERE (`ID` = ?)";
            this._adapter.UpdateCommand.CommandType = CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("LangID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LangID", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("RegionID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RegionID", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MaxInDBT", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxInDBT", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MaxOutDBT", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxOutDBT", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MinInDBT", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MinInDBT", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MinOutDBT", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MinOutDBT", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsCooling", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "IsCooling", DataRowVersion.Current, false, null));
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
            this._commandCollection = new OleDbCommand[2];
            this._commandCollection[0] = new OleDbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT ID, LangID, RegionID, MaxInDBT, MaxOutDBT, MinInDBT, MinOutDBT, IsCooling FROM OdusDesignCondition";
            this._commandCollection[0].CommandType = CommandType.Text;
            this._commandCollection[1] = new OleDbCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "DELETE FROM `OdusDesignCondition` WHERE (`ID` = ?)";
            this._commandCollection[1].CommandType = CommandType.Text;
            this._commandCollection[1].Parameters.Add(new OleDbParameter("ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Current, false, null));
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(db5DataSet.OdusDesignConditionDataTable dataTable)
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
        public virtual db5DataSet.OdusDesignConditionDataTable GetData()
        {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            db5DataSet.OdusDesignConditionDataTable dataTable = new db5DataSet.OdusDesignConditionDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public virtual int DeleteById(int ID)
        {
            OleDbCommand command = this.CommandCollection[1];
            command.Parameters[0].Value = ((ID));
            OleDbConnection connection = command.Connection;
            ConnectionState previousConnectionState = connection.State;
            if (((connection.State & ConnectionState.Open) != ConnectionState.Open))
            {
                connection.Open();
            }
            try
            {
                int returnValue = command.ExecuteNonQuery();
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

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(db5DataSet.OdusDesignConditionDataTable dataTable)
        {
            return this.Adapter.Update(dataTable);
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(db5DataSet dataSet)
        {
            return this.Adapter.Update(dataSet, "OdusDesignCondition");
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
        public virtual int Insert(Nullable<int> LangID, Nullable<int> RegionID, Nullable<double> MaxInDBT, Nullable<double> MaxOutDBT, Nullable<double> MinInDBT, Nullable<double> MinOutDBT, Nullable<int> IsCooling)
        {
            OleDbParameterCollection parameters = this.Adapter.InsertCommand.Parameters;
            if ((LangID.HasValue == true))
            {
                parameters[0].Value = ((LangID.Value));
            }
            else
            {
                parameters[0].Value = DBNull.Value;
            }
            if ((RegionID.HasValue == true))
            {
                parameters[1].Value = ((RegionID.Value));
            }
            else
            {
                parameters[1].Value = DBNull.Value;
            }
            if ((MaxInDBT.HasValue == true))
            {
                parameters[2].Value = ((MaxInDBT.Value));
            }
            else
            {
                parameters[2].Value = DBNull.Value;
            }
            if ((MaxOutDBT.HasValue == true))
            {
                parameters[3].Value = ((MaxOutDBT.Value));
            }
            else
            {
                parameters[3].Value = DBNull.Value;
            }
            if ((MinInDBT.HasValue == true))
            {
                parameters[4].Value = ((MinInDBT.Value));
            }
            else
            {
                parameters[4].Value = DBNull.Value;
            }
            if ((MinOutDBT.HasValue == true))
            {
                parameters[5].Value = ((MinOutDBT.Value));
            }
            else
            {
                parameters[5].Value = DBNull.Value;
            }
            if ((IsCooling.HasValue == true))
            {
                parameters[6].Value = ((IsCooling.Value));
            }
            else
            {
                parameters[6].Value = DBNull.Value;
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
