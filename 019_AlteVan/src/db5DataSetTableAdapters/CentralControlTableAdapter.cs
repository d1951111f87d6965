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
    public class CentralControlTableAdapter : Component
    {
        private OleDbDataAdapter _adapter;
        private OleDbConnection _connection;
        private OleDbTransaction _transaction;
        private OleDbCommand[] _commandCollection;
        private bool _clearBeforeFill;

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public CentralControlTableAdapter()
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
            tableMapping.DataSetTable = "CentralControl";
            tableMapping.ColumnMappings.Add("ID", "ID");
            tableMapping.ColumnMappings.Add("ControlNameCN", "ControlNameCN");
            tableMapping.ColumnMappings.Add("ControlNameEN", "ControlNameEN");
            tableMapping.ColumnMappings.Add("ControlModel", "ControlModel");
            tableMapping.ColumnMappings.Add("UnitType", "UnitType");
            tableMapping.ColumnMappings.Add("AreaID", "AreaID");
            tableMapping.ColumnMappings.Add("MaxIdusCount", "MaxIdusCount");
            tableMapping.ColumnMappings.Add("MaxFloorCount", "MaxFloorCount");
            tableMapping.ColumnMappings.Add("PicName", "PicName");
            tableMapping.ColumnMappings.Add("RemarkCN", "RemarkCN");
            tableMapping.ColumnMappings.Add("RemarkEN", "RemarkEN");
            tableMapping.ColumnMappings.Add("lang_id", "lang_id");
            tableMapping.ColumnMappings.Add("Description1", "Description1");
            tableMapping.ColumnMappings.Add("Description2", "Description2");
            tableMapping.ColumnMappings.Add("Description3", "Description3");
            tableMapping.ColumnMappings.Add("Description4", "Description4");
            tableMapping.ColumnMappings.Add("Description5", "Description5");
            this._adapter.TableMappings.Add(tableMapping);

            this._adapter.DeleteCommand = new OleDbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM `CentralControl` WHERE (`ID` = ?)";
            this._adapter.DeleteCommand.CommandType = CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Original, false, null));

            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO `CentralControl` (`ControlNameCN`, `ControlNameEN`, `ControlModel`, `UnitType`, `AreaID`, `MaxIdusCount`, `MaxFloorCount`, `PicName`, `RemarkCN`, `RemarkEN`, `lang_id`, `Description1`, `Description2`, `Description3`, `Description4`, `Description5`) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ControlNameCN", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ControlNameCN", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ControlNameEN", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ControlNameEN", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ControlModel", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ControlModel", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("UnitType", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "UnitType", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("AreaID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "AreaID", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MaxIdusCount", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxIdusCount", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MaxFloorCount", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxFloorCount", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("PicName", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PicName", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("RemarkCN", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RemarkCN", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("RemarkEN", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RemarkEN", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("lang_id", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "lang_id", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Description1", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Description1", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Description2", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Description2", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Description3", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Description3", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Description4", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Description4", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Description5", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Description5", DataRowVersion.Current, false, null));

            this._adapter.UpdateCommand = new OleDbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE `CentralControl` SET `ControlNameCN` = ?, `ControlNameEN` = ?, `ControlModel` = ?, `UnitType` = ?, `AreaID` = ?, `MaxIdusCount` = ?, `MaxFloorCount` = ?, `PicName` = ?, `RemarkCN` = ?, `RemarkEN` = ?, `lang_id` = ?, `Description1` = ?, `Description2` = ?, `Description3` = ?, `Description4` = ?, `Description5` = ? WHERE (`ID` = ?)";
            this._adapter.UpdateCommand.CommandType = CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("ControlNameCN", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ControlNameCN", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("ControlNameEN", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ControlNameEN", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("ControlModel", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ControlModel", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("UnitType", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "UnitType", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("AreaID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "AreaID", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MaxIdusCount", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxIdusCount", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MaxFloorCount", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxFloorCount", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("PicName", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PicName", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("RemarkCN", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RemarkCN", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("RemarkEN", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RemarkEN", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("lang_id", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "lang_id", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Description1", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Description1", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Description2", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Description2", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Description3", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Description3", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Description4", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Description4", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Description5", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Description5", DataRowVersion.Current, false, null));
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
            this._commandCollection[0].CommandText = "SELECT ID, ControlNameCN, ControlNameEN, ControlModel, UnitType, AreaID, MaxIdusCount, MaxFloorCount, PicName, RemarkCN, RemarkEN, lang_id, Description1, Description2, Description3, Description4, Description5 FROM CentralControl";
            this._commandCollection[0].CommandType = CommandType.Text;
            this._commandCollection[1] = new OleDbCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "DELETE FROM `CentralControl` WHERE (`ID` = ?)";
            this._commandCollection[1].CommandType = CommandType.Text;
            this._commandCollection[1].Parameters.Add(new OleDbParameter("ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Current, false, null));
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(db5DataSet.CentralControlDataTable dataTable)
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
        public virtual db5DataSet.CentralControlDataTable GetData()
        {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            db5DataSet.CentralControlDataTable dataTable = new db5DataSet.CentralControlDataTable();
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
        public virtual int Update(db5DataSet.CentralControlDataTable dataTable)
        {
            return this.Adapter.Update(dataTable);
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(db5DataSet dataSet)
        {
            return this.Adapter.Update(dataSet, "CentralControl");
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
        public virtual int Insert(string ControlNameCN, string ControlNameEN, string ControlModel, Nullable<int> UnitType, Nullable<int> AreaID, Nullable<int> MaxIdusCount, Nullable<int> MaxFloorCount, string PicName, string RemarkCN, string RemarkEN, Nullable<int> lang_id, string Description1, string Description2, string Description3, string Description4, string Description5)
        {
            OleDbParameterCollection parameters = this.Adapter.InsertCommand.Parameters;
            if ((ControlNameCN == null))
            {
                parameters[0].Value = DBNull.Value;
            }
            else
            {
                parameters[0].Value = ((ControlNameCN));
            }
            if ((ControlNameEN == null))
            {
                parameters[1].Value = DBNull.Value;
            }
            else
            {
                parameters[1].Value = ((ControlNameEN));
            }
            if ((ControlModel == null))
            {
                parameters[2].Value = DBNull.Value;
            }
            else
            {
                parameters[2].Value = ((ControlModel));
            }
            if ((UnitType.HasValue == true))
            {
                parameters[3].Value = ((UnitType.Value));
            }
            else
            {
                parameters[3].Value = DBNull.Value;
            }
            if ((AreaID.HasValue == true))
            {
                parameters[4].Value = ((AreaID.Value));
            }
            else
            {
                parameters[4].Value = DBNull.Value;
            }
            if ((MaxIdusCount.HasValue == true))
            {
                parameters[5].Value = ((MaxIdusCount.Value));
            }
            else
            {
                parameters[5].Value = DBNull.Value;
            }
            if ((MaxFloorCount.HasValue == true))
            {
                parameters[6].Value = ((MaxFloorCount.Value));
            }
            else
            {
                parameters[6].Value = DBNull.Value;
            }
            if ((PicName == null))
            {
                parameters[7].Value = DBNull.Value;
            }
            else
            {
                parameters[7].Value = ((PicName));
            }
            if ((RemarkCN == null))
            {
                parameters[8].Value = DBNull.Value;
            }
            else
            {
                parameters[8].Value = ((RemarkCN));
            }
            if ((RemarkEN == null))
            {
                parameters[9].Value = DBNull.Value;
            }
            else
            {
                parameters[9].Value = ((RemarkEN));
            }
            if ((lang_id.HasValue == true))
            {
                parameters[10].Value = ((lang_id.Value));
            }
            else
            {
                parameters[10].Value = DBNull.Value;
            }
            if ((Description1 == null))
            {
                parameters[11].Value = DBNull.Value;
            }
            else
            {
                parameters[11].Value = ((Description1));
            }
            if ((Description2 == null))
            {
                parameters[12].Value = DBNull.Value;
            }
            else
            {
                parameters[12].Value = ((Description2));
            }
            if ((Description3 == null))
            {
                parameters[13].Value = DBNull.Value;
            }
            else
            {
                parameters[13].Value = ((Description3));
            }
            if ((Description4 == null))
            {
                parameters[14].Value = DBNull.Value;
            }
            else
            {
                parameters[14].Value = ((Description4));
            }
            if ((Description5 == null))
            {
                parameters[15].Value = DBNull.Value;
            }
            else
            {
                parameters[15].Value = ((Description5));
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
