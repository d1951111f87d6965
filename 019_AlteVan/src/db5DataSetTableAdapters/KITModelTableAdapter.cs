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
    public class KITModelTableAdapter : Component
    {
        private OleDbDataAdapter _adapter;
        private OleDbConnection _connection;
        private OleDbTransaction _transaction;
        private OleDbCommand[] _commandCollection;
        private bool _clearBeforeFill;

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public KITModelTableAdapter()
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
            tableMapping.DataSetTable = "KITModel";
            tableMapping.ColumnMappings.Add("ID", "ID");
            tableMapping.ColumnMappings.Add("AreaID", "AreaID");
            tableMapping.ColumnMappings.Add("Name", "Name");
            tableMapping.ColumnMappings.Add("Model", "Model");
            tableMapping.ColumnMappings.Add("CoolCap", "CoolCap");
            tableMapping.ColumnMappings.Add("HeatCap", "HeatCap");
            tableMapping.ColumnMappings.Add("CoolCap_Min", "CoolCap_Min");
            tableMapping.ColumnMappings.Add("CoolCap_Max", "CoolCap_Max");
            tableMapping.ColumnMappings.Add("HeatCap_Min", "HeatCap_Min");
            tableMapping.ColumnMappings.Add("HeatCap_Max", "HeatCap_Max");
            tableMapping.ColumnMappings.Add("WindVol_Min", "WindVol_Min");
            tableMapping.ColumnMappings.Add("WindVol_Max", "WindVol_Max");
            tableMapping.ColumnMappings.Add("Cubage_Min", "Cubage_Min");
            tableMapping.ColumnMappings.Add("Cubage_Max", "Cubage_Max");
            tableMapping.ColumnMappings.Add("Capacity", "Capacity");
            tableMapping.ColumnMappings.Add("Cap_Switch", "Cap_Switch");
            tableMapping.ColumnMappings.Add("Cap", "Cap");
            tableMapping.ColumnMappings.Add("CorrOne", "CorrOne");
            tableMapping.ColumnMappings.Add("Line_Cur", "Line_Cur");
            tableMapping.ColumnMappings.Add("IsComponent", "IsComponent");
            this._adapter.TableMappings.Add(tableMapping);

            this._adapter.DeleteCommand = new OleDbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM `KITModel` WHERE (`ID` = ?)";
            this._adapter.DeleteCommand.CommandType = CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Original, false, null));

            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO `KITModel` (`AreaID`, `Name`, `Model`, `CoolCap`, `HeatCap`, `CoolCap_Min`, `CoolCap_Max`, `HeatCap_Min`, `HeatCap_Max`, `WindVol_Min`, `WindVol_Max`, `Cubage_Min`, `Cubage_Max`, `Capacity`, `Cap_Switch`, `Cap`, `CorrOne`, `Line_Cur`, `IsComponent`) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("AreaID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "AreaID", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Name", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Name", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Model", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Model", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("CoolCap", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "CoolCap", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("HeatCap", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "HeatCap", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("CoolCap_Min", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "CoolCap_Min", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("CoolCap_Max", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "CoolCap_Max", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("HeatCap_Min", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "HeatCap_Min", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("HeatCap_Max", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "HeatCap_Max", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("WindVol_Min", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "WindVol_Min", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("WindVol_Max", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "WindVol_Max", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Cubage_Min", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Cubage_Min", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Cubage_Max", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Cubage_Max", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Capacity", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Capacity", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Cap_Switch", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Cap_Switch", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Cap", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Cap", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("CorrOne", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "CorrOne", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Line_Cur", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Line_Cur", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("IsComponent", OleDbType.Boolean, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "IsComponent", DataRowVersion.Current, false, null));

            this._adapter.UpdateCommand = new OleDbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE `KITModel` SET `AreaID` = ?, `Name` = ?, `Model` = ?, `CoolCap` = ?, `HeatCap` = ?, `CoolCap_Min` = ?, `CoolCap_Max` = ?, `HeatCap_Min` = ?, `HeatCap_Max` = ?, `WindVol_Min` = ?, `WindVol_Max` = ?, `Cubage_Min` = ?, `Cubage_Max` = ?, `Capacity` = ?, `Cap_Switch` = ?, `Cap` = ?, `CorrOne` = ?, `Line_Cur` = ?, `IsComponent` = ? WHERE (`ID` = ?)";
            this._adapter.UpdateCommand.CommandType = CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("AreaID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "AreaID", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Name", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Name", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Model", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Model", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("CoolCap", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "CoolCap", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("HeatCap", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "HeatCap", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("CoolCap_Min", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "CoolCap_Min", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("CoolCap_Max", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "CoolCap_Max", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("HeatCap_Min", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "HeatCap_Min", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("HeatCap_Max", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "HeatCap_Max", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("WindVol_Min", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "WindVol_Min", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("WindVol_Max", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "WindVol_Max", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Cubage_Min", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Cubage_Min", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Cubage_Max", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Cubage_Max", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Capacity", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Capacity", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Cap_Switch", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Cap_Switch", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Cap", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Cap", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("CorrOne", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "CorrOne", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Line_Cur", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Line_Cur", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsComponent", OleDbType.Boolean, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "IsComponent", DataRowVersion.Current, false, null));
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
            this._commandCollection[0].CommandText = "SELECT ID, AreaID, Name, Model, CoolCap, HeatCap, CoolCap_Min, CoolCap_Max, HeatCap_Min, HeatCap_Max, WindVol_Min, WindVol_Max, Cubage_Min, Cubage_Max, Capacity, Cap_Switch, Cap, CorrOne, Line_Cur, IsComponent FROM KITModel";
            this._commandCollection[0].CommandType = CommandType.Text;
            this._commandCollection[1] = new OleDbCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "DELETE FROM `KITModel` WHERE (`ID` = ?)";
            this._commandCollection[1].CommandType = CommandType.Text;
            this._commandCollection[1].Parameters.Add(new OleDbParameter("ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Current, false, null));
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(db5DataSet.KITModelDataTable dataTable)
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
        public virtual db5DataSet.KITModelDataTable GetData()
        {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            db5DataSet.KITModelDataTable dataTable = new db5DataSet.KITModelDataTable();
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
        public virtual int Update(db5DataSet.KITModelDataTable dataTable)
        {
            return this.Adapter.Update(dataTable);
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(db5DataSet dataSet)
        {
            return this.Adapter.Update(dataSet, "KITModel");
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
        public virtual int Insert(Nullable<int> AreaID, string Name, string Model, Nullable<double> CoolCap, Nullable<double> HeatCap, Nullable<double> CoolCap_Min, Nullable<double> CoolCap_Max, Nullable<double> HeatCap_Min, Nullable<double> HeatCap_Max, Nullable<double> WindVol_Min, Nullable<double> WindVol_Max, Nullable<double> Cubage_Min, Nullable<double> Cubage_Max, Nullable<double> Capacity, string Cap_Switch, string Cap, string CorrOne, string Line_Cur, Nullable<bool> IsComponent)
        {
            OleDbParameterCollection parameters = this.Adapter.InsertCommand.Parameters;
            if ((AreaID.HasValue == true))
            {
                parameters[0].Value = ((AreaID.Value));
            }
            else
            {
                parameters[0].Value = DBNull.Value;
            }
            if ((Name == null))
            {
                parameters[1].Value = DBNull.Value;
            }
            else
            {
                parameters[1].Value = ((Name));
            }
            if ((Model == null))
            {
                parameters[2].Value = DBNull.Value;
            }
            else
            {
                parameters[2].Value = ((Model));
            }
            if ((CoolCap.HasValue == true))
            {
                parameters[3].Value = ((CoolCap.Value));
            }
            else
            {
                parameters[3].Value = DBNull.Value;
            }
            if ((HeatCap.HasValue == true))
            {
                parameters[4].Value = ((HeatCap.Value));
            }
            else
            {
                parameters[4].Value = DBNull.Value;
            }
            if ((CoolCap_Min.HasValue == true))
            {
                parameters[5].Value = ((CoolCap_Min.Value));
            }
            else
            {
                parameters[5].Value = DBNull.Value;
            }
            if ((CoolCap_Max.HasValue == true))
            {
                parameters[6].Value = ((CoolCap_Max.Value));
            }
            else
            {
                parameters[6].Value = DBNull.Value;
            }
            if ((HeatCap_Min.HasValue == true))
            {
                parameters[7].Value = ((HeatCap_Min.Value));
            }
            else
            {
                parameters[7].Value = DBNull.Value;
            }
            if ((HeatCap_Max.HasValue == true))
            {
                parameters[8].Value = ((HeatCap_Max.Value));
            }
            else
            {
                parameters[8].Value = DBNull.Value;
            }
            if ((WindVol_Min.HasValue == true))
            {
                parameters[9].Value = ((WindVol_Min.Value));
            }
            else
            {
                parameters[9].Value = DBNull.Value;
            }
            if ((WindVol_Max.HasValue == true))
            {
                parameters[10].Value = ((WindVol_Max.Value));
            }
            else
            {
                parameters[10].Value = DBNull.Value;
            }
            if ((Cubage_Min.HasValue == true))
            {
                parameters[11].Value = ((Cubage_Min.Value));
            }
            else
            {
                parameters[11].Value = DBNull.Value;
            }
            if ((Cubage_Max.HasValue == true))
            {
                parameters[12].Value = ((Cubage_Max.Value));
            }
            else
            {
                parameters[12].Value = DBNull.Value;
            }
            if ((Capacity.HasValue == true))
            {
                parameters[13].Value = ((Capacity.Value));
            }
            else
            {
                parameters[13].Value = DBNull.Value;
            }
            if ((Cap_Switch == null))
            {
                parameters[14].Value = DBNull.Value;
            }
            else
            {
                parameters[14].Value = ((Cap_Switch));
            }
            if ((Cap == null))
            {
                parameters[15].Value = DBNull.Value;
            }
            else
            {
                parameters[15].Value = ((Cap));
            }
            if ((CorrOne == null))
            {
                parameters[16].Value = DBNull.Value;
            }
            else
            {
                parameters[16].Value = ((CorrOne));
            }
            if ((Line_Cur == null))
            {
                parameters[17].Value = DBNull.Value;
            }
            else
            {
                parameters[17].Value = ((Line_Cur));
            }
            if ((IsComponent.HasValue == true))
            {
                parameters[18].Value = ((IsComponent.Value));
            }
            else
            {
                parameters[18].Value = DBNull.Value;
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
