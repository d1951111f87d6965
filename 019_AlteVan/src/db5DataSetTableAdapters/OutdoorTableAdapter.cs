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
    public class OutdoorTableAdapter : Component
    {
        private OleDbDataAdapter _adapter;
        private OleDbConnection _connection;
        private OleDbTransaction _transaction;
        private OleDbCommand[] _commandCollection;
        private bool _clearBeforeFill;

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public OutdoorTableAdapter()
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
            tableMapping.DataSetTable = "Outdoor";
            tableMapping.ColumnMappings.Add("ID", "ID");
            tableMapping.ColumnMappings.Add("Outdoor_ID", "Outdoor_ID");
            tableMapping.ColumnMappings.Add("Name_Chinese", "Name_Chinese");
            tableMapping.ColumnMappings.Add("Name_English", "Name_English");
            tableMapping.ColumnMappings.Add("AreaID", "AreaID");
            tableMapping.ColumnMappings.Add("OdusSeries", "OdusSeries");
            tableMapping.ColumnMappings.Add("IsStandard", "IsStandard");
            tableMapping.ColumnMappings.Add("DisplayOrder", "DisplayOrder");
            tableMapping.ColumnMappings.Add("SortNumber", "SortNumber");
            tableMapping.ColumnMappings.Add("IsHeatPump", "IsHeatPump");
            tableMapping.ColumnMappings.Add("Frequency", "Frequency");
            tableMapping.ColumnMappings.Add("Frequency2", "Frequency2");
            tableMapping.ColumnMappings.Add("Voltage", "Voltage");
            tableMapping.ColumnMappings.Add("Voltage2", "Voltage2");
            tableMapping.ColumnMappings.Add("Phase", "Phase");
            tableMapping.ColumnMappings.Add("Remark", "Remark");
            tableMapping.ColumnMappings.Add("Refrigerant", "Refrigerant");
            tableMapping.ColumnMappings.Add("DefaultCoolLr", "DefaultCoolLr");
            tableMapping.ColumnMappings.Add("DefaultHeatLr", "DefaultHeatLr");
            tableMapping.ColumnMappings.Add("MinCoolLr", "MinCoolLr");
            tableMapping.ColumnMappings.Add("MinHeatLr", "MinHeatLr");
            tableMapping.ColumnMappings.Add("MaxCoolLr", "MaxCoolLr");
            tableMapping.ColumnMappings.Add("MaxHeatLr", "MaxHeatLr");
            this._adapter.TableMappings.Add(tableMapping);

            this._adapter.DeleteCommand = new OleDbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM `Outdoor` WHERE (`ID` = ?)";
            this._adapter.DeleteCommand.CommandType = CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Original, false, null));

            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO `Outdoor` (`Outdoor_ID`, `Name_Chinese`, `Name_English`, `AreaID`, `OdusSeries`, `IsStandard`, `DisplayOrder`, `SortNumber`, `IsHeatPump`, `Frequency`, `Frequency2`, `Voltage`, `Voltage2`, `Phase`, `Remark`, `Refrigerant`, `DefaultCoolLr`, `DefaultHeatLr`, `MinCoolLr`, `MinHeatLr`, `MaxCoolLr`, `MaxHeatLr`) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Outdoor_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Outdoor_ID", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Name_Chinese", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Name_Chinese", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Name_English", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Name_English", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("AreaID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "AreaID", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("OdusSeries", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "OdusSeries", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("IsStandard", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "IsStandard", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("DisplayOrder", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "DisplayOrder", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("SortNumber", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "SortNumber", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("IsHeatPump", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "IsHeatPump", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Frequency", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Frequency", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Frequency2", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Frequency2", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Voltage", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Voltage", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Voltage2", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Voltage2", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Phase", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Phase", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Remark", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Remark", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Refrigerant", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Refrigerant", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("DefaultCoolLr", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "DefaultCoolLr", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("DefaultHeatLr", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "DefaultHeatLr", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MinCoolLr", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MinCoolLr", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MinHeatLr", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MinHeatLr", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MaxCoolLr", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxCoolLr", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MaxHeatLr", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxHeatLr", DataRowVersion.Current, false, null));

            this._adapter.UpdateCommand = new OleDbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE `Outdoor` SET `Outdoor_ID` = ?, `Name_Chinese` = ?, `Name_English` = ?, `AreaID` = ?, `OdusSeries` = ?, `IsStandard` = ?, `DisplayOrder` = ?, `SortNumber` = ?, `IsHeatPump` = ?, `Frequency` = ?, `Frequency2` = ?, `Voltage` = ?, `Voltage2` = ?, `Phase` = ?, `Remark` = ?, `Refrigerant` = ?, `DefaultCoolLr` = ?, `DefaultHeatLr` = ?, `MinCoolLr` = ?, `MinHeatLr` = ?, `MaxCoolLr` = ?, `MaxHeatLr` = ? WHERE (`ID` = ?)";
            this._adapter.UpdateCommand.CommandType = CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Outdoor_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Outdoor_ID", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Name_Chinese", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Name_Chinese", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Name_English", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Name_English", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("AreaID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "AreaID", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("OdusSeries", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "OdusSeries", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsStandard", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "IsStandard", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("DisplayOrder", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "DisplayOrder", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("SortNumber", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "SortNumber", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsHeatPump", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "IsHeatPump", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Frequency", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Frequency", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Frequency2", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Frequency2", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Voltage", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Voltage", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Voltage2", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Voltage2", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Phase", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Phase", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Remark", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Remark", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Refrigerant", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Refrigerant", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("DefaultCoolLr", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "DefaultCoolLr", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("DefaultHeatLr", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "DefaultHeatLr", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MinCoolLr", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MinCoolLr", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MinHeatLr", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MinHeatLr", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MaxCoolLr", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxCoolLr", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MaxHeatLr", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxHeatLr", DataRowVersion.Current, false, null));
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
            this._commandCollection[0].CommandText = "SELECT ID, Outdoor_ID, Name_Chinese, Name_English, AreaID, OdusSeries, IsStandard, DisplayOrder, SortNumber, IsHeatPump, Frequency, Frequency2, Voltage, Voltage2, Phase, Remark, Refrigerant, DefaultCoolLr, DefaultHeatLr, MinCoolLr, MinHeatLr, MaxCoolLr, MaxHeatLr FROM Outdoor";
            this._commandCollection[0].CommandType = CommandType.Text;
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(db5DataSet.OutdoorDataTable dataTable)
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
        public virtual db5DataSet.OutdoorDataTable GetData()
        {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            db5DataSet.OutdoorDataTable dataTable = new db5DataSet.OutdoorDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(db5DataSet.OutdoorDataTable dataTable)
        {
            return this.Adapter.Update(dataTable);
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(db5DataSet dataSet)
        {
            return this.Adapter.Update(dataSet, "Outdoor");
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
        public virtual int Insert(Nullable<int> Outdoor_ID, string Name_Chinese, string Name_English, Nullable<int> AreaID, string OdusSeries, Nullable<int> IsStandard, Nullable<int> DisplayOrder, Nullable<int> SortNumber, Nullable<int> IsHeatPump, string Frequency, string Frequency2, string Voltage, string Voltage2, Nullable<int> Phase, string Remark, string Refrigerant, Nullable<double> DefaultCoolLr, Nullable<double> DefaultHeatLr, Nullable<double> MinCoolLr, Nullable<double> MinHeatLr, Nullable<double> MaxCoolLr, Nullable<double> MaxHeatLr)
        {
            OleDbParameterCollection parameters = this.Adapter.InsertCommand.Parameters;
            if ((Outdoor_ID.HasValue == true))
            {
                parameters[0].Value = ((Outdoor_ID.Value));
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
            if ((OdusSeries == null))
            {
                parameters[4].Value = DBNull.Value;
            }
            else
            {
                parameters[4].Value = ((OdusSeries));
            }
            if ((IsStandard.HasValue == true))
            {
                parameters[5].Value = ((IsStandard.Value));
            }
            else
            {
                parameters[5].Value = DBNull.Value;
            }
            if ((DisplayOrder.HasValue == true))
            {
                parameters[6].Value = ((DisplayOrder.Value));
            }
            else
            {
                parameters[6].Value = DBNull.Value;
            }
            if ((SortNumber.HasValue == true))
            {
                parameters[7].Value = ((SortNumber.Value));
            }
            else
            {
                parameters[7].Value = DBNull.Value;
            }
            if ((IsHeatPump.HasValue == true))
            {
                parameters[8].Value = ((IsHeatPump.Value));
            }
            else
            {
                parameters[8].Value = DBNull.Value;
            }
            if ((Frequency == null))
            {
                parameters[9].Value = DBNull.Value;
            }
            else
            {
                parameters[9].Value = ((Frequency));
            }
            if ((Frequency2 == null))
            {
                parameters[10].Value = DBNull.Value;
            }
            else
            {
                parameters[10].Value = ((Frequency2));
            }
            if ((Voltage == null))
            {
                parameters[11].Value = DBNull.Value;
            }
            else
            {
                parameters[11].Value = ((Voltage));
            }
            if ((Voltage2 == null))
            {
                parameters[12].Value = DBNull.Value;
            }
            else
            {
                parameters[12].Value = ((Voltage2));
            }
            if ((Phase.HasValue == true))
            {
                parameters[13].Value = ((Phase.Value));
            }
            else
            {
                parameters[13].Value = DBNull.Value;
            }
            if ((Remark == null))
            {
                parameters[14].Value = DBNull.Value;
            }
            else
            {
                parameters[14].Value = ((Remark));
            }
            if ((Refrigerant == null))
            {
                parameters[15].Value = DBNull.Value;
            }
            else
            {
                parameters[15].Value = ((Refrigerant));
            }
            if ((DefaultCoolLr.HasValue == true))
            {
                parameters[16].Value = ((DefaultCoolLr.Value));
            }
            else
            {
                parameters[16].Value = DBNull.Value;
            }
            if ((DefaultHeatLr.HasValue == true))
            {
                parameters[17].Value = ((DefaultHeatLr.Value));
            }
            else
            {
                parameters[17].Value = DBNull.Value;
            }
            if ((MinCoolLr.HasValue == true))
            {
                parameters[18].Value = ((MinCoolLr.Value));
            }
            else
            {
                parameters[18].Value = DBNull.Value;
            }
            if ((MinHeatLr.HasValue == true))
            {
                parameters[19].Value = ((MinHeatLr.Value));
            }
            else
            {
                parameters[19].Value = DBNull.Value;
            }
            if ((MaxCoolLr.HasValue == true))
            {
                parameters[20].Value = ((MaxCoolLr.Value));
            }
            else
            {
                parameters[20].Value = DBNull.Value;
            }
            if ((MaxHeatLr.HasValue == true))
            {
                parameters[21].Value = ((MaxHeatLr.Value));
            }
            else
            {
                parameters[21].Value = DBNull.Value;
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
