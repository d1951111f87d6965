/*
 * Builds the equipment and accessory lists of the project proposal inside an NPOI Word document
 * that is passed in, reading every floor of the project. Each section adds a spacer paragraph, a
 * localized heading and a five-column table, then fills it from a dictionary that merges equal
 * model names into one row with a running count. The outdoor units, indoor units, hot-water
 * generators, translator units and water tanks share one table and one row counter, the branch
 * pieces share a second, and the mode convert units, controllers and group controls get a table
 * each. Any failure is logged and rethrown, so the caller receives it together with a document
 * that may be half written.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Linq;

using NPOI.XWPF.UserModel;
using NPOI.XWPF.Model;

namespace GarsaLin.Project
{
	public partial class ExportWord
	{
		/// <summary>
		/// Writes its sections straight into m_Docx in a fixed order, so the tables appear in the
		/// document in that order; project is read only for its controller output flag and its
		/// group list, and floorList is walked once per section. The method returns nothing; all
		/// output is appended to m_Docx.
		/// </summary>
		private static void WriteProjProposalPage(XWPFDocument m_Docx, VALVAFEN.Project.ProjectInfo project, List<VALVAFEN.Room.Floor> floorList)
		{
			try
			{
				// The title "ProjectProposal" below is a literal at size 32 rather than a
				// localized message, so it reads the same in Chinese and English output.
				NewXWPFParagraph(m_Docx, "\n", iFontSizeNormal, false, "");
				NewXWPFParagraph(m_Docx, "ProjectProposal", 32, false, "");
				NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");

				// Every table in this method uses the same five header cells (messages 50012,
				// 50013, 50014, 50015 and 50116) and the same widths. Row cells are written to
				// columns 0 to 3 as count, model name, series or type text and an empty string,
				// and column 4 is left untouched.
				NewXWPFParagraph(m_Docx, VALVAFEN.Comm.Localization.GetShonMsg("50008"), iFontSizeT, false, "");
				// t1 collects five unit groups one after another, and t1row carries on across all
				// five, so the groups follow each other with no gap.
				XWPFTable t1 = NewXWPFTable(m_Docx, 5, new int[] { 1000, 2000, 4000, 1000, 1000 });
				SetTableCellText(t1, 0, 0, VALVAFEN.Comm.Localization.GetShonMsg("50012"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);
				SetTableCellText(t1, 0, 1, VALVAFEN.Comm.Localization.GetShonMsg("50013"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);
				SetTableCellText(t1, 0, 2, VALVAFEN.Comm.Localization.GetShonMsg("50014"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);
				SetTableCellText(t1, 0, 3, VALVAFEN.Comm.Localization.GetShonMsg("50015"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);
				SetTableCellText(t1, 0, 4, VALVAFEN.Comm.Localization.GetShonMsg("50116"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);

                #region odus室外机
                // Each value list holds two strings: index 0 is the series or sort text captured
                // when the key is first seen, and index 1 is the count kept as text. A repeat
                // parses the count with ConvertInt, adds one and stores it back.
                Dictionary<string, List<string>> odusDic = new Dictionary<string, List<string>>();
				foreach (VALVAFEN.Room.Floor floor in floorList)
				{
					foreach (VALVAFEN.ModelView.View_ODUS view_odus in floor.ViewODUSList)
					{                        
						// The series text is read from the floor's first outdoor view, not from
						// view_odus, so every outdoor row first counted on a given floor carries
						// that first view's series.
						string sortName = IsCN ? floor.ViewODUSList[0].OUT_Unit.SubSerial : floor.ViewODUSList[0].OUT_Unit.SubSerialEN;
						// A view with component names counts each name once per occurrence in
						// Components. Only a view with no components is looked up in the database
						// by its own unit name.
						if (view_odus.Components.Count > 0)
						{
							foreach (string componentName in view_odus.Components)
							{
								if (odusDic.Keys.Contains(componentName))
								{
									// Example: three views that all list the same component name
									// give "1", then "2", then "3" in index 1, and the row shows
									// 3.
									odusDic[componentName][1] = (VALVAFEN.Common.Utiltity.ConvertInt(odusDic[componentName][1]) + 1).ToString();
								}
								else
								{
									List<string> list = new List<string>();
									list.Add(sortName);
									list.Add("1");
									odusDic.Add(componentName, list);
								}
							}
						}
						else
						{
							// The lookup uses the area setting, the floor's heat pump and
							// frequency values converted to double, and the current project's
							// metric flag. The row's NameCustomer, not the unit name, becomes the
							// dictionary key.
							AlteVan.db5DataSet.odusRow odus_row = AlteVan.ODUSHelper.GetODUSByName(VALVAFEN.Common.LocalSetting.SettingPar.AREA, view_odus.OUT_Unit.Name, VALVAFEN.Common.Utiltity.ConvertDouble(floor.IsHeatPump), VALVAFEN.Common.Utiltity.ConvertDouble(floor.Frequency), VALVAFEN.ModelView.View_Common.CurProjectInfo.IsMetric);

							if (odusDic.Keys.Contains(odus_row.NameCustomer))
							{
								odusDic[odus_row.NameCustomer][1] = (VALVAFEN.Common.Utiltity.ConvertInt(odusDic[odus_row.NameCustomer][1]) + 1).ToString();
							}
							else
							{
								List<string> list = new List<string>();
								list.Add(sortName);
								list.Add("1");
								odusDic.Add(odus_row.NameCustomer, list);
							}
						}
					}
				}

				// Row 0 holds the header, so data rows start at 1.
				int t1row = 1;
				foreach (KeyValuePair<string, List<string>> kvp in odusDic)
				{
					// Value[1] is already a string, and ToString returns its text unchanged.
					SetTableCellText(t1, t1row, 0, kvp.Value[1].ToString(), ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t1, t1row, 1, kvp.Key, ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t1, t1row, 2, kvp.Value[0], ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					// Column 3 is written as an empty cell, and column 4 is left as NewXWPFTable
					// created it.
					SetTableCellText(t1, t1row, 3, "", ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);

					t1row++;
				}
                #endregion

				#region idus室内机
				// Indoor units are gathered room by room across every floor and keyed by the
				// customer name of the selected database row.
				Dictionary<string, List<string>> idusDic = new Dictionary<string, List<string>>();
				foreach (VALVAFEN.Room.Floor floor in floorList)
				{
					foreach (VALVAFEN.Room.RoomUnit room in floor.AllRoomUnit)
					{
						foreach (VALVAFEN.ModelView.View_IDUS view_idus in room.ListViewIDUS)
						{                            
							// A view counts only when it has a SelectedModelItem and
							// GetSelectModelItem returns a row. A view without either adds nothing
							// and does not reserve a row.
							if (view_idus.SelectedModelItem != null)
							{
								AlteVan.db5DataSet.idusRow idus_row = view_idus.GetSelectModelItem();
								string sortName = IsCN ? view_idus.IN_Unit.SubSerial : view_idus.IN_Unit.SubSerialEN;
								if (idus_row != null)
								{
									// Two indoor views whose rows share a NameCustomer merge into
									// one row even if their series differ; the series of the first
									// one seen is kept.
									string teShuMode =idus_row.NameCustomer;

									if (idusDic.Keys.Contains(teShuMode))
									{
										idusDic[teShuMode][1] = (VALVAFEN.Common.Utiltity.ConvertInt(idusDic[teShuMode][1]) + 1).ToString();
									}
									else
									{
										List<string> list = new List<string>();
										list.Add(sortName);                                        
										list.Add("1");
										idusDic.Add(teShuMode, list);
									}
								}
							}
						}
					}
				}

				// The indoor rows follow the outdoor rows in t1 because t1row is not reset. A name
				// that appears in both dictionaries gives two separate rows.
				foreach (KeyValuePair<string, List<string>> kvp in idusDic)
				{
					SetTableCellText(t1, t1row, 0, kvp.Value[1].ToString(), ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t1, t1row, 1, kvp.Key, ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t1, t1row, 2, kvp.Value[0], ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t1, t1row, 3, "", ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					t1row++;
				}
				#endregion

				#region 生活热水发生器
				// Hot-water generators count only the first entry of each SelectedModelItem
				// sequence and are keyed by that entry's NameCustomer.
				Dictionary<string, List<string>> hotGeneratorDic = new Dictionary<string, List<string>>();
				foreach (VALVAFEN.Room.Floor floor in floorList)
				{
					foreach (VALVAFEN.ACSystem.GeneratorUnti gt in floor.GeneratorUntiList)
					{
						// FirstOrDefault runs twice, once for the null test and once for the
						// value. A sequence that is empty or starts with null is skipped.
						if (gt.SelectedModelItem != null && gt.SelectedModelItem.FirstOrDefault() != null)
						{
							AlteVan.db5DataSet.HW_GeneratorRow gtRow = gt.SelectedModelItem.FirstOrDefault();
							string teShuMode = gtRow.NameCustomer;
							if (hotGeneratorDic.Keys.Contains(teShuMode))
							{
								hotGeneratorDic[teShuMode][1] = (VALVAFEN.Common.Utiltity.ConvertInt(hotGeneratorDic[teShuMode][1]) + 1).ToString();
							}
							else
							{
								List<string> list = new List<string>();
								string title = "";
								// The type text comes from the branch sort table looked up by
								// gt.Sort, in Chinese or English by IsCN. When no sort row is
								// found, the text stays empty and the row is still counted.
								AlteVan.db5DataSet.BranchSortRow sortRow = AlteVan.BranchHelper.GetBranchSortByWhere(gt.Sort);
								if (sortRow != null)
								{
									title = IsCN ? sortRow.SortCN : sortRow.SortEN;
								}

								list.Add(title);                                
								list.Add("1");
								hotGeneratorDic.Add(teShuMode, list);
							}
						}
					}
				}

				foreach (KeyValuePair<string, List<string>> kvp in hotGeneratorDic)
				{
					SetTableCellText(t1, t1row, 0, kvp.Value[1].ToString(), ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t1, t1row, 1, kvp.Key, ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t1, t1row, 2, kvp.Value[0], ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t1, t1row, 3, "", ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					t1row++;
				}
				#endregion

				#region 换热机
				// Translator units are handled exactly like generators, and their selected rows
				// are typed as generator rows as well. A translator whose NameCustomer equals a
				// generator's still gets its own row, because each group has its own dictionary.
				Dictionary<string, List<string>> translatorDic = new Dictionary<string, List<string>>();
				foreach (VALVAFEN.Room.Floor floor in floorList)
				{
					foreach (VALVAFEN.ACSystem.TranslatorUnit gt in floor.TranslatorUnitList)
					{
						if (gt.SelectedModelItem != null && gt.SelectedModelItem.FirstOrDefault() != null)
						{
							AlteVan.db5DataSet.HW_GeneratorRow gtRow = gt.SelectedModelItem.FirstOrDefault();
							string teShuMode = gtRow.NameCustomer;
							if (translatorDic.Keys.Contains(teShuMode))
							{
								translatorDic[teShuMode][1] = (VALVAFEN.Common.Utiltity.ConvertInt(translatorDic[teShuMode][1]) + 1).ToString();
							}
							else
							{
								List<string> list = new List<string>();
								string title = "";
								AlteVan.db5DataSet.BranchSortRow sortRow = AlteVan.BranchHelper.GetBranchSortByWhere(gt.Sort);
								if (sortRow != null)
								{
									title = IsCN ? sortRow.SortCN : sortRow.SortEN;
								}
								list.Add(title);                                
								list.Add("1");
								translatorDic.Add(teShuMode, list);
							}
						}
					}
				}

				foreach (KeyValuePair<string, List<string>> kvp in translatorDic)
				{
					SetTableCellText(t1, t1row, 0, kvp.Value[1].ToString(), ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t1, t1row, 1, kvp.Key, ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t1, t1row, 2, kvp.Value[0], ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t1, t1row, 3, "", ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					t1row++;
				}
				#endregion

				#region 解决方案：储水箱
				// Water tanks are keyed by the first selected row's NameCustomer like the two
				// groups above.
				Dictionary<string, List<string>> waterTankDic = new Dictionary<string, List<string>>();
				foreach (VALVAFEN.Room.Floor floor in floorList)
				{
					foreach (VALVAFEN.ACSystem.WaterTankUnit gt in floor.WaterTankUnitList)
					{
						if (gt.SelectedModelItem != null && gt.SelectedModelItem.FirstOrDefault() != null)
						{
							AlteVan.db5DataSet.HW_WaterTankRow gtRow = gt.SelectedModelItem.FirstOrDefault();
							string teShuMode =gtRow.NameCustomer;
							if (waterTankDic.Keys.Contains(teShuMode))
							{
								waterTankDic[teShuMode][1] = (VALVAFEN.Common.Utiltity.ConvertInt(waterTankDic[teShuMode][1]) + 1).ToString();
							}
							else
							{
								List<string> list = new List<string>();                                
								// Unlike generators and translators, the tank's second column
								// comes from the unit's own SubSerial or SubSerialEN, not from a
								// sort table lookup.
								list.Add(IsCN ? gt.SubSerial : gt.SubSerialEN);
								list.Add("1");
								waterTankDic.Add(teShuMode, list);
							}
						}
					}
				}

				// These are the last rows of t1; after this loop t1row is not used again.
				foreach (KeyValuePair<string, List<string>> kvp in waterTankDic)
				{
					SetTableCellText(t1, t1row, 0, kvp.Value[1].ToString(), ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t1, t1row, 1, kvp.Key, ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t1, t1row, 2, kvp.Value[0], ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t1, t1row, 3, "", ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					t1row++;
				}
				#endregion

				// The branch table t4 starts here. Its four dictionaries are all filled before any
				// row is written, because the mode convert loop further down adds to branchDic
				// too.
				NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");
				NewXWPFParagraph(m_Docx, VALVAFEN.Comm.Localization.GetShonMsg("50115"), iFontSizeT, false, "");
				XWPFTable t4 = NewXWPFTable(m_Docx, 5, new int[] { 1000, 2000, 4000, 1000, 1000 });
				SetTableCellText(t4, 0, 0, VALVAFEN.Comm.Localization.GetShonMsg("50012"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);
				SetTableCellText(t4, 0, 1, VALVAFEN.Comm.Localization.GetShonMsg("50013"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);
				SetTableCellText(t4, 0, 2, VALVAFEN.Comm.Localization.GetShonMsg("50014"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);
				SetTableCellText(t4, 0, 3, VALVAFEN.Comm.Localization.GetShonMsg("50015"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);
				SetTableCellText(t4, 0, 4, VALVAFEN.Comm.Localization.GetShonMsg("50116"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);

                //支管
                Dictionary<string, List<string>> branchDic = new Dictionary<string, List<string>>();
				// Branch units are keyed by Model with trailing spaces removed, so "ABC " and
				// "ABC" fall into one row.
				foreach (VALVAFEN.Room.Floor floor in floorList)
				{
					foreach (VALVAFEN.ACSystem.BranchUnit mode in floor.BranchUnitList)
					{

                        if (!string.IsNullOrEmpty(mode.Model))
                        {
                            // The trimmed model is computed again for each test and lookup, so the
                            // key tested always matches the key stored.
                            if (branchDic.Keys.Contains(mode.Model.TrimEnd(' ')))
                            {
                                branchDic[mode.Model.TrimEnd(' ')][1] = (VALVAFEN.Common.Utiltity.ConvertInt(branchDic[mode.Model.TrimEnd(' ')][1]) + 1).ToString();
                            }
                            else
                            {
                                List<string> list = new List<string>();
                                // Find compares untrimmed models and returns the first matching
                                // unit on this floor, which is at least mode itself. The Sort text
                                // is taken as it is, with no Chinese or English choice.
                                string title = floor.BranchUnitList.Find(p => p.Model == mode.Model).Sort;
                                list.Add(title);                                
                                list.Add("1");
                                branchDic.Add(mode.Model.TrimEnd(' '), list);
                            }
                        }
					}
				}

                //支管T
                Dictionary<string, List<string>> branchTDic = new Dictionary<string, List<string>>();
                // T branches use the same scheme as the branches above, with their own dictionary,
                // so a model present in both lists produces two rows in t4.
                foreach (VALVAFEN.Room.Floor floor in floorList)
                {
                    foreach (VALVAFEN.ACSystem.BranchUnit branchT in floor.BranchTUnitList)
                    {
                        if (!string.IsNullOrEmpty(branchT.Model))
                        {
                            if (branchTDic.Keys.Contains(branchT.Model.TrimEnd(' ')))
                            {
                                branchTDic[branchT.Model.TrimEnd(' ')][1] = (VALVAFEN.Common.Utiltity.ConvertInt(branchTDic[branchT.Model.TrimEnd(' ')][1]) + 1).ToString();
                            }
                            else
                            {
                                List<string> list = new List<string>();
                                string title = floor.BranchTUnitList.Find(p => p.Model == branchT.Model).Sort;
                                list.Add(title);
                                list.Add("1");
                                branchTDic.Add(branchT.Model.TrimEnd(' '), list);
                            }
                        }
                    }
                }

                //支管Y
                Dictionary<string, List<string>> branchDresser = new Dictionary<string, List<string>>();
                // The Y branch rows get the fixed type text "Branch-Y" instead of a looked-up
                // sort.
                foreach (VALVAFEN.Room.Floor floor in floorList)
                {
                    // Only the first outdoor unit view's branches are counted; a floor without
                    // one adds none.
                    if (floor.ViewODUSList.Any())
                    foreach (VALVAFEN.ACSystem.BranchUnit branchType in floor.ViewODUSList[0].BranchsOfOdus)
                    {
                        if (!string.IsNullOrEmpty(branchType.Model))
                        {
                            if (branchDresser.Keys.Contains(branchType.Model.TrimEnd(' ')))
                            {
                                branchDresser[branchType.Model.TrimEnd(' ')][1] = (VALVAFEN.Common.Utiltity.ConvertInt(branchDresser[branchType.Model.TrimEnd(' ')][1]) + 1).ToString();
                            }
                            else
                            {
                                List<string> list = new List<string>();
                                list.Add("Branch-Y");
                                list.Add("1");
                                branchDresser.Add(branchType.Model.TrimEnd(' '), list);
                            }
                        }
                    }
                }

                //支管G
                Dictionary<string, List<string>> branchG = new Dictionary<string, List<string>>();
				// G branches follow the branch pattern, with the type text taken from the first
				// unit on the same floor with the same untrimmed model.
				foreach (VALVAFEN.Room.Floor floor in floorList)
				{
					foreach (VALVAFEN.ACSystem.BranchGUnit mode in floor.BranchGUnitList  )
					{

						if (!string.IsNullOrEmpty(mode.Model))
						{
							if (branchG.Keys.Contains(mode.Model.TrimEnd(' ')))
							{
								branchG[mode.Model.TrimEnd(' ')][1] = (VALVAFEN.Common.Utiltity.ConvertInt(branchG[mode.Model.TrimEnd(' ')][1]) + 1).ToString();
							}
							else
							{
								List<string> list = new List<string>();
								string title = floor.BranchGUnitList.Find(p => p.Model == mode.Model).Sort;
								list.Add(title);                                
								list.Add("1");
								branchG.Add(mode.Model.TrimEnd(' '), list);
							}
						}
					}
				}

                //分歧支管
				foreach (VALVAFEN.Room.Floor floor in floorList)
				{
					// Only connect points marked UnionPoint of mode convert units add a branch.
					// Its model is computed here rather than read from a unit, and it is merged
					// into branchDic.
					foreach (VALVAFEN.ACSystem.ModeConvertUnit mode in floor.ModeConvertUnitList)
					{
						foreach (VALVAFEN.ACSystem.ConnectPoint connectPoint in mode.connectPointList)
						{
							if (connectPoint.UnionPoint)
							{
								// The capacity for this point comes from FloorCalculator.GetIDACKw
								// for the floor and the point. That value then selects the indoor
								// branch model.
								double dACKw = GarsaLin.Common.FloorCalculator.GetIDACKw(floor, true, connectPoint, true);
								// Trim(' ') strips spaces at both ends, while the branch keys
								// above only lose trailing spaces. A computed model with leading
								// spaces therefore cannot match a stored key that kept them.
								string model = GarsaLin.Common.FloorCalculator.GetBranchModel(floor, dACKw, VALVAFEN.Common.BranchType.Model_Idus_Branch).Trim(' ');
								// When the computed model is already a branchDic key, the count
								// rises and the earlier type text stays. Otherwise the new row
								// gets "Branch-Y".
								if (branchDic.Keys.Contains(model))
								{
									branchDic[model][1] = (VALVAFEN.Common.Utiltity.ConvertInt(branchDic[model][1]) + 1).ToString();
								}
								else
								{
									List<string> list = new List<string>();
									string title = "Branch-Y";
									list.Add(title);                                    
									list.Add("1");
									branchDic.Add(model, list);
								}
							}
						}
					}
				}

				// k numbers the t4 data rows and runs on through the four dictionaries in the
				// order branch, T branch, Y branch, G branch.
				int k = 1;
				foreach (var kvp in branchDic)
				{
					SetTableCellText(t4, k, 0, kvp.Value[1].ToString(), ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t4, k, 1, kvp.Key, ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t4, k, 2, kvp.Value[0], ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t4, k, 3, "", ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);

					k++;
				}

                // T branch rows continue directly after the branch rows.
                foreach (var kvp in branchTDic)
                {
                    SetTableCellText(t4, k, 0, kvp.Value[1].ToString(), ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
                    SetTableCellText(t4, k, 1, kvp.Key, ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
                    SetTableCellText(t4, k, 2, kvp.Value[0], ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
                    SetTableCellText(t4, k, 3, "", ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
                    k++;
                }

                // Y branch rows follow, all with the "Branch-Y" type text.
                foreach (var kvp in branchDresser)
                {
                    SetTableCellText(t4, k, 0, kvp.Value[1].ToString(), ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
                    SetTableCellText(t4, k, 1, kvp.Key, ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
                    SetTableCellText(t4, k, 2, kvp.Value[0], ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
                    SetTableCellText(t4, k, 3, "", ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);

                    k++;
                }

				// G branch rows end t4.
				foreach (var kvp in branchG)
				{
					SetTableCellText(t4, k, 0, kvp.Value[1].ToString(), ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t4, k, 1, kvp.Key, ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t4, k, 2, kvp.Value[0], ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t4, k, 3, "", ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);

					k++;
				}

				NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");
				NewXWPFParagraph(m_Docx, VALVAFEN.Comm.Localization.GetShonMsg("50009"), iFontSizeT, false, "");
				XWPFTable t2 = NewXWPFTable(m_Docx, 5, new int[] { 1000, 2000, 4000, 1000, 1000 });
				SetTableCellText(t2, 0, 0, VALVAFEN.Comm.Localization.GetShonMsg("50012"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);
				SetTableCellText(t2, 0, 1, VALVAFEN.Comm.Localization.GetShonMsg("50013"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);
				SetTableCellText(t2, 0, 2, VALVAFEN.Comm.Localization.GetShonMsg("50014"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);
				SetTableCellText(t2, 0, 3, VALVAFEN.Comm.Localization.GetShonMsg("50015"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);
				SetTableCellText(t2, 0, 4, VALVAFEN.Comm.Localization.GetShonMsg("50116"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);

                //分歧管
                Dictionary<string, List<string>> branchConvertDic = new Dictionary<string, List<string>>();
				// Mode convert units get table t2 of their own, and are keyed by Model without
				// trimming, unlike the branch tables.
				foreach (VALVAFEN.Room.Floor floor in floorList)
				{
					foreach (VALVAFEN.ACSystem.ModeConvertUnit mode in floor.ModeConvertUnitList)
					{
						if (!string.IsNullOrEmpty(mode.Model))
						{
							// A unit whose Model is null or empty is skipped and never becomes a
							// row.
							if (branchConvertDic.Keys.Contains(mode.Model))
							{
								branchConvertDic[mode.Model][1] = (VALVAFEN.Common.Utiltity.ConvertInt(branchConvertDic[mode.Model][1]) + 1).ToString();
							}
							else
							{
								List<string> list = new List<string>();
                                string title;
                                // The type text is the first same-model unit's SortEN in English
                                // output and its Sort otherwise.
                                if (!IsCN)
                                {
                                     title = floor.ModeConvertUnitList.Find(p => p.Model == mode.Model).SortEN;
                                }
                                else
                                {
                                     title = floor.ModeConvertUnitList.Find(p => p.Model == mode.Model).Sort;
                                }
								
								list.Add(title);								
								list.Add("1");
								branchConvertDic.Add(mode.Model, list);
							}
						}
					}
				}
				// k is reset because t2 is a new table whose data rows also start below the
				// header.
				k = 1;
				foreach (var kvp in branchConvertDic)
				{
					SetTableCellText(t2, k, 0, kvp.Value[1].ToString(), ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t2, k, 1, kvp.Key, ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t2, k, 2, kvp.Value[0], ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
					SetTableCellText(t2, k, 3, "", ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);

					k++;
				}

                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");
                NewXWPFParagraph(m_Docx, VALVAFEN.Comm.Localization.GetShonMsg("50010"), iFontSizeT, false, "");
                XWPFTable t5 = NewXWPFTable(m_Docx, 5, new int[] { 1000, 2000, 4000, 1000, 1000 });
                SetTableCellText(t5, 0, 0, VALVAFEN.Comm.Localization.GetShonMsg("50012"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);
                SetTableCellText(t5, 0, 1, VALVAFEN.Comm.Localization.GetShonMsg("50013"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);
                SetTableCellText(t5, 0, 2, VALVAFEN.Comm.Localization.GetShonMsg("50014"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);

                SetTableCellText(t5, 0, 3, VALVAFEN.Comm.Localization.GetShonMsg("50015"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);
                SetTableCellText(t5, 0, 4, VALVAFEN.Comm.Localization.GetShonMsg("50116"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);

                //控制附件
                Dictionary<string, int> DResultControllers = new Dictionary<string, int>();
                // DControllers keeps every counted controller object, duplicates included. It is
                // used later only to find the type of a customer name.
                List<VALVAFEN.ModelView.IdacController> DControllers = new List<VALVAFEN.ModelView.IdacController>();
                foreach (VALVAFEN.Room.Floor floor in floorList)
                {
                    foreach (VALVAFEN.Room.RoomUnit room in floor.AllRoomUnit)
                    {
                        foreach (VALVAFEN.ModelView.View_IDUS view_idus in room.ListViewIDUS)
                        {
                            foreach (VALVAFEN.ModelView.IdacController idacCtrl in view_idus.IdacControllerList)
                            {

                                // Controllers with no customer name are left out both from the
                                // totals and from the list.
                                if (!string.IsNullOrEmpty(idacCtrl.CustomerName))
                                {
                                    DControllers.Add(idacCtrl);
                                    // Totals add each controller's Quantity, not one per
                                    // controller. Example: quantities 2 and 1 under one name give
                                    // 3.
                                    if (DResultControllers.Keys.Contains(idacCtrl.CustomerName))
                                        DResultControllers[idacCtrl.CustomerName] = DResultControllers[idacCtrl.CustomerName] + idacCtrl.Quantity;
                                    else
                                        DResultControllers.Add(idacCtrl.CustomerName, idacCtrl.Quantity);

                                    // When the project is not set to output indoor controllers, a
                                    // controller that matches the indoor unit's standard
                                    // controller takes one off its total.
                                    if (!project.IsOutputIdacCtrl)
                                    {
                                        // The controller catalogue is read for the area and indoor
                                        // unit name, with 1 passed for fan or fresh-air units
                                        // (IsFan, or IsNewWind equal to 1) and 0 for the rest. The
                                        // first entry flagged IsStandard is the standard one.
                                        List<VALVAFEN.ModelView.IdacController> idacList = GarsaLin.ACSystem.ControllerHelper.GetIdacControllerList(VALVAFEN.Common.LocalSetting.SettingPar.AREA, view_idus.IN_Unit.Name, ((view_idus.IsFan || view_idus.IsNewWind == 1) ? (short)1 : (short)0));
                                        VALVAFEN.ModelView.IdacController idac = idacList.FirstOrDefault(p => p.IsStandard);
                                        if (idac != null && idacCtrl.ControllerName == idac.ControllerName)
                                        {
                                            // The test looks for the standard entry's customer
                                            // name, while the decrement applies to this
                                            // controller's customer name. Example: one unit with a
                                            // standard controller of quantity 1 gives 1 minus 1,
                                            // so the total is 0.
                                            if (DResultControllers.Keys.Contains(idac.CustomerName))
                                                DResultControllers[idacCtrl.CustomerName] = DResultControllers[idacCtrl.CustomerName]-1;
                                        }
                                    }

                                }

                            }
                        }
                    }
                }
				// t5 rows are numbered from 1 again, and skipped totals take no row.
				k = 1;
				foreach (KeyValuePair<string, int> dContral in DResultControllers)
				{
					// Only a total of exactly zero is skipped. Any other value, negative totals
					// included, is written.
					if (dContral.Value == 0) continue;
                    // The first collected controller with this customer name supplies
                    // ControllerType for the whole row.
                    VALVAFEN.ModelView.IdacController idacCtrl = DControllers.Find(p => p.CustomerName == dContral.Key);
                    int DcType = idacCtrl.ControllerType;
                    string strAcc = "";
                    // Types 1, 2 and 3 map to remote controller, wired controller and receiver
                    // board text in the output language. Any other type leaves the type column
                    // empty.
                    switch (DcType)
                    {
                        case 1:
                            strAcc = IsCN ? "遥控器" : "Remote Controller";
                            break;
                        case 2:
                            strAcc = IsCN ? "线控器" : "Wired controller";
                            break;
                        case 3:
                            strAcc = IsCN ? "遥控接收灯版" : "Light receiver board ";
                            break;                      
                        
                    }
                    // The count column shows the summed quantity after any standard controller
                    // deductions.
                    SetTableCellText(t5, k, 0, dContral.Value.ToString(), ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
                    SetTableCellText(t5, k, 1, dContral.Key, ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
                    SetTableCellText(t5, k, 2, strAcc, ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
                    SetTableCellText(t5, k, 3, "", ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
                    
					k++;
				}
				NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");
				NewXWPFParagraph(m_Docx, VALVAFEN.Comm.Localization.GetShonMsg("50011"), iFontSizeT, false, "");
				XWPFTable t6 = NewXWPFTable(m_Docx, 5, new int[] { 1000, 2000, 4000, 1000, 1000 });
				SetTableCellText(t6, 0, 0, VALVAFEN.Comm.Localization.GetShonMsg("50012"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);
				SetTableCellText(t6, 0, 1, VALVAFEN.Comm.Localization.GetShonMsg("50013"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);
				SetTableCellText(t6, 0, 2, VALVAFEN.Comm.Localization.GetShonMsg("50014"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);
				SetTableCellText(t6, 0, 3, VALVAFEN.Comm.Localization.GetShonMsg("50015"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);
				SetTableCellText(t6, 0, 4, VALVAFEN.Comm.Localization.GetShonMsg("50116"), ExportWord.iFontSizeNormal, true, ExportWord.AlignType.Left);

				// DResultDuanZi counts groups per ControlModel, DDuanZi keeps the first group item
				// seen for each ControlModel, and blGuid records the GroupIds already counted.
				Dictionary<string, int> DResultDuanZi = new Dictionary<string, int>();
                List<VALVAFEN.Forms.GroupIdus> DDuanZi=new List<VALVAFEN.Forms.GroupIdus>();
                // blGuid lives outside the floor loop, so a GroupId is counted once for the whole
                // project even if its items sit on several floors.
                Dictionary<string, int> blGuid = new Dictionary<string, int>();
				k = 1;
                // Without a group list, t6 keeps only its header row.
                if (project.groupIdusList != null && project.groupIdusList.Count() > 0)
                {
                    foreach (VALVAFEN.Room.Floor floor in floorList)
                    {
                        // Group items are taken per floor by matching FloorName, with ControlType
                        // not equal to "无" and CreateType 1, and then grouped by GroupId.
                        var floorGroupDuZi = project.groupIdusList.Where(p => p.FloorName == floor.Name && p.ControlType != "无" && p.CreateType == 1).GroupBy(item => item.GroupId);
                        if (floorGroupDuZi != null && floorGroupDuZi.Count() > 0)
                        {
                            foreach (var groupId in floorGroupDuZi)
                            {
                                foreach (var item in groupId)
                                {
                                    // Every item in a grouping shares its GroupId, so the first
                                    // item decides the group. If the id was counted on an earlier
                                    // floor, every item here is skipped and the loop ends.
                                    if (!blGuid.ContainsKey(item.GroupId.ToString()))
                                    {
                                        blGuid.Add(item.GroupId.ToString(), 1);

                                        if (DResultDuanZi.Keys.Contains(item.ControlModel))
                                            DResultDuanZi[item.ControlModel] = DResultDuanZi[item.ControlModel] + 1;
                                        else
                                        {
                                            DDuanZi.Add(item);
                                            DResultDuanZi.Add(item.ControlModel, 1);
                                        }

                                        // The break stops after the first counted item, so a group
                                        // adds one to its ControlModel however many indoor units
                                        // it holds.
                                        break;
                                    }
                                }

                            }
                        }
                    }

                    // Each ControlModel gives one row with its group count. Example: three groups
                    // with the same ControlModel give a count of 3.
                    foreach (KeyValuePair<string, int> dc in DResultDuanZi)
                    {

                        // The type column shows the ControlType of the first group item saved for
                        // this ControlModel.
                        string strDz = DDuanZi.Find(p => p.ControlModel == dc.Key).ControlType;
                        SetTableCellText(t6, k, 0, dc.Value.ToString(), ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
                        SetTableCellText(t6, k, 1, dc.Key, ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
                        SetTableCellText(t6, k, 2, strDz, ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);
                        SetTableCellText(t6, k, 3, "", ExportWord.iFontSizeNormal, false, ExportWord.AlignType.Left);

                        k++;
                    }
                }
			}
			catch (Exception ex)
			{
				// The exception is written to the log and then rethrown with throw, which keeps
				// the original stack trace for the caller.
				VALVAFEN.Common.Logger.Write("ExportWord导出Word项目方案书文件封面时出错,WriteProposalPage()." + ex.ToString());
				throw;
			}


		}

	}
}
