/*
 * Builds the equipment list on a proposal worksheet from a project's floors. Each equipment kind
 * is first tallied into a dictionary keyed by model name, holding a remark and a running count,
 * and is then written one row per model. Outdoor, indoor, heat-exchanger, translator and
 * water-tank rows are written one after another at the row cursor a. Branch, mode-converter and
 * controller rows are written at fixed start rows from ExcelReportvalue plus b, the number of rows
 * inserted so far. That is why the blocks must run in this order: each insertion moves every later
 * section down.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XWPF.UserModel;
using NPOI.SS.Util;
using VALVAFEN.Forms;
using VALVAFEN.ACSystem;
using GarsaLin.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using System.Data;

namespace GarsaLin.Common
{
    public partial class NPOIHelper
    {
        /// <summary>
        /// IsCN selects the Chinese or English serial and sort text for the remarks. style and font
        /// are applied only to the outdoor-unit rows. floorList is walked once per equipment kind,
        /// so one model that appears on several floors gives a single row with the combined count.
        /// </summary>
        private static void OutputProjProposalToexcel(List<VALVAFEN.Room.Floor> floorList, VALVAFEN.Project.ProjectInfo project, ISheet sheetProposal, bool IsCN, ICellStyle style, IFont font)
        {
            // a is the next row for the blocks written in sequence. b counts every row inserted so
            // far, and the later sections add it to their fixed start rows so that they land below
            // the rows already inserted above them.
            int a = ExcelReportvalue.iProposalRowStart;
            int b = 0;

            List<VALVAFEN.ModelView.IdacController> ListidacContmodel = new List<IdacController>();
            // Each tally dictionary maps a model name to a two-item list. Item 0 is the remark
            // taken when the model is first seen. Item 1 is the count kept as text: a model met
            // three times ends with "3".
            Dictionary<string, List<string>> modeldict = new Dictionary<string, List<string>>();
            Dictionary<string, List<string>> idusdict = new Dictionary<string, List<string>>();
            Dictionary<string, List<string>> Generatordict = new Dictionary<string, List<string>>();
            Dictionary<string, List<string>> Translatordict = new Dictionary<string, List<string>>();
            Dictionary<string, List<string>> WaterTankdict = new Dictionary<string, List<string>>();
            Dictionary<string, List<string>> Branchdicreturn = new Dictionary<string, List<string>>();
            Dictionary<string, List<string>> BranchYdict = new Dictionary<string, List<string>>();
            Dictionary<string, List<string>> BranchHPNatdict = new Dictionary<string, List<string>>();
            Dictionary<string, List<string>> ModeConvertdict = new Dictionary<string, List<string>>();
            // Controller totals are kept as integers, because they add each controller's Quantity
            // instead of counting 1 per occurrence.
            Dictionary<string, int> DictActrualContoller = new Dictionary<string, int>();

            //out
            foreach (var currChooseFloor in floorList)
            {
                foreach (var item in currChooseFloor.ViewODUSList)
                {
                    // The remark always comes from the floor's first outdoor unit, whichever unit
                    // is being counted. Indexing [0] cannot fail here because this loop only runs
                    // when ViewODUSList has at least one item.
                    string serial = IsCN ? currChooseFloor.ViewODUSList[0].OUT_Unit.SubSerial : currChooseFloor.ViewODUSList[0].OUT_Unit.SubSerialEN;
                    // A unit that has components is counted once per component name. A unit
                    // without components is counted under the customer name of its own database
                    // record.
                    if (item.Components.Count != 0)
                    {
                        foreach (var comp in item.Components)
                        {
                            if (modeldict.Keys.Contains(comp))
                            {
                                // The stored count is parsed, increased and turned back to text.
                                // With "2" stored, ConvertInt gives 2, adding 1 gives 3, and "3"
                                // is stored.
                                modeldict[comp][1] = (VALVAFEN.Common.Utiltity.ConvertInt(modeldict[comp][1]) + 1).ToString();
                            }
                            else
                            {
                                // Only the first occurrence of a model sets its remark. Later
                                // units of the same model with a different serial just raise the
                                // count.
                                List<string> list = new List<string>();
                                list.Add(serial);
                                list.Add("1");
                                modeldict.Add(comp, list);
                            }
                        }
                    }
                    else
                    {

                        // The record is looked up by area, unit name, the floor's heat-pump and
                        // frequency values converted to double, and the project's metric flag.
                        AlteVan.db5DataSet.odusRow row = AlteVan.ODUSHelper.GetODUSByName(LocalSetting.SettingPar.AREA, item.OUT_Unit.Name, VALVAFEN.Common.Utiltity.ConvertDouble(currChooseFloor.IsHeatPump), VALVAFEN.Common.Utiltity.ConvertDouble(currChooseFloor.Frequency), VALVAFEN.ModelView.View_Common.CurProjectInfo.IsMetric);
                        if (modeldict.Keys.Contains(row.NameCustomer))
                        {
                            modeldict[row.NameCustomer][1] = (VALVAFEN.Common.Utiltity.ConvertInt(modeldict[row.NameCustomer][1]) + 1).ToString();
                        }
                        else
                        {
                            List<string> list = new List<string>();
                            list.Add(serial);
                            list.Add("1");
                            modeldict.Add(row.NameCustomer, list);
                        }
                    }
                }

            }
            // Every outdoor model gets one row. In this block only, columns 4 and 5 are emptied
            // and all five cells get the border style and font.
            foreach (var item in modeldict)
            {
                // Rows up to 9 are taken to exist in the template already. Past that point a row
                // is inserted, copied from the row above, so the content below moves down and b
                // records the shift.
                if (a > 9)
                {
                    IRow iInsertRow = sheetProposal.GetRow(a - 1);
                    NPOIHelper.MyInsertRow(sheetProposal, a, 1, iInsertRow);
                    b++;
                }
                // Item 0 of the list is the remark and item 1 is the count text, as stored above.
                string Remark = item.Value[0];
                string num = item.Value[1];
                SetCellValue(sheetProposal, a, ExcelReportvalue.numsCol, num.ToString());
                SetCellValue(sheetProposal, a, ExcelReportvalue.modelCol, item.Key);
                SetCellValue(sheetProposal, a, ExcelReportvalue.RemarkCol, Remark);
                SetCellValue(sheetProposal, a, 4, "");
                SetCellValue(sheetProposal, a, 5, "");
                //设置样式
                SetCellBord(sheetProposal, a, ExcelReportvalue.numsCol, style, font);
                SetCellBord(sheetProposal, a, ExcelReportvalue.modelCol, style, font);
                SetCellBord(sheetProposal, a, ExcelReportvalue.RemarkCol, style, font);
                SetCellBord(sheetProposal, a, 4, style, font);
                SetCellBord(sheetProposal, a, 5, style, font);
                a++;
            }
            //IDUS
            foreach (var currChooseFloor in floorList)
            {
                foreach (var item in currChooseFloor.AllRoomUnit)
                {
                    foreach (var viewIdus in item.ListViewIDUS)
                    {
                        // An indoor unit with no selected model is not counted.
                        if (viewIdus.SelectedModelItem != null)
                        {
                            AlteVan.db5DataSet.idusRow row = viewIdus.GetSelectModelItem();

                            string serial = IsCN ? viewIdus.IN_Unit.SubSerial : viewIdus.IN_Unit.SubSerialEN;
                            // When GetSelectModelItem returns null the unit is also left out, even
                            // though a model item is selected.
                            if (row != null)
                            {
                                string type = string.Empty;
                                type = row.NameCustomer;

                                // The count is keyed by the record's customer name, so different
                                // indoor units that map to the same customer name share one row.
                                if (idusdict.Keys.Contains(type.ToString()))
                                {
                                    idusdict[type][1] = (VALVAFEN.Common.Utiltity.ConvertInt(idusdict[type][1]) + 1).ToString();
                                }
                                else
                                {
                                    List<string> list = new List<string>();
                                    list.Add(serial);
                                    list.Add("1");
                                    idusdict.Add(type.ToString(), list);
                                }
                            }
                        }
                    }
                }
            }

            foreach (var item in idusdict)
            {
                // The threshold here is 9, as in the outdoor block. This applies to every later
                // block that writes at a.
                if (a > 9)
                {
                    IRow iInsertRow = sheetProposal.GetRow(a - 1);
                    NPOIHelper.MyInsertRow(sheetProposal, a, 1, iInsertRow);
                    b++;
                }
                string num = item.Value[1];
                SetCellValue(sheetProposal, a, ExcelReportvalue.numsCol, num);
                SetCellValue(sheetProposal, a, ExcelReportvalue.modelCol, item.Key);
                string Remark = item.Value[0];
                SetCellValue(sheetProposal, a, ExcelReportvalue.RemarkCol, Remark);
                a++;
            }


            //Heatexchanager
            foreach (var currChooseFloor in floorList)
            {
                foreach (var item in currChooseFloor.GeneratorUntiList)
                {
                    // Only the first selected model row is used. Units with no selection or an
                    // empty selection are skipped.
                    if (item.SelectedModelItem != null && item.SelectedModelItem.FirstOrDefault() != null)
                    {
                        AlteVan.db5DataSet.HW_GeneratorRow row = item.SelectedModelItem.FirstOrDefault();
                        string type = row.NameCustomer;

                        if (Generatordict.Keys.Contains(type.ToString()))
                        {
                            Generatordict[type][1] = (VALVAFEN.Common.Utiltity.ConvertInt(Generatordict[type][1]) + 1).ToString();
                        }
                        else
                        {
                            // The remark is the sort text found from the unit's Sort value, in the
                            // chosen language. It stays empty when GetBranchSortByWhere finds
                            // nothing.
                            string num = "";
                            var branchSort = AlteVan.BranchHelper.GetBranchSortByWhere(item.Sort);
                            if (branchSort != null)
                            {
                                num = IsCN ? branchSort.SortCN : branchSort.SortEN;
                            }
                            List<string> list = new List<string>();
                            list.Add(num);
                            list.Add("1");
                            Generatordict.Add(type.ToString(), list);
                        }
                    }
                }
            }
            foreach (var item in Generatordict)
            {
                if (a > 9)
                {
                    IRow iInsertRow = sheetProposal.GetRow(a - 1);
                    NPOIHelper.MyInsertRow(sheetProposal, a, 1, iInsertRow);
                    b++;
                }
                string num = item.Value[1];
                SetCellValue(sheetProposal, a, ExcelReportvalue.numsCol, num);
                SetCellValue(sheetProposal, a, ExcelReportvalue.modelCol, item.Key);
                string Remark = item.Value[0];
                SetCellValue(sheetProposal, a, ExcelReportvalue.RemarkCol, Remark);
                a++;
            }
            //Franslatorunit

            foreach (var currChooseFloor in floorList)
            {
                foreach (var item in currChooseFloor.TranslatorUnitList)
                {
                    if (item.SelectedModelItem != null && item.SelectedModelItem.FirstOrDefault() != null)
                    {
                        // Translator units carry generator rows as well, and are tallied in their
                        // own dictionary with the same remark rule as the generators.
                        AlteVan.db5DataSet.HW_GeneratorRow row = item.SelectedModelItem.FirstOrDefault();
                        string type = row.NameCustomer;

                        if (Translatordict.Keys.Contains(type.ToString()))
                        {
                            Translatordict[type][1] = (VALVAFEN.Common.Utiltity.ConvertInt(Translatordict[type][1]) + 1).ToString();
                        }
                        else
                        {
                            string num = "";
                            var branchSort = AlteVan.BranchHelper.GetBranchSortByWhere(item.Sort);
                            if (branchSort != null)
                            {
                                num = IsCN ? branchSort.SortCN : branchSort.SortEN;
                            }
                            List<string> list = new List<string>();
                            list.Add(num);
                            list.Add("1");
                            Translatordict.Add(type.ToString(), list);
                        }
                    }
                }
            }
            foreach (var item in Translatordict)
            {
                if (a > 9)
                {
                    IRow iInsertRow = sheetProposal.GetRow(a - 1);
                    NPOIHelper.MyInsertRow(sheetProposal, a, 1, iInsertRow);
                    b++;
                }

                string num = item.Value[1];
                SetCellValue(sheetProposal, a, ExcelReportvalue.numsCol, num);
                SetCellValue(sheetProposal, a, ExcelReportvalue.modelCol, item.Key);
                string Remark = item.Value[0];
                SetCellValue(sheetProposal, a, ExcelReportvalue.RemarkCol, Remark);
                a++;
            }
            //watertank

            foreach (var currChooseFloor in floorList)
            {
                foreach (var item in currChooseFloor.WaterTankUnitList)
                {
                    if (item.SelectedModelItem != null && item.SelectedModelItem.FirstOrDefault() != null)
                    {
                        AlteVan.db5DataSet.HW_WaterTankRow row = item.SelectedModelItem.FirstOrDefault();
                        // Water tanks use their own serial as the remark, not a branch-sort
                        // lookup.
                        string serial = IsCN ? item.SubSerial : item.SubSerialEN;
                        string type = row.NameCustomer;


                        if (WaterTankdict.Keys.Contains(type.ToString()))
                        {
                            WaterTankdict[type][1] = (VALVAFEN.Common.Utiltity.ConvertInt(WaterTankdict[type][1]) + 1).ToString();
                        }
                        else
                        {

                            List<string> list = new List<string>();
                            list.Add(serial);
                            list.Add("1");
                            WaterTankdict.Add(type.ToString(), list);
                        }
                    }
                }
            }
            foreach (var item in WaterTankdict)
            {
                if (a > 9)
                {
                    IRow iInsertRow = sheetProposal.GetRow(a - 1);
                    NPOIHelper.MyInsertRow(sheetProposal, a, 1, iInsertRow);
                    b++;
                }
                string num = item.Value[1];
                SetCellValue(sheetProposal, a, ExcelReportvalue.numsCol, num);
                SetCellValue(sheetProposal, a, ExcelReportvalue.modelCol, item.Key);
                string Remark = item.Value[0];
                SetCellValue(sheetProposal, a, ExcelReportvalue.RemarkCol, Remark);
                a++;
            }
            //Branch
            foreach (var currChooseFloor in floorList)
            {
                foreach (var item in currChooseFloor.BranchUnitList)
                {
                    // Branch units with an empty model are not counted. This dictionary is not
                    // written yet: union points of mode converters are added to it further down
                    // before its rows are output.
                    if (!String.IsNullOrEmpty(item.Model))
                    {
                        if (Branchdicreturn.Keys.Contains(item.Model))
                        {
                            Branchdicreturn[item.Model][1] = (VALVAFEN.Common.Utiltity.ConvertInt(Branchdicreturn[item.Model][1]) + 1).ToString();
                        }
                        else
                        {
                            List<string> list = new List<string>();
                            // Find returns the first list element equal to item, and the remark is
                            // that element's Sort value.
                            string num = currChooseFloor.BranchUnitList.Find(p => p.Equals(item)).Sort;
                            list.Add(num);
                            list.Add("1");
                            Branchdicreturn.Add(item.Model, list);
                        }
                    }
                }
            }
            //BranchT
            foreach (var currChooseFloor in floorList)
            {
                foreach (var item in currChooseFloor.BranchTUnitList)
                {
                    if (!String.IsNullOrEmpty(item.Model))
                    {
                        if (BranchYdict.Keys.Contains(item.Model))
                        {
                            BranchYdict[item.Model][1] = (VALVAFEN.Common.Utiltity.ConvertInt(BranchYdict[item.Model][1]) + 1).ToString();
                        }
                        else
                        {

                            List<string> list = new List<string>();
                            string num = currChooseFloor.BranchTUnitList.Find(p => p.Equals(item)).Sort;
                            list.Add(num);
                            list.Add("1");
                            BranchYdict.Add(item.Model, list);
                        }
                    }
                }

            }
            // Branch-T rows start at branchstartRow shifted by b. Each one inserts a new row that
            // copies row 9 as its template. Example: with branchstartRow 20 and 4 rows already
            // inserted, the first model goes to row 24.
            foreach (var item in BranchYdict)
            {
                IRow iRow2 = sheetProposal.GetRow(9);
                NPOIHelper.MyInsertRow(sheetProposal, ExcelReportvalue.branchstartRow + b, 1, iRow2);
                string num = item.Value[1];
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + b, ExcelReportvalue.numsCol, num.ToString());
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + b, ExcelReportvalue.modelCol, item.Key);
                string Remark = item.Value[0];
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + b, ExcelReportvalue.RemarkCol, Remark);
                // b grows for each inserted row, so the next branch row goes one below, and the
                // controller sections that follow move down too. a is also advanced, though the
                // later sections place their rows by b.
                b++;
                a++;
            }
            //BranchHP
            foreach (var currChooseFloor in floorList)
            {
                // Only the first outdoor unit's branches are counted on each floor, and the remark
                // is always the literal "Branch-Y". A floor with an empty ViewODUSList is skipped.
                if (!currChooseFloor.ViewODUSList.Any())
                {
                    continue;
                }
                foreach (var item in currChooseFloor.ViewODUSList[0].BranchsOfOdus)
                {
                    if (!String.IsNullOrEmpty(item.Model))
                    {
                        if (BranchHPNatdict.Keys.Contains(item.Model))
                        {
                            BranchHPNatdict[item.Model][1] = (VALVAFEN.Common.Utiltity.ConvertInt(BranchHPNatdict[item.Model][1]) + 1).ToString();
                        }
                        else
                        {
                            string num = "Branch-Y";
                            List<string> list = new List<string>();
                            list.Add(num);
                            list.Add("1");
                            BranchHPNatdict.Add(item.Model, list);
                        }
                    }
                }
            }

            // The outdoor units' own branch models follow straight after the Branch-T rows, using
            // the same row-9 template and the same offset by b.
            foreach (var item in BranchHPNatdict)
            {
                IRow iRow2 = sheetProposal.GetRow(9);
                NPOIHelper.MyInsertRow(sheetProposal, ExcelReportvalue.branchstartRow + b, 1, iRow2);
                string num = item.Value[1];
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + b, ExcelReportvalue.numsCol, num.ToString());
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + b, ExcelReportvalue.modelCol, item.Key);
                string Remark = item.Value[0];
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + b, ExcelReportvalue.RemarkCol, Remark);
                b++;
                a++;
            }

            // branch-G units: model -> [sort, count]
            Dictionary<string, List<string>> branchGDict = new Dictionary<string, List<string>>();
            // Branch-G models are tallied the same way as the other branch kinds. Their rows are
            // written after the ordinary branch rows.
            foreach (var currChooseFloor in floorList)
            {
                foreach (var blockFloor in currChooseFloor.BranchGUnitList)
                {
                    if (!string.IsNullOrEmpty(blockFloor.Model))
                    {
                        if (branchGDict.Keys.Contains(blockFloor.Model))
                        {
                            branchGDict[blockFloor.Model][1] = (VALVAFEN.Common.Utiltity.ConvertInt(branchGDict[blockFloor.Model][1]) + 1).ToString();
                        }
                        else
                        {
                            List<string> list = new List<string>();
                            string num = currChooseFloor.BranchGUnitList.Find(p => p.Equals(blockFloor)).Sort;
                            list.Add(num);
                            list.Add("1");
                            branchGDict.Add(blockFloor.Model, list);
                        }
                    }
                }
            }

            //model转换器
            Dictionary<string, List<string>> modelcovertdict = new Dictionary<string, List<string>>();
            // Each union point on a mode converter's connection list adds one branch, counted
            // under the model that FloorCalculator picks for that point's load.
            foreach (var blockFloor in floorList)
            {
                foreach (var item in blockFloor.ModeConvertUnitList)
                {
                    foreach (var connect in item.connectPointList)
                    {
                        if (connect.UnionPoint)
                        {
                            string plugAreaID = PlugConfig.GetAreaIDFromPlugConfig(blockFloor);

                            // The kW at the connection point is computed first, and the branch
                            // model is then chosen from it. Trim keeps a model with extra spaces
                            // from becoming a second key next to one from BranchUnitList.
                            double IDACKw = FloorCalculator.GetIDACKw(blockFloor, true, connect, true);
                            string BranchModel = FloorCalculator.GetBranchModel(blockFloor,
                                                                    IDACKw,
                                                                    BranchType.Model_Idus_Branch).Trim();
                            if (Branchdicreturn.Keys.Contains(BranchModel))
                            {
                                Branchdicreturn[BranchModel][1] = (VALVAFEN.Common.Utiltity.ConvertInt(Branchdicreturn[BranchModel][1]) + 1).ToString();
                            }
                            else
                            {
                                List<string> list = new List<string>();
                                // A branch first seen here gets the fixed remark "Branch-Y". A
                                // model already present from BranchUnitList keeps its Sort remark
                                // and only has its count raised.
                                string num = "Branch-Y";
                                list.Add(num);
                                list.Add("1");
                                Branchdicreturn.Add(BranchModel, list);
                            }

                        }
                    }
                }
            }
            // The ordinary branch rows are output only now, so that they include the union-point
            // branches tallied just above.
            foreach (var item in Branchdicreturn)
            {
                IRow iRow2 = sheetProposal.GetRow(9);
                NPOIHelper.MyInsertRow(sheetProposal, ExcelReportvalue.branchstartRow + b, 1, iRow2);
                string num = item.Value[1];
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + b, ExcelReportvalue.numsCol, num.ToString());
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + b, ExcelReportvalue.modelCol, item.Key);
                string Remark = item.Value[0];
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + b, ExcelReportvalue.RemarkCol, Remark);
                b++;
                a++;
            }
            foreach (var item in branchGDict)
            {

                IRow iRow2 = sheetProposal.GetRow(9);
                NPOIHelper.MyInsertRow(sheetProposal, ExcelReportvalue.branchstartRow + b, 1, iRow2);
                string num = item.Value[1];
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + b, ExcelReportvalue.numsCol, num.ToString());
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + b, ExcelReportvalue.modelCol, item.Key);
                string Remark = item.Value[0];
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + b, ExcelReportvalue.RemarkCol, Remark);
                b++;
                a++;
            }
            foreach (var item in modelcovertdict)
            {
                IRow iRow2 = sheetProposal.GetRow(9);
                NPOIHelper.MyInsertRow(sheetProposal, ExcelReportvalue.branchstartRow + b, 1, iRow2);
                string num = item.Value[1];
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + b, ExcelReportvalue.numsCol, num.ToString());
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + b, ExcelReportvalue.modelCol, item.Key);
                string Remark = item.Value[0];
                SetCellValue(sheetProposal, ExcelReportvalue.branchstartRow + b, ExcelReportvalue.RemarkCol, Remark);
                b++;
                a++;
            }
            // Mode converters are tallied by model. Converters with no model are skipped.
            foreach (var blockFloor in floorList)
            {
                foreach (var mode in blockFloor.ModeConvertUnitList)
                {
                    if (!string.IsNullOrEmpty(mode.Model))
                    {
                        if (ModeConvertdict.Keys.Contains(mode.Model))
                        {
                            ModeConvertdict[mode.Model][1] = (VALVAFEN.Common.Utiltity.ConvertInt(ModeConvertdict[mode.Model][1]) + 1).ToString();
                        }
                        else
                        {
                            string remark;
                            // The remark is SortEN for English output and Sort for Chinese, taken
                            // from the first converter equal to this one.
                            if (!IsCN)//英文
                                remark = blockFloor.ModeConvertUnitList.Find(p => p.Equals(mode)).SortEN;
                            else//中文
                                remark = blockFloor.ModeConvertUnitList.Find(p => p.Equals(mode)).Sort;

                            List<string> list = new List<string>();
                            list.Add(remark);
                            list.Add("1");
                            ModeConvertdict.Add(mode.Model, list);
                        }
                    }
                }
            }
            // Mode-converter rows use their own start row, modelcovertstartRow, shifted by all the
            // rows inserted so far.
            foreach (var item in ModeConvertdict)
            {

                IRow iRow2 = sheetProposal.GetRow(9);
                NPOIHelper.MyInsertRow(sheetProposal, ExcelReportvalue.modelcovertstartRow + b, 1, iRow2);
                string num = item.Value[1];
                SetCellValue(sheetProposal, ExcelReportvalue.modelcovertstartRow + b, ExcelReportvalue.numsCol, num.ToString());
                SetCellValue(sheetProposal, ExcelReportvalue.modelcovertstartRow + b, ExcelReportvalue.modelCol, item.Key);
                string Remark = item.Value[0];
                SetCellValue(sheetProposal, ExcelReportvalue.modelcovertstartRow + b, ExcelReportvalue.RemarkCol, Remark);
                b++;
                a++;
            }
            //Controller
            foreach (var currChooseFloor in floorList)
            {
                // Controllers attached to every indoor unit on every floor are summed by customer
                // name.
                foreach (var item in currChooseFloor.AllRoomUnit)
                {
                    foreach (var viewIdus in item.ListViewIDUS)
                    {                        
                        foreach (var Idaccontroller in viewIdus.IdacControllerList)
                        {
                            // A controller with no customer name is neither counted nor kept for
                            // the type lookup below.
                            if (string.IsNullOrEmpty(Idaccontroller.CustomerName))
                            {
                                continue;
                            }
                            // Every counted controller is kept in this list. The output loop uses
                            // the first entry with a matching customer name to decide the remark.
                            ListidacContmodel.Add(Idaccontroller);
                            if (DictActrualContoller.Keys.Contains(Idaccontroller.CustomerName))
                            {
                                // Quantities add up across units. Two units with 1 and 2 of the
                                // same controller give 3.
                                DictActrualContoller[Idaccontroller.CustomerName] = DictActrualContoller[Idaccontroller.CustomerName] + Idaccontroller.Quantity;
                            }
                            else
                            {
                                DictActrualContoller.Add(Idaccontroller.CustomerName, Idaccontroller.Quantity);
                            }

                            // When the project does not output IDAC controllers, one is taken back
                            // off the count for each unit whose controller is the standard one for
                            // that unit. Fans and fresh-air units query the list with flag 1, and
                            // other units with flag 0.
                            if (!project.IsOutputIdacCtrl)
                            {
                                List<IdacController> list = GarsaLin.ACSystem.ControllerHelper.GetIdacControllerList(LocalSetting.SettingPar.AREA, viewIdus.IN_Unit.Name, (viewIdus.IsFan || viewIdus.IsNewWind == 1) ? (short)1 : (short)0);
                                IdacController model = list.FirstOrDefault(p => p.IsStandard == true);
                                if (model != null && Idaccontroller.ControllerName == model.ControllerName)
                                {
                                    if (DictActrualContoller.Keys.Contains(model.CustomerName))
                                    {
                                        DictActrualContoller[Idaccontroller.CustomerName] = DictActrualContoller[Idaccontroller.CustomerName] - 1;
                                    }
                                }
                            }
                        }
                    }
                }

            }

            // Because of that deduction, a controller used only as the standard one drops to 0.
            // Example: Quantity 1 minus 1 gives 0, and the row is skipped.
            foreach (var dContral in DictActrualContoller)
            {
                if (dContral.Value == 0)//数量为0的中央控制器不再输出
                    continue;
                IRow iRow2 = sheetProposal.GetRow(9);
                NPOIHelper.MyInsertRow(sheetProposal, ExcelReportvalue.contralstatrtRow + b, 1, iRow2);
                // The remark is a localized text chosen by controller type. An unknown type leaves
                // the remark empty.
                int ControllerType = ListidacContmodel.Find(p => p.CustomerName == dContral.Key).ControllerType;
                string contralltertype = "";
                switch (ControllerType)
                {
                    case (int)ControllerTypeEnum.Controller:
                        contralltertype = VALVAFEN.Comm.Localization.GetShonMsg("25005");
                        break;
                    case (int)ControllerTypeEnum.RemoteController:
                        contralltertype = VALVAFEN.Comm.Localization.GetShonMsg("25006");
                        break;
                    case (int)ControllerTypeEnum.HandleController:
                        contralltertype = VALVAFEN.Comm.Localization.GetShonMsg("25007");
                        break;
                    default:
                        break;
                }
                // The count column shows the summed quantity, not a count of occurrences.
                SetCellValue(sheetProposal, ExcelReportvalue.contralstatrtRow + b, ExcelReportvalue.numsCol, dContral.Value.ToString());
                SetCellValue(sheetProposal, ExcelReportvalue.contralstatrtRow + b, ExcelReportvalue.modelCol, dContral.Key);
                SetCellValue(sheetProposal, ExcelReportvalue.contralstatrtRow + b, ExcelReportvalue.RemarkCol, contralltertype);
                a++;
                b++;
            }

            //从project.groupIdusList获取数据
            Dictionary<string, int> DictActrualContoller1 = new Dictionary<string, int>();
            // Holds the first group entry seen for each control model, so that its ControlType can
            // be used as the remark.
            List<GroupIdus> ListIdusContmodel = new List<GroupIdus>();
            //去掉重复的控制器
            Dictionary<string, int> listgroupid = new Dictionary<string, int>();
            // Group controllers are counted once per group, no matter how many indoor units the
            // group holds.
            foreach (VALVAFEN.Room.Floor currChooseFloor in floorList)
            {
                if (project.groupIdusList != null && project.groupIdusList.Count() > 0)
                {
                    // Entries whose ControlModel is the literal text "null" are dropped. Only
                    // entries whose AreaId matches a room on this floor are kept, grouped by
                    // GroupId.
                    var Groups = project.groupIdusList.Where(p => p.ControlModel != "null" && currChooseFloor.RoomUnitList.Exists(r => r.AreaId.Equals(p.AreaId.ToString()))).GroupBy(item => item.GroupId);
                    if (Groups != null && (Groups.Count() > 0))
                    {
                        foreach (IGrouping<Guid, GroupIdus> itemControls in Groups)
                        {
                            foreach (GroupIdus groupidusControl in itemControls)
                            {
                                // listgroupid is shared across floors, so a group reaching more
                                // than one floor is counted only once. After the first member that
                                // is not yet recorded, break moves on to the next group.
                                if (!listgroupid.ContainsKey(groupidusControl.GroupId.ToString()))
                                {
                                    listgroupid.Add(groupidusControl.GroupId.ToString(), 1);

                                    // Each new group adds 1 to its control model. Three groups
                                    // with the same model give a count of 3.
                                    if (DictActrualContoller1.Keys.Contains(groupidusControl.ControlModel))
                                    {
                                        DictActrualContoller1[groupidusControl.ControlModel] = DictActrualContoller1[groupidusControl.ControlModel] + 1;
                                    }
                                    else
                                    {
                                        ListIdusContmodel.Add(groupidusControl);
                                        DictActrualContoller1.Add(groupidusControl.ControlModel, 1);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }


            // Group-controller rows are inserted from ControllerstartRow shifted by b, again
            // copying row 9 as the template.
            foreach (var dContral in DictActrualContoller1)
            {

                IRow iRow2 = sheetProposal.GetRow(9);
                NPOIHelper.MyInsertRow(sheetProposal, ExcelReportvalue.ControllerstartRow + b, 1, iRow2);
                // The remark is the ControlType of the first group entry recorded for this control
                // model.
                string ControllerType = ListIdusContmodel.Find(p => p.ControlModel == dContral.Key).ControlType;
                SetCellValue(sheetProposal, ExcelReportvalue.ControllerstartRow + b, ExcelReportvalue.numsCol, dContral.Value.ToString());
                SetCellValue(sheetProposal, ExcelReportvalue.ControllerstartRow + b, ExcelReportvalue.modelCol, dContral.Key);
                SetCellValue(sheetProposal, ExcelReportvalue.ControllerstartRow + b, ExcelReportvalue.RemarkCol, ControllerType);
            }
        }
    }
}
