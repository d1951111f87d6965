/*
 * Writes one floor's proposal section into a Word document built with NPOI: a heading with the
 * floor name, then four five-column tables. The tables list the floor's equipment (outdoor,
 * indoor, generator, translator and water-tank units), its connecting and branch pipes, its
 * mode-converter modules, and its controllers. Each table is built the same way. A header row of
 * localized labels is written first, then a dictionary counts items by model name, and each
 * distinct model becomes one row holding its count, model, short name or type, and an empty
 * remarks cell. IsCN picks Chinese or English wording for the short names. Any exception is logged
 * and rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.XWPF.UserModel;
using NPOI.XWPF.Model;
using NPOI.OpenXmlFormats.Wordprocessing;
using VALVAFEN.ModelView;
using VALVAFEN.ACSystem;
using VALVAFEN.Room;
using VALVAFEN.Common;
using VALVAFEN.Project;
using AlteVan;
using VALVAFEN.Comm;
using GarsaLin.Project;


namespace GarsaLin.Project
{
    public partial class ExportWord
    {
        #region cover page  封面
        /// <summary>
        /// 封面 - 项目方案书
        /// </summary>
        /// <param name="m_Docx"></param>
        /// <param name="project"></param>
        static void WriteProposalPage(XWPFDocument m_Docx, ProjectInfo project, Floor floor)
        {
            // Everything below runs inside one try, so a failure in any table stops the whole
            // section; the catch logs it and rethrows.
            try
            {
                /* 楼层 */
                NewXWPFParagraph( m_Docx, "\n", iFontSizeNormal);/* 换行 */
                // The section heading is the floor name with "-Proposal" appended, written at size
                // 32 so it stands out from the body text.
                NewXWPFParagraph( m_Docx, floor.FloorName + "-Proposal", 32);

                NewXWPFParagraph( m_Docx, "", iFontSizeNormal);/* 换行 */
                /* 第一个表格 - 室外机统计 */
                NewXWPFParagraph( m_Docx, Localization.GetShonMsg("50008"), iFontSizeT);
                // First table: five columns whose widths 1000, 2000, 4000, 1000 and 1000 give the
                // most room to the short-name column. Data rows start at row 1, below the header
                // row written next.
                XWPFTable table_dodus_sum = NewXWPFTable( m_Docx, 5, new int[]{1000, 2000, 4000, 1000,1000} );

                SetTableCellText( table_dodus_sum, 0, 0, Localization.GetShonMsg("50012"), iFontSizeNormal, true, AlignType.Left);/* 序号Count */
                SetTableCellText( table_dodus_sum, 0, 1, Localization.GetShonMsg("50013"), iFontSizeNormal, true, AlignType.Left); /* 型号Model */
                SetTableCellText( table_dodus_sum, 0, 2, Localization.GetShonMsg("50014"), iFontSizeNormal, true, AlignType.Left);/* 简称Simple Name */
                SetTableCellText( table_dodus_sum, 0, 3, Localization.GetShonMsg("50015"), iFontSizeNormal, true, AlignType.Left);/* 备注(备用列) */
                // Only the header writes column 4, the unit label; the data rows below fill
                // columns 0 to 3.
                SetTableCellText( table_dodus_sum, 0, 4, Localization.GetShonMsg("50116"), iFontSizeNormal, true, AlignType.Left);/* 单位 */

                // Counts outdoor models by customer-facing name. For example, two groups resolving
                // to the same name give a single row with count 2.
                Dictionary<string, int> dicODUS = new Dictionary<string, int>();
                db5DataSet.odusRow odusRow;
                foreach (View_ODUS viewODUS in floor.ViewODUSList)
                {
                    // A group with no components is counted under its own outdoor unit. A group
                    // that has components is counted by those component names instead.
                    if (viewODUS.Components.Count == 0)/* 没有子机的直接添加 */
                    {
                        // Looks up the outdoor unit's data row using the current area, the unit
                        // name, the floor's heat-pump and frequency settings converted to double,
                        // and the project's metric flag. The row's NameCustomer becomes the tally
                        // key.
                        odusRow = ODUSHelper.GetODUSByName(LocalSetting.SettingPar.AREA, viewODUS.OUT_Unit.Name, Utiltity.ConvertDouble(floor.IsHeatPump), Utiltity.ConvertDouble(floor.Frequency), View_Common.CurProjectInfo.IsMetric);
                        if (dicODUS.Keys.Contains(odusRow.NameCustomer))
                        {
                            dicODUS[odusRow.NameCustomer] = dicODUS[odusRow.NameCustomer] + 1;
                        }
                        else
                        {
                            dicODUS.Add(odusRow.NameCustomer, 1);
                        }
                    }
                    else/* 有子机添加子机 */
                    {
                        // Each component name adds one, so a list of "A", "A", "B" adds 2 to A and
                        // 1 to B.
                        foreach (string str in viewODUS.Components)
                        {
                            if (dicODUS.Keys.Contains(str))
                            {
                                dicODUS[str] = dicODUS[str] + 1;
                            }
                            else
                            {
                                dicODUS.Add(str, 1);
                            }
                        }
                    }
                }
                /* 添加表格中数据 */
                /* 序号Count、型号Model、简称Simple Name、备注(备用列)、单位 */
                int rCount_dodus_Sum = 1;/* 第1行 表头目录 */
                // Writes one row per distinct outdoor model. rCount_dodus_Sum is not reset
                // afterwards, so the indoor, generator, translator and water-tank rows continue
                // below in this same table.
                foreach (KeyValuePair<string, int> kv in dicODUS)
                {
                    SetTableCellText(table_dodus_sum, rCount_dodus_Sum, 0, kv.Value.ToString(), iFontSizeNormal);
                    SetTableCellText(table_dodus_sum, rCount_dodus_Sum, 1, kv.Key, iFontSizeNormal);
                    SetTableCellText(table_dodus_sum, rCount_dodus_Sum, 2, IsCN ? floor.ViewODUSList[0].OUT_Unit.SubSerial : floor.ViewODUSList[0].OUT_Unit.SubSerialEN, iFontSizeNormal);
                    SetTableCellText(table_dodus_sum, rCount_dodus_Sum, 3, "", iFontSizeNormal);
                    rCount_dodus_Sum++;
                }

                // Counts indoor units by model name. A second dictionary keeps the short name that
                // goes into column 2.
                Dictionary<string, int> dicIDUS = new Dictionary<string, int>();
                Dictionary<string, string> dicIDUS_SubSerial = new Dictionary<string, string>();/* 室内机简称 */
                db5DataSet.idusRow idusDataRow; string subSerial;
                foreach (RoomUnit ru in floor.AllRoomUnit)
                {
                    foreach (View_IDUS idus in ru.ListViewIDUS)
                    {
                        // Units with no selected model, or whose selected row comes back null, are
                        // left out of the count.
                        if (null != idus.SelectedModelItem)
                        {
                            idusDataRow = idus.GetSelectModelItem();/* 室内机列表中选中的 */
                            subSerial = IsCN ? idus.IN_Unit.SubSerial : idus.IN_Unit.SubSerialEN;/* 简称 */
                            if (null != idusDataRow)
                            {
                                string name = idusDataRow.NameCustomer;
                                if (dicIDUS.Keys.Contains(name))
                                {
                                    dicIDUS[name] = dicIDUS[name] + 1;
                                }
                                else
                                {
                                    dicIDUS.Add(name, 1);
                                    // The short name is recorded only when a model is first seen,
                                    // so it comes from the first indoor unit of that model.
                                    // Because both dictionaries get their key together, the lookup
                                    // at the row-writing step always finds it.
                                    dicIDUS_SubSerial.Add(name, subSerial);
                                }
                            }
                        }
                    }
                }
                /* 添加表格中数据 */
                /* 序号Count、型号Model、简称Simple Name、备注(备用列)、单位 */
                foreach (KeyValuePair<string, int> kv in dicIDUS)
                {
                    SetTableCellText( table_dodus_sum, rCount_dodus_Sum, 0, kv.Value.ToString(), iFontSizeNormal);
                    SetTableCellText( table_dodus_sum, rCount_dodus_Sum, 1, kv.Key, iFontSizeNormal);
                    SetTableCellText( table_dodus_sum, rCount_dodus_Sum, 2, dicIDUS_SubSerial[kv.Key], iFontSizeNormal);
                    SetTableCellText( table_dodus_sum, rCount_dodus_Sum, 3, "", iFontSizeNormal);
                    rCount_dodus_Sum++;
                }

                // Generator units are counted by the customer name of the first row in their
                // selected model list. Units with no selection or an empty selection are skipped.
                Dictionary<string, int> dicGeneratorUnti = new Dictionary<string, int>();
                Dictionary<string, string> dicGeneratorUnti_Sort = new Dictionary<string, string>();/* 热源箱型号 */
                db5DataSet.HW_GeneratorRow generatorRow; string sort;
                foreach (GeneratorUnti generatorUnti in floor.GeneratorUntiList)
                {
                    if (null != generatorUnti.SelectedModelItem
                        && null != generatorUnti.SelectedModelItem.FirstOrDefault())
                    {
                        generatorRow = generatorUnti.SelectedModelItem.FirstOrDefault();
                        sort = generatorRow.NameCustomer;

                        if (dicGeneratorUnti.Keys.Contains(sort))
                        {
                            dicGeneratorUnti[sort] = dicGeneratorUnti[sort] + 1;
                        }
                        else
                        {
                            dicGeneratorUnti.Add(sort, 1);
                            // The short name comes from the branch sort table, looked up by the
                            // unit's Sort value, and is stored once per model. If the lookup
                            // returns null, no entry is added, which is why the row writer checks
                            // ContainsKey.
                            db5DataSet.BranchSortRow brSortRow = BranchHelper.GetBranchSortByWhere(generatorUnti.Sort);
                            if (brSortRow != null)
                            {
                                dicGeneratorUnti_Sort.Add(sort, IsCN ? brSortRow.SortCN : brSortRow.SortEN);
                            }
                        }
                    }
                }
                foreach (KeyValuePair<string, int> kv in dicGeneratorUnti)
                {
                    SetTableCellText(table_dodus_sum, rCount_dodus_Sum, 0, kv.Value.ToString(), iFontSizeNormal);
                    SetTableCellText(table_dodus_sum, rCount_dodus_Sum, 1, kv.Key, iFontSizeNormal);
                    // A model without a stored sort name gets an empty short-name cell.
                    SetTableCellText(table_dodus_sum, rCount_dodus_Sum, 2, dicGeneratorUnti_Sort.ContainsKey(kv.Key) ? dicGeneratorUnti_Sort[kv.Key] : "", iFontSizeNormal);
                    SetTableCellText(table_dodus_sum, rCount_dodus_Sum, 3, "", iFontSizeNormal);
                    rCount_dodus_Sum++;
                }

                // Translator units are counted exactly like generator units. Their selected model
                // items are also HW_GeneratorRow, so generatorRow is reused for them.
                Dictionary<string, int> dicTranslatorUnit = new Dictionary<string, int>();
                Dictionary<string, string> dicTranslatorUnit_Sort = new Dictionary<string, string>();

                foreach (TranslatorUnit translatorUnit in floor.TranslatorUnitList)
                {
                    if (translatorUnit.SelectedModelItem != null
                      && translatorUnit.SelectedModelItem.FirstOrDefault() != null)
                    {
                        generatorRow = translatorUnit.SelectedModelItem.FirstOrDefault();
                        sort = generatorRow.NameCustomer;

                        if (dicTranslatorUnit.Keys.Contains(sort))
                        {
                            dicTranslatorUnit[sort] = dicTranslatorUnit[sort] + 1;
                        }
                        else
                        {
                            dicTranslatorUnit.Add(sort, 1);
                            db5DataSet.BranchSortRow brSortRow = BranchHelper.GetBranchSortByWhere(translatorUnit.Sort);
                            if (brSortRow != null)
                            {
                                dicTranslatorUnit_Sort.Add(sort, IsCN ? brSortRow.SortCN : brSortRow.SortEN);
                            }
                        }
                    }
                }
                foreach (KeyValuePair<string, int> kv in dicTranslatorUnit)
                {
                    SetTableCellText(table_dodus_sum, rCount_dodus_Sum, 0, kv.Value.ToString(), iFontSizeNormal);
                    SetTableCellText(table_dodus_sum, rCount_dodus_Sum, 1, kv.Key, iFontSizeNormal);
                    SetTableCellText(table_dodus_sum, rCount_dodus_Sum, 2, dicTranslatorUnit_Sort.ContainsKey(kv.Key) ? dicTranslatorUnit_Sort[kv.Key] : "", iFontSizeNormal);
                    SetTableCellText(table_dodus_sum, rCount_dodus_Sum, 3, "", iFontSizeNormal);
                    rCount_dodus_Sum++;
                }

                // Water tanks are counted by selected model name. Their short name is the unit's
                // own SubSerial or SubSerialEN, chosen by IsCN, with no branch-sort lookup.
                Dictionary<string, int> dicWaterTankUnit = new Dictionary<string, int>();
                Dictionary<string, string> dicWaterTankUnit_Sort = new Dictionary<string, string>();

                db5DataSet.HW_WaterTankRow waterTankRow;
                foreach (WaterTankUnit waterTankUnit in floor.WaterTankUnitList)
                {
                    if (waterTankUnit.SelectedModelItem != null
                      && waterTankUnit.SelectedModelItem.FirstOrDefault() != null)
                    {
                        waterTankRow = waterTankUnit.SelectedModelItem.FirstOrDefault();
                        sort = waterTankRow.NameCustomer;

                        if (dicWaterTankUnit.Keys.Contains(sort))
                        {
                            dicWaterTankUnit[sort] = dicWaterTankUnit[sort] + 1;
                        }
                        else
                        {
                            dicWaterTankUnit.Add(sort, 1);
                            dicWaterTankUnit_Sort.Add(sort, IsCN ? waterTankUnit.SubSerial : waterTankUnit.SubSerialEN);
                        }
                    }
                }
                foreach (KeyValuePair<string, int> kv in dicWaterTankUnit)
                {
                    SetTableCellText(table_dodus_sum, rCount_dodus_Sum, 0, kv.Value.ToString(), iFontSizeNormal);
                    SetTableCellText(table_dodus_sum, rCount_dodus_Sum, 1, kv.Key, iFontSizeNormal);
                    // A direct index is used here because a sort entry is added every time a new
                    // water-tank model is added.
                    SetTableCellText(table_dodus_sum, rCount_dodus_Sum, 2, dicWaterTankUnit_Sort[kv.Key], iFontSizeNormal);
                    SetTableCellText(table_dodus_sum, rCount_dodus_Sum, 3, "", iFontSizeNormal);
                    rCount_dodus_Sum++;
                }

                /* 第二个表格 - 配管连接系统图中连接管统计 */
                NewXWPFParagraph( m_Docx, "", iFontSizeNormal);/* 换行 */
                NewXWPFParagraph( m_Docx, Localization.GetShonMsg("50115"), iFontSizeT);/* 配管连接系统图中连接管统计 */
                // Second table, with the same five-column layout, counts connecting and branch
                // pipes from the piping diagram. Its rows are numbered with count, starting again
                // at 1.
                XWPFTable table_dodus_sum2 = NewXWPFTable( m_Docx, 5, new int[] { 1000, 2000, 4000, 1000, 1000 } );

                SetTableCellText( table_dodus_sum2, 0, 0, Localization.GetShonMsg("50012"), iFontSizeNormal, true, AlignType.Left);/* 序号Count */
                SetTableCellText( table_dodus_sum2, 0, 1, Localization.GetShonMsg("50013"), iFontSizeNormal, true, AlignType.Left);/* 型号Model */
                SetTableCellText( table_dodus_sum2, 0, 2, Localization.GetShonMsg("50014"), iFontSizeNormal, true, AlignType.Left);/* 简称Simple Name */
                SetTableCellText( table_dodus_sum2, 0, 3, Localization.GetShonMsg("50015"), iFontSizeNormal, true, AlignType.Left);/* 备注(备用列) */
                SetTableCellText( table_dodus_sum2, 0, 4, Localization.GetShonMsg("50116"), iFontSizeNormal, true, AlignType.Left);/* 单位 */

                /* 获取连接管 */
                Dictionary<string, int> dicBranchList = new Dictionary<string, int>();

                // BranchGUnitList items are tallied by model, and units with an empty model are
                // not counted.
                foreach (BranchGUnit item in floor.BranchGUnitList)
                {
                    string model = item.Model;
                    model = model.Trim(' ');
                    if (!String.IsNullOrEmpty(item.Model))
                    {
                        if (dicBranchList.Keys.Contains(item.Model))
                        {
                            dicBranchList[item.Model] = dicBranchList[item.Model] + 1;
                        }
                        else
                        {
                            dicBranchList.Add(item.Model, 1);
                        }
                    }
                }
                //id连接管分歧管
                Dictionary<string, int> dicIdBranchList = new Dictionary<string, int>();
                // Indoor-side branch pipes are tallied by their trimmed model, and blank models
                // are skipped.
                foreach (BranchUnit item in floor.BranchUnitList)
                {
                    string model = item.Model;
                    model = model.Trim(' ');
                    if (!String.IsNullOrEmpty(model))
                    {
                        if (dicIdBranchList.Keys.Contains(model))
                        {
                            dicIdBranchList[model] = dicIdBranchList[model] + 1;
                        }
                        else
                        {
                            dicIdBranchList.Add(model, 1);
                        }
                    }
                }

                // Besides the branch units, each mode-converter connection point marked as a union
                // point adds one indoor branch pipe to the same tally.
                foreach (ModeConvertUnit item in floor.ModeConvertUnitList)
                {
                    foreach (ConnectPoint connectPoint in item.connectPointList)
                    {
                        if (connectPoint.UnionPoint == true)//联合接管
                        {
                            // The pipe model is derived in two steps. First the capacity in kW
                            // served at that connection point is calculated. Then that capacity is
                            // mapped to an indoor branch model. The result is trimmed so it
                            // matches the trimmed keys above.
                            double iDacKw = GarsaLin.Common.FloorCalculator.GetIDACKw(floor, true, connectPoint, true);
                            string model = GarsaLin.Common.FloorCalculator.GetBranchModel(floor, iDacKw, BranchType.Model_Idus_Branch).Trim();

                            if (dicIdBranchList.Keys.Contains(model))
                            {
                                dicIdBranchList[model] = dicIdBranchList[model] + 1;
                            }
                            else
                            {
                                dicIdBranchList.Add(model, 1);
                            }
                        }
                    }
                }


                // BranchTUnitList items are tallied by trimmed model, and blank models are
                // skipped.
                Dictionary<string, int> dicTBranchList = new Dictionary<string, int>();
                foreach (BranchUnit branchTUnit in floor.BranchTUnitList)
                {
                    string model = branchTUnit.Model;
                    model = model.Trim(' ');
                    if (!String.IsNullOrEmpty(model))
                    {
                        if (dicTBranchList.Keys.Contains(model))
                        {
                            dicTBranchList[model] = dicTBranchList[model] + 1;
                        }
                        else
                        {
                            dicTBranchList.Add(model, 1);
                        }
                    }
                }

                Dictionary<string, int> dicODUSTBranchList = new Dictionary<string, int>();
                // Only the first outdoor group's branch pipes are listed. Nothing is listed if
                // the floor has no outdoor group.
                if (floor.ViewODUSList.Any())
                foreach (BranchUnit branchTUnit in floor.ViewODUSList[0].BranchsOfOdus)
                {
                    string model = branchTUnit.Model;
                    model = model.Trim(' ');
                    if (!String.IsNullOrEmpty(model))
                    {
                        if (dicODUSTBranchList.Keys.Contains(model))
                        {
                            dicODUSTBranchList[model] = dicODUSTBranchList[model] + 1;
                        }
                        else
                        {
                            dicODUSTBranchList.Add(model, 1);
                        }
                    }
                }

                /* 编码、型号、简称、备注、单位 */
                int count = 1;
                // Rows are written in a fixed order: indoor branch pipes, then T branches, then
                // the first outdoor group's branch pipes, then the BranchGUnitList pipes.
                foreach (KeyValuePair<string, int> kv in dicIdBranchList)
                {
                    // Every indoor branch pipe row gets the fixed short name "Branch-Y".
                    string Sort = "Branch-Y";
                    SetTableCellText( table_dodus_sum2, count, 0, kv.Value + "", iFontSizeNormal);
                    SetTableCellText( table_dodus_sum2, count, 1, kv.Key, iFontSizeNormal);
                    SetTableCellText( table_dodus_sum2, count, 2, Sort, iFontSizeNormal);
                    SetTableCellText( table_dodus_sum2, count, 3, "", iFontSizeNormal);
                    count++;
                };

                foreach (KeyValuePair<string, int> tBranchModel in dicTBranchList)
                {
                    //根据model,查找对应的sort
                    Predicate<BranchUnit> t = delegate(BranchUnit m)
                    {
                        return m.Model.Equals(tBranchModel.Key);
                    };
                    // The short name is the Sort value of the first T-branch unit whose Model
                    // equals the tally key.
                    string branchT_Sort = floor.BranchTUnitList.Find(t).Sort;
                    SetTableCellText( table_dodus_sum2, count, 0, tBranchModel.Value + "", iFontSizeNormal);
                    SetTableCellText( table_dodus_sum2, count, 1, tBranchModel.Key, iFontSizeNormal);
                    SetTableCellText( table_dodus_sum2, count, 2, branchT_Sort, iFontSizeNormal);
                    SetTableCellText( table_dodus_sum2, count, 3, "", iFontSizeNormal);
                    count++;
                }
                foreach (KeyValuePair<string, int> tBranchModel in dicODUSTBranchList)
                {
                    // The outdoor group's branch pipes also get the fixed short name "Branch-Y".
                    string branchT_Sort = "Branch-Y";
                    SetTableCellText( table_dodus_sum2, count, 0, tBranchModel.Value + "", iFontSizeNormal);
                    SetTableCellText( table_dodus_sum2, count, 1, tBranchModel.Key, iFontSizeNormal);
                    SetTableCellText( table_dodus_sum2, count, 2, branchT_Sort, iFontSizeNormal);
                    SetTableCellText( table_dodus_sum2, count, 3, "", iFontSizeNormal);
                    count++;
                }
                foreach (KeyValuePair<string, int> tBranchModel in dicBranchList)
                {
                    //根据model,查找对应的sort
                    Predicate<BranchGUnit> t = delegate(BranchGUnit m)
                    {
                        return m.Model.Equals(tBranchModel.Key);
                    };
                    // The short name is taken from the first BranchGUnitList item with the same
                    // model.
                    string branchT_Sort = floor.BranchGUnitList.Find(t).Sort;
                    SetTableCellText( table_dodus_sum2, count, 0, tBranchModel.Value + "", iFontSizeNormal);
                    SetTableCellText( table_dodus_sum2, count, 1, tBranchModel.Key, iFontSizeNormal);
                    SetTableCellText( table_dodus_sum2, count, 2, branchT_Sort, iFontSizeNormal);
                    SetTableCellText( table_dodus_sum2, count, 3, "", iFontSizeNormal);
                    count++;
                }


                /* 第三个表格 - HR_ERV 模块&手操器&适配器 */
                NewXWPFParagraph( m_Docx, "", iFontSizeNormal);/* 换行 */
                NewXWPFParagraph( m_Docx, Localization.GetShonMsg("50009"), iFontSizeT);
                // Third table lists the mode-converter modules, counting each module with a
                // non-empty model once.
                XWPFTable table_dodus_sum3 = NewXWPFTable( m_Docx, 5, new int[] { 1000, 2000, 4000, 1000, 1000 } );

                SetTableCellText( table_dodus_sum3, 0, 0, Localization.GetShonMsg("50012"), iFontSizeNormal, true, AlignType.Left);/* 序号Count  */
                SetTableCellText( table_dodus_sum3, 0, 1, Localization.GetShonMsg("50013"), iFontSizeNormal, true, AlignType.Left);/* 型号Model */
                SetTableCellText( table_dodus_sum3, 0, 2, Localization.GetShonMsg("50014"), iFontSizeNormal, true, AlignType.Left);/* 简称Simple Name */
                SetTableCellText( table_dodus_sum3, 0, 3, Localization.GetShonMsg("50015"), iFontSizeNormal, true, AlignType.Left);/* 备注Remarks(备用列) */
                SetTableCellText( table_dodus_sum3, 0, 4, Localization.GetShonMsg("50116"), iFontSizeNormal, true, AlignType.Left);/* 单位 */

                Dictionary<string, int> dicModeConvert = new Dictionary<string, int>();
                foreach (ModeConvertUnit modeConvertUnit in floor.ModeConvertUnitList)
                {
                    if (!String.IsNullOrEmpty(modeConvertUnit.Model))
                    {
                        if (dicModeConvert.Keys.Contains(modeConvertUnit.Model))
                        {
                            dicModeConvert[modeConvertUnit.Model] = dicModeConvert[modeConvertUnit.Model] + 1;
                        }
                        else
                        {
                            dicModeConvert.Add(modeConvertUnit.Model, 1);
                        }
                    }
                }
                /* 编码、型号、简称、备注、单位 */
                count = 1;
                foreach (KeyValuePair<string, int> dMode in dicModeConvert)
                {
                    //根据model,查找对应的sort
                    Predicate<ModeConvertUnit> pd = delegate(ModeConvertUnit m)
                    {
                        return m.Model.Equals(dMode.Key);
                    };
                    // The short name is the SortEN or Sort value of the first module with this
                    // model, depending on IsCN. It reuses the sort variable declared for the
                    // equipment table.
                    if (!IsCN)
                    {
                        sort = floor.ModeConvertUnitList.Find(pd).SortEN;
                    }
                    else
                    {
                        sort = floor.ModeConvertUnitList.Find(pd).Sort;
                    }

                    SetTableCellText( table_dodus_sum3, count, 0, dMode.Value + "", iFontSizeNormal);
                    SetTableCellText( table_dodus_sum3, count, 1, dMode.Key, iFontSizeNormal);
                    SetTableCellText( table_dodus_sum3, count, 2, sort, iFontSizeNormal);
                    SetTableCellText( table_dodus_sum3, count, 3, "", iFontSizeNormal);
                    count++;
                }

                /* 第四个表格 - 控制器统计 */
                NewXWPFParagraph( m_Docx, "", iFontSizeNormal);/* 换行 */
                NewXWPFParagraph( m_Docx, Localization.GetShonMsg("50010"), iFontSizeT);/* 控制器统计 */
                // Fourth table counts controllers attached to indoor units across every room unit
                // on the floor.
                XWPFTable table_dodus_sum4 = NewXWPFTable( m_Docx, 5, new int[] { 1000, 2000, 4000, 1000, 1000 } );

                SetTableCellText( table_dodus_sum4, 0, 0, Localization.GetShonMsg("50012"), iFontSizeNormal, true, AlignType.Left);/* 序号Count */
                SetTableCellText( table_dodus_sum4, 0, 1, Localization.GetShonMsg("50013"), iFontSizeNormal, true, AlignType.Left);/* 型号Model */
                SetTableCellText( table_dodus_sum4, 0, 2, Localization.GetShonMsg("50014"), iFontSizeNormal, true, AlignType.Left);/* 简称Simple Name */
                SetTableCellText( table_dodus_sum4, 0, 3, Localization.GetShonMsg("50015"), iFontSizeNormal, true, AlignType.Left);/* 备注(备用列) */
                SetTableCellText( table_dodus_sum4, 0, 4, Localization.GetShonMsg("50116"), iFontSizeNormal, true, AlignType.Left);/* 单位 */

                /* 统计 - 控制器 */
                Dictionary<string, int> dicIDUSController = new Dictionary<string, int>();
                // Keeps every counted controller so that its ControllerType can later be found by
                // customer name. Every dictionary key has at least one matching entry here, so the
                // Find at the row-writing step succeeds.
                List<IdacController> listIDUSController = new List<IdacController>();/* 用于查找控制器类型 */
                foreach (RoomUnit ru in floor.AllRoomUnit)
                {
                    foreach (View_IDUS ri in ru.ListViewIDUS)
                    {
                        foreach (IdacController item in ri.IdacControllerList)
                        {
                            if (!String.IsNullOrEmpty(item.CustomerName))
                            {
                                listIDUSController.Add(item);

                                if (dicIDUSController.Keys.Contains(item.CustomerName))
                                {
                                    // The tally adds each entry's Quantity rather than 1. For
                                    // example, entries with quantities 2 and 3 for the same name
                                    // give 5.
                                    dicIDUSController[item.CustomerName] = dicIDUSController[item.CustomerName] + item.Quantity;
                                }
                                else
                                {
                                    dicIDUSController.Add(item.CustomerName, item.Quantity);
                                }

                                //判断是否默认的标配控制器
                                if (!project.IsOutputIdacCtrl)
                                {
                                    // The controller list is looked up by area and indoor unit
                                    // name. The last argument is 1 when the indoor unit is a fan
                                    // or a fresh-air unit, and 0 otherwise.
                                    var controllers = GarsaLin.ACSystem.ControllerHelper.GetIdacControllerList(LocalSetting.SettingPar.AREA, ri.IN_Unit.Name, (ri.IsFan || ri.IsNewWind == 1) ? (short)1 : (short)0);
                                    var defaultController = controllers.FirstOrDefault(p => p.IsStandard);
                                    if (defaultController != null)
                                    {
                                        if (item.ControllerName == defaultController.ControllerName)
                                        {
                                            if (dicIDUSController.Keys.Contains(defaultController.CustomerName))
                                            {
                                                dicIDUSController[item.CustomerName] = dicIDUSController[item.CustomerName] - 1;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                /* 编码、型号、简称、备注、单位 */
                int dIDACrCount = 1;
                foreach (KeyValuePair<string, int> dContral in dicIDUSController)
                {
                    // Models whose tally is 0 get no row, and they do not advance dIDACrCount, so
                    // no gaps are left in the table.
                    if (dContral.Value == 0)
                    {
                        continue;
                    }
                    //根据model,查找对应的sort
                    Predicate<IdacController> td = delegate(IdacController m)
                    {
                        return m.CustomerName.Equals(dContral.Key);
                    };
                    // The controller type comes from the first collected controller with the same
                    // customer name.
                    int type = listIDUSController.Find(td).ControllerType;
                    string typeName = "";
                    // The type picks one of three localized type names for the short-name column.
                    // Any other type leaves that cell empty.
                    switch (type)
                    {
                        case (int)ControllerTypeEnum.Controller:
                            typeName = Localization.GetShonMsg("25005");//通用式
                            break;
                        case (int)ControllerTypeEnum.RemoteController:
                            typeName = Localization.GetShonMsg("25006");//VAM FAN专用
                            break;
                        case (int)ControllerTypeEnum.HandleController:
                            typeName = Localization.GetShonMsg("25007");//虚拟式
                            break;
                        default:
                            break;
                    }
                    SetTableCellText( table_dodus_sum4, dIDACrCount, 0, dContral.Value + "", iFontSizeNormal);
                    SetTableCellText( table_dodus_sum4, dIDACrCount, 1, dContral.Key, iFontSizeNormal);
                    SetTableCellText( table_dodus_sum4, dIDACrCount, 2, typeName, iFontSizeNormal);
                    SetTableCellText( table_dodus_sum4, dIDACrCount, 3, "", iFontSizeNormal);
                    dIDACrCount++;
                }

                // A trailing empty paragraph separates the last table from whatever is written
                // after this section.
                NewXWPFParagraph( m_Docx, "", iFontSizeNormal);/* 换行 */
            }
            catch (Exception ex)
            {
                // The full exception text is logged with the method name to show where the export
                // failed.
                Logger.Write("ExportWord导出Word项目方案书文件封面时出错,WriteProposalPage()." + ex.ToString());
                // Rethrowing with a bare throw keeps the original stack trace and lets the caller
                // abandon the export.
                throw;
            }
        }
        #endregion

    }
}
