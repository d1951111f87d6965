-- db5: the product data, made into db5.mdb (SQLite) beside the program by the OleDb stand-in.
CREATE TABLE `BranchSize` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE `BranchType` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE `IdusRClass` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE `modifyID` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `SeriesName` TEXT, `ModelName` TEXT, `SortId` INTEGER);
CREATE TABLE `odusmodify` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Type` INTEGER, `OutName` INTEGER, `InTemp` DOUBLE, `OutTemp` DOUBLE, `Capacity` DOUBLE, `Q` DOUBLE);
CREATE TABLE `Room` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Type_Chinese` TEXT, `Type_English` TEXT, `CoolLoad` TEXT, `HeatLoad` TEXT, `WindLoad` TEXT, `MaxLoad` TEXT, `RoomId` INTEGER, `SortNumber` INTEGER, `ListType` INTEGER, `lang_id` INTEGER, `Comment_Chinese` TEXT, `PrimaryKey` TEXT);
CREATE TABLE `Tips` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE `Resolution` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Level` TEXT, `Remark` TEXT);
CREATE TABLE `InResolutionView` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE `InSerialView` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE `BranchResolutionView` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE `BranchSort` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Sort` TEXT, `SortCN` TEXT, `SortEN` TEXT, `ImageName` TEXT, `Level` INTEGER, `Type` INTEGER, `DisplayOrder` INTEGER, `IsDisPlay` INTEGER, `Remark` TEXT);
CREATE TABLE `ModeConverterSort` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Sort` TEXT, `SortCN` TEXT, `SortEN` TEXT, `ImageName` TEXT, `Level` INTEGER, `SplitCount` INTEGER, `DisplayOrder` INTEGER, `IsDisPlay` INTEGER, `Remark` TEXT);
CREATE TABLE `IdusmodifyView` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE `area` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Area_ID` INTEGER, `Name` TEXT, `OutDoor_Default` TEXT, `Series_Default` TEXT, `Unit_Default` INTEGER);
CREATE TABLE `BuildingType` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `BuildingType_Ch` TEXT, `BuildingType_En` TEXT, `BuildingType_ID` INTEGER, `Display_Order` INTEGER, `Type` INTEGER, `Remark` TEXT, `lang_id` INTEGER);
CREATE TABLE `IndoorSerial` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Serial` TEXT, `SubSerial` TEXT, `SubSerialEN` TEXT, `ImageName` TEXT, `Level` INTEGER, `lang_id` INTEGER, `Remark` TEXT, `DisplayOrder` INTEGER, `IsDisPlay` INTEGER);
CREATE TABLE `IdusBranchTubeTie` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `AreaId` INTEGER, `Type` INTEGER, `MinEnergy` TEXT, `MaxEnergy` TEXT, `LTubeDiameter` TEXT, `GTubeDiameter1` TEXT, `GTubeDiameter2` TEXT);
CREATE TABLE `OdusTubeTie` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `AreaId` INTEGER, `Type` INTEGER, `MinEnergy` TEXT, `MaxEnergy` TEXT, `LTubeDiameter` TEXT, `GTubeDiameter1` TEXT, `GTubeDiameter2` TEXT);
CREATE TABLE `OdusPressure` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Series` TEXT, `OdusModel` TEXT, `Pressure_Optional` TEXT, `Description` TEXT, `IsRecommend` BOOLEAN);
CREATE TABLE `OdusCapacity` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE `CalculateParameter` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Value` TEXT, `OtherValue` TEXT, `ParaRangeMin` TEXT, `ParaRangeMax` TEXT, `OtherMin` TEXT, `OtherMax` TEXT, `ParaType` TEXT, `CalculateValue` TEXT);
CREATE TABLE `OdusRecommend` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `AreaId` INTEGER, `IdusName` TEXT, `OdusName` TEXT, `IsRecommend` BOOLEAN);
CREATE TABLE `OdusSeriesRecommend` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `FuncType` INTEGER, `AreaId` INTEGER, `Model` TEXT, `BuildingTypeID` TEXT, `IsRecommend` BOOLEAN);
CREATE TABLE `IdusPressureItem` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `IdusPressureId` INTEGER, `Model` TEXT, `DefaultPressure` TEXT, `Pressure_Optional` TEXT, `CapacityMin` DOUBLE, `CapacityMax` DOUBLE, `Desctiption` TEXT, `IndoorSerialId` INTEGER, `Hz` DOUBLE);
CREATE TABLE `FrostingCoefficient` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `OutDBT_H` DOUBLE, `Coefficient` DOUBLE);
CREATE TABLE `CoolingFallHeightCoefficien` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `SeriesType` INTEGER, `Capacity` TEXT, `FallHeight` DOUBLE, `PipeLength` DOUBLE, `Coefficien` DOUBLE);
CREATE TABLE `HeatingMatchCoefficient` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `DistributionRate` DOUBLE, `Odoor_WBT` DOUBLE, `InDBT` DOUBLE, `TC` DOUBLE, `PI` DOUBLE);
CREATE TABLE `CoolingMatchCoefficient` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `DistributionRate` DOUBLE, `Odoor_DBT` DOUBLE, `InDBT` DOUBLE, `TC` DOUBLE, `PI` DOUBLE);
CREATE TABLE `HeatingFallHeightCoefficien` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `SeriesType` INTEGER, `Capacity` TEXT, `FallHeight` DOUBLE, `PipeLength` DOUBLE, `Coefficien` DOUBLE);
CREATE TABLE `DesignCondition` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `IsCooling` INTEGER, `OutDBT` TEXT, `OutWBT` TEXT, `InDBT` TEXT, `InWBT` TEXT, `InRelativeHumidity` TEXT, `FuncType` INTEGER, `OutRelativeHumidity` TEXT);
CREATE TABLE `IdusRecommend` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `AreaId` INTEGER, `RoomId` INTEGER, `IndoorSerialId` INTEGER, `IdusName` TEXT, `Freq` DOUBLE, `Phase` DOUBLE, `Volt` TEXT, `DisPlay` INTEGER, `IsRecommend` BOOLEAN);
CREATE TABLE `CoolingCoefficient` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `I_RelHumid` DOUBLE, `Odoor_DBT` DOUBLE, `InDBT_19` DOUBLE, `InDBT_20` DOUBLE, `InDBT_21` DOUBLE, `InDBT_22` DOUBLE, `InDBT_23` DOUBLE, `InDBT_24` DOUBLE, `InDBT_25` DOUBLE, `InDBT_26` DOUBLE, `InDBT_27` DOUBLE, `InDBT_28` DOUBLE, `InDBT_29` DOUBLE, `InDBT_30` DOUBLE, `InDBT_31` DOUBLE, `InDBT_32` DOUBLE, `InDBT_33` DOUBLE);
CREATE TABLE `HeatingCoefficient` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `I_RelHumid` DOUBLE, `Odoor_DBT` DOUBLE, `InDBT_15` DOUBLE, `InDBT_16` DOUBLE, `InDBT_17` DOUBLE, `InDBT_18` DOUBLE, `InDBT_19` DOUBLE, `InDBT_20` DOUBLE, `InDBT_21` DOUBLE, `InDBT_22` DOUBLE, `InDBT_23` DOUBLE);
CREATE TABLE `NewWindPressure` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `AreaId` INTEGER, `Model` TEXT, `IsRecommend` BOOLEAN, `Pressure` DOUBLE);
CREATE TABLE `CentralControl` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `ControlNameCN` TEXT, `ControlNameEN` TEXT, `Model` TEXT, `UnitType` INTEGER, `AreaID` INTEGER, `MaxIdusCount` INTEGER, `MaxFloorCount` INTEGER, `PicName` TEXT, `RemarkCN` TEXT, `RemarkEN` TEXT, `lang_id` INTEGER);
CREATE TABLE `IdusPressure` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `DisPlay` INTEGER, `IndoorSerialId` INTEGER, `Remark` TEXT, `AreaID` INTEGER, `Type` INTEGER);
CREATE TABLE `odus_im` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Name` TEXT, `SeriesName` TEXT, `FuncType` TEXT, `Freq` TEXT, `Volt` TEXT, `Breaker` TEXT, `Climate` TEXT, `Components` TEXT, `Compressor` TEXT, `ConMethod` TEXT, `Con_Boards` TEXT, `CoolCap` TEXT, `CtrlMode` TEXT, `DimInstall` TEXT, `FitTFA` TEXT, `GPipe_Unit` TEXT, `GasPipeDia` TEXT, `HPGasPipeDia` TEXT, `HeatCap` TEXT, `Height` TEXT, `Length` TEXT, `LiPipeDia` TEXT, `LtHtCap` TEXT, `LtHtRatedCurr` TEXT, `LtHtRatedPow` TEXT, `MCA` TEXT, `MOP` TEXT, `MaxIDUs` TEXT, `ModulesBranchName` TEXT, `Moisture_pro` TEXT, `NameCN` TEXT, `NameCustomer` TEXT, `Noise` TEXT, `PDF_Name` TEXT, `PLineCount` TEXT, `PLineDia` TEXT, `PacDim_D` TEXT, `PacDim_H` TEXT, `PacDim_W` TEXT, `Phases` TEXT, `Pic_Name` TEXT, `RatedCoCurr` TEXT, `RatedCoPower` TEXT, `RatedHtCurr` TEXT, `RatedHtPower` TEXT, `RefVol` TEXT, `Refrigerant` TEXT, `Weight` TEXT, `Width` TEXT);
CREATE TABLE `AttibuteSeting` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `AttributeName` TEXT, `AttributeZH` TEXT, `AttributeEN` TEXT, `Type` INTEGER, `IsMetric` BOOLEAN, `SortNumber` INTEGER, `TransType` INTEGER, `SplitString` TEXT);
CREATE TABLE `IdusCapacity` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Area_ID` INTEGER, `MaxCapacity` DOUBLE, `IdusCapacity` DOUBLE, `MinCapacity` DOUBLE, `ConductingSectional` DOUBLE, `GroundSectional` DOUBLE, `Type` DOUBLE);
CREATE TABLE `ImperialUnit` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE `idus_im` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Name` TEXT, `NameCN` TEXT, `SeriesName` TEXT, `FuncType` TEXT, `Class` TEXT, `Freq` TEXT, `CoolCap` DOUBLE, `HeatCap` DOUBLE, `Breaker` TEXT, `PLineDia` DOUBLE);
CREATE TABLE `OdusImportParameter` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `OdusName` TEXT, `PictureName` TEXT);
CREATE TABLE `idus` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `AreaID` INTEGER, `Name` TEXT, `NameCN` TEXT, `NameCustomer` TEXT, `SeriesName` TEXT, `Class` TEXT, `Freq` DOUBLE, `FuncType` DOUBLE, `CoolCap` DOUBLE, `HeatCap` DOUBLE, `AddRefrigerant` DOUBLE, `AdjSurPres` DOUBLE, `AiHeatPower` DOUBLE, `AiHeat_Curr` DOUBLE, `Breaker` TEXT, `Comment` TEXT, `ConMethod` TEXT, `CorrOne` TEXT, `DPipe_Unit` TEXT, `DrPipeODia` TEXT, `DrPipeThickness` DOUBLE, `Drain_pipeDia` TEXT, `Drain_pipeThic` DOUBLE, `Fan_Curr` DOUBLE, `Fan_Power` TEXT, `GPipe_Unit` TEXT, `GasPipeDia` TEXT, `Height` TEXT, `HighPressure` DOUBLE, `Kit_Line` TEXT, `Length` TEXT, `LiPipeDia` TEXT, `MCA` TEXT, `MOP` TEXT, `Model` TEXT, `Noise` DOUBLE, `PDF_Name` TEXT, `PLineCount` DOUBLE, `PLineDia` DOUBLE, `PacDim_D` TEXT, `PacDim_H` TEXT, `PacDim_W` TEXT, `Phases` DOUBLE, `Refrigerant` TEXT, `StaSurPres` DOUBLE, `Static_Pressure` TEXT, `Volt` TEXT, `Weight` TEXT, `Width` TEXT, `WindVol` TEXT, `WindVol_L` TEXT, `WindVol_M` TEXT, `_Anti_electric_shock_protect_type` TEXT);
CREATE TABLE `IdusSpecNewWind` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE `odus` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `AreaID` INTEGER, `Name` TEXT, `NameCN` TEXT, `SeriesName` TEXT, `Freq` DOUBLE, `FuncType` DOUBLE, `Volt` TEXT, `Phases` DOUBLE, `CoolCap` DOUBLE, `HeatCap` DOUBLE, `IsCN` INTEGER, `Breaker` TEXT, `Climate` TEXT, `Components` TEXT, `Compressor` TEXT, `ConMethod` TEXT, `Con_Boards` DOUBLE, `CtrlMode` DOUBLE, `DimInstall` TEXT, `FitTFA` DOUBLE, `GPipe_Unit` TEXT, `GasPipeDia` DOUBLE, `HPGasPipeDia` DOUBLE, `Height` TEXT, `IsHeat` INTEGER, `Length` TEXT, `LiPipeDia` DOUBLE, `LtHtCap` DOUBLE, `LtHtRatedCurr` DOUBLE, `LtHtRatedPow` DOUBLE, `MA2` INTEGER, `MCA` TEXT, `MOP` TEXT, `MaxIDUs` DOUBLE, `ModulesBranchName` TEXT, `Moisture_pro` TEXT, `NameCustomer` TEXT, `Noise` DOUBLE, `PLineCount` DOUBLE, `PLineDia` DOUBLE, `PacDim_D` TEXT, `PacDim_H` TEXT, `PacDim_W` TEXT, `Pic_Name` TEXT, `RatedCoCurr` DOUBLE, `RatedCoPower` DOUBLE, `RatedHtCurr` DOUBLE, `RatedHtPower` DOUBLE, `RefVol` DOUBLE, `Refrigerant` TEXT, `TypeFAC` INTEGER, `Weight` DOUBLE, `Width` TEXT, `sType` INTEGER);
CREATE TABLE `FH_Capacity` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `RoomID` INTEGER, `BuildingTypeID` INTEGER, `Capacity` DOUBLE, `Description` TEXT, `Type` INTEGER, `CapacityMin` DOUBLE, `CapacityMax` DOUBLE);
CREATE TABLE `HW_WaterContent` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `BuildingTypeId` INTEGER, `WaterContent` DOUBLE, `MinWater` INTEGER, `MaxWater` INTEGER, `MaxUsageRate` DOUBLE);
CREATE TABLE `Outdoor` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Outdoor_ID` INTEGER, `Name_Chinese` TEXT, `Name_English` TEXT, `AreaID` INTEGER, `OdusSeries` TEXT, `IsStandard` INTEGER, `DisplayOrder` INTEGER, `Voltage` TEXT, `Remark` TEXT);
CREATE TABLE `SysCheckItem` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `SysCheckId` INTEGER, `SortNumber` INTEGER, `CheckType` INTEGER, `CheckValue` TEXT, `Title` TEXT, `OdusModels` TEXT, `OdusCoolCaps` TEXT, `OutdoorIds` TEXT, `Description` TEXT);
CREATE TABLE `DisplaySeries` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Type` INTEGER, `SeriesId` INTEGER, `AreaId` INTEGER, `FunType` INTEGER, `IsEnabled` BOOLEAN);
CREATE TABLE `LanguageType` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `LanguageName` TEXT, `LanguageCode` TEXT);
CREATE TABLE `FunType` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `AreaId` INTEGER, `FunTypeId` INTEGER, `FunTypeNameCN` TEXT, `FunTypeNameEN` TEXT, `IsDisPlay` INTEGER);
CREATE TABLE `OdusDesignCondition` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `LangID` INTEGER, `RegionID` INTEGER, `MaxInDBT` DOUBLE, `MaxOutDBT` DOUBLE, `MinInDBT` DOUBLE, `MinOutDBT` DOUBLE);
CREATE TABLE `CoefficientSH` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Serial` TEXT, `GroupID` INTEGER, `Capacity` DOUBLE, `I_RelHumid` DOUBLE, `InDBT_20` DOUBLE, `InDBT_21` DOUBLE, `InDBT_22` DOUBLE, `InDBT_23` DOUBLE, `InDBT_24` DOUBLE, `InDBT_25` DOUBLE, `InDBT_26` DOUBLE, `InDBT_27` DOUBLE, `InDBT_28` DOUBLE, `InDBT_29` DOUBLE, `InDBT_30` DOUBLE, `InDBT_31` DOUBLE, `InDBT_32` DOUBLE, `InDBT_33` DOUBLE, `InDBT_34` DOUBLE, `Odoor_DBT` DOUBLE);
CREATE TABLE `HW_WaterTank` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Class` TEXT, `Name` TEXT, `NameCustomer` TEXT, `Volume` DOUBLE);
CREATE TABLE `HW_Generator` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Type` INTEGER, `Freq` DOUBLE, `IsCN` INTEGER, `Name` TEXT, `NameCustomer` TEXT);
CREATE TABLE `HW_WaterTank_Odus` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `WaterTankModel` TEXT, `OdusModel` TEXT, `IsCollocation` INTEGER);
CREATE TABLE `HW_WaterBoxVol` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE `HW_WaterPipe` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `WaterTankModel` TEXT, `PipeModel` TEXT);
CREATE TABLE `HW_WaterTankMaxQty` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `OdusModel` TEXT, `MaxQty` INTEGER);
CREATE TABLE `RefrigerantModel` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Type` INTEGER, `OdusModel` TEXT);
CREATE TABLE `OdusLimitCapacity` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Model` TEXT, `FHCapacity` DOUBLE);
CREATE TABLE `IdusImportParameter` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `IdusName` TEXT, `PictureName` TEXT);
CREATE TABLE `Accessory` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `AreaId` INTEGER, `IsFan` INTEGER, `Model` TEXT, `Name` TEXT, `NameCN` TEXT, `BPLX` TEXT, `BPXH` TEXT, `BPXHCustomer` TEXT, `JS` TEXT, `XK` TEXT, `XKCustomer` TEXT, `YK` TEXT, `YKCustomer` TEXT);
CREATE TABLE `KITModel` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `AreaID` INTEGER, `Name` TEXT, `Model` TEXT, `CoolCap` DOUBLE, `HeatCap` DOUBLE, `CoolCap_Min` DOUBLE, `CoolCap_Max` DOUBLE, `HeatCap_Min` DOUBLE, `HeatCap_Max` DOUBLE, `WindVol_Min` DOUBLE, `WindVol_Max` DOUBLE, `Cubage_Min` DOUBLE, `Cubage_Max` DOUBLE, `Capacity` DOUBLE, `Cap_Switch` DOUBLE, `CorrOne` TEXT, `Line_Cur` TEXT, `IsComponent` BOOLEAN);
CREATE TABLE `BranchModel` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `AreaId` INTEGER, `BranchModel` TEXT, `BranchModelCustomer` TEXT, `LoadMax` TEXT, `LoadMin` TEXT, `SplitCount` INTEGER, `Type` INTEGER, `OdusModels` TEXT);
CREATE TABLE `Series` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Series_ID` INTEGER, `Name_Chinese` TEXT, `Name_English` TEXT, `AreaID` INTEGER);
CREATE TABLE `IdusPressureItem_im` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE `KITModel_im` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE `AHUCheck` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Model` TEXT, `Cap_Switch` TEXT);
CREATE TABLE `ModeConverterModel` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `AreaId` INTEGER, `Model` TEXT, `Frequency` INTEGER, `SplitCount` INTEGER, `OduType` TEXT, `Breaker` TEXT, `Voltage` TEXT, `PLineCount` INTEGER, `PLineDia` DOUBLE);
CREATE TABLE `SysCheck` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Model` TEXT, `Type` INTEGER);
CREATE TABLE `PipingThickness` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `Caliber` TEXT, `PipingType` TEXT, `Thickness_metric` TEXT, `Thickness_im` TEXT);
CREATE TABLE `MaxIDUConnCount` (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `SeriesType` INTEGER, `Capacity` DOUBLE, `MaxCount` INTEGER);
-- sample rows (invented)
INSERT INTO `area` (`Area_ID`,`Name`,`OutDoor_Default`,`Series_Default`,`Unit_Default`) VALUES (1,'Asia','1','1',0),(2,'North America','2','2',1),(3,'Europe','3','1',0);
INSERT INTO `Series` (`Series_ID`,`Name_Chinese`,`Name_English`,`AreaID`) VALUES (1,'多联机 V系列','Multi V series',1),(2,'多联机 V系列 北美','Multi V series NA',2),(3,'热回收系列','Heat recovery series',1);
INSERT INTO `Outdoor` (`Outdoor_ID`,`Name_Chinese`,`Name_English`,`AreaID`,`OdusSeries`,`IsStandard`,`DisplayOrder`,`Voltage`,`Remark`) VALUES
 (1,'V系列','V series',1,'VS',1,1,'380-415V','标准系列'),(2,'V系列北美','V series NA',2,'VSN',1,2,'208-230V','North America'),(3,'热回收','Heat recovery',1,'VHR',0,3,'380-415V','');
INSERT INTO `odus` (`AreaID`,`Name`,`NameCN`,`NameCustomer`,`SeriesName`,`Freq`,`FuncType`,`Volt`,`Phases`,`CoolCap`,`HeatCap`,`IsCN`,`MA2`,`IsHeat`,`TypeFAC`,`sType`,`MaxIDUs`,`Weight`,`Noise`,`Height`,`Width`,`Length`,`Refrigerant`,`GasPipeDia`,`LiPipeDia`,`HPGasPipeDia`,`Pic_Name`,`ModulesBranchName`,`Breaker`,`MCA`,`MOP`,`RefVol`,`GPipe_Unit`) VALUES
 (1,'VO-120W','V外机120','VO-120W','VS',50,1,'380-415',3,12.0,13.5,0,0,1,1,0,7,180,56,'1615','930','765','R410A',22.2,12.7,19.05,'vo120.png','','32A','22','32',5.2,'mm'),
 (1,'VO-224W','V外机224','VO-224W','VS',50,1,'380-415',3,22.4,25.0,0,0,1,1,0,13,230,58,'1615','1340','765','R410A',22.2,9.52,19.05,'vo224.png','','40A','30','40',8.0,'mm'),
 (1,'VO-280W','V外机280','VO-280W','VS',50,1,'380-415',3,28.0,31.5,0,0,1,1,0,16,250,60,'1615','1340','765','R410A',25.4,12.7,22.2,'vo280.png','','50A','36','50',9.5,'mm'),
 (1,'VO-224C','V外机224单冷','VO-224C','VS',50,0,'380-415',3,22.4,0,0,0,0,1,0,13,225,58,'1615','1340','765','R410A',22.2,9.52,19.05,'vo224.png','','40A','30','40',8.0,'mm'),
 (2,'VO-120N','VO-120N','VO-120N','VSN',60,1,'208-230',1,12.0,13.5,2,0,1,1,0,7,175,56,'1615','930','765','R410A',22.2,12.7,19.05,'vo120.png','','40A','28','40',5.2,'inch');
INSERT INTO `idus` (`AreaID`,`Name`,`NameCN`,`NameCustomer`,`SeriesName`,`Class`,`Freq`,`FuncType`,`CoolCap`,`HeatCap`,`Volt`,`Phases`,`Model`,`Refrigerant`,`GasPipeDia`,`LiPipeDia`,`Noise`,`Weight`,`Height`,`Width`,`Length`,`WindVol`,`CorrOne`,`Kit_Line`,`PDF_Name`) VALUES
 (1,'VX-22D','V内机风管22','VX-22D','Duct','Duct',50,1,2.2,2.5,'220-240',1,'VX-22D','R410A','9.52','6.35',28,18,'200','700','450','450','',' ','N/A'),
 (1,'VX-28D','V内机风管28','VX-28D','Duct','Duct',50,1,2.8,3.2,'220-240',1,'VX-28D','R410A','9.52','6.35',29,18,'200','700','450','500','','','N/A'),
 (1,'VX-36D','V内机风管36','VX-36D','Duct','Duct',50,1,3.6,4.0,'220-240',1,'VX-36D','R410A','12.7','6.35',31,21,'200','900','450','600','','','N/A'),
 (1,'VX-56C','V内机卡式56','VX-56C','Cassette','Home',50,1,5.6,6.3,'220-240',1,'VX-56C','R410A','12.7','6.35',35,24,'260','840','840','900','','','N/A'),
 (1,'VX-71C','V内机卡式71','VX-71C','Cassette','Cassette',50,1,7.1,8.0,'220-240',1,'VX-71C','R410A','15.88','9.52',38,26,'260','840','840','1200','','','N/A'),
 (1,'KIT-140','KIT-140','KIT-140','AHUKIT','AHUKIT',50,1,14.0,16.0,'220-240',1,'KIT-140','R410A','15.88','9.52',0,12,'380','520','180','0','','','N/A'),
 (2,'VX-28N','VX-28N','VX-28N','Duct','Duct',60,1,2.8,3.2,'208-230',1,'VX-28N','R410A','9.52','6.35',29,18,'200','700','450','500','','','N/A');
INSERT INTO `KITModel` (`AreaID`,`Name`,`Model`,`CoolCap`,`HeatCap`,`CoolCap_Min`,`CoolCap_Max`,`HeatCap_Min`,`HeatCap_Max`,`WindVol_Min`,`WindVol_Max`,`Cubage_Min`,`Cubage_Max`,`Capacity`,`Cap_Switch`,`CorrOne`,`Line_Cur`,`IsComponent`) VALUES
 (1,'KIT-140','KIT-140',14.0,16.0,11.2,16.0,12.5,18.0,1800,2800,1.2,2.0,14.0,1,'','1',0),
 (1,'KIT-280','KIT-280',28.0,31.5,22.4,33.5,25.0,37.5,3600,5600,2.4,4.0,28.0,2,'','2',0),
 (2,'KIT-140+KIT-140','KIT-140+KIT-140',28.0,32.0,22.4,32.0,25.0,36.0,3600,5600,2.4,4.0,28.0,1,'KIT-140','3',1);
INSERT INTO `Room` (`Type_Chinese`,`Type_English`,`CoolLoad`,`HeatLoad`,`WindLoad`,`MaxLoad`,`RoomId`,`SortNumber`,`ListType`,`lang_id`,`Comment_Chinese`,`PrimaryKey`) VALUES
 ('客厅','Living room','180','140','30','220',1,1,1,0,'','1'),
 ('卧室','Bedroom','150','120','25','180',2,2,1,0,'','2'),
 ('书房','Study','160','120','25','190',3,3,1,0,'','3'),
 ('办公室','Office','170','110','40','210',4,4,1,0,'','4'),
 ('会议室','Meeting room','250','150','60','300',5,5,1,0,'','5'),
 ('餐厅','Restaurant','280','160','70','330',6,6,1,0,'','6');
INSERT INTO `CentralControl` (`ControlNameCN`,`ControlNameEN`,`Model`,`UnitType`,`AreaID`,`MaxIdusCount`,`MaxFloorCount`,`PicName`,`RemarkCN`,`RemarkEN`,`lang_id`) VALUES
 ('集中控制器','Central controller','CC-64',0,1,64,8,'cc64.png','最多64台室内机','Up to 64 indoor units',0),
 ('集中控制器','Central controller','CC-128',0,1,128,16,'cc128.png','最多128台室内机','Up to 128 indoor units',0),
 ('触摸屏控制器','Touch controller','TC-256',1,2,256,32,'tc256.png','最多256台室内机','Up to 256 indoor units',0);
INSERT INTO `IndoorSerial` (`ID`,`Serial`,`SubSerial`,`SubSerialEN`,`ImageName`,`Level`,`lang_id`,`Remark`,`DisplayOrder`,`IsDisPlay`) VALUES
 (1,'Duct','风管机','Duct','duct.png',1,0,'',1,1),(2,'Cassette','卡式机','Cassette','cassette.png',1,0,'',2,1),(3,'AHUKIT','AHU KIT','AHU KIT','kit.png',1,0,'',3,1),
 (4,'WaterIn','水箱','Water tank','tank.png',1,0,'',4,1),(5,'FloorHeating','地暖','Floor heating','floor.png',1,0,'',5,1);
INSERT INTO `DisplaySeries` (`Type`,`SeriesId`,`AreaId`,`FunType`,`IsEnabled`) VALUES (6,1,1,1,1),(6,2,1,1,1),(6,3,1,1,1),(6,4,1,4,1),(6,5,1,4,1),(1,1,1,1,1),(2,2,1,1,1),(8,1,1,1,1);
INSERT INTO `IdusPressure` (`DisPlay`,`IndoorSerialId`,`Remark`,`AreaID`,`Type`) VALUES (1,1,'',1,1),(2,1,'',1,1);
INSERT INTO `IdusPressureItem` (`IdusPressureId`,`Model`,`DefaultPressure`,`Pressure_Optional`,`CapacityMin`,`CapacityMax`,`Desctiption`,`IndoorSerialId`,`Hz`) VALUES
 (1,'VX-22D','30','0~50',2.2,3.6,'',1,50),(1,'VX-28D','30','0~50',2.2,3.6,'',1,50),(2,'VX-36D','50','10~100',3.6,7.1,'',1,50);
INSERT INTO `BranchSort` (`ID`,`Sort`,`SortCN`,`SortEN`,`ImageName`,`Level`,`Type`,`DisplayOrder`,`IsDisPlay`,`Remark`) VALUES
 (1,'Y-Branch','Y型分歧管','Y branch','ybranch.png',1,1,1,1,''),(2,'T-Branch','T型分歧管','T branch','tbranch.png',1,2,2,1,''),(3,'Distributor','分配器','Distributor','dist.png',1,3,3,1,'');
INSERT INTO `ModeConverterSort` (`ID`,`Sort`,`SortCN`,`SortEN`,`ImageName`,`Level`,`SplitCount`,`DisplayOrder`,`IsDisPlay`,`Remark`) VALUES (1,'MC-1','模式转换器1','Mode converter 1','mc1.png',1,1,1,1,''),(2,'MC-4','模式转换器4','Mode converter 4','mc4.png',1,4,2,1,'');
INSERT INTO `Resolution` (`ID`,`Level`,`Remark`) VALUES (1,'1','');
INSERT INTO `BuildingType` (`BuildingType_Ch`,`BuildingType_En`,`BuildingType_ID`,`Display_Order`,`Type`,`Remark`,`lang_id`) VALUES ('住宅','Residence',1,1,0,'',0),('办公楼','Office building',2,2,0,'',0),('酒店','Hotel',3,3,0,'',0),('住宅','Residence',1,1,1,'',0);
INSERT INTO `OdusImportParameter` (`OdusName`,`PictureName`) VALUES ('VO-120W','vo120.png'),('VO-224W','vo224.png');
INSERT INTO `OdusRecommend` (`AreaId`,`IdusName`,`OdusName`,`IsRecommend`) VALUES (1,'VX-28D','VO-120W',1),(1,'VX-56C','VO-224W;VO-280W',0);
INSERT INTO `odusmodify` (`Type`,`OutName`,`InTemp`,`OutTemp`,`Capacity`,`Q`) VALUES (1,1,27,35,100,12.0),(1,1,27,35,50,6.3),(2,1,20,7,100,13.5);
INSERT INTO `LanguageType` (`LanguageName`,`LanguageCode`) VALUES ('中文','lang-zh'),('English','lang-en');
INSERT INTO `CalculateParameter` (`Value`,`OtherValue`,`ParaRangeMin`,`ParaRangeMax`,`OtherMin`,`OtherMax`,`ParaType`,`CalculateValue`) VALUES ('1','-','0','30','-','-','1','0.022'),('2','-','30','60','-','-','1','0.054'),('3','-','0','10','-','-','2','1.0');
INSERT INTO `RefrigerantModel` (`Type`,`OdusModel`) VALUES (1,'VO-120W,VO-224W'),(2,'VO-280W');
INSERT INTO `DesignCondition` (`IsCooling`,`OutDBT`,`OutWBT`,`InDBT`,`InWBT`,`InRelativeHumidity`,`FuncType`,`OutRelativeHumidity`) VALUES (0,'-5~48','-','16~32','14~24','30~80',1,'-'),(1,'-20~24','-20~18','15~27','-','30~80',1,'30~90');
INSERT INTO `IdusCapacity` (`Area_ID`,`MaxCapacity`,`IdusCapacity`,`MinCapacity`,`ConductingSectional`,`GroundSectional`,`Type`) VALUES (1,3.0,10,0,1.5,1.5,1),(1,6.0,16,3.0,2.5,2.5,1),(1,12.0,25,6.0,4,4,1);
INSERT INTO `OdusPressure` (`Series`,`OdusModel`,`Pressure_Optional`,`Description`,`IsRecommend`) VALUES ('VS','VO-120W','0~40','',1),('VS','VO-224W,VO-280W','0~80','',1);
INSERT INTO `ModeConverterModel` (`AreaId`,`Model`,`Frequency`,`SplitCount`,`OduType`,`Breaker`,`Voltage`,`PLineCount`,`PLineDia`) VALUES (1,'MC-1',50,1,'VHR','6A','220-240',3,1.5),(1,'MC-4',50,4,'VHR','10A','220-240',3,1.5);
INSERT INTO `IdusImportParameter` (`IdusName`,`PictureName`) VALUES ('VX-28D','duct.png'),('VX-56C','cassette.png');
INSERT INTO `FH_Capacity` (`RoomID`,`BuildingTypeID`,`Capacity`,`Description`,`Type`,`CapacityMin`,`CapacityMax`) VALUES (1,1,80,'',1,60,100),(2,1,70,'',1,50,90);
INSERT INTO `HW_WaterContent` (`BuildingTypeId`,`WaterContent`,`MinWater`,`MaxWater`,`MaxUsageRate`) VALUES (1,60,40,80,0.7),(3,120,80,160,0.5);
INSERT INTO `AttibuteSeting` (`AttributeName`,`AttributeZH`,`AttributeEN`,`Type`,`IsMetric`,`SortNumber`,`TransType`,`SplitString`) VALUES ('CoolCap','制冷量','Cooling capacity',1,1,1,1,''),('HeatCap','制热量','Heating capacity',1,1,2,1,''),('Noise','噪音','Noise',1,1,3,0,'');
INSERT INTO `FunType` (`AreaId`,`FunTypeId`,`FunTypeNameCN`,`FunTypeNameEN`,`IsDisPlay`) VALUES (1,1,'热泵','Heat pump',1),(1,0,'单冷','Cooling only',1),(1,4,'热水','Hot water',1),(2,1,'热泵','Heat pump',1);
INSERT INTO `FrostingCoefficient` (`OutDBT_H`,`Coefficient`) VALUES (-7,0.88),(-5,0.86),(0,0.84),(2,0.85),(5,0.92);
INSERT INTO `IdusRecommend` (`AreaId`,`RoomId`,`IndoorSerialId`,`IdusName`,`Freq`,`Phase`,`Volt`,`DisPlay`,`IsRecommend`) VALUES (1,1,2,'VX-56C',50,1,'220-240',1,1),(1,2,1,'VX-28D',50,1,'220-240',1,1);
INSERT INTO `HW_Generator` (`Type`,`Freq`,`IsCN`,`Name`,`NameCustomer`) VALUES (1,50,0,'HG-80','HG-80'),(2,50,0,'HT-80','HT-80');
INSERT INTO `HW_WaterTank` (`Class`,`Name`,`NameCustomer`,`Volume`) VALUES ('1','WT-200','WT-200',200),('1','WT-300','WT-300',300);
INSERT INTO `HW_WaterTank_Odus` (`WaterTankModel`,`OdusModel`,`IsCollocation`) VALUES ('WT-200','VO-120W',2),('WT-300','VO-224W',2);
INSERT INTO `HW_WaterTankMaxQty` (`OdusModel`,`MaxQty`) VALUES ('VO-120W',1),('VO-224W',2),('VO-280W',2);
INSERT INTO `HW_WaterPipe` (`WaterTankModel`,`PipeModel`) VALUES ('WT-200','DN20'),('WT-300','DN25');
INSERT INTO `CoolingFallHeightCoefficien` (`SeriesType`,`Capacity`,`FallHeight`,`PipeLength`,`Coefficien`) VALUES (0,'|120|224|280|',0,10,1.0),(0,'|120|224|280|',10,50,0.95),(0,'|120|224|280|',30,100,0.9);
INSERT INTO `HeatingFallHeightCoefficien` (`SeriesType`,`Capacity`,`FallHeight`,`PipeLength`,`Coefficien`) VALUES (0,'|120|224|280|',0,10,1.0),(0,'|120|224|280|',10,50,0.97),(0,'|120|224|280|',30,100,0.93);
INSERT INTO `CoolingMatchCoefficient` (`DistributionRate`,`Odoor_DBT`,`InDBT`,`TC`,`PI`) VALUES (1.0,35,19,1.0,1.0),(1.2,35,19,1.05,1.08),(0.8,35,19,0.9,0.85);
INSERT INTO `HeatingMatchCoefficient` (`DistributionRate`,`Odoor_WBT`,`InDBT`,`TC`,`PI`) VALUES (1.0,6,20,1.0,1.0),(1.2,6,20,1.04,1.07),(0.8,6,20,0.92,0.86);
INSERT INTO `SysCheck` (`Model`,`Type`) VALUES ('VO-120W',1),('VO-224W',1),('VO-280W',2);
INSERT INTO `SysCheckItem` (`SysCheckId`,`SortNumber`,`CheckType`,`CheckValue`,`Title`,`OdusModels`,`OdusCoolCaps`,`OutdoorIds`,`Description`) VALUES (1,1,1,'90','最大配管长度','VO-120W,VO-224W','12,22.4','1',''),(1,2,2,'30','最大落差','VO-120W,VO-224W','12,22.4','1',''),(2,1,1,'120','最大配管长度','VO-280W','28','1','');
INSERT INTO `PipingThickness` (`Caliber`,`PipingType`,`Thickness_metric`,`Thickness_im`) VALUES ('6.35','O','0.8','0.031'),('9.52','O','0.8','0.031'),('12.7','O','0.8','0.031'),('15.88','O','1.0','0.039'),('19.05','1/2H','1.0','0.039'),('22.2','1/2H','1.0','0.039');
INSERT INTO `Accessory` (`AreaId`,`IsFan`,`Model`,`Name`,`NameCN`,`XK`,`YK`,`JS`,`BPXH`,`BPLX`,`XKCustomer`,`YKCustomer`,`BPXHCustomer`) VALUES (1,0,'WC-1','Wired controller','线控器','WC-1','RC-1','WC-1/RC-1','','','WC-1','RC-1',''),(1,1,'WC-2','Wired controller','线控器','WC-2','RC-2','WC-2/RC-2','','','WC-2','RC-2','');
INSERT INTO `NewWindPressure` (`AreaId`,`Model`,`IsRecommend`,`Pressure`) VALUES (1,'VX-71C',1,100);
INSERT INTO `MaxIDUConnCount` (`SeriesType`,`Capacity`,`MaxCount`) VALUES (1,12.0,7),(1,22.4,13),(1,28.0,16);
INSERT INTO `OdusTubeTie` (`AreaId`,`Type`,`MinEnergy`,`MaxEnergy`,`LTubeDiameter`,`GTubeDiameter1`,`GTubeDiameter2`) VALUES (1,1,'','16.6','9.52','15.88',''),(1,1,'16.6','23','9.52','19.05',''),(1,1,'23','','12.7','22.2','');
INSERT INTO `IdusBranchTubeTie` (`AreaId`,`Type`,`MinEnergy`,`MaxEnergy`,`LTubeDiameter`,`GTubeDiameter1`,`GTubeDiameter2`) VALUES (1,1,'','2.8','6.35','9.52',''),(1,1,'2.8','5.6','6.35','12.7',''),(1,1,'5.6','','9.52','15.88','');
INSERT INTO `OdusSeriesRecommend` (`FuncType`,`AreaId`,`Model`,`BuildingTypeID`,`IsRecommend`) VALUES (1,1,'VS','1,2,3',1),(0,1,'VS','1,2',0);
INSERT INTO `OdusLimitCapacity` (`Model`,`FHCapacity`) VALUES ('VO-120W',8),('VO-224W',16);
INSERT INTO `OdusDesignCondition` (`LangID`,`RegionID`,`MaxInDBT`,`MinInDBT`,`MaxOutDBT`,`MinOutDBT`) VALUES (0,1,32,16,48,-5),(1,1,32,16,48,-5);
INSERT INTO `modifyID` (`SeriesName`,`ModelName`,`SortId`) VALUES ('VS','VO-120W',1),('VS','VO-224W',1),('VS','VO-280W',1);
INSERT INTO `AHUCheck` (`Model`,`Cap_Switch`) VALUES ('KIT-140','1'),('KIT-280','2'),('KIT-140+KIT-140','1+1');
INSERT INTO `CoefficientSH` (`Serial`,`GroupID`,`Capacity`,`I_RelHumid`,`Odoor_DBT`,`InDBT_20`,`InDBT_22`,`InDBT_24`,`InDBT_26`,`InDBT_27`) VALUES ('Duct',1,2.8,0.5,35,0.78,0.8,0.82,0.84,0.85),('Duct',1,3.6,0.5,35,0.76,0.78,0.8,0.82,0.83);
INSERT INTO `CoolingCoefficient` (`I_RelHumid`,`Odoor_DBT`,`InDBT_19`,`InDBT_20`,`InDBT_22`,`InDBT_24`,`InDBT_26`,`InDBT_27`) VALUES (0.5,35,0.94,0.96,0.98,1.0,1.02,1.03),(0.5,30,0.98,1.0,1.02,1.04,1.06,1.07);
INSERT INTO `HeatingCoefficient` (`I_RelHumid`,`Odoor_DBT`,`InDBT_15`,`InDBT_18`,`InDBT_20`,`InDBT_22`) VALUES (0.85,7,1.05,1.02,1.0,0.98),(0.85,-7,0.8,0.78,0.76,0.74);
INSERT INTO `BranchModel` (`AreaId`,`BranchModel`,`BranchModelCustomer`,`LoadMax`,`LoadMin`,`SplitCount`,`Type`,`OdusModels`) VALUES (1,'YB-01','YB-01','20','-',2,1,'-'),(1,'YB-02','YB-02','30','20',2,1,'-'),(1,'TB-04','TB-04','40','-',4,2,'-');
INSERT INTO `idus_im` (`Name`,`NameCN`,`SeriesName`,`FuncType`,`Class`,`Freq`,`CoolCap`,`HeatCap`,`Breaker`,`PLineDia`) VALUES ('VX-28N','VX-28N','Duct','1','Duct','60',9.6,10.9,'15A',14);
INSERT INTO `odus_im` (`Name`,`SeriesName`,`FuncType`,`Freq`,`Volt`,`CoolCap`,`HeatCap`,`NameCN`,`NameCustomer`) VALUES ('VO-120N','VSN','1','60','208-230','41000','46000','VO-120N','VO-120N');
