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
    public class idusTableAdapter : Component
    {
        private OleDbDataAdapter _adapter;
        private OleDbConnection _connection;
        private OleDbTransaction _transaction;
        private OleDbCommand[] _commandCollection;
        private bool _clearBeforeFill;

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public idusTableAdapter()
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
            tableMapping.DataSetTable = "idus";
            tableMapping.ColumnMappings.Add("ID", "ID");
            tableMapping.ColumnMappings.Add("AreaID", "AreaID");
            tableMapping.ColumnMappings.Add("Name", "Name");
            tableMapping.ColumnMappings.Add("NameCN", "NameCN");
            tableMapping.ColumnMappings.Add("NameCustomer", "NameCustomer");
            tableMapping.ColumnMappings.Add("SeriesName", "SeriesName");
            tableMapping.ColumnMappings.Add("Class", "Class");
            tableMapping.ColumnMappings.Add("Freq", "Freq");
            tableMapping.ColumnMappings.Add("FuncType", "FuncType");
            tableMapping.ColumnMappings.Add("CoolCap", "CoolCap");
            tableMapping.ColumnMappings.Add("HeatCap", "HeatCap");
            tableMapping.ColumnMappings.Add("AddRefrigerant", "AddRefrigerant");
            tableMapping.ColumnMappings.Add("AdjSurPres", "AdjSurPres");
            tableMapping.ColumnMappings.Add("AiHeatPower", "AiHeatPower");
            tableMapping.ColumnMappings.Add("AiHeat_Curr", "AiHeat_Curr");
            tableMapping.ColumnMappings.Add("Breaker", "Breaker");
            tableMapping.ColumnMappings.Add("Comment", "Comment");
            tableMapping.ColumnMappings.Add("ConMethod", "ConMethod");
            tableMapping.ColumnMappings.Add("CorrOne", "CorrOne");
            tableMapping.ColumnMappings.Add("DPipe_Unit", "DPipe_Unit");
            tableMapping.ColumnMappings.Add("DrPipeODia", "DrPipeODia");
            tableMapping.ColumnMappings.Add("DrPipeThickness", "DrPipeThickness");
            tableMapping.ColumnMappings.Add("Drain_pipeDia", "Drain_pipeDia");
            tableMapping.ColumnMappings.Add("Drain_pipeThic", "Drain_pipeThic");
            tableMapping.ColumnMappings.Add("Fan_Curr", "Fan_Curr");
            tableMapping.ColumnMappings.Add("Fan_Power", "Fan_Power");
            tableMapping.ColumnMappings.Add("GPipe_Unit", "GPipe_Unit");
            tableMapping.ColumnMappings.Add("GasPipeDia", "GasPipeDia");
            tableMapping.ColumnMappings.Add("Height", "Height");
            tableMapping.ColumnMappings.Add("HighPressure", "HighPressure");
            tableMapping.ColumnMappings.Add("Kit_Line", "Kit_Line");
            tableMapping.ColumnMappings.Add("Length", "Length");
            tableMapping.ColumnMappings.Add("LiPipeDia", "LiPipeDia");
            tableMapping.ColumnMappings.Add("MCA", "MCA");
            tableMapping.ColumnMappings.Add("MOP", "MOP");
            tableMapping.ColumnMappings.Add("Model", "Model");
            tableMapping.ColumnMappings.Add("Noise", "Noise");
            tableMapping.ColumnMappings.Add("PDF_Name", "PDF_Name");
            tableMapping.ColumnMappings.Add("PLineCount", "PLineCount");
            tableMapping.ColumnMappings.Add("PLineDia", "PLineDia");
            tableMapping.ColumnMappings.Add("PacDim_D", "PacDim_D");
            tableMapping.ColumnMappings.Add("PacDim_H", "PacDim_H");
            tableMapping.ColumnMappings.Add("PacDim_W", "PacDim_W");
            tableMapping.ColumnMappings.Add("Phases", "Phases");
            tableMapping.ColumnMappings.Add("Refrigerant", "Refrigerant");
            tableMapping.ColumnMappings.Add("StaSurPres", "StaSurPres");
            tableMapping.ColumnMappings.Add("Static_Pressure", "Static_Pressure");
            tableMapping.ColumnMappings.Add("Volt", "Volt");
            tableMapping.ColumnMappings.Add("Weight", "Weight");
            tableMapping.ColumnMappings.Add("Width", "Width");
            tableMapping.ColumnMappings.Add("WindVol", "WindVol");
            tableMapping.ColumnMappings.Add("WindVol_L", "WindVol_L");
            tableMapping.ColumnMappings.Add("WindVol_M", "WindVol_M");
            tableMapping.ColumnMappings.Add("_Anti_electric_shock_protect_type", "_Anti_electric_shock_protect_type");
            this._adapter.TableMappings.Add(tableMapping);

            this._adapter.DeleteCommand = new OleDbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM `idus` WHERE (`ID` = ?)";
            this._adapter.DeleteCommand.CommandType = CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Original, false, null));

            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO `idus` (`AreaID`, `Name`, `NameCN`, `NameCustomer`, `SeriesName`, `Class`, `Freq`, `FuncType`, `CoolCap`, `HeatCap`, `AddRefrigerant`, `AdjSurPres`, `AiHeatPower`, `AiHeat_Curr`, `Breaker`, `Comment`, `ConMethod`, `CorrOne`, `DPipe_Unit`, `DrPipeODia`, `DrPipeThickness`, `Drain_pipeDia`, `Drain_pipeThic`, `Fan_Curr`, `Fan_Power`, `GPipe_Unit`, `GasPipeDia`, `Height`, `HighPressure`, `Kit_Line`, `Length`, `LiPipeDia`, `MCA`, `MOP`, `Model`, `Noise`, `PDF_Name`, `PLineCount`, `PLineDia`, `PacDim_D`, `PacDim_H`, `PacDim_W`, `Phases`, `Refrigerant`, `StaSurPres`, `Static_Pressure`, `Volt`, `Weight`, `Width`, `WindVol`, `WindVol_L`, `WindVol_M`, `_Anti_electric_shock_protect_type`) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("AreaID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "AreaID", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Name", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Name", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("NameCN", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "NameCN", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("NameCustomer", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "NameCustomer", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("SeriesName", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "SeriesName", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Class", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Class", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Freq", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Freq", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("FuncType", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "FuncType", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("CoolCap", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "CoolCap", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("HeatCap", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "HeatCap", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("AddRefrigerant", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "AddRefrigerant", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("AdjSurPres", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "AdjSurPres", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("AiHeatPower", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "AiHeatPower", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("AiHeat_Curr", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "AiHeat_Curr", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Breaker", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Breaker", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Comment", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Comment", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ConMethod", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ConMethod", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("CorrOne", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "CorrOne", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("DPipe_Unit", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "DPipe_Unit", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("DrPipeODia", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "DrPipeODia", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("DrPipeThickness", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "DrPipeThickness", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Drain_pipeDia", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Drain_pipeDia", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Drain_pipeThic", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Drain_pipeThic", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Fan_Curr", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Fan_Curr", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Fan_Power", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Fan_Power", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("GPipe_Unit", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "GPipe_Unit", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("GasPipeDia", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "GasPipeDia", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Height", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Height", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("HighPressure", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "HighPressure", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Kit_Line", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Kit_Line", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Length", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Length", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("LiPipeDia", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LiPipeDia", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MCA", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MCA", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MOP", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MOP", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Model", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Model", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Noise", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Noise", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("PDF_Name", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PDF_Name", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("PLineCount", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PLineCount", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("PLineDia", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PLineDia", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("PacDim_D", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PacDim_D", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("PacDim_H", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PacDim_H", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("PacDim_W", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PacDim_W", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Phases", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Phases", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Refrigerant", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Refrigerant", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("StaSurPres", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "StaSurPres", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Static_Pressure", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Static_Pressure", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Volt", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Volt", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Weight", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Weight", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Width", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Width", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("WindVol", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "WindVol", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("WindVol_L", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "WindVol_L", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("WindVol_M", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "WindVol_M", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("_Anti_electric_shock_protect_type", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "_Anti_electric_shock_protect_type", DataRowVersion.Current, false, null));

            this._adapter.UpdateCommand = new OleDbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE `idus` SET `AreaID` = ?, `Name` = ?, `NameCN` = ?, `NameCustomer` = ?, `SeriesName` = ?, `Class` = ?, `Freq` = ?, `FuncType` = ?, `CoolCap` = ?, `HeatCap` = ?, `AddRefrigerant` = ?, `AdjSurPres` = ?, `AiHeatPower` = ?, `AiHeat_Curr` = ?, `Breaker` = ?, `Comment` = ?, `ConMethod` = ?, `CorrOne` = ?, `DPipe_Unit` = ?, `DrPipeODia` = ?, `DrPipeThickness` = ?, `Drain_pipeDia` = ?, `Drain_pipeThic` = ?, `Fan_Curr` = ?, `Fan_Power` = ?, `GPipe_Unit` = ?, `GasPipeDia` = ?, `Height` = ?, `HighPressure` = ?, `Kit_Line` = ?, `Length` = ?, `LiPipeDia` = ?, `MCA` = ?, `MOP` = ?, `Model` = ?, `Noise` = ?, `PDF_Name` = ?, `PLineCount` = ?, `PLineDia` = ?, `PacDim_D` = ?, `PacDim_H` = ?, `PacDim_W` = ?, `Phases` = ?, `Refrigerant` = ?, `StaSurPres` = ?, `Static_Pressure` = ?, `Volt` = ?, `Weight` = ?, `Width` = ?, `WindVol` = ?, `WindVol_L` = ?, `WindVol_M` = ?, `_Anti_electric_shock_protect_type` = ? WHERE (`ID` = ?)";
            this._adapter.UpdateCommand.CommandType = CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("AreaID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "AreaID", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Name", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Name", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("NameCN", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "NameCN", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("NameCustomer", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "NameCustomer", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("SeriesName", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "SeriesName", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Class", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Class", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Freq", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Freq", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("FuncType", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "FuncType", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("CoolCap", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "CoolCap", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("HeatCap", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "HeatCap", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("AddRefrigerant", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "AddRefrigerant", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("AdjSurPres", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "AdjSurPres", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("AiHeatPower", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "AiHeatPower", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("AiHeat_Curr", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "AiHeat_Curr", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Breaker", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Breaker", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Comment", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Comment", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("ConMethod", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ConMethod", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("CorrOne", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "CorrOne", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("DPipe_Unit", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "DPipe_Unit", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("DrPipeODia", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "DrPipeODia", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("DrPipeThickness", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "DrPipeThickness", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Drain_pipeDia", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Drain_pipeDia", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Drain_pipeThic", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Drain_pipeThic", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Fan_Curr", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Fan_Curr", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Fan_Power", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Fan_Power", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("GPipe_Unit", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "GPipe_Unit", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("GasPipeDia", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "GasPipeDia", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Height", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Height", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("HighPressure", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "HighPressure", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Kit_Line", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Kit_Line", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Length", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Length", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("LiPipeDia", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LiPipeDia", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MCA", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MCA", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MOP", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MOP", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Model", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Model", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Noise", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Noise", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("PDF_Name", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PDF_Name", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("PLineCount", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PLineCount", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("PLineDia", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PLineDia", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("PacDim_D", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PacDim_D", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("PacDim_H", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PacDim_H", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("PacDim_W", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PacDim_W", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Phases", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Phases", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Refrigerant", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Refrigerant", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("StaSurPres", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "StaSurPres", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Static_Pressure", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Static_Pressure", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Volt", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Volt", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Weight", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Weight", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Width", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Width", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("WindVol", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "WindVol", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("WindVol_L", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "WindVol_L", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("WindVol_M", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "WindVol_M", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("_Anti_electric_shock_protect_type", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "_Anti_electric_shock_protect_type", DataRowVersion.Current, false, null));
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
            this._commandCollection[0].CommandText = "SELECT ID, AreaID, Name, NameCN, NameCustomer, SeriesName, Class, Freq, FuncType, CoolCap, HeatCap, AddRefrigerant, AdjSurPres, AiHeatPower, AiHeat_Curr, Breaker, Comment, ConMethod, CorrOne, DPipe_Unit, DrPipeODia, DrPipeThickness, Drain_pipeDia, Drain_pipeThic, Fan_Curr, Fan_Power, GPipe_Unit, GasPipeDia, Height, HighPressure, Kit_Line, Length, LiPipeDia, MCA, MOP, Model, Noise, PDF_Name, PLineCount, PLineDia, PacDim_D, PacDim_H, PacDim_W, Phases, Refrigerant, StaSurPres, Static_Pressure, Volt, Weight, Width, WindVol, WindVol_L, WindVol_M, _Anti_electric_shock_protect_type FROM idus";
            this._commandCollection[0].CommandType = CommandType.Text;
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(db5DataSet.idusDataTable dataTable)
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
        public virtual db5DataSet.idusDataTable GetData()
        {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            db5DataSet.idusDataTable dataTable = new db5DataSet.idusDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(db5DataSet.idusDataTable dataTable)
        {
            return this.Adapter.Update(dataTable);
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(db5DataSet dataSet)
        {
            return this.Adapter.Update(dataSet, "idus");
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
        public virtual int Insert(Nullable<int> AreaID, string Name, string NameCN, string NameCustomer, string SeriesName, string Class, Nullable<double> Freq, Nullable<double> FuncType, Nullable<double> CoolCap, Nullable<double> HeatCap, Nullable<double> AddRefrigerant, Nullable<double> AdjSurPres, Nullable<double> AiHeatPower, Nullable<double> AiHeat_Curr, string Breaker, string Comment, string ConMethod, string CorrOne, string DPipe_Unit, string DrPipeODia, Nullable<double> DrPipeThickness, string Drain_pipeDia, Nullable<double> Drain_pipeThic, string Fan_Curr, string Fan_Power, string GPipe_Unit, string GasPipeDia, string Height, Nullable<double> HighPressure, string Kit_Line, string Length, string LiPipeDia, string MCA, string MOP, string Model, Nullable<double> Noise, string PDF_Name, Nullable<double> PLineCount, Nullable<double> PLineDia, string PacDim_D, string PacDim_H, string PacDim_W, Nullable<double> Phases, string Refrigerant, Nullable<double> StaSurPres, string Static_Pressure, string Volt, string Weight, string Width, string WindVol, string WindVol_L, string WindVol_M, string _Anti_electric_shock_protect_type)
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
            if ((NameCN == null))
            {
                parameters[2].Value = DBNull.Value;
            }
            else
            {
                parameters[2].Value = ((NameCN));
            }
            if ((NameCustomer == null))
            {
                parameters[3].Value = DBNull.Value;
            }
            else
            {
                parameters[3].Value = ((NameCustomer));
            }
            if ((SeriesName == null))
            {
                parameters[4].Value = DBNull.Value;
            }
            else
            {
                parameters[4].Value = ((SeriesName));
            }
            if ((Class == null))
            {
                parameters[5].Value = DBNull.Value;
            }
            else
            {
                parameters[5].Value = ((Class));
            }
            if ((Freq.HasValue == true))
            {
                parameters[6].Value = ((Freq.Value));
            }
            else
            {
                parameters[6].Value = DBNull.Value;
            }
            if ((FuncType.HasValue == true))
            {
                parameters[7].Value = ((FuncType.Value));
            }
            else
            {
                parameters[7].Value = DBNull.Value;
            }
            if ((CoolCap.HasValue == true))
            {
                parameters[8].Value = ((CoolCap.Value));
            }
            else
            {
                parameters[8].Value = DBNull.Value;
            }
            if ((HeatCap.HasValue == true))
            {
                parameters[9].Value = ((HeatCap.Value));
            }
            else
            {
                parameters[9].Value = DBNull.Value;
            }
            if ((AddRefrigerant.HasValue == true))
            {
                parameters[10].Value = ((AddRefrigerant.Value));
            }
            else
            {
                parameters[10].Value = DBNull.Value;
            }
            if ((AdjSurPres.HasValue == true))
            {
                parameters[11].Value = ((AdjSurPres.Value));
            }
            else
            {
                parameters[11].Value = DBNull.Value;
            }
            if ((AiHeatPower.HasValue == true))
            {
                parameters[12].Value = ((AiHeatPower.Value));
            }
            else
            {
                parameters[12].Value = DBNull.Value;
            }
            if ((AiHeat_Curr.HasValue == true))
            {
                parameters[13].Value = ((AiHeat_Curr.Value));
            }
            else
            {
                parameters[13].Value = DBNull.Value;
            }
            if ((Breaker == null))
            {
                parameters[14].Value = DBNull.Value;
            }
            else
            {
                parameters[14].Value = ((Breaker));
            }
            if ((Comment == null))
            {
                parameters[15].Value = DBNull.Value;
            }
            else
            {
                parameters[15].Value = ((Comment));
            }
            if ((ConMethod == null))
            {
                parameters[16].Value = DBNull.Value;
            }
            else
            {
                parameters[16].Value = ((ConMethod));
            }
            if ((CorrOne == null))
            {
                parameters[17].Value = DBNull.Value;
            }
            else
            {
                parameters[17].Value = ((CorrOne));
            }
            if ((DPipe_Unit == null))
            {
                parameters[18].Value = DBNull.Value;
            }
            else
            {
                parameters[18].Value = ((DPipe_Unit));
            }
            if ((DrPipeODia == null))
            {
                parameters[19].Value = DBNull.Value;
            }
            else
            {
                parameters[19].Value = ((DrPipeODia));
            }
            if ((DrPipeThickness.HasValue == true))
            {
                parameters[20].Value = ((DrPipeThickness.Value));
            }
            else
            {
                parameters[20].Value = DBNull.Value;
            }
            if ((Drain_pipeDia == null))
            {
                parameters[21].Value = DBNull.Value;
            }
            else
            {
                parameters[21].Value = ((Drain_pipeDia));
            }
            if ((Drain_pipeThic.HasValue == true))
            {
                parameters[22].Value = ((Drain_pipeThic.Value));
            }
            else
            {
                parameters[22].Value = DBNull.Value;
            }
            if ((Fan_Curr == null))
            {
                parameters[23].Value = DBNull.Value;
            }
            else
            {
                parameters[23].Value = ((Fan_Curr));
            }
            if ((Fan_Power == null))
            {
                parameters[24].Value = DBNull.Value;
            }
            else
            {
                parameters[24].Value = ((Fan_Power));
            }
            if ((GPipe_Unit == null))
            {
                parameters[25].Value = DBNull.Value;
            }
            else
            {
                parameters[25].Value = ((GPipe_Unit));
            }
            if ((GasPipeDia == null))
            {
                parameters[26].Value = DBNull.Value;
            }
            else
            {
                parameters[26].Value = ((GasPipeDia));
            }
            if ((Height == null))
            {
                parameters[27].Value = DBNull.Value;
            }
            else
            {
                parameters[27].Value = ((Height));
            }
            if ((HighPressure.HasValue == true))
            {
                parameters[28].Value = ((HighPressure.Value));
            }
            else
            {
                parameters[28].Value = DBNull.Value;
            }
            if ((Kit_Line == null))
            {
                parameters[29].Value = DBNull.Value;
            }
            else
            {
                parameters[29].Value = ((Kit_Line));
            }
            if ((Length == null))
            {
                parameters[30].Value = DBNull.Value;
            }
            else
            {
                parameters[30].Value = ((Length));
            }
            if ((LiPipeDia == null))
            {
                parameters[31].Value = DBNull.Value;
            }
            else
            {
                parameters[31].Value = ((LiPipeDia));
            }
            if ((MCA == null))
            {
                parameters[32].Value = DBNull.Value;
            }
            else
            {
                parameters[32].Value = ((MCA));
            }
            if ((MOP == null))
            {
                parameters[33].Value = DBNull.Value;
            }
            else
            {
                parameters[33].Value = ((MOP));
            }
            if ((Model == null))
            {
                parameters[34].Value = DBNull.Value;
            }
            else
            {
                parameters[34].Value = ((Model));
            }
            if ((Noise.HasValue == true))
            {
                parameters[35].Value = ((Noise.Value));
            }
            else
            {
                parameters[35].Value = DBNull.Value;
            }
            if ((PDF_Name == null))
            {
                parameters[36].Value = DBNull.Value;
            }
            else
            {
                parameters[36].Value = ((PDF_Name));
            }
            if ((PLineCount.HasValue == true))
            {
                parameters[37].Value = ((PLineCount.Value));
            }
            else
            {
                parameters[37].Value = DBNull.Value;
            }
            if ((PLineDia.HasValue == true))
            {
                parameters[38].Value = ((PLineDia.Value));
            }
            else
            {
                parameters[38].Value = DBNull.Value;
            }
            if ((PacDim_D == null))
            {
                parameters[39].Value = DBNull.Value;
            }
            else
            {
                parameters[39].Value = ((PacDim_D));
            }
            if ((PacDim_H == null))
            {
                parameters[40].Value = DBNull.Value;
            }
            else
            {
                parameters[40].Value = ((PacDim_H));
            }
            if ((PacDim_W == null))
            {
                parameters[41].Value = DBNull.Value;
            }
            else
            {
                parameters[41].Value = ((PacDim_W));
            }
            if ((Phases.HasValue == true))
            {
                parameters[42].Value = ((Phases.Value));
            }
            else
            {
                parameters[42].Value = DBNull.Value;
            }
            if ((Refrigerant == null))
            {
                parameters[43].Value = DBNull.Value;
            }
            else
            {
                parameters[43].Value = ((Refrigerant));
            }
            if ((StaSurPres.HasValue == true))
            {
                parameters[44].Value = ((StaSurPres.Value));
            }
            else
            {
                parameters[44].Value = DBNull.Value;
            }
            if ((Static_Pressure == null))
            {
                parameters[45].Value = DBNull.Value;
            }
            else
            {
                parameters[45].Value = ((Static_Pressure));
            }
            if ((Volt == null))
            {
                parameters[46].Value = DBNull.Value;
            }
            else
            {
                parameters[46].Value = ((Volt));
            }
            if ((Weight == null))
            {
                parameters[47].Value = DBNull.Value;
            }
            else
            {
                parameters[47].Value = ((Weight));
            }
            if ((Width == null))
            {
                parameters[48].Value = DBNull.Value;
            }
            else
            {
                parameters[48].Value = ((Width));
            }
            if ((WindVol == null))
            {
                parameters[49].Value = DBNull.Value;
            }
            else
            {
                parameters[49].Value = ((WindVol));
            }
            if ((WindVol_L == null))
            {
                parameters[50].Value = DBNull.Value;
            }
            else
            {
                parameters[50].Value = ((WindVol_L));
            }
            if ((WindVol_M == null))
            {
                parameters[51].Value = DBNull.Value;
            }
            else
            {
                parameters[51].Value = ((WindVol_M));
            }
            if ((_Anti_electric_shock_protect_type == null))
            {
                parameters[52].Value = DBNull.Value;
            }
            else
            {
                parameters[52].Value = ((_Anti_electric_shock_protect_type));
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
