/*
 * Writes a floor's bill of materials into a proposal worksheet through NPOI, one row per distinct
 * model with its quantity, model name and a remark. The one method first counts units by customer
 * model name, in this order: outdoor units, indoor units, generators, translators and water tanks.
 * It then counts branch fittings, mode-convert units and indoor-unit controllers, and writes each
 * group into the sheet. The row cursor r and the inserted-row counter iBranchOffset carry state
 * from one section to the next, so later sections land below the rows that earlier ones pushed
 * down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALVAFEN.Common;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;
using NPOI.SS.Util;
using NPOI.OpenXmlFormats.Dml;
using NPOI.OpenXmlFormats.Dml.Spreadsheet;
using System.Data.Odbc;
using System.Windows.Forms;
using VALVAFEN.ModelView;
using ReserveInfo;
using VALVAFEN.ACSystem;
using VALVAFEN.Comm;
using VALVAFEN.Room;

namespace GarsaLin.Common
{
    public partial class NPOIHelper
    {
        /// <summary>
        /// Lists the floor's equipment on sheetProposal. style and font are applied only to the
        /// outdoor- and indoor-unit rows, and IsCN chooses the Chinese or English remark text
        /// wherever both exist. The floor must have at least one outdoor unit, because
        /// ViewODUSList[0] is read for the outdoor remark and for the outdoor branch list.
        /// </summary>
        private static void OutputProposalToexcel(Floor currChooseFloor, VALVAFEN.Project.ProjectInfo project, ISheet sheetProposal, bool IsCN, ICellStyle style, IFont font)
        {
            // r is the sheet row for the next unit line. It starts at the template's first
            // proposal row and moves down by one for every item written.
            int r = ExcelReportvalue.iProposalRowStart;
            // Counts every row inserted so far. The branch, mode-convert and controller sections
            // add it to their fixed template start rows, because each insert above those positions
            // pushes them down by one.
            int iBranchOffset = 0;
            #region BOM
            // Maps customer model name to quantity. The same counting pattern is used by each of
            // the dictionaries below: add the key with 1, or add 1 to an existing key.
            Dictionary<string, int> odusNameAndCount = new Dictionary<string, int>();
            foreach (View_ODUS odus in currChooseFloor.ViewODUSList)
            {
                // An outdoor unit that lists components is counted once per component name, so a
                // combined unit made of two modules adds one to each module's count. A unit with
                // no components is counted under its own model.
                if (odus.Components.Count != 0)
                {
                    foreach (string odusname in odus.Components)
                    {
                        if (odusNameAndCount.Keys.Contains(odusname))
                        {
                            odusNameAndCount[odusname] += 1;
                        }
                        else
                        {
                            odusNameAndCount.Add(odusname, 1);
                        }
                    }
                }
                else
                {
                    // Looks up the outdoor unit's database row by area, unit name, the floor's
                    // heat-pump and frequency settings, and the project's metric flag. The row's
                    // customer name becomes the counting key.
                    AlteVan.db5DataSet.odusRow odusinfo = AlteVan.ODUSHelper.GetODUSByName(LocalSetting.SettingPar.AREA, odus.OUT_Unit.Name, Utiltity.ConvertDouble(currChooseFloor.IsHeatPump), Utiltity.ConvertDouble(currChooseFloor.Frequency), View_Common.CurProjectInfo.IsMetric);
                    if (odusNameAndCount.Keys.Contains(odusinfo.NameCustomer))
                    {
                        odusNameAndCount[odusinfo.NameCustomer] += 1;
                    }
                    else
                    {
                        odusNameAndCount.Add(odusinfo.NameCustomer, 1);
                    }
                }
            }
            IRow row;
            // Writes one row per distinct outdoor model: the count in the quantity column, the
            // name in the model column and a sub-series remark.
            foreach (var item in odusNameAndCount)
            {
                // Rows up to 9 are already in the template. Past that, a row is inserted at r,
                // copying row r-1 as its pattern. For example, when r is 10, row 9 is copied into
                // a new row 10 and iBranchOffset grows by one.
                if (r > 9)
                {
                    row = sheetProposal.GetRow(r - 1);
                    MyInsertRow(sheetProposal, r, 1, row);
                    iBranchOffset++;
                }
                SetCellValue(sheetProposal, r, ExcelReportvalue.numsCol, item.Value.ToString());
                SetCellBord(sheetProposal, r, ExcelReportvalue.numsCol, style, font);
                SetCellValue(sheetProposal, r, ExcelReportvalue.modelCol, item.Key);
                SetCellBord(sheetProposal, r, ExcelReportvalue.modelCol, style, font);
                // The remark always comes from the first outdoor unit on the floor, so every
                // outdoor model row shares that unit's sub-series text.
                string remark = IsCN ? currChooseFloor.ViewODUSList[0].OUT_Unit.SubSerial : currChooseFloor.ViewODUSList[0].OUT_Unit.SubSerialEN;
                SetCellValue(sheetProposal, r, ExcelReportvalue.RemarkCol, remark);
                SetCellBord(sheetProposal, r, ExcelReportvalue.RemarkCol, style, font);
                // Columns 4 and 5 are cleared and bordered so that a row inherited from the
                // template keeps no stale values there and matches the styled columns.
                SetCellValue(sheetProposal, r, 4, "");
                SetCellBord(sheetProposal, r, 4, style, font);
                SetCellValue(sheetProposal, r, 5, "");
                SetCellBord(sheetProposal, r, 5, style, font);
                r++;
            }

            // Counts indoor units that have a selected model and whose selected model row
            // resolves. Units with no selection are left out of the list.
            Dictionary<string, int> idusNameAndCount = new Dictionary<string, int>();
            // Keeps the remark of the first indoor unit seen for each model name. Later units with
            // the same name only raise the count and never replace this remark.
            Dictionary<string, string> idusNameAndSortId = new Dictionary<string, string>();
            foreach (RoomUnit room in currChooseFloor.AllRoomUnit)
            {
                foreach (View_IDUS idus in room.ListViewIDUS)
                {
                    if (idus.SelectedModelItem != null)
                    {
                        AlteVan.db5DataSet.idusRow idusinfo = idus.GetSelectModelItem();
                        string remark = IsCN ? idus.IN_Unit.SubSerial : idus.IN_Unit.SubSerialEN;
                        if (idusinfo != null)
                        {
                            string itemname=string.Empty;
                            itemname=idusinfo.NameCustomer;
                            if (idusNameAndCount.Keys.Contains(itemname))
                            {
                                idusNameAndCount[itemname] += 1;
                            }
                            else
                            {
                                idusNameAndCount.Add(itemname, 1);
                                idusNameAndSortId.Add(itemname, remark);
                            }
                        }
                    }
                }
            }

            foreach (var item in idusNameAndCount)
            {
                // As for the outdoor units, a new row is inserted once r passes 9, using the row
                // above as the pattern.
                if (r > 9)
                {
                    row = sheetProposal.GetRow(r - 1);
                    MyInsertRow(sheetProposal, r, 1, row);
                    iBranchOffset++;
                }

                SetCellValue(sheetProposal, r, ExcelReportvalue.numsCol, item.Value.ToString());
                SetCellBord(sheetProposal, r, ExcelReportvalue.numsCol, style, font);
                SetCellValue(sheetProposal, r, ExcelReportvalue.modelCol, item.Key);
                SetCellBord(sheetProposal, r, ExcelReportvalue.modelCol, style, font);
                SetCellValue(sheetProposal, r, ExcelReportvalue.RemarkCol, idusNameAndSortId[item.Key]);
                SetCellBord(sheetProposal, r, ExcelReportvalue.RemarkCol, style, font);
                SetCellValue(sheetProposal, r, 4, "");
                SetCellBord(sheetProposal, r, 4, style, font);
                SetCellValue(sheetProposal, r, 5, "");
                SetCellBord(sheetProposal, r, 5, style, font);
                r++;
            }

            // Generators are counted by the customer name of the first entry in their
            // selected-model list. Entries with no selection, or with an empty selection list, are
            // skipped.
            Dictionary<string, int> generatorUntiNameAndCount = new Dictionary<string, int>();
            Dictionary<string, string> generatorUntiNameAndSortId = new Dictionary<string, string>();
            foreach (GeneratorUnti generatorUnti in currChooseFloor.GeneratorUntiList)
            {
                if (generatorUnti.SelectedModelItem != null && generatorUnti.SelectedModelItem.FirstOrDefault() != null)
                {
                    AlteVan.db5DataSet.HW_GeneratorRow generator = generatorUnti.SelectedModelItem.FirstOrDefault();
                    string itemname = generator.NameCustomer;
                    if (generatorUntiNameAndCount.Keys.Contains(itemname))
                    {
                        generatorUntiNameAndCount[itemname] += 1;
                    }
                    else
                    {
                        generatorUntiNameAndCount.Add(itemname, 1);
                        // The remark comes from the branch-sort table, matched on the generator's
                        // Sort value. It is looked up only when a name is first seen. If no sort
                        // row is found, no remark is stored and the written row gets an empty
                        // remark.
                        AlteVan.db5DataSet.BranchSortRow bs = AlteVan.BranchHelper.GetBranchSortByWhere(generatorUnti.Sort);

                        if (bs != null)
                        {
                            generatorUntiNameAndSortId.Add(itemname, IsCN ? bs.SortCN : bs.SortEN);
                        }

                    }
                }
            }

            // Unlike the indoor and outdoor rows, generator rows get no border or font, and
            // columns 4 and 5 are not cleared, so they keep whatever the copied pattern row holds.
            foreach (var item in generatorUntiNameAndCount)
            {
                if (r > 9)
                {
                    row = sheetProposal.GetRow(r - 1);
                    MyInsertRow(sheetProposal, r, 1, row);
                    iBranchOffset++;
                }
                SetCellValue(sheetProposal, r, ExcelReportvalue.numsCol, item.Value.ToString());
                SetCellValue(sheetProposal, r, ExcelReportvalue.modelCol, item.Key);
                SetCellValue(sheetProposal, r, ExcelReportvalue.RemarkCol, generatorUntiNameAndSortId.ContainsKey(item.Key) ? generatorUntiNameAndSortId[item.Key] : "");
                r++;
            }

            // Translators use the same generator row type and the same branch-sort remark lookup
            // as generators. They get their own dictionaries, so their rows follow the generator
            // rows as a separate block.
            Dictionary<string, int> translatorUnitNameAndCount = new Dictionary<string, int>();
            Dictionary<string, string> translatorUnitNameAndSortId = new Dictionary<string, string>();

            foreach (TranslatorUnit translatorUnit in currChooseFloor.TranslatorUnitList)
            {
                if (translatorUnit.SelectedModelItem != null && translatorUnit.SelectedModelItem.FirstOrDefault() != null)
                {
                    AlteVan.db5DataSet.HW_GeneratorRow generator = translatorUnit.SelectedModelItem.FirstOrDefault();
                    string itemname = generator.NameCustomer;
                    if (translatorUnitNameAndCount.Keys.Contains(itemname))
                    {
                        translatorUnitNameAndCount[itemname] += 1;
                    }
                    else
                    {
                        translatorUnitNameAndCount.Add(itemname, 1);
                        AlteVan.db5DataSet.BranchSortRow bs = AlteVan.BranchHelper.GetBranchSortByWhere(translatorUnit.Sort);

                        if (bs != null)
                        {
                            translatorUnitNameAndSortId.Add(itemname, IsCN ? bs.SortCN : bs.SortEN);
                        }
                    }
                }
            }

            foreach (var item in translatorUnitNameAndCount)
            {
                if (r > 9)
                {
                    row = sheetProposal.GetRow(r - 1);
                    MyInsertRow(sheetProposal, r, 1, row);
                    iBranchOffset++;
                }
                SetCellValue(sheetProposal, r, ExcelReportvalue.numsCol, item.Value.ToString());
                SetCellValue(sheetProposal, r, ExcelReportvalue.modelCol, item.Key);
                SetCellValue(sheetProposal, r, ExcelReportvalue.RemarkCol, translatorUnitNameAndSortId.ContainsKey(item.Key) ? translatorUnitNameAndSortId[item.Key] : "");
                r++;
            }

            // Water tanks are counted like generators, but the remark is the tank's own sub-series
            // text, Chinese or English.
            Dictionary<string, int> waterTankUnitAndCount = new Dictionary<string, int>();
            Dictionary<string, string> waterTankUnitNameAndSortId = new Dictionary<string, string>();

            foreach (WaterTankUnit waterTankUnit in currChooseFloor.WaterTankUnitList)
            {
                if (waterTankUnit.SelectedModelItem != null && waterTankUnit.SelectedModelItem.FirstOrDefault() != null)
                {
                    AlteVan.db5DataSet.HW_WaterTankRow waterTank = waterTankUnit.SelectedModelItem.FirstOrDefault();
                    string itemname = waterTank.NameCustomer;
                    if (waterTankUnitAndCount.Keys.Contains(itemname))
                    {
                        waterTankUnitAndCount[itemname] += 1;
                    }
                    else
                    {
                        waterTankUnitAndCount.Add(itemname, 1);
                        // Every new name gets a remark here, which is why the writing loop below
                        // can index the remark dictionary directly without checking for the key.
                        waterTankUnitNameAndSortId.Add(itemname, IsCN ? waterTankUnit.SubSerial : waterTankUnit.SubSerialEN);
                    }
                }
            }

            foreach (var item in waterTankUnitAndCount)
            {
                if (r > 9)
                {
                    row = sheetProposal.GetRow(r - 1);
                    MyInsertRow(sheetProposal, r, 1, row);
                    iBranchOffset++;
                }
                SetCellValue(sheetProposal, r, ExcelReportvalue.numsCol, item.Value.ToString());
                SetCellValue(sheetProposal, r, ExcelReportvalue.modelCol, item.Key);
                SetCellValue(sheetProposal, r, ExcelReportvalue.RemarkCol, waterTankUnitNameAndSortId[item.Key]);
                r++;
            }

            // Counts Y-branch fittings by model, ignoring branch units whose model is null or
            // empty. This dictionary must be filled before the union-point loop below, so that
            // union points whose computed model already appears here are merged into these counts.
            Dictionary<string, int> cMModelAndQuantity = new Dictionary<string, int>();

            foreach (BranchUnit item in currChooseFloor.BranchUnitList)
            {
                if (!string.IsNullOrEmpty(item.Model))
                {
                    if (cMModelAndQuantity.Keys.Contains(item.Model))
                    {
                        cMModelAndQuantity[item.Model] += 1;
                    }
                    else
                    {
                        cMModelAndQuantity.Add(item.Model, 1);
                    }
                }
            }

            // The remaining branch lists are counted the same way, each into its own dictionary:
            // T-branches from the floor, branches attached to the first outdoor unit, and the
            // generator-side branches.
            Dictionary<string, int> cTModelAndQuantity = new Dictionary<string, int>();
            foreach (BranchUnit item in currChooseFloor.BranchTUnitList)
            {
                if (!string.IsNullOrEmpty(item.Model))
                {
                    if (cTModelAndQuantity.Keys.Contains(item.Model))
                    {
                        cTModelAndQuantity[item.Model] += 1;
                    }
                    else
                    {
                        cTModelAndQuantity.Add(item.Model, 1);
                    }
                }
            }

            Dictionary<string, int> oCModelAndQuantity = new Dictionary<string, int>();
            foreach (BranchUnit item in currChooseFloor.ViewODUSList[0].BranchsOfOdus)
            {
                if (!string.IsNullOrEmpty(item.Model))
                {
                    if (oCModelAndQuantity.Keys.Contains(item.Model))
                    {
                        oCModelAndQuantity[item.Model] += 1;
                    }
                    else
                    {
                        oCModelAndQuantity.Add(item.Model, 1);
                    }
                }
            }

            Dictionary<string, int> gCModelAndQuantity = new Dictionary<string, int>();
            foreach (BranchGUnit item in currChooseFloor.BranchGUnitList)
            {
                if (!string.IsNullOrEmpty(item.Model))
                {
                    if (gCModelAndQuantity.Keys.Contains(item.Model))
                    {
                        gCModelAndQuantity[item.Model] += 1;
                    }
                    else
                    {
                        gCModelAndQuantity.Add(item.Model, 1);
                    }
                }
            }

            // Every connect point marked as a union point on a mode-convert unit needs one indoor
            // branch. Its model is derived from that point's capacity, as computed by the floor
            // calculator, and the branch-model lookup for the indoor-branch type.
            Dictionary<string, int> dACModelAndQuantity = new Dictionary<string, int>();
            foreach (ModeConvertUnit up in currChooseFloor.ModeConvertUnitList)
            {
                foreach (ConnectPoint iu in up.connectPointList)
                {
                    if (iu.UnionPoint)
                    {
                        string id = PlugConfig.GetAreaIDFromPlugConfig(currChooseFloor);
                        double idackw = FloorCalculator.GetIDACKw(currChooseFloor, true, iu, true);
                        string idmodel = FloorCalculator.GetBranchModel(currChooseFloor, idackw, BranchType.Model_Idus_Branch).Trim();

                        // A computed model that already appears among the floor's Y-branches is
                        // added to that count. Otherwise it is counted in a separate dictionary
                        // that is written after all the other branch groups. For example, with a
                        // Y-branch model already counted twice and one union point resolving to
                        // the same model, the sheet shows 3 on a single row.
                        if (cMModelAndQuantity.Keys.Contains(idmodel))
                        {
                            cMModelAndQuantity[idmodel] += 1;
                        }
                        else
                        {
                            if (dACModelAndQuantity.Keys.Contains(idmodel))
                            {
                                dACModelAndQuantity[idmodel] += 1;
                            }
                            else
                            {
                                dACModelAndQuantity.Add(idmodel, 1);
                            }
                        }
                    }
                }
            }

            // Branch rows no longer follow r. Each is inserted at branchstartRow + iBranchOffset,
            // copying row 9 as its pattern. For example, if the unit sections inserted 3 rows, the
            // first Y-branch goes at branchstartRow + 3 and the next at branchstartRow + 4.
            foreach (var item in cMModelAndQuantity)
            {
                var t = item;
                // Y-branch rows get the fixed remark "Branch-Y" rather than a looked-up sort.
                string sort = "Branch-Y";
                row = sheetProposal.GetRow(9);
                MyInsertRow(sheetProposal, ExcelReportvalue.branchstartRow + iBranchOffset, 1, row);
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + iBranchOffset, ExcelReportvalue.numsCol, t.Value.ToString());
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + iBranchOffset, ExcelReportvalue.modelCol, t.Key);
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + iBranchOffset, ExcelReportvalue.RemarkCol, sort);
                iBranchOffset++;
                r++;
            }

            foreach (var item in cTModelAndQuantity)
            {
                // The key came from a T-branch in this list, so Find always returns a unit here.
                // Its Sort value becomes the remark for every T-branch of that model.
                string sort = currChooseFloor.BranchTUnitList.Find(p => p.Model == item.Key).Sort;
                row = sheetProposal.GetRow(9);
                MyInsertRow(sheetProposal, ExcelReportvalue.branchstartRow + iBranchOffset, 1, row);
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + iBranchOffset, ExcelReportvalue.numsCol, item.Value.ToString());
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + iBranchOffset, ExcelReportvalue.modelCol, item.Key);
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + iBranchOffset, ExcelReportvalue.RemarkCol, sort);
                iBranchOffset++;
                r++;
            }

            // Branches on the first outdoor unit are written with the same fixed "Branch-Y" remark
            // as the floor's Y-branches.
            foreach (var item in oCModelAndQuantity)
            {
                var t = item;
                string sort = "Branch-Y";
                row = sheetProposal.GetRow(9);
                MyInsertRow(sheetProposal, ExcelReportvalue.branchstartRow + iBranchOffset, 1, row);
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + iBranchOffset, ExcelReportvalue.numsCol, t.Value.ToString());
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + iBranchOffset, ExcelReportvalue.modelCol, t.Key);
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + iBranchOffset, ExcelReportvalue.RemarkCol, sort);
                iBranchOffset++;
                r++;
            }

            foreach (var item in gCModelAndQuantity)
            {
                // Generator-side branch rows take the Sort value of the first branch unit with
                // that model.
                string sort = currChooseFloor.BranchGUnitList.Find(p => p.Model == item.Key).Sort;
                row = sheetProposal.GetRow(9);
                MyInsertRow(sheetProposal, ExcelReportvalue.branchstartRow + iBranchOffset, 1, row);
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + iBranchOffset, ExcelReportvalue.numsCol, item.Value.ToString());
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + iBranchOffset, ExcelReportvalue.modelCol, item.Key);
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + iBranchOffset, ExcelReportvalue.RemarkCol, sort);
                iBranchOffset++;
                r++;
            }

            // Union-point models not found among the Y-branches are listed last in the branch
            // block, also marked "Branch-Y".
            foreach (var item in dACModelAndQuantity)
            {
                string sort = "Branch-Y";
                row = sheetProposal.GetRow(9);
                MyInsertRow(sheetProposal, ExcelReportvalue.branchstartRow + iBranchOffset, 1, row);
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + iBranchOffset, ExcelReportvalue.numsCol, item.Value.ToString());
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + iBranchOffset, ExcelReportvalue.modelCol, item.Key);
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + iBranchOffset, ExcelReportvalue.RemarkCol, sort);
                iBranchOffset++;
                r++;
            }

            // Counts mode-convert units by model, skipping units whose model is empty. The rows go
            // below modelcovertstartRow, again shifted by every row inserted so far.
            Dictionary<string, int> dODAC = new Dictionary<string, int>();
            foreach (ModeConvertUnit up in currChooseFloor.ModeConvertUnitList)
            {
                if (!string.IsNullOrEmpty(up.Model))
                {
                    if (dODAC.Keys.Contains(up.Model))
                    {
                        dODAC[up.Model] += 1;
                    }
                    else
                    {
                        dODAC.Add(up.Model, 1);
                    }
                }
            }

            foreach (var item in dODAC)
            {
                var t = item;
                // The remark is the Chinese or English sort of the first mode-convert unit with
                // that model.
                string sort = IsCN ? currChooseFloor.ModeConvertUnitList.Find(p => p.Model == t.Key).Sort : currChooseFloor.ModeConvertUnitList.Find(p => p.Model == t.Key).SortEN;
                row = sheetProposal.GetRow(9);
                MyInsertRow(sheetProposal, ExcelReportvalue.modelcovertstartRow + iBranchOffset, 1, row);
                SetCellValue(sheetProposal, ExcelReportvalue.modelcovertstartRow + iBranchOffset, ExcelReportvalue.numsCol, t.Value.ToString());
                SetCellValue(sheetProposal, ExcelReportvalue.modelcovertstartRow + iBranchOffset, ExcelReportvalue.modelCol, t.Key);
                SetCellValue(sheetProposal, ExcelReportvalue.modelcovertstartRow + iBranchOffset, ExcelReportvalue.RemarkCol, sort);
                iBranchOffset++;
                r++;
            }

            // Totals controller quantities by customer name across every indoor unit. listCon
            // keeps each counted controller so that a controller type can be found for a name when
            // the rows are written.
            Dictionary<string, int> dContral = new Dictionary<string, int>();
            List<IdacController> listCon=new List<IdacController>();
            foreach (RoomUnit roomUnit in currChooseFloor.AllRoomUnit)
            {
                foreach (View_IDUS idus in roomUnit.ListViewIDUS)
                {
                    foreach (IdacController ctrl in idus.IdacControllerList)
                    {
                        if (!string.IsNullOrEmpty(ctrl.CustomerName))
                        {
                            listCon.Add(ctrl);
                            if (dContral.Keys.Contains(ctrl.CustomerName))
                            {
                                dContral[ctrl.CustomerName] += ctrl.Quantity;
                            }
                            else
                            {
                                dContral.Add(ctrl.CustomerName, ctrl.Quantity);
                            }

                            // When the project does not output indoor-unit controllers, the
                            // standard controller that comes with an indoor unit is removed from
                            // the totals. Only controller-type entries matching that unit's
                            // standard controller are reduced.
                            if (!project.IsOutputIdacCtrl)
                            {
                                // Standard controllers are looked up per indoor unit, by area and
                                // unit name, with a flag of 1 for fan or new-wind units and 0 for
                                // all others.
                                List<IdacController> data = GarsaLin.ACSystem.ControllerHelper.GetIdacControllerList(LocalSetting.SettingPar.AREA, idus.IN_Unit.Name, (short)((idus.IsFan || idus.IsNewWind == 1) ? 1 : 0));
                                IdacController standardController = data.FirstOrDefault(p => p.IsStandard);
                                if (standardController != null)
                                {
                                    if (ctrl.ControllerName == standardController.ControllerName)
                                    {
                                        if (dContral.Keys.Contains(standardController.CustomerName))
                                        {
                                            // One is subtracted for each matching entry, whatever
                                            // its Quantity. For example, two indoor units that
                                            // each carry one standard controller add 2 and
                                            // subtract 2, leaving 0. An entry with Quantity 3
                                            // leaves 2.
                                            dContral[ctrl.CustomerName] -= 1;
                                        }
                                    }
                                }
                            }
                            
                        }
                    }
                }
            }

            foreach (var item in dContral)
            {
                // Names whose total dropped to 0 get no row, so standard controllers that were
                // fully subtracted do not appear on the sheet.
                if (item.Value == 0) continue;
                row = sheetProposal.GetRow(9);
                MyInsertRow(sheetProposal, ExcelReportvalue.contralstatrtRow + iBranchOffset, 1, row);
                // The type is taken from the first counted controller with this name. Types 1 to 3
                // map to localized remark messages, and any other type leaves the remark empty.
                int type = listCon.Find(p => p.CustomerName == item.Key).ControllerType;
                string remark = "";
                switch (type)
                {
                    case 1:
                        remark = Localization.GetShonMsg("25005");
                        break;
                    case 2:
                        remark = Localization.GetShonMsg("25006");
                        break;
                    case 3:
                        remark = Localization.GetShonMsg("25007");
                        break;
                    default:
                        break;
                }
                // Controller rows go below contralstatrtRow plus the running offset, and each adds
                // one more to the offset after it is written.
                SetCellValue(sheetProposal, ExcelReportvalue.contralstatrtRow + iBranchOffset, ExcelReportvalue.numsCol, item.Value.ToString());
                SetCellValue(sheetProposal, ExcelReportvalue.contralstatrtRow + iBranchOffset, ExcelReportvalue.modelCol, item.Key);
                SetCellValue(sheetProposal, ExcelReportvalue.contralstatrtRow + iBranchOffset, ExcelReportvalue.RemarkCol, remark);
                r++;
                iBranchOffset++;
            }
            #endregion
        }

    }
}
