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
    public class odus_imTableAdapter : Component
    {
        private OleDbDataAdapter _adapter;
        private OleDbConnection _connection;
        private OleDbTransaction _transaction;
        private OleDbCommand[] _commandCollection;
        private bool _clearBeforeFill;

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public odus_imTableAdapter()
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
            tableMapping.DataSetTable = "odus_im";
            tableMapping.ColumnMappings.Add("ID", "ID");
            tableMapping.ColumnMappings.Add("Name", "Name");
            tableMapping.ColumnMappings.Add("SeriesName", "SeriesName");
            tableMapping.ColumnMappings.Add("FuncType", "FuncType");
            tableMapping.ColumnMappings.Add("Freq", "Freq");
            tableMapping.ColumnMappings.Add("Volt", "Volt");
            tableMapping.ColumnMappings.Add("Breaker", "Breaker");
            tableMapping.ColumnMappings.Add("Climate", "Climate");
            tableMapping.ColumnMappings.Add("Components", "Components");
            tableMapping.ColumnMappings.Add("Compressor", "Compressor");
            tableMapping.ColumnMappings.Add("ConMethod", "ConMethod");
            tableMapping.ColumnMappings.Add("Con_Boards", "Con_Boards");
            tableMapping.ColumnMappings.Add("CoolCap", "CoolCap");
            tableMapping.ColumnMappings.Add("CtrlMode", "CtrlMode");
            tableMapping.ColumnMappings.Add("DimInstall", "DimInstall");
            tableMapping.ColumnMappings.Add("FitTFA", "FitTFA");
            tableMapping.ColumnMappings.Add("GPipe_Unit", "GPipe_Unit");
            tableMapping.ColumnMappings.Add("GasPipeDia", "GasPipeDia");
            tableMapping.ColumnMappings.Add("HPGasPipeDia", "HPGasPipeDia");
            tableMapping.ColumnMappings.Add("HeatCap", "HeatCap");
            tableMapping.ColumnMappings.Add("Height", "Height");
            tableMapping.ColumnMappings.Add("Length", "Length");
            tableMapping.ColumnMappings.Add("LiPipeDia", "LiPipeDia");
            tableMapping.ColumnMappings.Add("LtHtCap", "LtHtCap");
            tableMapping.ColumnMappings.Add("LtHtRatedCurr", "LtHtRatedCurr");
            tableMapping.ColumnMappings.Add("LtHtRatedPow", "LtHtRatedPow");
            tableMapping.ColumnMappings.Add("MCA", "MCA");
            tableMapping.ColumnMappings.Add("MOP", "MOP");
            tableMapping.ColumnMappings.Add("MaxIDUs", "MaxIDUs");
            tableMapping.ColumnMappings.Add("ModulesBranchName", "ModulesBranchName");
            tableMapping.ColumnMappings.Add("Moisture_pro", "Moisture_pro");
            tableMapping.ColumnMappings.Add("NameCN", "NameCN");
            tableMapping.ColumnMappings.Add("NameCustomer", "NameCustomer");
            tableMapping.ColumnMappings.Add("Noise", "Noise");
            tableMapping.ColumnMappings.Add("PDF_Name", "PDF_Name");
            tableMapping.ColumnMappings.Add("PLineCount", "PLineCount");
            tableMapping.ColumnMappings.Add("PLineDia", "PLineDia");
            tableMapping.ColumnMappings.Add("PacDim_D", "PacDim_D");
            tableMapping.ColumnMappings.Add("PacDim_H", "PacDim_H");
            tableMapping.ColumnMappings.Add("PacDim_W", "PacDim_W");
            tableMapping.ColumnMappings.Add("Phases", "Phases");
            tableMapping.ColumnMappings.Add("Pic_Name", "Pic_Name");
            tableMapping.ColumnMappings.Add("RatedCoCurr", "RatedCoCurr");
            tableMapping.ColumnMappings.Add("RatedCoPower", "RatedCoPower");
            tableMapping.ColumnMappings.Add("RatedHtCurr", "RatedHtCurr");
            tableMapping.ColumnMappings.Add("RatedHtPower", "RatedHtPower");
            tableMapping.ColumnMappings.Add("RefVol", "RefVol");
            tableMapping.ColumnMappings.Add("Refrigerant", "Refrigerant");
            tableMapping.ColumnMappings.Add("Weight", "Weight");
            tableMapping.ColumnMappings.Add("Width", "Width");
            this._adapter.TableMappings.Add(tableMapping);

            this._adapter.DeleteCommand = new OleDbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM `odus_im` WHERE (`ID` = ?)";
            this._adapter.DeleteCommand.CommandType = CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Original, false, null));

            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO `odus_im` (`Name`, `SeriesName`, `FuncType`, `Freq`, `Volt`, `Breaker`, `Climate`, `Components`, `Compressor`, `ConMethod`, `Con_Boards`, `CoolCap`, `CtrlMode`, `DimInstall`, `FitTFA`, `GPipe_Unit`, `GasPipeDia`, `HPGasPipeDia`, `HeatCap`, `Height`, `Length`, `LiPipeDia`, `LtHtCap`, `LtHtRatedCurr`, `LtHtRatedPow`, `MCA`, `MOP`, `MaxIDUs`, `ModulesBranchName`, `Moisture_pro`, `NameCN`, `NameCustomer`, `Noise`, `PDF_Name`, `PLineCount`, `PLineDia`, `PacDim_D`, `PacDim_H`, `PacDim_W`, `Phases`, `Pic_Name`, `RatedCoCurr`, `RatedCoPower`, `RatedHtCurr`, `RatedHtPower`, `RefVol`, `Refrigerant`, `Weight`, `Width`) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Name", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Name", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("SeriesName", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "SeriesName", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("FuncType", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "FuncType", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Freq", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Freq", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Volt", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Volt", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Breaker", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Breaker", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Climate", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Climate", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Components", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Components", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Compressor", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Compressor", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ConMethod", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ConMethod", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Con_Boards", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Con_Boards", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("CoolCap", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "CoolCap", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("CtrlMode", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "CtrlMode", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("DimInstall", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "DimInstall", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("FitTFA", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "FitTFA", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("GPipe_Unit", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "GPipe_Unit", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("GasPipeDia", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "GasPipeDia", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("HPGasPipeDia", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "HPGasPipeDia", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("HeatCap", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "HeatCap", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Height", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Height", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Length", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Length", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("LiPipeDia", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LiPipeDia", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("LtHtCap", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LtHtCap", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("LtHtRatedCurr", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LtHtRatedCurr", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("LtHtRatedPow", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LtHtRatedPow", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MCA", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MCA", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MOP", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MOP", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MaxIDUs", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxIDUs", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ModulesBranchName", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ModulesBranchName", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Moisture_pro", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Moisture_pro", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("NameCN", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "NameCN", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("NameCustomer", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "NameCustomer", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Noise", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Noise", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("PDF_Name", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PDF_Name", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("PLineCount", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PLineCount", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("PLineDia", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PLineDia", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("PacDim_D", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PacDim_D", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("PacDim_H", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PacDim_H", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("PacDim_W", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PacDim_W", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Phases", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Phases", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Pic_Name", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Pic_Name", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("RatedCoCurr", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RatedCoCurr", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("RatedCoPower", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RatedCoPower", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("RatedHtCurr", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RatedHtCurr", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("RatedHtPower", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RatedHtPower", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("RefVol", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RefVol", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Refrigerant", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Refrigerant", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Weight", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Weight", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Width", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Width", DataRowVersion.Current, false, null));

            this._adapter.UpdateCommand = new OleDbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE `odus_im` SET `Name` = ?, `SeriesName` = ?, `FuncType` = ?, `Freq` = ?, `Volt` = ?, `Breaker` = ?, `Climate` = ?, `Components` = ?, `Compressor` = ?, `ConMethod` = ?, `Con_Boards` = ?, `CoolCap` = ?, `CtrlMode` = ?, `DimInstall` = ?, `FitTFA` = ?, `GPipe_Unit` = ?, `GasPipeDia` = ?, `HPGasPipeDia` = ?, `HeatCap` = ?, `Height` = ?, `Length` = ?, `LiPipeDia` = ?, `LtHtCap` = ?, `LtHtRatedCurr` = ?, `LtHtRatedPow` = ?, `MCA` = ?, `MOP` = ?, `MaxIDUs` = ?, `ModulesBranchName` = ?, `Moisture_pro` = ?, `NameCN` = ?, `NameCustomer` = ?, `Noise` = ?, `PDF_Name` = ?, `PLineCount` = ?, `PLineDia` = ?, `PacDim_D` = ?, `PacDim_H` = ?, `PacDim_W` = ?, `Phases` = ?, `Pic_Name` = ?, `RatedCoCurr` = ?, `RatedCoPower` = ?, `RatedHtCurr` = ?, `RatedHtPower` = ?, `RefVol` = ?, `Refrigerant` = ?, `Weight` = ?, `Width` = ? WHERE (`ID` = ?)";
            this._adapter.UpdateCommand.CommandType = CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Name", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Name", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("SeriesName", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "SeriesName", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("FuncType", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "FuncType", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Freq", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Freq", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Volt", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Volt", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Breaker", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Breaker", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Climate", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Climate", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Components", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Components", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Compressor", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Compressor", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("ConMethod", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ConMethod", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Con_Boards", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Con_Boards", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("CoolCap", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "CoolCap", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("CtrlMode", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "CtrlMode", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("DimInstall", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "DimInstall", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("FitTFA", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "FitTFA", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("GPipe_Unit", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "GPipe_Unit", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("GasPipeDia", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "GasPipeDia", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("HPGasPipeDia", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "HPGasPipeDia", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("HeatCap", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "HeatCap", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Height", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Height", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Length", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Length", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("LiPipeDia", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LiPipeDia", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("LtHtCap", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LtHtCap", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("LtHtRatedCurr", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LtHtRatedCurr", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("LtHtRatedPow", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LtHtRatedPow", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MCA", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MCA", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MOP", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MOP", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MaxIDUs", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxIDUs", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("ModulesBranchName", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ModulesBranchName", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Moisture_pro", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Moisture_pro", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("NameCN", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "NameCN", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("NameCustomer", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "NameCustomer", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Noise", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Noise", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("PDF_Name", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PDF_Name", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("PLineCount", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PLineCount", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("PLineDia", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PLineDia", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("PacDim_D", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PacDim_D", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("PacDim_H", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PacDim_H", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("PacDim_W", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PacDim_W", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Phases", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Phases", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Pic_Name", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Pic_Name", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("RatedCoCurr", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RatedCoCurr", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("RatedCoPower", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RatedCoPower", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("RatedHtCurr", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RatedHtCurr", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("RatedHtPower", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RatedHtPower", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("RefVol", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RefVol", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Refrigerant", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Refrigerant", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Weight", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Weight", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Width", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Width", DataRowVersion.Current, false, null));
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
            this._commandCollection[0].CommandText = "SELECT ID, Name, SeriesName, FuncType, Freq, Volt, Breaker, Climate, Components, Compressor, ConMethod, Con_Boards, CoolCap, CtrlMode, DimInstall, FitTFA, GPipe_Unit, GasPipeDia, HPGasPipeDia, HeatCap, Height, Length, LiPipeDia, LtHtCap, LtHtRatedCurr, LtHtRatedPow, MCA, MOP, MaxIDUs, ModulesBranchName, Moisture_pro, NameCN, NameCustomer, Noise, PDF_Name, PLineCount, PLineDia, PacDim_D, PacDim_H, PacDim_W, Phases, Pic_Name, RatedCoCurr, RatedCoPower, RatedHtCurr, RatedHtPower, RefVol, Refrigerant, Weight, Width FROM odus_im";
            this._commandCollection[0].CommandType = CommandType.Text;
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(db5DataSet.odus_imDataTable dataTable)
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
        public virtual db5DataSet.odus_imDataTable GetData()
        {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            db5DataSet.odus_imDataTable dataTable = new db5DataSet.odus_imDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(db5DataSet.odus_imDataTable dataTable)
        {
            return this.Adapter.Update(dataTable);
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(db5DataSet dataSet)
        {
            return this.Adapter.Update(dataSet, "odus_im");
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
        public virtual int Insert(string Name, string SeriesName, string FuncType, string Freq, string Volt, string Breaker, string Climate, string Components, string Compressor, string ConMethod, string Con_Boards, string CoolCap, string CtrlMode, string DimInstall, string FitTFA, string GPipe_Unit, string GasPipeDia, string HPGasPipeDia, string HeatCap, string Height, string Length, string LiPipeDia, string LtHtCap, string LtHtRatedCurr, string LtHtRatedPow, string MCA, string MOP, string MaxIDUs, string ModulesBranchName, string Moisture_pro, string NameCN, string NameCustomer, string Noise, string PDF_Name, string PLineCount, string PLineDia, string PacDim_D, string PacDim_H, string PacDim_W, string Phases, string Pic_Name, string RatedCoCurr, string RatedCoPower, string RatedHtCurr, string RatedHtPower, string RefVol, string Refrigerant, string Weight, string Width)
        {
            OleDbParameterCollection parameters = this.Adapter.InsertCommand.Parameters;
            if ((Name == null))
            {
                parameters[0].Value = DBNull.Value;
            }
            else
            {
                parameters[0].Value = ((Name));
            }
            if ((SeriesName == null))
            {
                parameters[1].Value = DBNull.Value;
            }
            else
            {
                parameters[1].Value = ((SeriesName));
            }
            if ((FuncType == null))
            {
                parameters[2].Value = DBNull.Value;
            }
            else
            {
                parameters[2].Value = ((FuncType));
            }
            if ((Freq == null))
            {
                parameters[3].Value = DBNull.Value;
            }
            else
            {
                parameters[3].Value = ((Freq));
            }
            if ((Volt == null))
            {
                parameters[4].Value = DBNull.Value;
            }
            else
            {
                parameters[4].Value = ((Volt));
            }
            if ((Breaker == null))
            {
                parameters[5].Value = DBNull.Value;
            }
            else
            {
                parameters[5].Value = ((Breaker));
            }
            if ((Climate == null))
            {
                parameters[6].Value = DBNull.Value;
            }
            else
            {
                parameters[6].Value = ((Climate));
            }
            if ((Components == null))
            {
                parameters[7].Value = DBNull.Value;
            }
            else
            {
                parameters[7].Value = ((Components));
            }
            if ((Compressor == null))
            {
                parameters[8].Value = DBNull.Value;
            }
            else
            {
                parameters[8].Value = ((Compressor));
            }
            if ((ConMethod == null))
            {
                parameters[9].Value = DBNull.Value;
            }
            else
            {
                parameters[9].Value = ((ConMethod));
            }
            if ((Con_Boards == null))
            {
                parameters[10].Value = DBNull.Value;
            }
            else
            {
                parameters[10].Value = ((Con_Boards));
            }
            if ((CoolCap == null))
            {
                parameters[11].Value = DBNull.Value;
            }
            else
            {
                parameters[11].Value = ((CoolCap));
            }
            if ((CtrlMode == null))
            {
                parameters[12].Value = DBNull.Value;
            }
            else
            {
                parameters[12].Value = ((CtrlMode));
            }
            if ((DimInstall == null))
            {
                parameters[13].Value = DBNull.Value;
            }
            else
            {
                parameters[13].Value = ((DimInstall));
            }
            if ((FitTFA == null))
            {
                parameters[14].Value = DBNull.Value;
            }
            else
            {
                parameters[14].Value = ((FitTFA));
            }
            if ((GPipe_Unit == null))
            {
                parameters[15].Value = DBNull.Value;
            }
            else
            {
                parameters[15].Value = ((GPipe_Unit));
            }
            if ((GasPipeDia == null))
            {
                parameters[16].Value = DBNull.Value;
            }
            else
            {
                parameters[16].Value = ((GasPipeDia));
            }
            if ((HPGasPipeDia == null))
            {
                parameters[17].Value = DBNull.Value;
            }
            else
            {
                parameters[17].Value = ((HPGasPipeDia));
            }
            if ((HeatCap == null))
            {
                parameters[18].Value = DBNull.Value;
            }
            else
            {
                parameters[18].Value = ((HeatCap));
            }
            if ((Height == null))
            {
                parameters[19].Value = DBNull.Value;
            }
            else
            {
                parameters[19].Value = ((Height));
            }
            if ((Length == null))
            {
                parameters[20].Value = DBNull.Value;
            }
            else
            {
                parameters[20].Value = ((Length));
            }
            if ((LiPipeDia == null))
            {
                parameters[21].Value = DBNull.Value;
            }
            else
            {
                parameters[21].Value = ((LiPipeDia));
            }
            if ((LtHtCap == null))
            {
                parameters[22].Value = DBNull.Value;
            }
            else
            {
                parameters[22].Value = ((LtHtCap));
            }
            if ((LtHtRatedCurr == null))
            {
                parameters[23].Value = DBNull.Value;
            }
            else
            {
                parameters[23].Value = ((LtHtRatedCurr));
            }
            if ((LtHtRatedPow == null))
            {
                parameters[24].Value = DBNull.Value;
            }
            else
            {
                parameters[24].Value = ((LtHtRatedPow));
            }
            if ((MCA == null))
            {
                parameters[25].Value = DBNull.Value;
            }
            else
            {
                parameters[25].Value = ((MCA));
            }
            if ((MOP == null))
            {
                parameters[26].Value = DBNull.Value;
            }
            else
            {
                parameters[26].Value = ((MOP));
            }
            if ((MaxIDUs == null))
            {
                parameters[27].Value = DBNull.Value;
            }
            else
            {
                parameters[27].Value = ((MaxIDUs));
            }
            if ((ModulesBranchName == null))
            {
                parameters[28].Value = DBNull.Value;
            }
            else
            {
                parameters[28].Value = ((ModulesBranchName));
            }
            if ((Moisture_pro == null))
            {
                parameters[29].Value = DBNull.Value;
            }
            else
            {
                parameters[29].Value = ((Moisture_pro));
            }
            if ((NameCN == null))
            {
                parameters[30].Value = DBNull.Value;
            }
            else
            {
                parameters[30].Value = ((NameCN));
            }
            if ((NameCustomer == null))
            {
                parameters[31].Value = DBNull.Value;
            }
            else
            {
                parameters[31].Value = ((NameCustomer));
            }
            if ((Noise == null))
            {
                parameters[32].Value = DBNull.Value;
            }
            else
            {
                parameters[32].Value = ((Noise));
            }
            if ((PDF_Name == null))
            {
                parameters[33].Value = DBNull.Value;
            }
            else
            {
                parameters[33].Value = ((PDF_Name));
            }
            if ((PLineCount == null))
            {
                parameters[34].Value = DBNull.Value;
            }
            else
            {
                parameters[34].Value = ((PLineCount));
            }
            if ((PLineDia == null))
            {
                parameters[35].Value = DBNull.Value;
            }
            else
            {
                parameters[35].Value = ((PLineDia));
            }
            if ((PacDim_D == null))
            {
                parameters[36].Value = DBNull.Value;
            }
            else
            {
                parameters[36].Value = ((PacDim_D));
            }
            if ((PacDim_H == null))
            {
                parameters[37].Value = DBNull.Value;
            }
            else
            {
                parameters[37].Value = ((PacDim_H));
            }
            if ((PacDim_W == null))
            {
                parameters[38].Value = DBNull.Value;
            }
            else
            {
                parameters[38].Value = ((PacDim_W));
            }
            if ((Phases == null))
            {
                parameters[39].Value = DBNull.Value;
            }
            else
            {
                parameters[39].Value = ((Phases));
            }
            if ((Pic_Name == null))
            {
                parameters[40].Value = DBNull.Value;
            }
            else
            {
                parameters[40].Value = ((Pic_Name));
            }
            if ((RatedCoCurr == null))
            {
                parameters[41].Value = DBNull.Value;
            }
            else
            {
                parameters[41].Value = ((RatedCoCurr));
            }
            if ((RatedCoPower == null))
            {
                parameters[42].Value = DBNull.Value;
            }
            else
            {
                parameters[42].Value = ((RatedCoPower));
            }
            if ((RatedHtCurr == null))
            {
                parameters[43].Value = DBNull.Value;
            }
            else
            {
                parameters[43].Value = ((RatedHtCurr));
            }
            if ((RatedHtPower == null))
            {
                parameters[44].Value = DBNull.Value;
            }
            else
            {
                parameters[44].Value = ((RatedHtPower));
            }
            if ((RefVol == null))
            {
                parameters[45].Value = DBNull.Value;
            }
            else
            {
                parameters[45].Value = ((RefVol));
            }
            if ((Refrigerant == null))
            {
                parameters[46].Value = DBNull.Value;
            }
            else
            {
                parameters[46].Value = ((Refrigerant));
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
