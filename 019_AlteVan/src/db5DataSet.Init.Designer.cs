namespace AlteVan {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("db5DataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class db5DataSet : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitClass() {
            this.DataSetName = "db5DataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/db5DataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableBranchSize = new BranchSizeDataTable();
            base.Tables.Add(this.tableBranchSize);
            this.tableBranchType = new BranchTypeDataTable();
            base.Tables.Add(this.tableBranchType);
            this.tableIdusRClass = new IdusRClassDataTable();
            base.Tables.Add(this.tableIdusRClass);
            this.tablemodifyID = new modifyIDDataTable();
            base.Tables.Add(this.tablemodifyID);
            this.tableodusmodify = new odusmodifyDataTable();
            base.Tables.Add(this.tableodusmodify);
            this.tableRoom = new RoomDataTable();
            base.Tables.Add(this.tableRoom);
            this.tableTips = new TipsDataTable();
            base.Tables.Add(this.tableTips);
            this.tableResolution = new ResolutionDataTable();
            base.Tables.Add(this.tableResolution);
            this.tableInResolutionView = new InResolutionViewDataTable();
            base.Tables.Add(this.tableInResolutionView);
            this.tableInSerialView = new InSerialViewDataTable();
            base.Tables.Add(this.tableInSerialView);
            this.tableBranchResolutionView = new BranchResolutionViewDataTable();
            base.Tables.Add(this.tableBranchResolutionView);
            this.tableBranchSort = new BranchSortDataTable();
            base.Tables.Add(this.tableBranchSort);
            this.tableModeConverterSort = new ModeConverterSortDataTable();
            base.Tables.Add(this.tableModeConverterSort);
            this.tableIdusmodifyView = new IdusmodifyViewDataTable();
            base.Tables.Add(this.tableIdusmodifyView);
            this.tablearea = new areaDataTable();
            base.Tables.Add(this.tablearea);
            this.tableBuildingType = new BuildingTypeDataTable();
            base.Tables.Add(this.tableBuildingType);
            this.tableIndoorSerial = new IndoorSerialDataTable();
            base.Tables.Add(this.tableIndoorSerial);
            this.tableIdusBranchTubeTie = new IdusBranchTubeTieDataTable();
            base.Tables.Add(this.tableIdusBranchTubeTie);
            this.tableOdusTubeTie = new OdusTubeTieDataTable();
            base.Tables.Add(this.tableOdusTubeTie);
            this.tableOdusPressure = new OdusPressureDataTable();
            base.Tables.Add(this.tableOdusPressure);
            this.tableOdusCapacity = new OdusCapacityDataTable();
            base.Tables.Add(this.tableOdusCapacity);
            this.tableCalculateParameter = new CalculateParameterDataTable();
            base.Tables.Add(this.tableCalculateParameter);
            this.tableOdusRecommend = new OdusRecommendDataTable();
            base.Tables.Add(this.tableOdusRecommend);
            this.tableOdusSeriesRecommend = new OdusSeriesRecommendDataTable();
            base.Tables.Add(this.tableOdusSeriesRecommend);
            this.tableIdusPressureItem = new IdusPressureItemDataTable();
            base.Tables.Add(this.tableIdusPressureItem);
            this.tableFrostingCoefficient = new FrostingCoefficientDataTable();
            base.Tables.Add(this.tableFrostingCoefficient);
            this.tableCoolingFallHeightCoefficien = new CoolingFallHeightCoefficienDataTable();
            base.Tables.Add(this.tableCoolingFallHeightCoefficien);
            this.tableHeatingMatchCoefficient = new HeatingMatchCoefficientDataTable();
            base.Tables.Add(this.tableHeatingMatchCoefficient);
            this.tableCoolingMatchCoefficient = new CoolingMatchCoefficientDataTable();
            base.Tables.Add(this.tableCoolingMatchCoefficient);
            this.tableHeatingFallHeightCoefficien = new HeatingFallHeightCoefficienDataTable();
            base.Tables.Add(this.tableHeatingFallHeightCoefficien);
            this.tableDesignCondition = new DesignConditionDataTable();
            base.Tables.Add(this.tableDesignCondition);
            this.tableIdusRecommend = new IdusRecommendDataTable();
            base.Tables.Add(this.tableIdusRecommend);
            this.tableCoolingCoefficient = new CoolingCoefficientDataTable();
            base.Tables.Add(this.tableCoolingCoefficient);
            this.tableHeatingCoefficient = new HeatingCoefficientDataTable();
            base.Tables.Add(this.tableHeatingCoefficient);
            this.tableNewWindPressure = new NewWindPressureDataTable();
            base.Tables.Add(this.tableNewWindPressure);
            this.tableCentralControl = new CentralControlDataTable();
            base.Tables.Add(this.tableCentralControl);
            this.tableIdusPressure = new IdusPressureDataTable();
            base.Tables.Add(this.tableIdusPressure);
            this.tableodus_im = new odus_imDataTable();
            base.Tables.Add(this.tableodus_im);
            this.tableAttibuteSeting = new AttibuteSetingDataTable();
            base.Tables.Add(this.tableAttibuteSeting);
            this.tableIdusCapacity = new IdusCapacityDataTable();
            base.Tables.Add(this.tableIdusCapacity);
            this.tableImperialUnit = new ImperialUnitDataTable();
            base.Tables.Add(this.tableImperialUnit);
            this.tableidus_im = new idus_imDataTable();
            base.Tables.Add(this.tableidus_im);
            this.tableOdusImportParameter = new OdusImportParameterDataTable();
            base.Tables.Add(this.tableOdusImportParameter);
            this.tableidus = new idusDataTable();
            base.Tables.Add(this.tableidus);
            this.tableIdusSpecNewWind = new IdusSpecNewWindDataTable();
            base.Tables.Add(this.tableIdusSpecNewWind);
            this.tableodus = new odusDataTable();
            base.Tables.Add(this.tableodus);
            this.tableFH_Capacity = new FH_CapacityDataTable();
            base.Tables.Add(this.tableFH_Capacity);
            this.tableHW_WaterContent = new HW_WaterContentDataTable();
            base.Tables.Add(this.tableHW_WaterContent);
            this.tableOutdoor = new OutdoorDataTable();
            base.Tables.Add(this.tableOutdoor);
            this.tableSysCheckItem = new SysCheckItemDataTable();
            base.Tables.Add(this.tableSysCheckItem);
            this.tableDisplaySeries = new DisplaySeriesDataTable();
            base.Tables.Add(this.tableDisplaySeries);
            this.tableLanguageType = new LanguageTypeDataTable();
            base.Tables.Add(this.tableLanguageType);
            this.tableFunType = new FunTypeDataTable();
            base.Tables.Add(this.tableFunType);
            this.tableOdusDesignCondition = new OdusDesignConditionDataTable();
            base.Tables.Add(this.tableOdusDesignCondition);
            this.tableCoefficientSH = new CoefficientSHDataTable();
            base.Tables.Add(this.tableCoefficientSH);
            this.tableHW_WaterTank = new HW_WaterTankDataTable();
            base.Tables.Add(this.tableHW_WaterTank);
            this.tableHW_Generator = new HW_GeneratorDataTable();
            base.Tables.Add(this.tableHW_Generator);
            this.tableHW_WaterTank_Odus = new HW_WaterTank_OdusDataTable();
            base.Tables.Add(this.tableHW_WaterTank_Odus);
            this.tableHW_WaterBoxVol = new HW_WaterBoxVolDataTable();
            base.Tables.Add(this.tableHW_WaterBoxVol);
            this.tableHW_WaterPipe = new HW_WaterPipeDataTable();
            base.Tables.Add(this.tableHW_WaterPipe);
            this.tableHW_WaterTankMaxQty = new HW_WaterTankMaxQtyDataTable();
            base.Tables.Add(this.tableHW_WaterTankMaxQty);
            this.tableRefrigerantModel = new RefrigerantModelDataTable();
            base.Tables.Add(this.tableRefrigerantModel);
            this.tableOdusLimitCapacity = new OdusLimitCapacityDataTable();
            base.Tables.Add(this.tableOdusLimitCapacity);
            this.tableIdusImportParameter = new IdusImportParameterDataTable();
            base.Tables.Add(this.tableIdusImportParameter);
            this.tableAccessory = new AccessoryDataTable();
            base.Tables.Add(this.tableAccessory);
            this.tableKITModel = new KITModelDataTable();
            base.Tables.Add(this.tableKITModel);
            this.tableBranchModel = new BranchModelDataTable();
            base.Tables.Add(this.tableBranchModel);
            this.tableSeries = new SeriesDataTable();
            base.Tables.Add(this.tableSeries);
            this.tableIdusPressureItem_im = new IdusPressureItem_imDataTable();
            base.Tables.Add(this.tableIdusPressureItem_im);
            this.tableKITModel_im = new KITModel_imDataTable();
            base.Tables.Add(this.tableKITModel_im);
            this.tableAHUCheck = new AHUCheckDataTable();
            base.Tables.Add(this.tableAHUCheck);
            this.tableModeConverterModel = new ModeConverterModelDataTable();
            base.Tables.Add(this.tableModeConverterModel);
            this.tableSysCheck = new SysCheckDataTable();
            base.Tables.Add(this.tableSysCheck);
            this.tablePipingThickness = new PipingThicknessDataTable();
            base.Tables.Add(this.tablePipingThickness);
            this.tableMaxIDUConnCount = new MaxIDUConnCountDataTable();
            base.Tables.Add(this.tableMaxIDUConnCount);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeBranchSize() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeBranchType() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeIdusRClass() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializemodifyID() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeodusmodify() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableBranchSize = ((BranchSizeDataTable)(base.Tables["BranchSize"]));
            if ((initTable == true)) {
                if ((this.tableBranchSize != null)) {
                    this.tableBranchSize.InitVars();
                }
            }
            this.tableBranchType = ((BranchTypeDataTable)(base.Tables["BranchType"]));
            if ((initTable == true)) {
                if ((this.tableBranchType != null)) {
                    this.tableBranchType.InitVars();
                }
            }
            this.tableIdusRClass = ((IdusRClassDataTable)(base.Tables["IdusRClass"]));
            if ((initTable == true)) {
                if ((this.tableIdusRClass != null)) {
                    this.tableIdusRClass.InitVars();
                }
            }
            this.tablemodifyID = ((modifyIDDataTable)(base.Tables["modifyID"]));
            if ((initTable == true)) {
                if ((this.tablemodifyID != null)) {
                    this.tablemodifyID.InitVars();
                }
            }
            this.tableodusmodify = ((odusmodifyDataTable)(base.Tables["odusmodify"]));
            if ((initTable == true)) {
                if ((this.tableodusmodify != null)) {
                    this.tableodusmodify.InitVars();
                }
            }
            this.tableRoom = ((RoomDataTable)(base.Tables["Room"]));
            if ((initTable == true)) {
                if ((this.tableRoom != null)) {
                    this.tableRoom.InitVars();
                }
            }
            this.tableTips = ((TipsDataTable)(base.Tables["Tips"]));
            if ((initTable == true)) {
                if ((this.tableTips != null)) {
                    this.tableTips.InitVars();
                }
            }
            this.tableResolution = ((ResolutionDataTable)(base.Tables["Resolution"]));
            if ((initTable == true)) {
                if ((this.tableResolution != null)) {
                    this.tableResolution.InitVars();
                }
            }
            this.tableInResolutionView = ((InResolutionViewDataTable)(base.Tables["InResolutionView"]));
            if ((initTable == true)) {
                if ((this.tableInResolutionView != null)) {
                    this.tableInResolutionView.InitVars();
                }
            }
            this.tableInSerialView = ((InSerialViewDataTable)(base.Tables["InSerialView"]));
            if ((initTable == true)) {
                if ((this.tableInSerialView != null)) {
                    this.tableInSerialView.InitVars();
                }
            }
            this.tableBranchResolutionView = ((BranchResolutionViewDataTable)(base.Tables["BranchResolutionView"]));
            if ((initTable == true)) {
                if ((this.tableBranchResolutionView != null)) {
                    this.tableBranchResolutionView.InitVars();
                }
            }
            this.tableBranchSort = ((BranchSortDataTable)(base.Tables["BranchSort"]));
            if ((initTable == true)) {
                if ((this.tableBranchSort != null)) {
                    this.tableBranchSort.InitVars();
                }
            }
            this.tableModeConverterSort = ((ModeConverterSortDataTable)(base.Tables["ModeConverterSort"]));
            if ((initTable == true)) {
                if ((this.tableModeConverterSort != null)) {
                    this.tableModeConverterSort.InitVars();
                }
            }
            this.tableIdusmodifyView = ((IdusmodifyViewDataTable)(base.Tables["IdusmodifyView"]));
            if ((initTable == true)) {
                if ((this.tableIdusmodifyView != null)) {
                    this.tableIdusmodifyView.InitVars();
                }
            }
            this.tablearea = ((areaDataTable)(base.Tables["area"]));
            if ((initTable == true)) {
                if ((this.tablearea != null)) {
                    this.tablearea.InitVars();
                }
            }
            this.tableBuildingType = ((BuildingTypeDataTable)(base.Tables["BuildingType"]));
            if ((initTable == true)) {
                if ((this.tableBuildingType != null)) {
                    this.tableBuildingType.InitVars();
                }
            }
            this.tableIndoorSerial = ((IndoorSerialDataTable)(base.Tables["IndoorSerial"]));
            if ((initTable == true)) {
                if ((this.tableIndoorSerial != null)) {
                    this.tableIndoorSerial.InitVars();
                }
            }
            this.tableIdusBranchTubeTie = ((IdusBranchTubeTieDataTable)(base.Tables["IdusBranchTubeTie"]));
            if ((initTable == true)) {
                if ((this.tableIdusBranchTubeTie != null)) {
                    this.tableIdusBranchTubeTie.InitVars();
                }
            }
            this.tableOdusTubeTie = ((OdusTubeTieDataTable)(base.Tables["OdusTubeTie"]));
            if ((initTable == true)) {
                if ((this.tableOdusTubeTie != null)) {
                    this.tableOdusTubeTie.InitVars();
                }
            }
            this.tableOdusPressure = ((OdusPressureDataTable)(base.Tables["OdusPressure"]));
            if ((initTable == true)) {
                if ((this.tableOdusPressure != null)) {
                    this.tableOdusPressure.InitVars();
                }
            }
            this.tableOdusCapacity = ((OdusCapacityDataTable)(base.Tables["OdusCapacity"]));
            if ((initTable == true)) {
                if ((this.tableOdusCapacity != null)) {
                    this.tableOdusCapacity.InitVars();
                }
            }
            this.tableCalculateParameter = ((CalculateParameterDataTable)(base.Tables["CalculateParameter"]));
            if ((initTable == true)) {
                if ((this.tableCalculateParameter != null)) {
                    this.tableCalculateParameter.InitVars();
                }
            }
            this.tableOdusRecommend = ((OdusRecommendDataTable)(base.Tables["OdusRecommend"]));
            if ((initTable == true)) {
                if ((this.tableOdusRecommend != null)) {
                    this.tableOdusRecommend.InitVars();
                }
            }
            this.tableOdusSeriesRecommend = ((OdusSeriesRecommendDataTable)(base.Tables["OdusSeriesRecommend"]));
            if ((initTable == true)) {
                if ((this.tableOdusSeriesRecommend != null)) {
                    this.tableOdusSeriesRecommend.InitVars();
                }
            }
            this.tableIdusPressureItem = ((IdusPressureItemDataTable)(base.Tables["IdusPressureItem"]));
            if ((initTable == true)) {
                if ((this.tableIdusPressureItem != null)) {
                    this.tableIdusPressureItem.InitVars();
                }
            }
            this.tableFrostingCoefficient = ((FrostingCoefficientDataTable)(base.Tables["FrostingCoefficient"]));
            if ((initTable == true)) {
                if ((this.tableFrostingCoefficient != null)) {
                    this.tableFrostingCoefficient.InitVars();
                }
            }
            this.tableCoolingFallHeightCoefficien = ((CoolingFallHeightCoefficienDataTable)(base.Tables["CoolingFallHeightCoefficien"]));
            if ((initTable == true)) {
                if ((this.tableCoolingFallHeightCoefficien != null)) {
                    this.tableCoolingFallHeightCoefficien.InitVars();
                }
            }
            this.tableHeatingMatchCoefficient = ((HeatingMatchCoefficientDataTable)(base.Tables["HeatingMatchCoefficient"]));
            if ((initTable == true)) {
                if ((this.tableHeatingMatchCoefficient != null)) {
                    this.tableHeatingMatchCoefficient.InitVars();
                }
            }
            this.tableCoolingMatchCoefficient = ((CoolingMatchCoefficientDataTable)(base.Tables["CoolingMatchCoefficient"]));
            if ((initTable == true)) {
                if ((this.tableCoolingMatchCoefficient != null)) {
                    this.tableCoolingMatchCoefficient.InitVars();
                }
            }
            this.tableHeatingFallHeightCoefficien = ((HeatingFallHeightCoefficienDataTable)(base.Tables["HeatingFallHeightCoefficien"]));
            if ((initTable == true)) {
                if ((this.tableHeatingFallHeightCoefficien != null)) {
                    this.tableHeatingFallHeightCoefficien.InitVars();
                }
            }
            this.tableDesignCondition = ((DesignConditionDataTable)(base.Tables["DesignCondition"]));
            if ((initTable == true)) {
                if ((this.tableDesignCondition != null)) {
                    this.tableDesignCondition.InitVars();
                }
            }
            this.tableIdusRecommend = ((IdusRecommendDataTable)(base.Tables["IdusRecommend"]));
            if ((initTable == true)) {
                if ((this.tableIdusRecommend != null)) {
                    this.tableIdusRecommend.InitVars();
                }
            }
            this.tableCoolingCoefficient = ((CoolingCoefficientDataTable)(base.Tables["CoolingCoefficient"]));
            if ((initTable == true)) {
                if ((this.tableCoolingCoefficient != null)) {
                    this.tableCoolingCoefficient.InitVars();
                }
            }
            this.tableHeatingCoefficient = ((HeatingCoefficientDataTable)(base.Tables["HeatingCoefficient"]));
            if ((initTable == true)) {
                if ((this.tableHeatingCoefficient != null)) {
                    this.tableHeatingCoefficient.InitVars();
                }
            }
            this.tableNewWindPressure = ((NewWindPressureDataTable)(base.Tables["NewWindPressure"]));
            if ((initTable == true)) {
                if ((this.tableNewWindPressure != null)) {
                    this.tableNewWindPressure.InitVars();
                }
            }
            this.tableCentralControl = ((CentralControlDataTable)(base.Tables["CentralControl"]));
            if ((initTable == true)) {
                if ((this.tableCentralControl != null)) {
                    this.tableCentralControl.InitVars();
                }
            }
            this.tableIdusPressure = ((IdusPressureDataTable)(base.Tables["IdusPressure"]));
            if ((initTable == true)) {
                if ((this.tableIdusPressure != null)) {
                    this.tableIdusPressure.InitVars();
                }
            }
            this.tableodus_im = ((odus_imDataTable)(base.Tables["odus_im"]));
            if ((initTable == true)) {
                if ((this.tableodus_im != null)) {
                    this.tableodus_im.InitVars();
                }
            }
            this.tableAttibuteSeting = ((AttibuteSetingDataTable)(base.Tables["AttibuteSeting"]));
            if ((initTable == true)) {
                if ((this.tableAttibuteSeting != null)) {
                    this.tableAttibuteSeting.InitVars();
                }
            }
            this.tableIdusCapacity = ((IdusCapacityDataTable)(base.Tables["IdusCapacity"]));
            if ((initTable == true)) {
                if ((this.tableIdusCapacity != null)) {
                    this.tableIdusCapacity.InitVars();
                }
            }
            this.tableImperialUnit = ((ImperialUnitDataTable)(base.Tables["ImperialUnit"]));
            if ((initTable == true)) {
                if ((this.tableImperialUnit != null)) {
                    this.tableImperialUnit.InitVars();
                }
            }
            this.tableidus_im = ((idus_imDataTable)(base.Tables["idus_im"]));
            if ((initTable == true)) {
                if ((this.tableidus_im != null)) {
                    this.tableidus_im.InitVars();
                }
            }
            this.tableOdusImportParameter = ((OdusImportParameterDataTable)(base.Tables["OdusImportParameter"]));
            if ((initTable == true)) {
                if ((this.tableOdusImportParameter != null)) {
                    this.tableOdusImportParameter.InitVars();
                }
            }
            this.tableidus = ((idusDataTable)(base.Tables["idus"]));
            if ((initTable == true)) {
                if ((this.tableidus != null)) {
                    this.tableidus.InitVars();
                }
            }
            this.tableIdusSpecNewWind = ((IdusSpecNewWindDataTable)(base.Tables["IdusSpecNewWind"]));
            if ((initTable == true)) {
                if ((this.tableIdusSpecNewWind != null)) {
                    this.tableIdusSpecNewWind.InitVars();
                }
            }
            this.tableodus = ((odusDataTable)(base.Tables["odus"]));
            if ((initTable == true)) {
                if ((this.tableodus != null)) {
                    this.tableodus.InitVars();
                }
            }
            this.tableFH_Capacity = ((FH_CapacityDataTable)(base.Tables["FH_Capacity"]));
            if ((initTable == true)) {
                if ((this.tableFH_Capacity != null)) {
                    this.tableFH_Capacity.InitVars();
                }
            }
            this.tableHW_WaterContent = ((HW_WaterContentDataTable)(base.Tables["HW_WaterContent"]));
            if ((initTable == true)) {
                if ((this.tableHW_WaterContent != null)) {
                    this.tableHW_WaterContent.InitVars();
                }
            }
            this.tableOutdoor = ((OutdoorDataTable)(base.Tables["Outdoor"]));
            if ((initTable == true)) {
                if ((this.tableOutdoor != null)) {
                    this.tableOutdoor.InitVars();
                }
            }
            this.tableSysCheckItem = ((SysCheckItemDataTable)(base.Tables["SysCheckItem"]));
            if ((initTable == true)) {
                if ((this.tableSysCheckItem != null)) {
                    this.tableSysCheckItem.InitVars();
                }
            }
            this.tableDisplaySeries = ((DisplaySeriesDataTable)(base.Tables["DisplaySeries"]));
            if ((initTable == true)) {
                if ((this.tableDisplaySeries != null)) {
                    this.tableDisplaySeries.InitVars();
                }
            }
            this.tableLanguageType = ((LanguageTypeDataTable)(base.Tables["LanguageType"]));
            if ((initTable == true)) {
                if ((this.tableLanguageType != null)) {
                    this.tableLanguageType.InitVars();
                }
            }
            this.tableFunType = ((FunTypeDataTable)(base.Tables["FunType"]));
            if ((initTable == true)) {
                if ((this.tableFunType != null)) {
                    this.tableFunType.InitVars();
                }
            }
            this.tableOdusDesignCondition = ((OdusDesignConditionDataTable)(base.Tables["OdusDesignCondition"]));
            if ((initTable == true)) {
                if ((this.tableOdusDesignCondition != null)) {
                    this.tableOdusDesignCondition.InitVars();
                }
            }
            this.tableCoefficientSH = ((CoefficientSHDataTable)(base.Tables["CoefficientSH"]));
            if ((initTable == true)) {
                if ((this.tableCoefficientSH != null)) {
                    this.tableCoefficientSH.InitVars();
                }
            }
            this.tableHW_WaterTank = ((HW_WaterTankDataTable)(base.Tables["HW_WaterTank"]));
            if ((initTable == true)) {
                if ((this.tableHW_WaterTank != null)) {
                    this.tableHW_WaterTank.InitVars();
                }
            }
            this.tableHW_Generator = ((HW_GeneratorDataTable)(base.Tables["HW_Generator"]));
            if ((initTable == true)) {
                if ((this.tableHW_Generator != null)) {
                    this.tableHW_Generator.InitVars();
                }
            }
            this.tableHW_WaterTank_Odus = ((HW_WaterTank_OdusDataTable)(base.Tables["HW_WaterTank_Odus"]));
            if ((initTable == true)) {
                if ((this.tableHW_WaterTank_Odus != null)) {
                    this.tableHW_WaterTank_Odus.InitVars();
                }
            }
            this.tableHW_WaterBoxVol = ((HW_WaterBoxVolDataTable)(base.Tables["HW_WaterBoxVol"]));
            if ((initTable == true)) {
                if ((this.tableHW_WaterBoxVol != null)) {
                    this.tableHW_WaterBoxVol.InitVars();
                }
            }
            this.tableHW_WaterPipe = ((HW_WaterPipeDataTable)(base.Tables["HW_WaterPipe"]));
            if ((initTable == true)) {
                if ((this.tableHW_WaterPipe != null)) {
                    this.tableHW_WaterPipe.InitVars();
                }
            }
            this.tableHW_WaterTankMaxQty = ((HW_WaterTankMaxQtyDataTable)(base.Tables["HW_WaterTankMaxQty"]));
            if ((initTable == true)) {
                if ((this.tableHW_WaterTankMaxQty != null)) {
                    this.tableHW_WaterTankMaxQty.InitVars();
                }
            }
            this.tableRefrigerantModel = ((RefrigerantModelDataTable)(base.Tables["RefrigerantModel"]));
            if ((initTable == true)) {
                if ((this.tableRefrigerantModel != null)) {
                    this.tableRefrigerantModel.InitVars();
                }
            }
            this.tableOdusLimitCapacity = ((OdusLimitCapacityDataTable)(base.Tables["OdusLimitCapacity"]));
            if ((initTable == true)) {
                if ((this.tableOdusLimitCapacity != null)) {
                    this.tableOdusLimitCapacity.InitVars();
                }
            }
            this.tableIdusImportParameter = ((IdusImportParameterDataTable)(base.Tables["IdusImportParameter"]));
            if ((initTable == true)) {
                if ((this.tableIdusImportParameter != null)) {
                    this.tableIdusImportParameter.InitVars();
                }
            }
            this.tableAccessory = ((AccessoryDataTable)(base.Tables["Accessory"]));
            if ((initTable == true)) {
                if ((this.tableAccessory != null)) {
                    this.tableAccessory.InitVars();
                }
            }
            this.tableKITModel = ((KITModelDataTable)(base.Tables["KITModel"]));
            if ((initTable == true)) {
                if ((this.tableKITModel != null)) {
                    this.tableKITModel.InitVars();
                }
            }
            this.tableBranchModel = ((BranchModelDataTable)(base.Tables["BranchModel"]));
            if ((initTable == true)) {
                if ((this.tableBranchModel != null)) {
                    this.tableBranchModel.InitVars();
                }
            }
            this.tableSeries = ((SeriesDataTable)(base.Tables["Series"]));
            if ((initTable == true)) {
                if ((this.tableSeries != null)) {
                    this.tableSeries.InitVars();
                }
            }
            this.tableIdusPressureItem_im = ((IdusPressureItem_imDataTable)(base.Tables["IdusPressureItem_im"]));
            if ((initTable == true)) {
                if ((this.tableIdusPressureItem_im != null)) {
                    this.tableIdusPressureItem_im.InitVars();
                }
            }
            this.tableKITModel_im = ((KITModel_imDataTable)(base.Tables["KITModel_im"]));
            if ((initTable == true)) {
                if ((this.tableKITModel_im != null)) {
                    this.tableKITModel_im.InitVars();
                }
            }
            this.tableAHUCheck = ((AHUCheckDataTable)(base.Tables["AHUCheck"]));
            if ((initTable == true)) {
                if ((this.tableAHUCheck != null)) {
                    this.tableAHUCheck.InitVars();
                }
            }
            this.tableModeConverterModel = ((ModeConverterModelDataTable)(base.Tables["ModeConverterModel"]));
            if ((initTable == true)) {
                if ((this.tableModeConverterModel != null)) {
                    this.tableModeConverterModel.InitVars();
                }
            }
            this.tableSysCheck = ((SysCheckDataTable)(base.Tables["SysCheck"]));
            if ((initTable == true)) {
                if ((this.tableSysCheck != null)) {
                    this.tableSysCheck.InitVars();
                }
            }
            this.tablePipingThickness = ((PipingThicknessDataTable)(base.Tables["PipingThickness"]));
            if ((initTable == true)) {
                if ((this.tablePipingThickness != null)) {
                    this.tablePipingThickness.InitVars();
                }
            }
            this.tableMaxIDUConnCount = ((MaxIDUConnCountDataTable)(base.Tables["MaxIDUConnCount"]));
            if ((initTable == true)) {
                if ((this.tableMaxIDUConnCount != null)) {
                    this.tableMaxIDUConnCount.InitVars();
                }
            }
        }
    }
}

#pragma warning restore 1591
