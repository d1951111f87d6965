namespace AlteVan {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class db5DataSet : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public override global::System.Data.DataSet Clone() {
            db5DataSet cln = ((db5DataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["BranchSize"] != null)) {
                    base.Tables.Add(new BranchSizeDataTable(ds.Tables["BranchSize"]));
                }
                if ((ds.Tables["BranchType"] != null)) {
                    base.Tables.Add(new BranchTypeDataTable(ds.Tables["BranchType"]));
                }
                if ((ds.Tables["IdusRClass"] != null)) {
                    base.Tables.Add(new IdusRClassDataTable(ds.Tables["IdusRClass"]));
                }
                if ((ds.Tables["modifyID"] != null)) {
                    base.Tables.Add(new modifyIDDataTable(ds.Tables["modifyID"]));
                }
                if ((ds.Tables["odusmodify"] != null)) {
                    base.Tables.Add(new odusmodifyDataTable(ds.Tables["odusmodify"]));
                }
                if ((ds.Tables["Room"] != null)) {
                    base.Tables.Add(new RoomDataTable(ds.Tables["Room"]));
                }
                if ((ds.Tables["Tips"] != null)) {
                    base.Tables.Add(new TipsDataTable(ds.Tables["Tips"]));
                }
                if ((ds.Tables["Resolution"] != null)) {
                    base.Tables.Add(new ResolutionDataTable(ds.Tables["Resolution"]));
                }
                if ((ds.Tables["InResolutionView"] != null)) {
                    base.Tables.Add(new InResolutionViewDataTable(ds.Tables["InResolutionView"]));
                }
                if ((ds.Tables["InSerialView"] != null)) {
                    base.Tables.Add(new InSerialViewDataTable(ds.Tables["InSerialView"]));
                }
                if ((ds.Tables["BranchResolutionView"] != null)) {
                    base.Tables.Add(new BranchResolutionViewDataTable(ds.Tables["BranchResolutionView"]));
                }
                if ((ds.Tables["BranchSort"] != null)) {
                    base.Tables.Add(new BranchSortDataTable(ds.Tables["BranchSort"]));
                }
                if ((ds.Tables["ModeConverterSort"] != null)) {
                    base.Tables.Add(new ModeConverterSortDataTable(ds.Tables["ModeConverterSort"]));
                }
                if ((ds.Tables["IdusmodifyView"] != null)) {
                    base.Tables.Add(new IdusmodifyViewDataTable(ds.Tables["IdusmodifyView"]));
                }
                if ((ds.Tables["area"] != null)) {
                    base.Tables.Add(new areaDataTable(ds.Tables["area"]));
                }
                if ((ds.Tables["BuildingType"] != null)) {
                    base.Tables.Add(new BuildingTypeDataTable(ds.Tables["BuildingType"]));
                }
                if ((ds.Tables["IndoorSerial"] != null)) {
                    base.Tables.Add(new IndoorSerialDataTable(ds.Tables["IndoorSerial"]));
                }
                if ((ds.Tables["IdusBranchTubeTie"] != null)) {
                    base.Tables.Add(new IdusBranchTubeTieDataTable(ds.Tables["IdusBranchTubeTie"]));
                }
                if ((ds.Tables["OdusTubeTie"] != null)) {
                    base.Tables.Add(new OdusTubeTieDataTable(ds.Tables["OdusTubeTie"]));
                }
                if ((ds.Tables["OdusPressure"] != null)) {
                    base.Tables.Add(new OdusPressureDataTable(ds.Tables["OdusPressure"]));
                }
                if ((ds.Tables["OdusCapacity"] != null)) {
                    base.Tables.Add(new OdusCapacityDataTable(ds.Tables["OdusCapacity"]));
                }
                if ((ds.Tables["CalculateParameter"] != null)) {
                    base.Tables.Add(new CalculateParameterDataTable(ds.Tables["CalculateParameter"]));
                }
                if ((ds.Tables["OdusRecommend"] != null)) {
                    base.Tables.Add(new OdusRecommendDataTable(ds.Tables["OdusRecommend"]));
                }
                if ((ds.Tables["OdusSeriesRecommend"] != null)) {
                    base.Tables.Add(new OdusSeriesRecommendDataTable(ds.Tables["OdusSeriesRecommend"]));
                }
                if ((ds.Tables["IdusPressureItem"] != null)) {
                    base.Tables.Add(new IdusPressureItemDataTable(ds.Tables["IdusPressureItem"]));
                }
                if ((ds.Tables["FrostingCoefficient"] != null)) {
                    base.Tables.Add(new FrostingCoefficientDataTable(ds.Tables["FrostingCoefficient"]));
                }
                if ((ds.Tables["CoolingFallHeightCoefficien"] != null)) {
                    base.Tables.Add(new CoolingFallHeightCoefficienDataTable(ds.Tables["CoolingFallHeightCoefficien"]));
                }
                if ((ds.Tables["HeatingMatchCoefficient"] != null)) {
                    base.Tables.Add(new HeatingMatchCoefficientDataTable(ds.Tables["HeatingMatchCoefficient"]));
                }
                if ((ds.Tables["CoolingMatchCoefficient"] != null)) {
                    base.Tables.Add(new CoolingMatchCoefficientDataTable(ds.Tables["CoolingMatchCoefficient"]));
                }
                if ((ds.Tables["HeatingFallHeightCoefficien"] != null)) {
                    base.Tables.Add(new HeatingFallHeightCoefficienDataTable(ds.Tables["HeatingFallHeightCoefficien"]));
                }
                if ((ds.Tables["DesignCondition"] != null)) {
                    base.Tables.Add(new DesignConditionDataTable(ds.Tables["DesignCondition"]));
                }
                if ((ds.Tables["IdusRecommend"] != null)) {
                    base.Tables.Add(new IdusRecommendDataTable(ds.Tables["IdusRecommend"]));
                }
                if ((ds.Tables["CoolingCoefficient"] != null)) {
                    base.Tables.Add(new CoolingCoefficientDataTable(ds.Tables["CoolingCoefficient"]));
                }
                if ((ds.Tables["HeatingCoefficient"] != null)) {
                    base.Tables.Add(new HeatingCoefficientDataTable(ds.Tables["HeatingCoefficient"]));
                }
                if ((ds.Tables["NewWindPressure"] != null)) {
                    base.Tables.Add(new NewWindPressureDataTable(ds.Tables["NewWindPressure"]));
                }
                if ((ds.Tables["CentralControl"] != null)) {
                    base.Tables.Add(new CentralControlDataTable(ds.Tables["CentralControl"]));
                }
                if ((ds.Tables["IdusPressure"] != null)) {
                    base.Tables.Add(new IdusPressureDataTable(ds.Tables["IdusPressure"]));
                }
                if ((ds.Tables["odus_im"] != null)) {
                    base.Tables.Add(new odus_imDataTable(ds.Tables["odus_im"]));
                }
                if ((ds.Tables["AttibuteSeting"] != null)) {
                    base.Tables.Add(new AttibuteSetingDataTable(ds.Tables["AttibuteSeting"]));
                }
                if ((ds.Tables["IdusCapacity"] != null)) {
                    base.Tables.Add(new IdusCapacityDataTable(ds.Tables["IdusCapacity"]));
                }
                if ((ds.Tables["ImperialUnit"] != null)) {
                    base.Tables.Add(new ImperialUnitDataTable(ds.Tables["ImperialUnit"]));
                }
                if ((ds.Tables["idus_im"] != null)) {
                    base.Tables.Add(new idus_imDataTable(ds.Tables["idus_im"]));
                }
                if ((ds.Tables["OdusImportParameter"] != null)) {
                    base.Tables.Add(new OdusImportParameterDataTable(ds.Tables["OdusImportParameter"]));
                }
                if ((ds.Tables["idus"] != null)) {
                    base.Tables.Add(new idusDataTable(ds.Tables["idus"]));
                }
                if ((ds.Tables["IdusSpecNewWind"] != null)) {
                    base.Tables.Add(new IdusSpecNewWindDataTable(ds.Tables["IdusSpecNewWind"]));
                }
                if ((ds.Tables["odus"] != null)) {
                    base.Tables.Add(new odusDataTable(ds.Tables["odus"]));
                }
                if ((ds.Tables["FH_Capacity"] != null)) {
                    base.Tables.Add(new FH_CapacityDataTable(ds.Tables["FH_Capacity"]));
                }
                if ((ds.Tables["HW_WaterContent"] != null)) {
                    base.Tables.Add(new HW_WaterContentDataTable(ds.Tables["HW_WaterContent"]));
                }
                if ((ds.Tables["Outdoor"] != null)) {
                    base.Tables.Add(new OutdoorDataTable(ds.Tables["Outdoor"]));
                }
                if ((ds.Tables["SysCheckItem"] != null)) {
                    base.Tables.Add(new SysCheckItemDataTable(ds.Tables["SysCheckItem"]));
                }
                if ((ds.Tables["DisplaySeries"] != null)) {
                    base.Tables.Add(new DisplaySeriesDataTable(ds.Tables["DisplaySeries"]));
                }
                if ((ds.Tables["LanguageType"] != null)) {
                    base.Tables.Add(new LanguageTypeDataTable(ds.Tables["LanguageType"]));
                }
                if ((ds.Tables["FunType"] != null)) {
                    base.Tables.Add(new FunTypeDataTable(ds.Tables["FunType"]));
                }
                if ((ds.Tables["OdusDesignCondition"] != null)) {
                    base.Tables.Add(new OdusDesignConditionDataTable(ds.Tables["OdusDesignCondition"]));
                }
                if ((ds.Tables["CoefficientSH"] != null)) {
                    base.Tables.Add(new CoefficientSHDataTable(ds.Tables["CoefficientSH"]));
                }
                if ((ds.Tables["HW_WaterTank"] != null)) {
                    base.Tables.Add(new HW_WaterTankDataTable(ds.Tables["HW_WaterTank"]));
                }
                if ((ds.Tables["HW_Generator"] != null)) {
                    base.Tables.Add(new HW_GeneratorDataTable(ds.Tables["HW_Generator"]));
                }
                if ((ds.Tables["HW_WaterTank_Odus"] != null)) {
                    base.Tables.Add(new HW_WaterTank_OdusDataTable(ds.Tables["HW_WaterTank_Odus"]));
                }
                if ((ds.Tables["HW_WaterBoxVol"] != null)) {
                    base.Tables.Add(new HW_WaterBoxVolDataTable(ds.Tables["HW_WaterBoxVol"]));
                }
                if ((ds.Tables["HW_WaterPipe"] != null)) {
                    base.Tables.Add(new HW_WaterPipeDataTable(ds.Tables["HW_WaterPipe"]));
                }
                if ((ds.Tables["HW_WaterTankMaxQty"] != null)) {
                    base.Tables.Add(new HW_WaterTankMaxQtyDataTable(ds.Tables["HW_WaterTankMaxQty"]));
                }
                if ((ds.Tables["RefrigerantModel"] != null)) {
                    base.Tables.Add(new RefrigerantModelDataTable(ds.Tables["RefrigerantModel"]));
                }
                if ((ds.Tables["OdusLimitCapacity"] != null)) {
                    base.Tables.Add(new OdusLimitCapacityDataTable(ds.Tables["OdusLimitCapacity"]));
                }
                if ((ds.Tables["IdusImportParameter"] != null)) {
                    base.Tables.Add(new IdusImportParameterDataTable(ds.Tables["IdusImportParameter"]));
                }
                if ((ds.Tables["Accessory"] != null)) {
                    base.Tables.Add(new AccessoryDataTable(ds.Tables["Accessory"]));
                }
                if ((ds.Tables["KITModel"] != null)) {
                    base.Tables.Add(new KITModelDataTable(ds.Tables["KITModel"]));
                }
                if ((ds.Tables["BranchModel"] != null)) {
                    base.Tables.Add(new BranchModelDataTable(ds.Tables["BranchModel"]));
                }
                if ((ds.Tables["Series"] != null)) {
                    base.Tables.Add(new SeriesDataTable(ds.Tables["Series"]));
                }
                if ((ds.Tables["IdusPressureItem_im"] != null)) {
                    base.Tables.Add(new IdusPressureItem_imDataTable(ds.Tables["IdusPressureItem_im"]));
                }
                if ((ds.Tables["KITModel_im"] != null)) {
                    base.Tables.Add(new KITModel_imDataTable(ds.Tables["KITModel_im"]));
                }
                if ((ds.Tables["AHUCheck"] != null)) {
                    base.Tables.Add(new AHUCheckDataTable(ds.Tables["AHUCheck"]));
                }
                if ((ds.Tables["ModeConverterModel"] != null)) {
                    base.Tables.Add(new ModeConverterModelDataTable(ds.Tables["ModeConverterModel"]));
                }
                if ((ds.Tables["SysCheck"] != null)) {
                    base.Tables.Add(new SysCheckDataTable(ds.Tables["SysCheck"]));
                }
                if ((ds.Tables["PipingThickness"] != null)) {
                    base.Tables.Add(new PipingThicknessDataTable(ds.Tables["PipingThickness"]));
                }
                if ((ds.Tables["MaxIDUConnCount"] != null)) {
                    base.Tables.Add(new MaxIDUConnCountDataTable(ds.Tables["MaxIDUConnCount"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }
    }
}

#pragma warning restore 1591
