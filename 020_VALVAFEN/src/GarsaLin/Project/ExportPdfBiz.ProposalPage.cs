/*
 * Writes one floor's proposal page into an iTextSharp PDF document. It starts a new page with a
 * named anchor, then adds four tables in order: equipment (outdoor, indoor, hot-water generator,
 * heat-pump generator and water tank units), branch fittings, mode-convert units, and controllers.
 * Each table has the same five localized header cells and column widths. Rows come from
 * dictionaries that count items by customer name or model. Each row has the count, the name, a
 * type text and two empty cells. Fonts, IsCN and the cell, paragraph and table helpers are shared
 * members of the partial class, and any exception is logged and rethrown.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml;
using AlteVan;
using VALVAFEN.Common;
using VALVAFEN.ACSystem;
using VALVAFEN.ModelView;
using VALVAFEN.Comm;

#endregion

namespace GarsaLin.Project
{
    /// <summary>
    /// 直接方案书的Pdf导出类型
    /// 包括各种Pdf文档生成的页面
    /// </summary>
    public partial class ExportPdfBiz
    {
        /// <summary>
        /// 系统计算书 - 方案书
        /// </summary>
        private static void WriteProposalPage(Document document, VALVAFEN.Project.ProjectInfo project, VALVAFEN.Room.Floor floor)
        {
            try
            {
                // The page break makes each floor's proposal start on its own page. The anchor
                // name is the floor name plus "-Proposal" (floor "F1" gives "F1-Proposal"), which
                // gives links in the document a named destination to point to.
                document.NewPage();
                Anchor mark = new Anchor(floor.FloorName + "-Proposal", fontLink);
                mark.Name = floor.FloorName + "-Proposal";
                document.Add(mark);

                // The base unit for all four tables gives column widths 50, 100, 200, 50 and 50,
                // so the name-type column is four times as wide as the count column.
                int width = 50;

                document.Add(NewParagraph(Localization.GetShonMsg("50008"), 0, fontText));

                int numColumns = 5;
                // Every data row below adds exactly five cells to match these five headers. If a
                // column is added or removed, every row loop in all four tables must change with
                // it, or cells shift into the wrong columns.
                PdfPTable table = NewPdfPTable(numColumns, new float[] { width, width * 2, width * 4, width, width }, 0);
                table.AddCell(NewPdfPCell(Localization.GetShonMsg("50012"), fontTextB, 0, 1, -1));
                table.AddCell(NewPdfPCell(Localization.GetShonMsg("50013"), fontTextB, 0, 1, -1));
                table.AddCell(NewPdfPCell(Localization.GetShonMsg("50014"), fontTextB, 0, 1, -1));
                table.AddCell(NewPdfPCell(Localization.GetShonMsg("50015"), fontTextB, 0, 1, -1));
                table.AddCell(NewPdfPCell(Localization.GetShonMsg("50116"), fontTextB, 0, 1, -1));

                #region odus

                // Counts outdoor units by the name shown in the table, either a component name or
                // the database customer name of the unit's model.
                Dictionary<string, int> dict = new Dictionary<string, int>();

                foreach (View_ODUS odu in floor.ViewODUSList)
                {
                    // A unit with components contributes one count per component string and its
                    // own model is not counted. For example, two units with components ["A","B"]
                    // give A=2 and B=2. A unit without components is counted once under its
                    // model's customer name.
                    if (odu.Components.Count != 0)
                    {
                        foreach (string com in odu.Components)
                        {
                            if (dict.Keys.Contains(com))
                            {
                                dict[com] = dict[com] + 1;
                            }
                            else
                            {
                                dict.Add(com, 1);
                            }
                        }
                    }
                    else
                    {
                        // The model row is looked up by area setting, unit name, heat-pump and
                        // frequency values converted to double, and the project's metric flag. Its
                        // NameCustomer is read without a null check, so the lookup has to find a
                        // row.
                        AlteVan.db5DataSet.odusRow odurow = AlteVan.ODUSHelper.GetODUSByName(LocalSetting.SettingPar.AREA,
                            odu.OUT_Unit.Name, Utiltity.ConvertDouble(floor.IsHeatPump), Utiltity.ConvertDouble(floor.Frequency),
                           VALVAFEN.ModelView.View_Common.CurProjectInfo.IsMetric);
                        if (dict.Keys.Contains(odurow.NameCustomer))
                        {
                            dict[odurow.NameCustomer] = dict[odurow.NameCustomer] + 1;
                        }
                        else
                        {
                            dict.Add(odurow.NameCustomer, 1);
                        }
                    }
                }

                // Every outdoor row repeats the same type text. A non-empty dict means
                // ViewODUSList has at least one unit, so index 0 is in range.
                foreach (KeyValuePair<string, int> kv in dict)
                {
                    table.AddCell(NewPdfPCell(kv.Value.ToString(), fontText, 0, 1, -1));
                    table.AddCell(NewPdfPCell(kv.Key, fontText, 0, 1, -1));

                    // The type is the first outdoor unit's sub-series, Chinese or English per
                    // IsCN, even for names that came from other units.
                    string type = IsCN ? floor.ViewODUSList[0].OUT_Unit.SubSerial : floor.ViewODUSList[0].OUT_Unit.SubSerialEN;
                    table.AddCell(NewPdfPCell(type, fontText, 0, 1, -1));
                    // The last two columns stay empty for every equipment row.
                    table.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                    table.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                }

                #endregion

                #region 室内机

                // Counts indoor units by the customer name of their selected model and keeps, per
                // name, the sub-series text of the first unit seen with it. Units with no selected
                // model, or whose GetSelectModelItem returns null, are skipped.
                Dictionary<string, int> dictInDoorUnits = new Dictionary<string, int>();
                Dictionary<string, string> dictInDoorSubs = new Dictionary<string, string>();

                foreach (VALVAFEN.Room.RoomUnit room in floor.AllRoomUnit)
                {
                    foreach (View_IDUS idu in room.ListViewIDUS)
                    {
                        if (idu.SelectedModelItem != null)
                        {
                            db5DataSet.idusRow idr = idu.GetSelectModelItem();
                            // IsCN chooses between the Chinese and English sub-series text of the
                            // indoor unit.
                            string entype = IsCN ? idu.IN_Unit.SubSerial : idu.IN_Unit.SubSerialEN;
                            if (idr != null)
                            {
                                string name = idr.NameCustomer;
                                if (dictInDoorUnits.Keys.Contains(name))
                                {
                                    dictInDoorUnits[name] = dictInDoorUnits[name] + 1;
                                }
                                else
                                {
                                    dictInDoorUnits.Add(name, 1);
                                    // Both dictionaries gain a key at the same moment, so the
                                    // lookup of dictInDoorSubs by kv.Key below always finds an
                                    // entry. Later units with the same name keep the first unit's
                                    // type.
                                    dictInDoorSubs.Add(name, entype);
                                }
                            }
                        }
                    }
                }

                foreach (KeyValuePair<string, int> kv in dictInDoorUnits)
                {
                    table.AddCell(NewPdfPCell(kv.Value.ToString(), fontText, 0, 1, -1));
                    table.AddCell(NewPdfPCell(kv.Key, fontText, 0, 1, -1));
                    table.AddCell(NewPdfPCell(dictInDoorSubs[kv.Key], fontText, 0, 1, -1));

                    table.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                    table.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                }

                #endregion

                #region 热水主机

                // Counts hot-water generators by the customer name of the first row in their
                // selected model list. The type text is looked up from the unit's Sort only when a
                // name is first seen.
                Dictionary<string, int> dGeneratorUinits = new Dictionary<string, int>();
                Dictionary<string, string> dGeneratorsSubs = new Dictionary<string, string>();

                foreach (GeneratorUnti gunit in floor.GeneratorUntiList)
                {
                    // Units with no selected model list, or an empty one, are skipped.
                    if (gunit.SelectedModelItem != null && gunit.SelectedModelItem.FirstOrDefault() != null)
                    {
                        AlteVan.db5DataSet.HW_GeneratorRow gr = gunit.SelectedModelItem.FirstOrDefault();
                        string name = gr.NameCustomer;
                        if (dGeneratorUinits.Keys.Contains(name))
                        {
                            dGeneratorUinits[name] = dGeneratorUinits[name] + 1;
                        }
                        else
                        {
                            dGeneratorUinits.Add(name, 1);
                            // IsCN picks between the Chinese and English sort text of the returned
                            // row.
                            AlteVan.db5DataSet.BranchSortRow bsr = AlteVan.BranchHelper.GetBranchSortByWhere(gunit.Sort);
                            if (bsr != null)
                            {
                                dGeneratorsSubs.Add(name, IsCN ? bsr.SortCN : bsr.SortEN);
                            }
                        }
                    }
                }
                foreach (KeyValuePair<string, int> kv in dGeneratorUinits)
                {
                    table.AddCell(NewPdfPCell(kv.Value.ToString(), fontText, 0, 1, -1));
                    table.AddCell(NewPdfPCell(kv.Key, fontText, 0, 1, -1));
                    // A type entry exists only when the sort lookup returned a row; otherwise the
                    // type cell is left empty.
                    table.AddCell(NewPdfPCell(dGeneratorsSubs.ContainsKey(kv.Key) ? dGeneratorsSubs[kv.Key] : "", fontText, 0, 1, -1));

                    table.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                    table.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                }

                #endregion

                #region 热泵热水主机


                // Handles heat-pump hot-water units the same way as the generators above. Their
                // selected rows are also HW_GeneratorRow, and the type again comes from a
                // branch-sort lookup on the unit's Sort.
                Dictionary<string, int> dTranslatorUnits = new Dictionary<string, int>();
                Dictionary<string, string> dTranslatorSubs = new Dictionary<string, string>();

                foreach (TranslatorUnit tunit in floor.TranslatorUnitList)
                {
                    if (tunit.SelectedModelItem != null && tunit.SelectedModelItem.FirstOrDefault() != null)
                    {
                        AlteVan.db5DataSet.HW_GeneratorRow tr = tunit.SelectedModelItem.FirstOrDefault();
                        string name = tr.NameCustomer;
                        if (dTranslatorUnits.Keys.Contains(name))
                        {
                            dTranslatorUnits[name] = dTranslatorUnits[name] + 1;
                        }
                        else
                        {
                            dTranslatorUnits.Add(name, 1);
                            AlteVan.db5DataSet.BranchSortRow bsr = AlteVan.BranchHelper.GetBranchSortByWhere(tunit.Sort);
                            if (bsr != null)
                            {
                                dTranslatorSubs.Add(name, IsCN ? bsr.SortCN : bsr.SortEN);
                            }
                        }
                    }
                }

                foreach (KeyValuePair<string, int> kv in dTranslatorUnits)
                {
                    table.AddCell(NewPdfPCell(kv.Value.ToString(), fontText, 0, 1, -1));
                    table.AddCell(NewPdfPCell(kv.Key, fontText, 0, 1, -1));
                    // As with generators, a name whose sort lookup found no row gets an empty type
                    // cell.
                    table.AddCell(NewPdfPCell(dTranslatorSubs.ContainsKey(kv.Key) ? dTranslatorSubs[kv.Key] : "", fontText, 0, 1, -1));

                    table.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                    table.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                }

                #endregion

                #region 水箱

                // Counts water tanks by the customer name of their first selected row. The type is
                // the tank unit's own sub-series per IsCN.
                Dictionary<string, int> dWaterTankUnits = new Dictionary<string, int>();
                Dictionary<string, string> dWaterTankSubs = new Dictionary<string, string>();

                foreach (WaterTankUnit wunit in floor.WaterTankUnitList)
                {
                    if (wunit.SelectedModelItem != null && wunit.SelectedModelItem.FirstOrDefault() != null)
                    {
                        AlteVan.db5DataSet.HW_WaterTankRow wr = wunit.SelectedModelItem.FirstOrDefault();
                        string name = wr.NameCustomer;
                        if (dWaterTankUnits.Keys.Contains(name))
                        {
                            dWaterTankUnits[name] = dWaterTankUnits[name] + 1;
                        }
                        else
                        {
                            dWaterTankUnits.Add(name, 1);
                            // Count and type are stored together, so indexing dWaterTankSubs by
                            // the count's key below always succeeds.
                            dWaterTankSubs.Add(name, IsCN ? wunit.SubSerial : wunit.SubSerialEN);
                        }
                    }
                }

                foreach (KeyValuePair<string, int> kv in dWaterTankUnits)
                {
                    table.AddCell(NewPdfPCell(kv.Value.ToString(), fontText, 0, 1, -1));
                    table.AddCell(NewPdfPCell(kv.Key, fontText, 0, 1, -1));
                    table.AddCell(NewPdfPCell(dWaterTankSubs[kv.Key], fontText, 0, 1, -1));
                    table.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                    table.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                }

                #endregion

                // The equipment table is added only after all five groups are filled, so the rows
                // appear group by group: outdoor, indoor, generator, heat-pump, tank.
                document.Add(table);

                #region Branchs

                // The second table lists branch fittings under the same five-column header.
                document.Add(NewParagraph(Localization.GetShonMsg("50115"), 0, fontText));

                int numColumns2 = 5;
                PdfPTable table2 = NewPdfPTable(numColumns2, new float[] { width, width * 2, width * 4, width, width }, 0);
                table2.AddCell(NewPdfPCell(Localization.GetShonMsg("50012"), fontTextB, 0, 1, -1));
                table2.AddCell(NewPdfPCell(Localization.GetShonMsg("50013"), fontTextB, 0, 1, -1));
                table2.AddCell(NewPdfPCell(Localization.GetShonMsg("50014"), fontTextB, 0, 1, -1));
                table2.AddCell(NewPdfPCell(Localization.GetShonMsg("50015"), fontTextB, 0, 1, -1));
                table2.AddCell(NewPdfPCell(Localization.GetShonMsg("50116"), fontTextB, 0, 1, -1));

                // Counts the floor's Y-branch units by model and skips blank models. This
                // dictionary also receives branches derived from mode-convert union points further
                // down.
                var idBranchs = new Dictionary<string, int>();
                foreach (BranchUnit branch in floor.BranchUnitList)
                {
                    if (!string.IsNullOrEmpty(branch.Model))
                    {
                        if (idBranchs.Keys.Contains(branch.Model))
                        {
                            idBranchs[branch.Model] = idBranchs[branch.Model] + 1;
                        }
                        else
                        {
                            idBranchs.Add(branch.Model, 1);
                        }
                    }
                }

                // T-branches are counted in their own dictionary, so a model that also appears
                // among Y-branches produces a separate row.
                var idTBranchs = new Dictionary<string, int>();
                foreach (BranchUnit tbranch in floor.BranchTUnitList)
                {
                    if (!string.IsNullOrEmpty(tbranch.Model))
                    {
                        if (idTBranchs.Keys.Contains(tbranch.Model))
                        {
                            idTBranchs[tbranch.Model] = idTBranchs[tbranch.Model] + 1;
                        }
                        else
                        {
                            idTBranchs.Add(tbranch.Model, 1);
                        }
                    }
                }

                // Counts branches attached to an outdoor unit.
                var fBranchs = new Dictionary<string, int>();
                // Only the first outdoor unit's branches are counted here. Nothing is counted if
                // the floor has no outdoor units.
                if (floor.ViewODUSList.Any())
                foreach (BranchUnit fbranch in floor.ViewODUSList[0].BranchsOfOdus)
                {
                    if (!string.IsNullOrEmpty(fbranch.Model))
                    {
                        if (fBranchs.Keys.Contains(fbranch.Model))
                        {
                            fBranchs[fbranch.Model] = fBranchs[fbranch.Model] + 1;
                        }
                        else
                        {
                            fBranchs.Add(fbranch.Model, 1);
                        }
                    }
                }

                // Counts the floor's BranchGUnit fittings by model, skipping blank models.
                var wBranchs = new Dictionary<string, int>();
                foreach (BranchGUnit ebranch in floor.BranchGUnitList)
                {
                    if (!string.IsNullOrEmpty(ebranch.Model))
                    {
                        if (wBranchs.Keys.Contains(ebranch.Model))
                        {
                            wBranchs[ebranch.Model] = wBranchs[ebranch.Model] + 1;
                        }
                        else
                        {
                            wBranchs.Add(ebranch.Model, 1);
                        }
                    }
                }

                // Each connect point marked as a union point on a mode-convert unit adds one
                // branch. GetIDACKw returns a double for the floor and point, and GetBranchModel
                // turns it into a trimmed indoor-branch model. That model is merged into
                // idBranchs, so it adds to the count of an identical model from BranchUnitList.
                // Unlike the list loops, an empty model returned here is not filtered out.
                foreach (ModeConvertUnit dm in floor.ModeConvertUnitList)
                {
                    foreach (ConnectPoint cp in dm.connectPointList)
                    {
                        if (cp.UnionPoint == true)
                        {
                            double key = GarsaLin.Common.FloorCalculator.GetIDACKw(floor, true, cp, true);
                            string m = GarsaLin.Common.FloorCalculator.GetBranchModel(floor, key, VALVAFEN.Common.BranchType.Model_Idus_Branch).Trim();
                            if (idBranchs.Keys.Contains(m))
                            {
                                idBranchs[m] = idBranchs[m] + 1;
                            }
                            else
                            {
                                idBranchs.Add(m, 1);
                            }
                        }
                    }
                }

                // Rows from idBranchs and fBranchs both get the fixed type text "Branch-Y". The
                // same model in both dictionaries therefore gives two rows.
                foreach (KeyValuePair<string, int> kv in idBranchs)
                {
                    string sort = "Branch-Y";
                    table2.AddCell(NewPdfPCell(kv.Value.ToString(), fontText, 0, 1, -1));
                    table2.AddCell(NewPdfPCell(kv.Key, fontText, 0, 1, -1));
                    table2.AddCell(NewPdfPCell(sort, fontText, 0, 1, -1));
                    table2.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                    table2.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                }

                foreach (KeyValuePair<string, int> branchT in idTBranchs)
                {
                    // The type is the Sort of the first T-branch whose model equals the trimmed
                    // key. This text is used as stored and is not switched by IsCN.
                    string objsort = floor.BranchTUnitList.Find(p => p.Model == branchT.Key.Trim()).Sort;

                    table2.AddCell(NewPdfPCell(branchT.Value.ToString(), fontText, 0, 1, -1));
                    table2.AddCell(NewPdfPCell(branchT.Key, fontText, 0, 1, -1));
                    table2.AddCell(NewPdfPCell(objsort, fontText, 0, 1, -1));
                    table2.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                    table2.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                }

                foreach (KeyValuePair<string, int> kv in fBranchs)
                {
                    string sort = "Branch-Y";
                    table2.AddCell(NewPdfPCell(kv.Value.ToString(), fontText, 0, 1, -1));
                    table2.AddCell(NewPdfPCell(kv.Key, fontText, 0, 1, -1));
                    table2.AddCell(NewPdfPCell(sort, fontText, 0, 1, -1));
                    table2.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                    table2.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                }

                foreach (KeyValuePair<string, int> branchG in wBranchs)
                {
                    // The type for these branches comes the same way from the first matching
                    // BranchGUnit's Sort.
                    string objsort = floor.BranchGUnitList.Find(p => p.Model == branchG.Key.Trim()).Sort;

                    table2.AddCell(NewPdfPCell(branchG.Value.ToString(), fontText, 0, 1, -1));
                    table2.AddCell(NewPdfPCell(branchG.Key, fontText, 0, 1, -1));
                    table2.AddCell(NewPdfPCell(objsort, fontText, 0, 1, -1));
                    table2.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                    table2.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                }

                // The branch table is complete once all four dictionaries have been written, in
                // the order Y, T, outdoor-unit and G branches.
                document.Add(table2);

                #endregion

                #region Mode Convet

                // The third table counts mode-convert units by model, skipping blank models.
                document.Add(NewParagraph(Localization.GetShonMsg("50009"), 0, fontText));

                int numColumns3 = 5;
                PdfPTable table3 = NewPdfPTable(numColumns3, new float[] { width, width * 2, width * 4, width, width }, 0);
                table3.AddCell(NewPdfPCell(Localization.GetShonMsg("50012"), fontTextB, 0, 1, -1));
                table3.AddCell(NewPdfPCell(Localization.GetShonMsg("50013"), fontTextB, 0, 1, -1));
                table3.AddCell(NewPdfPCell(Localization.GetShonMsg("50014"), fontTextB, 0, 1, -1));
                table3.AddCell(NewPdfPCell(Localization.GetShonMsg("50015"), fontTextB, 0, 1, -1));
                table3.AddCell(NewPdfPCell(Localization.GetShonMsg("50116"), fontTextB, 0, 1, -1));

                var dypeModes = new Dictionary<string, int>();
                foreach (ModeConvertUnit dypemode in floor.ModeConvertUnitList)
                {
                    if (!string.IsNullOrEmpty(dypemode.Model))
                    {
                        if (dypeModes.Keys.Contains(dypemode.Model))
                        {
                            dypeModes[dypemode.Model] = dypeModes[dypemode.Model] + 1;
                        }
                        else
                        {
                            dypeModes.Add(dypemode.Model, 1);
                        }
                    }
                }
                foreach (KeyValuePair<string, int> dMode in dypeModes)
                {
                    // The type comes from the first mode-convert unit with the trimmed model. IsCN
                    // selects its Chinese Sort or its English SortEN.
                    string sort = IsCN
                        ? floor.ModeConvertUnitList.Find(p => p.Model == dMode.Key.Trim()).Sort
                        : floor.ModeConvertUnitList.Find(p => p.Model == dMode.Key.Trim()).SortEN;
                    table3.AddCell(NewPdfPCell(dMode.Value.ToString(), fontText, 0, 1, -1));
                    table3.AddCell(NewPdfPCell(dMode.Key, fontText, 0, 1, -1));
                    table3.AddCell(NewPdfPCell(sort, fontText, 0, 1, -1));
                    table3.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                    table3.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                }

                document.Add(table3);

                #endregion

                #region Controllers

                // The fourth table lists controllers attached to indoor units.
                document.Add(NewParagraph(Localization.GetShonMsg("50010"), 0, fontText));

                int numColumns4 = 5;
                PdfPTable table4 = NewPdfPTable(numColumns4, new float[] { width, width * 2, width * 4, width, width }, 0);
                table4.AddCell(NewPdfPCell(Localization.GetShonMsg("50012"), fontTextB, 0, 1, -1));
                table4.AddCell(NewPdfPCell(Localization.GetShonMsg("50013"), fontTextB, 0, 1, -1));
                table4.AddCell(NewPdfPCell(Localization.GetShonMsg("50014"), fontTextB, 0, 1, -1));
                table4.AddCell(NewPdfPCell(Localization.GetShonMsg("50015"), fontTextB, 0, 1, -1));
                table4.AddCell(NewPdfPCell(Localization.GetShonMsg("50116"), fontTextB, 0, 1, -1));

                // Counts are summed from each controller's Quantity rather than adding one per
                // controller. Every counted controller is also kept in controllers so that its
                // type can be found by name when rows are written.
                var dconmodes = new Dictionary<string, int>();
                var controllers = new List<IdacController>();
                foreach (VALVAFEN.Room.RoomUnit roomunit in floor.AllRoomUnit)
                {
                    foreach (View_IDUS viewidu in roomunit.ListViewIDUS)
                    {
                        foreach (IdacController idacctr in viewidu.IdacControllerList)
                        {
                            if (!string.IsNullOrEmpty(idacctr.CustomerName))
                            {
                                controllers.Add(idacctr);
                                if (dconmodes.Keys.Contains(idacctr.CustomerName))
                                {
                                    // For example, two controllers named X with quantities 2 and 1
                                    // give X=3.
                                    dconmodes[idacctr.CustomerName] = dconmodes[idacctr.CustomerName] + idacctr.Quantity;
                                }
                                else
                                {
                                    dconmodes.Add(idacctr.CustomerName, idacctr.Quantity);
                                }

                                // When the project does not output IDAC controllers, a controller
                                // matching the standard one for its indoor unit is taken back out
                                // of the count. The candidate list depends on the area, the unit
                                // name, and a flag that is 1 for fan or IsNewWind units and 0
                                // otherwise. The standard is the first candidate with IsStandard.
                                if (!project.IsOutputIdacCtrl)
                                {
                                    List<IdacController> ctrlList = GarsaLin.ACSystem.ControllerHelper.GetIdacControllerList(LocalSetting.SettingPar.AREA,
                                        viewidu.IN_Unit.Name, (viewidu.IsFan || viewidu.IsNewWind == 1) ? (short)1 : (short)0);
                                    IdacController standard = ctrlList.FirstOrDefault(p => p.IsStandard);
                                    if (standard != null && idacctr.ControllerName == standard.ControllerName)
                                    {
                                        if (dconmodes.Keys.Contains(standard.CustomerName))
                                        {
                                            // Only one is subtracted regardless of Quantity. A
                                            // standard controller with Quantity 1 goes from 1 to 0
                                            // and its row is dropped below, while Quantity 2
                                            // leaves 1.
                                            dconmodes[idacctr.CustomerName] = dconmodes[idacctr.CustomerName] - 1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                foreach (KeyValuePair<string, int> dContral in dconmodes)
                {
                    // Names whose count fell to exactly zero after the standard-controller
                    // subtraction produce no row.
                    if (dContral.Value == 0)
                    {
                        continue;
                    }

                    string type = "";
                    // Each key was added together with a controller in the list, so Find always
                    // returns one. ControllerType 1, 2 and 3 map to localized type texts, and any
                    // other value leaves the type cell empty.
                    switch (controllers.Find(p => p.CustomerName == dContral.Key).ControllerType)
                    {
                        case 1:
                            type = Localization.GetShonMsg("25005");
                            break;
                        case 2:
                            type = Localization.GetShonMsg("25006");
                            break;
                        case 3:
                            type = Localization.GetShonMsg("25007");
                            break;
                        default:
                            break;
                    }

                    table4.AddCell(NewPdfPCell(dContral.Value.ToString(), fontText, 0, 1, -1));
                    table4.AddCell(NewPdfPCell(dContral.Key, fontText, 0, 1, -1));
                    table4.AddCell(NewPdfPCell(type, fontText, 0, 1, -1));
                    table4.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                    table4.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                }

                document.Add(table4);

                #endregion
            }
            catch (Exception ex)
            {
                // The failure is logged with the full exception text and rethrown with its
                // original stack trace, so the caller still sees the export fail and the document
                // may be left partly written.
                VALVAFEN.Common.Logger.Write("ExportPdf导出PDF项目方案书文件封面时出错,WriteProposalPage()." + ex.ToString());
                throw;
            }
        }
    }
}
