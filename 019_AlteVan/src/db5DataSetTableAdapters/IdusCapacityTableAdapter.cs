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
    public class IdusCapacityTableAdapter : Component
    {
        private OleDbDataAdapter _adapter;
        private OleDbConnection _connection;
        private OleDbTransaction _transaction;
        private OleDbCommand[] _commandCollection;
        private bool _clearBeforeFill;

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public IdusCapacityTableAdapter()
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
            tableMapping.DataSetTable = "IdusCapacity";
            tableMapping.ColumnMappings.Add("ID", "ID");
            tableMapping.ColumnMappings.Add("Area_ID", "Area_ID");
            tableMapping.ColumnMappings.Add("MaxCapacity", "MaxCapacity");
            tableMapping.ColumnMappings.Add("IdusCapacity", "IdusCapacity");
            tableMapping.ColumnMappings.Add("MinCapacity", "MinCapacity");
            tableMapping.ColumnMappings.Add("ConductingSectional", "ConductingSectional");
            tableMapping.ColumnMappings.Add("GroundSectional", "GroundSectional");
            tableMapping.ColumnMappings.Add("Type", "Type");
            this._adapter.TableMappings.Add(tableMapping);

            this._adapter.DeleteCommand = new OleDbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM `IdusCapacity` WHERE ((`ID` = ?) AND ((? = 1 AND `Area_ID` IS NULL) OR (`Area_ID` = ?)) AND ((? = 1 AND `MaxCapacity` IS NULL) OR (`MaxCapacity` = ?)) AND ((? = 1 AND `IdusCapacity` IS NULL) OR (`IdusCapacity` = ?)) AND ((? = 1 AND `MinCapacity` IS NULL) OR (`MinCapacity` = ?)) AND ((? = 1 AND `ConductingSectional` IS NULL) OR (`ConductingSectional` = ?)) AND ((? = 1 AND `GroundSectional` IS NULL) OR (`GroundSectional` = ?)) AND ((? = 1 AND `Type` IS NULL) OR (`Type` = ?)))";
            this._adapter.DeleteCommand.CommandType = CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_Area_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Area_ID", DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Area_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Area_ID", DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_MaxCapacity", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxCapacity", DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_MaxCapacity", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxCapacity", DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_IdusCapacity", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "IdusCapacity", DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_IdusCapacity", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "IdusCapacity", DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_MinCapacity", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MinCapacity", DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_MinCapacity", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MinCapacity", DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_ConductingSectional", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ConductingSectional", DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ConductingSectional", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ConductingSectional", DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_GroundSectional", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "GroundSectional", DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_GroundSectional", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "GroundSectional", DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("IsNull_Type", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Type", DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Type", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Type", DataRowVersion.Original, false, null));

            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO `IdusCapacity` (`Area_ID`, `MaxCapacity`, `IdusCapacity`, `MinCapacity`, `ConductingSectional`, `GroundSectional`, `Type`) VALUES (?, ?, ?, ?, ?, ?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Area_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Area_ID", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MaxCapacity", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxCapacity", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("IdusCapacity", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "IdusCapacity", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MinCapacity", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MinCapacity", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ConductingSectional", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ConductingSectional", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("GroundSectional", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "GroundSectional", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Type", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Type", DataRowVersion.Current, false, null));

            this._adapter.UpdateCommand = new OleDbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE `IdusCapacity` SET `Area_ID` = ?, `MaxCapacity` = ?, `IdusCapacity` = ?, `MinCapacity` = ?, `ConductingSectional` = ?, `GroundSectional` = ?, `Type` = ? WHERE ((`ID` = ?) AND ((? = 1 AND `Area_ID` IS NULL) OR (`Area_ID` = ?)) AND ((? = 1 AND `MaxCapacity` IS NULL) OR (`MaxCapacity` = ?)) AND ((? = 1 AND `IdusCapacity` IS NULL) OR (`IdusCapacity` = ?)) AND ((? = 1 AND `MinCapacity` IS NULL) OR (`MinCapacity` = ?)) AND ((? = 1 AND `ConductingSectional` IS NULL) OR (`ConductingSectional` = ?)) AND ((? = 1 AND `GroundSectional` IS NULL) OR (`GroundSectional` = ?)) AND ((? = 1 AND `Type` IS NULL) OR (`Type` = ?)))";
            this._adapter.UpdateCommand.CommandType = CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Area_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Area_ID", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MaxCapacity", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxCapacity", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IdusCapacity", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "IdusCapacity", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MinCapacity", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MinCapacity", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("ConductingSectional", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ConductingSectional", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("GroundSectional", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "GroundSectional", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Type", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Type", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_Area_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Area_ID", DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_Area_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Area_ID", DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_MaxCapacity", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxCapacity", DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_MaxCapacity", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxCapacity", DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_IdusCapacity", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "IdusCapacity", DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_IdusCapacity", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "IdusCapacity", DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_MinCapacity", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MinCapacity", DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_MinCapacity", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MinCapacity", DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_ConductingSectional", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ConductingSectional", DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_ConductingSectional", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ConductingSectional", DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_GroundSectional", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "GroundSectional", DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_GroundSectional", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "GroundSectional", DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsNull_Type", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Type", DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_Type", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Type", DataRowVersion.Original, false, null));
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
            this._commandCollection[0].CommandText = "SELECT        ID, Area_ID, MaxCapacity, IdusCapacity, MinCapacity, ConductingSectional, GroundSectional, Type\r\nFROM            IdusCapacity";
            this._commandCollection[0].CommandType = CommandType.Text;
            this._commandCollection[1] = new OleDbCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "DELETE FROM `IdusCapacity` WHERE (`ID` = ?)";
            this._commandCollection[1].CommandType = CommandType.Text;
            this._commandCollection[1].Parameters.Add(new OleDbParameter("ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Original, false, null));
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(db5DataSet.IdusCapacityDataTable dataTable)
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
        public virtual db5DataSet.IdusCapacityDataTable GetData()
        {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            db5DataSet.IdusCapacityDataTable dataTable = new db5DataSet.IdusCapacityDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(db5DataSet.IdusCapacityDataTable dataTable)
        {
            return this.Adapter.Update(dataTable);
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(db5DataSet dataSet)
        {
            return this.Adapter.Update(dataSet, "IdusCapacity");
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
        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public virtual int Delete(int Original_ID, Nullable<int> Original_Area_ID, Nullable<double> Original_MaxCapacity, Nullable<double> Original_IdusCapacity, Nullable<double> Original_MinCapacity, Nullable<double> Original_ConductingSectional, Nullable<double> Original_GroundSectional, Nullable<double> Original_Type)
        {
            OleDbParameterCollection parameters = this.Adapter.DeleteCommand.Parameters;
            parameters[0].Value = Original_ID;
            if ((Original_Area_ID.HasValue == true))
            {
                parameters[1].Value = 0;
                parameters[2].Value = Original_Area_ID.Value;
            }
            else
            {
                parameters[1].Value = 1;
                parameters[2].Value = DBNull.Value;
            }
            if ((Original_MaxCapacity.HasValue == true))
            {
                parameters[3].Value = 0;
                parameters[4].Value = Original_MaxCapacity.Value;
            }
            else
            {
                parameters[3].Value = 1;
                parameters[4].Value = DBNull.Value;
            }
            if ((Original_IdusCapacity.HasValue == true))
            {
                parameters[5].Value = 0;
                parameters[6].Value = Original_IdusCapacity.Value;
            }
            else
            {
                parameters[5].Value = 1;
                parameters[6].Value = DBNull.Value;
            }
            if ((Original_MinCapacity.HasValue == true))
            {
                parameters[7].Value = 0;
                parameters[8].Value = Original_MinCapacity.Value;
            }
            else
            {
                parameters[7].Value = 1;
                parameters[8].Value = DBNull.Value;
            }
            if ((Original_ConductingSectional.HasValue == true))
            {
                parameters[9].Value = 0;
                parameters[10].Value = Original_ConductingSectional.Value;
            }
            else
            {
                parameters[9].Value = 1;
                parameters[10].Value = DBNull.Value;
            }
            if ((Original_GroundSectional.HasValue == true))
            {
                parameters[11].Value = 0;
                parameters[12].Value = Original_GroundSectional.Value;
            }
            else
            {
                parameters[11].Value = 1;
                parameters[12].Value = DBNull.Value;
            }
            if ((Original_Type.HasValue == true))
            {
                parameters[13].Value = 0;
                parameters[14].Value = Original_Type.Value;
            }
            else
            {
                parameters[13].Value = 1;
                parameters[14].Value = DBNull.Value;
            }
            OleDbConnection connection = this.Adapter.DeleteCommand.Connection;
            ConnectionState previousConnectionState = connection.State;
            if (((connection.State & ConnectionState.Open) != ConnectionState.Open))
            {
                connection.Open();
            }
            try
            {
                int returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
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
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public virtual int Insert(Nullable<int> Area_ID, Nullable<double> MaxCapacity, Nullable<double> IdusCapacity, Nullable<double> MinCapacity, Nullable<double> ConductingSectional, Nullable<double> GroundSectional, Nullable<double> Type)
        {
            OleDbParameterCollection parameters = this.Adapter.InsertCommand.Parameters;
            if ((Area_ID.HasValue == true))
            {
                parameters[0].Value = Area_ID.Value;
            }
            else
            {
                parameters[0].Value = DBNull.Value;
            }
            if ((MaxCapacity.HasValue == true))
            {
                parameters[1].Value = MaxCapacity.Value;
            }
            else
            {
                parameters[1].Value = DBNull.Value;
            }
            if ((IdusCapacity.HasValue == true))
            {
                parameters[2].Value = IdusCapacity.Value;
            }
            else
            {
                parameters[2].Value = DBNull.Value;
            }
            if ((MinCapacity.HasValue == true))
            {
                parameters[3].Value = MinCapacity.Value;
            }
            else
            {
                parameters[3].Value = DBNull.Value;
            }
            if ((ConductingSectional.HasValue == true))
            {
                parameters[4].Value = ConductingSectional.Value;
            }
            else
            {
                parameters[4].Value = DBNull.Value;
            }
            if ((GroundSectional.HasValue == true))
            {
                parameters[5].Value = GroundSectional.Value;
            }
            else
            {
                parameters[5].Value = DBNull.Value;
            }
            if ((Type.HasValue == true))
            {
                parameters[6].Value = Type.Value;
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

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual int Update(Nullable<int> Area_ID, Nullable<double> MaxCapacity, Nullable<double> IdusCapacity, Nullable<double> MinCapacity, Nullable<double> ConductingSectional, Nullable<double> GroundSectional, Nullable<double> Type, int Original_ID, Nullable<int> Original_Area_ID, Nullable<double> Original_MaxCapacity, Nullable<double> Original_IdusCapacity, Nullable<double> Original_MinCapacity, Nullable<double> Original_ConductingSectional, Nullable<double> Original_GroundSectional, Nullable<double> Original_Type)
        {
            OleDbParameterCollection parameters = this.Adapter.UpdateCommand.Parameters;
            if ((Area_ID.HasValue == true))
            {
                parameters[0].Value = Area_ID.Value;
            }
            else
            {
                parameters[0].Value = DBNull.Value;
            }
            if ((MaxCapacity.HasValue == true))
            {
                parameters[1].Value = MaxCapacity.Value;
            }
            else
            {
                parameters[1].Value = DBNull.Value;
            }
            if ((IdusCapacity.HasValue == true))
            {
                parameters[2].Value = IdusCapacity.Value;
            }
            else
            {
                parameters[2].Value = DBNull.Value;
            }
            if ((MinCapacity.HasValue == true))
            {
                parameters[3].Value = MinCapacity.Value;
            }
            else
            {
                parameters[3].Value = DBNull.Value;
            }
            if ((ConductingSectional.HasValue == true))
            {
                parameters[4].Value = ConductingSectional.Value;
            }
            else
            {
                parameters[4].Value = DBNull.Value;
            }
            if ((GroundSectional.HasValue == true))
            {
                parameters[5].Value = GroundSectional.Value;
            }
            else
            {
                parameters[5].Value = DBNull.Value;
            }
            if ((Type.HasValue == true))
            {
                parameters[6].Value = Type.Value;
            }
            else
            {
                parameters[6].Value = DBNull.Value;
            }
            parameters[7].Value = Original_ID;
            if ((Original_Area_ID.HasValue == true))
            {
                parameters[8].Value = 0;
                parameters[9].Value = Original_Area_ID.Value;
            }
            else
            {
                parameters[8].Value = 1;
                parameters[9].Value = DBNull.Value;
            }
            if ((Original_MaxCapacity.HasValue == true))
            {
                parameters[10].Value = 0;
                parameters[11].Value = Original_MaxCapacity.Value;
            }
            else
            {
                parameters[10].Value = 1;
                parameters[11].Value = DBNull.Value;
            }
            if ((Original_IdusCapacity.HasValue == true))
            {
                parameters[12].Value = 0;
                parameters[13].Value = Original_IdusCapacity.Value;
            }
            else
            {
                parameters[12].Value = 1;
                parameters[13].Value = DBNull.Value;
            }
            if ((Original_MinCapacity.HasValue == true))
            {
                parameters[14].Value = 0;
                parameters[15].Value = Original_MinCapacity.Value;
            }
            else
            {
                parameters[14].Value = 1;
                parameters[15].Value = DBNull.Value;
            }
            if ((Original_ConductingSectional.HasValue == true))
            {
                parameters[16].Value = 0;
                parameters[17].Value = Original_ConductingSectional.Value;
            }
            else
            {
                parameters[16].Value = 1;
                parameters[17].Value = DBNull.Value;
            }
            if ((Original_GroundSectional.HasValue == true))
            {
                parameters[18].Value = 0;
                parameters[19].Value = Original_GroundSectional.Value;
            }
            else
            {
                parameters[18].Value = 1;
                parameters[19].Value = DBNull.Value;
            }
            if ((Original_Type.HasValue == true))
            {
                parameters[20].Value = 0;
                parameters[21].Value = Original_Type.Value;
            }
            else
            {
                parameters[20].Value = 1;
                parameters[21].Value = DBNull.Value;
            }
            OleDbConnection connection = this.Adapter.UpdateCommand.Connection;
            ConnectionState previousConnectionState = connection.State;
            if (((connection.State & ConnectionState.Open) != ConnectionState.Open))
            {
                connection.Open();
            }
            try
            {
                int returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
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
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public virtual int DeleteById(int ID)
        {
            OleDbCommand command = this.CommandCollection[1];
            command.Parameters[0].Value = ID;
            ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & ConnectionState.Open) != ConnectionState.Open))
            {
                command.Connection.Open();
            }
            int returnValue;
            try
            {
                returnValue = command.ExecuteNonQuery();
            }
            finally
            {
                if ((previousConnectionState == ConnectionState.Closed))
                {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}
