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
    public class odusTableAdapter : Component
    {
        private OleDbDataAdapter _adapter;
        private OleDbConnection _connection;
        private OleDbTransaction _transaction;
        private OleDbCommand[] _commandCollection;
        private bool _clearBeforeFill;

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public odusTableAdapter()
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
            tableMapping.DataSetTable = "odus";
            tableMapping.ColumnMappings.Add("ID", "ID");
            tableMapping.ColumnMappings.Add("AreaID", "AreaID");
            tableMapping.ColumnMappings.Add("Name", "Name");
            tableMapping.ColumnMappings.Add("NameCN", "NameCN");
            tableMapping.ColumnMappings.Add("SeriesName", "SeriesName");
            tableMapping.ColumnMappings.Add("Freq", "Freq");
            tableMapping.ColumnMappings.Add("FuncType", "FuncType");
            tableMapping.ColumnMappings.Add("Volt", "Volt");
            tableMapping.ColumnMappings.Add("Phases", "Phases");
            tableMapping.ColumnMappings.Add("CoolCap", "CoolCap");
            tableMapping.ColumnMappings.Add("HeatCap", "HeatCap");
            tableMapping.ColumnMappings.Add("IsCN", "IsCN");
            tableMapping.ColumnMappings.Add("UpMaxFall", "UpMaxFall");
            tableMapping.ColumnMappings.Add("DownMaxFall", "DownMaxFall");
            tableMapping.ColumnMappings.Add("MaxIndoorsFall", "MaxIndoorsFall");
            tableMapping.ColumnMappings.Add("MaxLengthToIndoor", "MaxLengthToIndoor");
            tableMapping.ColumnMappings.Add("MaxFirBranchLen", "MaxFirBranchLen");
            tableMapping.ColumnMappings.Add("MaxSumTubeLength", "MaxSumTubeLength");
            tableMapping.ColumnMappings.Add("Breaker", "Breaker");
            tableMapping.ColumnMappings.Add("Climate", "Climate");
            tableMapping.ColumnMappings.Add("Components", "Components");
            tableMapping.ColumnMappings.Add("Compressor", "Compressor");
            tableMapping.ColumnMappings.Add("ConMethod", "ConMethod");
            tableMapping.ColumnMappings.Add("Con_Boards", "Con_Boards");
            tableMapping.ColumnMappings.Add("CtrlMode", "CtrlMode");
            tableMapping.ColumnMappings.Add("DimInstall", "DimInstall");
            tableMapping.ColumnMappings.Add("FitTFA", "FitTFA");
            tableMapping.ColumnMappings.Add("GPipe_Unit", "GPipe_Unit");
            tableMapping.ColumnMappings.Add("GasPipeDia", "GasPipeDia");
            tableMapping.ColumnMappings.Add("HPGasPipeDia", "HPGasPipeDia");
            tableMapping.ColumnMappings.Add("Height", "Height");
            tableMapping.ColumnMappings.Add("IsHeat", "IsHeat");
            tableMapping.ColumnMappings.Add("Length", "Length");
            tableMapping.ColumnMappings.Add("LiPipeDia", "LiPipeDia");
            tableMapping.ColumnMappings.Add("LtHtCap", "LtHtCap");
            tableMapping.ColumnMappings.Add("LtHtRatedCurr", "LtHtRatedCurr");
            tableMapping.ColumnMappings.Add("LtHtRatedPow", "LtHtRatedPow");
            tableMapping.ColumnMappings.Add("MA2", "MA2");
            tableMapping.ColumnMappings.Add("MCA", "MCA");
            tableMapping.ColumnMappings.Add("MOP", "MOP");
            tableMapping.ColumnMappings.Add("MaxIDUs", "MaxIDUs");
            tableMapping.ColumnMappings.Add("ModulesBranchName", "ModulesBranchName");
            tableMapping.ColumnMappings.Add("Moisture_pro", "Moisture_pro");
            tableMapping.ColumnMappings.Add("NameCustomer", "NameCustomer");
            tableMapping.ColumnMappings.Add("Noise", "Noise");
            tableMapping.ColumnMappings.Add("PLineCount", "PLineCount");
            tableMapping.ColumnMappings.Add("PLineDia", "PLineDia");
            tableMapping.ColumnMappings.Add("PacDim_D", "PacDim_D");
            tableMapping.ColumnMappings.Add("PacDim_H", "PacDim_H");
            tableMapping.ColumnMappings.Add("PacDim_W", "PacDim_W");
            tableMapping.ColumnMappings.Add("Pic_Name", "Pic_Name");
            tableMapping.ColumnMappings.Add("RatedCoCurr", "RatedCoCurr");
            tableMapping.ColumnMappings.Add("RatedCoPower", "RatedCoPower");
            tableMapping.ColumnMappings.Add("RatedHtCurr", "RatedHtCurr");
            tableMapping.ColumnMappings.Add("RatedHtPower", "RatedHtPower");
            tableMapping.ColumnMappings.Add("RefVol", "RefVol");
            tableMapping.ColumnMappings.Add("Refrigerant", "Refrigerant");
            tableMapping.ColumnMappings.Add("TypeFAC", "TypeFAC");
            tableMapping.ColumnMappings.Add("Weight", "Weight");
            tableMapping.ColumnMappings.Add("Width", "Width");
            tableMapping.ColumnMappings.Add("sType", "sType");
            this._adapter.TableMappings.Add(tableMapping);

            this._adapter.DeleteCommand = new OleDbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM `odus` WHERE (`ID` = ?)";
            this._adapter.DeleteCommand.CommandType = CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Original, false, null));

            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO `odus` (`AreaID`, `Name`, `NameCN`, `SeriesName`, `Freq`, `FuncType`, `Volt`, `Phases`, `CoolCap`, `HeatCap`, `IsCN`, `UpMaxFall`, `DownMaxFall`, `MaxIndoorsFall`, `MaxLengthToIndoor`, `MaxFirBranchLen`, `MaxSumTubeLength`, `Breaker`, `Climate`, `Components`, `Compressor`, `ConMethod`, `Con_Boards`, `CtrlMode`, `DimInstall`, `FitTFA`, `GPipe_Unit`, `GasPipeDia`, `HPGasPipeDia`, `Height`, `IsHeat`, `Length`, `LiPipeDia`, `LtHtCap`, `LtHtRatedCurr`, `LtHtRatedPow`, `MA2`, `MCA`, `MOP`, `MaxIDUs`, `ModulesBranchName`, `Moisture_pro`, `NameCustomer`, `Noise`, `PLineCount`, `PLineDia`, `PacDim_D`, `PacDim_H`, `PacDim_W`, `Pic_Name`, `RatedCoCurr`, `RatedCoPower`, `RatedHtCurr`, `RatedHtPower`, `RefVol`, `Refrigerant`, `TypeFAC`, `Weight`, `Width`, `sType`) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("AreaID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "AreaID", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Name", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Name", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("NameCN", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "NameCN", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("SeriesName", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "SeriesName", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Freq", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Freq", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("FuncType", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "FuncType", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Volt", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Volt", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Phases", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Phases", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("CoolCap", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "CoolCap", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("HeatCap", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "HeatCap", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("IsCN", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "IsCN", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("UpMaxFall", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "UpMaxFall", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("DownMaxFall", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "DownMaxFall", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MaxIndoorsFall", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxIndoorsFall", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MaxLengthToIndoor", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxLengthToIndoor", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MaxFirBranchLen", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxFirBranchLen", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MaxSumTubeLength", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxSumTubeLength", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Breaker", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Breaker", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Climate", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Climate", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Components", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Components", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Compressor", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Compressor", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ConMethod", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ConMethod", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Con_Boards", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Con_Boards", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("CtrlMode", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "CtrlMode", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("DimInstall", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "DimInstall", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("FitTFA", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "FitTFA", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("GPipe_Unit", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "GPipe_Unit", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("GasPipeDia", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "GasPipeDia", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("HPGasPipeDia", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "HPGasPipeDia", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Height", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Height", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("IsHeat", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "IsHeat", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Length", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Length", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("LiPipeDia", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LiPipeDia", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("LtHtCap", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LtHtCap", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("LtHtRatedCurr", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LtHtRatedCurr", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("LtHtRatedPow", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LtHtRatedPow", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MA2", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MA2", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MCA", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MCA", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MOP", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MOP", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MaxIDUs", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxIDUs", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ModulesBranchName", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ModulesBranchName", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Moisture_pro", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Moisture_pro", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("NameCustomer", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "NameCustomer", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Noise", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Noise", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("PLineCount", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PLineCount", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("PLineDia", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PLineDia", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("PacDim_D", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PacDim_D", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("PacDim_H", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PacDim_H", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("PacDim_W", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PacDim_W", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Pic_Name", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Pic_Name", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("RatedCoCurr", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RatedCoCurr", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("RatedCoPower", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RatedCoPower", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("RatedHtCurr", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RatedHtCurr", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("RatedHtPower", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RatedHtPower", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("RefVol", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RefVol", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Refrigerant", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Refrigerant", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("TypeFAC", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "TypeFAC", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Weight", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Weight", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Width", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Width", DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("sType", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "sType", DataRowVersion.Current, false, null));

            this._adapter.UpdateCommand = new OleDbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE `odus` SET `AreaID` = ?, `Name` = ?, `NameCN` = ?, `SeriesName` = ?, `Freq` = ?, `FuncType` = ?, `Volt` = ?, `Phases` = ?, `CoolCap` = ?, `HeatCap` = ?, `IsCN` = ?, `UpMaxFall` = ?, `DownMaxFall` = ?, `MaxIndoorsFall` = ?, `MaxLengthToIndoor` = ?, `MaxFirBranchLen` = ?, `MaxSumTubeLength` = ?, `Breaker` = ?, `Climate` = ?, `Components` = ?, `Compressor` = ?, `ConMethod` = ?, `Con_Boards` = ?, `CtrlMode` = ?, `DimInstall` = ?, `FitTFA` = ?, `GPipe_Unit` = ?, `GasPipeDia` = ?, `HPGasPipeDia` = ?, `Height` = ?, `IsHeat` = ?, `Length` = ?, `LiPipeDia` = ?, `LtHtCap` = ?, `LtHtRatedCurr` = ?, `LtHtRatedPow` = ?, `MA2` = ?, `MCA` = ?, `MOP` = ?, `MaxIDUs` = ?, `ModulesBranchName` = ?, `Moisture_pro` = ?, `NameCustomer` = ?, `Noise` = ?, `PLineCount` = ?, `PLineDia` = ?, `PacDim_D` = ?, `PacDim_H` = ?, `PacDim_W` = ?, `Pic_Name` = ?, `RatedCoCurr` = ?, `RatedCoPower` = ?, `RatedHtCurr` = ?, `RatedHtPower` = ?, `RefVol` = ?, `Refrigerant` = ?, `TypeFAC` = ?, `Weight` = ?, `Width` = ?, `sType` = ? WHERE (`ID` = ?)";
            this._adapter.UpdateCommand.CommandType = CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("AreaID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "AreaID", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Name", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Name", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("NameCN", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "NameCN", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("SeriesName", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "SeriesName", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Freq", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Freq", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("FuncType", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "FuncType", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Volt", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Volt", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Phases", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Phases", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("CoolCap", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "CoolCap", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("HeatCap", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "HeatCap", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsCN", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "IsCN", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("UpMaxFall", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "UpMaxFall", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("DownMaxFall", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "DownMaxFall", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MaxIndoorsFall", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxIndoorsFall", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MaxLengthToIndoor", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxLengthToIndoor", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MaxFirBranchLen", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxFirBranchLen", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MaxSumTubeLength", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxSumTubeLength", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Breaker", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Breaker", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Climate", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Climate", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Components", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Components", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Compressor", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Compressor", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("ConMethod", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ConMethod", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Con_Boards", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Con_Boards", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("CtrlMode", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "CtrlMode", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("DimInstall", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "DimInstall", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("FitTFA", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "FitTFA", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("GPipe_Unit", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "GPipe_Unit", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("GasPipeDia", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "GasPipeDia", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("HPGasPipeDia", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "HPGasPipeDia", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Height", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Height", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("IsHeat", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "IsHeat", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Length", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Length", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("LiPipeDia", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LiPipeDia", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("LtHtCap", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LtHtCap", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("LtHtRatedCurr", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LtHtRatedCurr", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("LtHtRatedPow", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LtHtRatedPow", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MA2", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MA2", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MCA", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MCA", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MOP", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MOP", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("MaxIDUs", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "MaxIDUs", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("ModulesBranchName", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ModulesBranchName", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Moisture_pro", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Moisture_pro", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("NameCustomer", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "NameCustomer", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Noise", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Noise", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("PLineCount", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PLineCount", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("PLineDia", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PLineDia", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("PacDim_D", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PacDim_D", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("PacDim_H", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PacDim_H", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("PacDim_W", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "PacDim_W", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Pic_Name", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Pic_Name", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("RatedCoCurr", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RatedCoCurr", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("RatedCoPower", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RatedCoPower", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("RatedHtCurr", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RatedHtCurr", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("RatedHtPower", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RatedHtPower", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("RefVol", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "RefVol", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Refrigerant", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Refrigerant", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("TypeFAC", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "TypeFAC", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Weight", OleDbType.Double, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Weight", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Width", OleDbType.VarWChar, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Width", DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("sType", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "sType", DataRowVersion.Current, false, null));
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
            this._commandCollection[0].CommandText = "SELECT ID, AreaID, Name, NameCN, SeriesName, Freq, FuncType, Volt, Phases, CoolCap, HeatCap, IsCN, UpMaxFall, DownMaxFall, MaxIndoorsFall, MaxLengthToIndoor, MaxFirBranchLen, MaxSumTubeLength, Breaker, Climate, Components, Compressor, ConMethod, Con_Boards, CtrlMode, DimInstall, FitTFA, GPipe_Unit, GasPipeDia, HPGasPipeDia, Height, IsHeat, Length, LiPipeDia, LtHtCap, LtHtRatedCurr, LtHtRatedPow, MA2, MCA, MOP, MaxIDUs, ModulesBranchName, Moisture_pro, NameCustomer, Noise, PLineCount, PLineDia, PacDim_D, PacDim_H, PacDim_W, Pic_Name, RatedCoCurr, RatedCoPower, RatedHtCurr, RatedHtPower, RefVol, Refrigerant, TypeFAC, Weight, Width, sType FROM odus";
            this._commandCollection[0].CommandType = CommandType.Text;
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(db5DataSet.odusDataTable dataTable)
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
        public virtual db5DataSet.odusDataTable GetData()
        {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            db5DataSet.odusDataTable dataTable = new db5DataSet.odusDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(db5DataSet.odusDataTable dataTable)
        {
            return this.Adapter.Update(dataTable);
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(db5DataSet dataSet)
        {
            return this.Adapter.Update(dataSet, "odus");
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
        public virtual int Insert(Nullable<int> AreaID, string Name, string NameCN, string SeriesName, Nullable<double> Freq, Nullable<double> FuncType, string Volt, Nullable<double> Phases, Nullable<double> CoolCap, Nullable<double> HeatCap, Nullable<int> IsCN, Nullable<double> UpMaxFall, Nullable<double> DownMaxFall, Nullable<double> MaxIndoorsFall, Nullable<double> MaxLengthToIndoor, Nullable<double> MaxFirBranchLen, Nullable<double> MaxSumTubeLength, string Breaker, string Climate, string Components, string Compressor, string ConMethod, Nullable<double> Con_Boards, Nullable<double> CtrlMode, string DimInstall, Nullable<double> FitTFA, string GPipe_Unit, Nullable<double> GasPipeDia, Nullable<double> HPGasPipeDia, string Height, Nullable<int> IsHeat, string Length, Nullable<double> LiPipeDia, Nullable<double> LtHtCap, Nullable<double> LtHtRatedCurr, Nullable<double> LtHtRatedPow, Nullable<int> MA2, string MCA, string MOP, Nullable<double> MaxIDUs, string ModulesBranchName, string Moisture_pro, string NameCustomer, Nullable<double> Noise, Nullable<double> PLineCount, Nullable<double> PLineDia, string PacDim_D, string PacDim_H, string PacDim_W, string Pic_Name, Nullable<double> RatedCoCurr, Nullable<double> RatedCoPower, Nullable<double> RatedHtCurr, Nullable<double> RatedHtPower, Nullable<double> RefVol, string Refrigerant, Nullable<int> TypeFAC, Nullable<double> Weight, string Width, Nullable<int> sType)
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
            if ((SeriesName == null))
            {
                parameters[3].Value = DBNull.Value;
            }
            else
            {
                parameters[3].Value = ((SeriesName));
            }
            if ((Freq.HasValue == true))
            {
                parameters[4].Value = ((Freq.Value));
            }
            else
            {
                parameters[4].Value = DBNull.Value;
            }
            if ((FuncType.HasValue == true))
            {
                parameters[5].Value = ((FuncType.Value));
            }
            else
            {
                parameters[5].Value = DBNull.Value;
            }
            if ((Volt == null))
            {
                parameters[6].Value = DBNull.Value;
            }
            else
            {
                parameters[6].Value = ((Volt));
            }
            if ((Phases.HasValue == true))
            {
                parameters[7].Value = ((Phases.Value));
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
            if ((IsCN.HasValue == true))
            {
                parameters[10].Value = ((IsCN.Value));
            }
            else
            {
                parameters[10].Value = DBNull.Value;
            }
            if ((UpMaxFall.HasValue == true))
            {
                parameters[11].Value = ((UpMaxFall.Value));
            }
            else
            {
                parameters[11].Value = DBNull.Value;
            }
            if ((DownMaxFall.HasValue == true))
            {
                parameters[12].Value = ((DownMaxFall.Value));
            }
            else
            {
                parameters[12].Value = DBNull.Value;
            }
            if ((MaxIndoorsFall.HasValue == true))
            {
                parameters[13].Value = ((MaxIndoorsFall.Value));
            }
            else
            {
                parameters[13].Value = DBNull.Value;
            }
            if ((MaxLengthToIndoor.HasValue == true))
            {
                parameters[14].Value = ((MaxLengthToIndoor.Value));
            }
            else
            {
                parameters[14].Value = DBNull.Value;
            }
            if ((MaxFirBranchLen.HasValue == true))
            {
                parameters[15].Value = ((MaxFirBranchLen.Value));
            }
            else
            {
                parameters[15].Value = DBNull.Value;
            }
            if ((MaxSumTubeLength.HasValue == true))
            {
                parameters[16].Value = ((MaxSumTubeLength.Value));
            }
            else
            {
                parameters[16].Value = DBNull.Value;
            }
            if ((Breaker == null))
            {
                parameters[17].Value = DBNull.Value;
            }
            else
            {
                parameters[17].Value = ((Breaker));
            }
            if ((Climate == null))
            {
                parameters[18].Value = DBNull.Value;
            }
            else
            {
                parameters[18].Value = ((Climate));
            }
            if ((Components == null))
            {
                parameters[19].Value = DBNull.Value;
            }
            else
            {
                parameters[19].Value = ((Components));
            }
            if ((Compressor == null))
            {
                parameters[20].Value = DBNull.Value;
            }
            else
            {
                parameters[20].Value = ((Compressor));
            }
            if ((ConMethod == null))
            {
                parameters[21].Value = DBNull.Value;
            }
            else
            {
                parameters[21].Value = ((ConMethod));
            }
            if ((Con_Boards.HasValue == true))
            {
                parameters[22].Value = ((Con_Boards.Value));
            }
            else
            {
                parameters[22].Value = DBNull.Value;
            }
            if ((CtrlMode.HasValue == true))
            {
                parameters[23].Value = ((CtrlMode.Value));
            }
            else
            {
                parameters[23].Value = DBNull.Value;
            }
            if ((DimInstall == null))
            {
                parameters[24].Value = DBNull.Value;
            }
            else
            {
                parameters[24].Value = ((DimInstall));
            }
            if ((FitTFA.HasValue == true))
            {
                parameters[25].Value = ((FitTFA.Value));
            }
            else
            {
                parameters[25].Value = DBNull.Value;
            }
            if ((GPipe_Unit == null))
            {
                parameters[26].Value = DBNull.Value;
            }
            else
            {
                parameters[26].Value = ((GPipe_Unit));
            }
            if ((GasPipeDia.HasValue == true))
            {
                parameters[27].Value = ((GasPipeDia.Value));
            }
            else
            {
                parameters[27].Value = DBNull.Value;
            }
            if ((HPGasPipeDia.HasValue == true))
            {
                parameters[28].Value = ((HPGasPipeDia.Value));
            }
            else
            {
                parameters[28].Value = DBNull.Value;
            }
            if ((Height == null))
            {
                parameters[29].Value = DBNull.Value;
            }
            else
            {
                parameters[29].Value = ((Height));
            }
            if ((IsHeat.HasValue == true))
            {
                parameters[30].Value = ((IsHeat.Value));
            }
            else
            {
                parameters[30].Value = DBNull.Value;
            }
            if ((Length == null))
            {
                parameters[31].Value = DBNull.Value;
            }
            else
            {
                parameters[31].Value = ((Length));
            }
            if ((LiPipeDia.HasValue == true))
            {
                parameters[32].Value = ((LiPipeDia.Value));
            }
            else
            {
                parameters[32].Value = DBNull.Value;
            }
            if ((LtHtCap.HasValue == true))
            {
                parameters[33].Value = ((LtHtCap.Value));
            }
            else
            {
                parameters[33].Value = DBNull.Value;
            }
            if ((LtHtRatedCurr.HasValue == true))
            {
                parameters[34].Value = ((LtHtRatedCurr.Value));
            }
            else
            {
                parameters[34].Value = DBNull.Value;
            }
            if ((LtHtRatedPow.HasValue == true))
            {
                parameters[35].Value = ((LtHtRatedPow.Value));
            }
            else
            {
                parameters[35].Value = DBNull.Value;
            }
            if ((MA2.HasValue == true))
            {
                parameters[36].Value = ((MA2.Value));
            }
            else
            {
                parameters[36].Value = DBNull.Value;
            }
            if ((MCA == null))
            {
                parameters[37].Value = DBNull.Value;
            }
            else
            {
                parameters[37].Value = ((MCA));
            }
            if ((MOP == null))
            {
                parameters[38].Value = DBNull.Value;
            }
            else
            {
                parameters[38].Value = ((MOP));
            }
            if ((MaxIDUs.HasValue == true))
            {
                parameters[39].Value = ((MaxIDUs.Value));
            }
            else
            {
                parameters[39].Value = DBNull.Value;
            }
            if ((ModulesBranchName == null))
            {
                parameters[40].Value = DBNull.Value;
            }
            else
            {
                parameters[40].Value = ((ModulesBranchName));
            }
            if ((Moisture_pro == null))
            {
                parameters[41].Value = DBNull.Value;
            }
            else
            {
                parameters[41].Value = ((Moisture_pro));
            }
            if ((NameCustomer == null))
            {
                parameters[42].Value = DBNull.Value;
            }
            else
            {
                parameters[42].Value = ((NameCustomer));
            }
            if ((Noise.HasValue == true))
            {
                parameters[43].Value = ((Noise.Value));
            }
            else
            {
                parameters[43].Value = DBNull.Value;
            }
            if ((PLineCount.HasValue == true))
            {
                parameters[44].Value = ((PLineCount.Value));
            }
            else
            {
                parameters[44].Value = DBNull.Value;
            }
            if ((PLineDia.HasValue == true))
            {
                parameters[45].Value = ((PLineDia.Value));
            }
            else
            {
                parameters[45].Value = DBNull.Value;
            }
            if ((PacDim_D == null))
            {
                parameters[46].Value = DBNull.Value;
            }
            else
            {
                parameters[46].Value = ((PacDim_D));
            }
            if ((PacDim_H == null))
            {
                parameters[47].Value = DBNull.Value;
            }
            else
            {
                parameters[47].Value = ((PacDim_H));
            }
            if ((PacDim_W == null))
            {
                parameters[48].Value = DBNull.Value;
            }
            else
            {
                parameters[48].Value = ((PacDim_W));
            }
            if ((Pic_Name == null))
            {
                parameters[49].Value = DBNull.Value;
            }
            else
            {
                parameters[49].Value = ((Pic_Name));
            }
            if ((RatedCoCurr.HasValue == true))
            {
                parameters[50].Value = ((RatedCoCurr.Value));
            }
            else
            {
                parameters[50].Value = DBNull.Value;
            }
            if ((RatedCoPower.HasValue == true))
            {
                parameters[51].Value = ((RatedCoPower.Value));
            }
            else
            {
                parameters[51].Value = DBNull.Value;
            }
            if ((RatedHtCurr.HasValue == true))
            {
                parameters[52].Value = ((RatedHtCurr.Value));
            }
            else
            {
                parameters[52].Value = DBNull.Value;
            }
            if ((RatedHtPower.HasValue == true))
            {
                parameters[53].Value = ((RatedHtPower.Value));
            }
            else
            {
                parameters[53].Value = DBNull.Value;
            }
            if ((RefVol.HasValue == true))
            {
                parameters[54].Value = ((RefVol.Value));
            }
            else
            {
                parameters[54].Value = DBNull.Value;
            }
            if ((Refrigerant == null))
            {
                parameters[55].Value = DBNull.Value;
            }
            else
            {
                parameters[55].Value = ((Refrigerant));
            }
            if ((TypeFAC.HasValue == true))
            {
                parameters[56].Value = ((TypeFAC.Value));
            }
            else
            {
                parameters[56].Value = DBNull.Value;
            }
            if ((Weight.HasValue == true))
            {
                parameters[57].Value = ((Weight.Value));
            }
            else
            {
                parameters[57].Value = DBNull.Value;
            }
            if ((Width == null))
            {
                parameters[58].Value = DBNull.Value;
            }
            else
            {
                parameters[58].Value = ((Width));
            }
            if ((sType.HasValue == true))
            {
                parameters[59].Value = ((sType.Value));
            }
            else
            {
                parameters[59].Value = DBNull.Value;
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
