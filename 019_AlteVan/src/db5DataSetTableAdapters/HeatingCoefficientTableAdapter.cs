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
    public class HeatingCoefficientTableAdapter : Component
    {
        private OleDbDataAdapter _adapter;
        private OleDbConnection _connection;
        private OleDbTransaction _transaction;
        private OleDbCommand[] _commandCollection;
        private bool _clearBeforeFill;

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public HeatingCoefficientTableAdapter()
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
            tableMapping.DataSetTable = "HeatingCoefficient";
            tableMapping.ColumnMappings.Add("ID", "ID");
            tableMapping.ColumnMappings.Add("I_RelHumid", "I_RelHumid");
            tableMapping.ColumnMappings.Add("Odoor_DBT", "Odoor_DBT");
            tableMapping.ColumnMappings.Add("InDBT_15", "InDBT_15");
            tableMapping.ColumnMappings.Add("InDBT_16", "InDBT_16");
            tableMapping.ColumnMappings.Add("InDBT_17", "InDBT_17");
            tableMapping.ColumnMappings.Add("InDBT_18", "InDBT_18");
            tableMapping.ColumnMappings.Add("InDBT_19", "InDBT_19");
            tableMapping.ColumnMappings.Add("InDBT_20", "InDBT_20");
            tableMapping.ColumnMappings.Add("InDBT_21", "InDBT_21");
            tableMapping.ColumnMappings.Add("InDBT_22", "InDBT_22");
            tableMapping.ColumnMappings.Add("InDBT_23", "InDBT_23");
            this._adapter.TableMappings.Add(tableMapping);

            this._adapter.DeleteCommand = new OleDbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM `HeatingCoefficient` WHERE (`ID` = ?)";
            this._adapter.DeleteCommand.CommandType = CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Original, false, null));

            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO `HeatingCoefficient` (`I_RelHumid`, `Odoor_DBT`, `InDBT_15`, `InDBT_16`, `InDBT_17`, `InDBT_18`, `InDBT_19`, `InDBT_20`, `InDBT_21`, `InDBT_22`, `InDBT_23`) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("I_RelHumid", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "I_RelHumid", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Odoor_DBT", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Odoor_DBT", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_15", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_15", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_16", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_16", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_17", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_17", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_18", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_18", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_19", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_19", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_20", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_20", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_21", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_21", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_22", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_22", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_23", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_23", DataRowVersion.Current, false, null));

            this._adapter.UpdateCommand = new OleDbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE `HeatingCoefficient` SET `I_RelHumid` = ?, `Odoor_DBT` = ?, `InDBT_15` = ?, `InDBT_16` = ?, `InDBT_17` = ?, `InDBT_18` = ?, `InDBT_19` = ?, `InDBT_20` = ?, `InDBT_21` = ?, `InDBT_22` = ?, `InDBT_23` = ? WHERE (`ID` = ?)";
            this._adapter.UpdateCommand.CommandType = CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("I_RelHumid", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "I_RelHumid", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Odoor_DBT", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Odoor_DBT", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_15", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_15", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_16", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_16", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_17", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_17", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_18", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_18", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_19", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_19", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_20", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_20", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_21", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_21", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_22", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_22", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_23", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_23", DataRowVersion.Current, false, null));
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
            this._commandCollection[0].CommandText = "SELECT ID, I_RelHumid, Odoor_DBT, InDBT_15, InDBT_16, InDBT_17, InDBT_18, InDBT_19, InDBT_20, InDBT_21, InDBT_22, InDBT_23 FROM HeatingCoefficient";
            this._commandCollection[0].CommandType = CommandType.Text;
            this._commandCollection[1] = new OleDbCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "DELETE FROM `HeatingCoefficient` WHERE (`ID` = ?)";
            this._commandCollection[1].CommandType = CommandType.Text;
            this._commandCollection[1].Parameters.Add(new OleDbParameter("ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Current, false, null));
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(db5DataSet.HeatingCoefficientDataTable dataTable)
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
        public virtual db5DataSet.HeatingCoefficientDataTable GetData()
        {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            db5DataSet.HeatingCoefficientDataTable dataTable = new db5DataSet.HeatingCoefficientDataTable();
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
        public virtual int Update(db5DataSet.HeatingCoefficientDataTable dataTable)
        {
            return this.Adapter.Update(dataTable);
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(db5DataSet dataSet)
        {
            return this.Adapter.Update(dataSet, "HeatingCoefficient");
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
        public virtual int Insert(Nullable<double> I_RelHumid, Nullable<double> Odoor_DBT, Nullable<double> InDBT_15, Nullable<double> InDBT_16, Nullable<double> InDBT_17, Nullable<double> InDBT_18, Nullable<double> InDBT_19, Nullable<double> InDBT_20, Nullable<double> InDBT_21, Nullable<double> InDBT_22, Nullable<double> InDBT_23)
        {
            OleDbParameterCollection parameters = this.Adapter.InsertCommand.Parameters;
            if ((I_RelHumid.HasValue == true))
            {
                parameters[0].Value = ((I_RelHumid.Value));
            }
            else
            {
                parameters[0].Value = DBNull.Value;
            }
            if ((Odoor_DBT.HasValue == true))
            {
                parameters[1].Value = ((Odoor_DBT.Value));
            }
            else
            {
                parameters[1].Value = DBNull.Value;
            }
            if ((InDBT_15.HasValue == true))
            {
                parameters[2].Value = ((InDBT_15.Value));
            }
            else
            {
                parameters[2].Value = DBNull.Value;
            }
            if ((InDBT_16.HasValue == true))
            {
                parameters[3].Value = ((InDBT_16.Value));
            }
            else
            {
                parameters[3].Value = DBNull.Value;
            }
            if ((InDBT_17.HasValue == true))
            {
                parameters[4].Value = ((InDBT_17.Value));
            }
            else
            {
                parameters[4].Value = DBNull.Value;
            }
            if ((InDBT_18.HasValue == true))
            {
                parameters[5].Value = ((InDBT_18.Value));
            }
            else
            {
                parameters[5].Value = DBNull.Value;
            }
            if ((InDBT_19.HasValue == true))
            {
                parameters[6].Value = ((InDBT_19.Value));
            }
            else
            {
                parameters[6].Value = DBNull.Value;
            }
            if ((InDBT_20.HasValue == true))
            {
                parameters[7].Value = ((InDBT_20.Value));
            }
            else
            {
                parameters[7].Value = DBNull.Value;
            }
            if ((InDBT_21.HasValue == true))
            {
                parameters[8].Value = ((InDBT_21.Value));
            }
            else
            {
                parameters[8].Value = DBNull.Value;
            }
            if ((InDBT_22.HasValue == true))
            {
                parameters[9].Value = ((InDBT_22.Value));
            }
            else
            {
                parameters[9].Value = DBNull.Value;
            }
            if ((InDBT_23.HasValue == true))
            {
                parameters[10].Value = ((InDBT_23.Value));
            }
            else
            {
                parameters[10].Value = DBNull.Value;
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
