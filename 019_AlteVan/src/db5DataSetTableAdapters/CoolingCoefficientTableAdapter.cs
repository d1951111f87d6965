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
    public class CoolingCoefficientTableAdapter : Component
    {
        private OleDbDataAdapter _adapter;
        private OleDbConnection _connection;
        private OleDbTransaction _transaction;
        private OleDbCommand[] _commandCollection;
        private bool _clearBeforeFill;

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public CoolingCoefficientTableAdapter()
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
            tableMapping.DataSetTable = "CoolingCoefficient";
            tableMapping.ColumnMappings.Add("ID", "ID");
            tableMapping.ColumnMappings.Add("I_RelHumid", "I_RelHumid");
            tableMapping.ColumnMappings.Add("Odoor_DBT", "Odoor_DBT");
            tableMapping.ColumnMappings.Add("InDBT_19", "InDBT_19");
            tableMapping.ColumnMappings.Add("InDBT_20", "InDBT_20");
            tableMapping.ColumnMappings.Add("InDBT_21", "InDBT_21");
            tableMapping.ColumnMappings.Add("InDBT_22", "InDBT_22");
            tableMapping.ColumnMappings.Add("InDBT_23", "InDBT_23");
            tableMapping.ColumnMappings.Add("InDBT_24", "InDBT_24");
            tableMapping.ColumnMappings.Add("InDBT_25", "InDBT_25");
            tableMapping.ColumnMappings.Add("InDBT_26", "InDBT_26");
            tableMapping.ColumnMappings.Add("InDBT_27", "InDBT_27");
            tableMapping.ColumnMappings.Add("InDBT_28", "InDBT_28");
            tableMapping.ColumnMappings.Add("InDBT_29", "InDBT_29");
            tableMapping.ColumnMappings.Add("InDBT_30", "InDBT_30");
            tableMapping.ColumnMappings.Add("InDBT_31", "InDBT_31");
            tableMapping.ColumnMappings.Add("InDBT_32", "InDBT_32");
            tableMapping.ColumnMappings.Add("InDBT_33", "InDBT_33");
            this._adapter.TableMappings.Add(tableMapping);

            this._adapter.DeleteCommand = new OleDbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM `CoolingCoefficient` WHERE (`ID` = ?)";
            this._adapter.DeleteCommand.CommandType = CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Original, false, null));

            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO `CoolingCoefficient` (`I_RelHumid`, `Odoor_DBT`, `InDBT_19`, `InDBT_20`, `InDBT_21`, `InDBT_22`, `InDBT_23`, `InDBT_24`, `InDBT_25`, `InDBT_26`, `InDBT_27`, `InDBT_28`, `InDBT_29`, `InDBT_30`, `InDBT_31`, `InDBT_32`, `InDBT_33`) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("I_RelHumid", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "I_RelHumid", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Odoor_DBT", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Odoor_DBT", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_19", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_19", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_20", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_20", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_21", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_21", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_22", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_22", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_23", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_23", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_24", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_24", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_25", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_25", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_26", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_26", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_27", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_27", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_28", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_28", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_29", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_29", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_30", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_30", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_31", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_31", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_32", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_32", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("InDBT_33", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_33", DataRowVersion.Current, false, null));

            this._adapter.UpdateCommand = new OleDbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE `CoolingCoefficient` SET `I_RelHumid` = ?, `Odoor_DBT` = ?, `InDBT_19` = ?, `InDBT_20` = ?, `InDBT_21` = ?, `InDBT_22` = ?, `InDBT_23` = ?, `InDBT_24` = ?, `InDBT_25` = ?, `InDBT_26` = ?, `InDBT_27` = ?, `InDBT_28` = ?, `InDBT_29` = ?, `InDBT_30` = ?, `InDBT_31` = ?, `InDBT_32` = ?, `InDBT_33` = ? WHERE (`ID` = ?)";
            this._adapter.UpdateCommand.CommandType = CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("I_RelHumid", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "I_RelHumid", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Odoor_DBT", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Odoor_DBT", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_19", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_19", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_20", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_20", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_21", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_21", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_22", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_22", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_23", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_23", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_24", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_24", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_25", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_25", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_26", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_26", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_27", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_27", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_28", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_28", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_29", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_29", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_30", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_30", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_31", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_31", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_32", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_32", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("InDBT_33", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "InDBT_33", DataRowVersion.Current, false, null));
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
            this._commandCollection[0].CommandText = "SELECT ID, I_RelHumid, Odoor_DBT, InDBT_19, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24, InDBT_25, InDBT_26, InDBT_27, InDBT_28, InDBT_29, InDBT_30, InDBT_31, InDBT_32, InDBT_33 FROM CoolingCoefficient";
            this._commandCollection[0].CommandType = CommandType.Text;
            this._commandCollection[1] = new OleDbCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "DELETE FROM `CoolingCoefficient` WHERE (`ID` = ?)";
            this._commandCollection[1].CommandType = CommandType.Text;
            this._commandCollection[1].Parameters.Add(new OleDbParameter("ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Current, false, null));
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(db5DataSet.CoolingCoefficientDataTable dataTable)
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
        public virtual db5DataSet.CoolingCoefficientDataTable GetData()
        {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            db5DataSet.CoolingCoefficientDataTable dataTable = new db5DataSet.CoolingCoefficientDataTable();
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
        public virtual int Update(db5DataSet.CoolingCoefficientDataTable dataTable)
        {
            return this.Adapter.Update(dataTable);
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(db5DataSet dataSet)
        {
            return this.Adapter.Update(dataSet, "CoolingCoefficient");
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
        public virtual int Insert(Nullable<double> I_RelHumid, Nullable<double> Odoor_DBT, Nullable<double> InDBT_19, Nullable<double> InDBT_20, Nullable<double> InDBT_21, Nullable<double> InDBT_22, Nullable<double> InDBT_23, Nullable<double> InDBT_24, Nullable<double> InDBT_25, Nullable<double> InDBT_26, Nullable<double> InDBT_27, Nullable<double> InDBT_28, Nullable<double> InDBT_29, Nullable<double> InDBT_30, Nullable<double> InDBT_31, Nullable<double> InDBT_32, Nullable<double> InDBT_33)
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
            if ((InDBT_19.HasValue == true))
            {
                parameters[2].Value = ((InDBT_19.Value));
            }
            else
            {
                parameters[2].Value = DBNull.Value;
            }
            if ((InDBT_20.HasValue == true))
            {
                parameters[3].Value = ((InDBT_20.Value));
            }
            else
            {
                parameters[3].Value = DBNull.Value;
            }
            if ((InDBT_21.HasValue == true))
            {
                parameters[4].Value = ((InDBT_21.Value));
            }
            else
            {
                parameters[4].Value = DBNull.Value;
            }
            if ((InDBT_22.HasValue == true))
            {
                parameters[5].Value = ((InDBT_22.Value));
            }
            else
            {
                parameters[5].Value = DBNull.Value;
            }
            if ((InDBT_23.HasValue == true))
            {
                parameters[6].Value = ((InDBT_23.Value));
            }
            else
            {
                parameters[6].Value = DBNull.Value;
            }
            if ((InDBT_24.HasValue == true))
            {
                parameters[7].Value = ((InDBT_24.Value));
            }
            else
            {
                parameters[7].Value = DBNull.Value;
            }
            if ((InDBT_25.HasValue == true))
            {
                parameters[8].Value = ((InDBT_25.Value));
            }
            else
            {
                parameters[8].Value = DBNull.Value;
            }
            if ((InDBT_26.HasValue == true))
            {
                parameters[9].Value = ((InDBT_26.Value));
            }
            else
            {
                parameters[9].Value = DBNull.Value;
            }
            if ((InDBT_27.HasValue == true))
            {
                parameters[10].Value = ((InDBT_27.Value));
            }
            else
            {
                parameters[10].Value = DBNull.Value;
            }
            if ((InDBT_28.HasValue == true))
            {
                parameters[11].Value = ((InDBT_28.Value));
            }
            else
            {
                parameters[11].Value = DBNull.Value;
            }
            if ((InDBT_29.HasValue == true))
            {
                parameters[12].Value = ((InDBT_29.Value));
            }
            else
            {
                parameters[12].Value = DBNull.Value;
            }
            if ((InDBT_30.HasValue == true))
            {
                parameters[13].Value = ((InDBT_30.Value));
            }
            else
            {
                parameters[13].Value = DBNull.Value;
            }
            if ((InDBT_31.HasValue == true))
            {
                parameters[14].Value = ((InDBT_31.Value));
            }
            else
            {
                parameters[14].Value = DBNull.Value;
            }
            if ((InDBT_32.HasValue == true))
            {
                parameters[15].Value = ((InDBT_32.Value));
            }
            else
            {
                parameters[15].Value = DBNull.Value;
            }
            if ((InDBT_33.HasValue == true))
            {
                parameters[16].Value = ((InDBT_33.Value));
            }
            else
            {
                parameters[16].Value = DBNull.Value;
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
