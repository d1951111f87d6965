/*
 * Builds the project proposal section of the exported PDF: a new page with a named link target, a
 * title, and then a series of five-column bill-of-materials tables. The first table holds rows for
 * outdoor units, indoor units, generators, translators and water tanks. Then come separate tables
 * for refrigerant branch pipes, mode-convert units, IDAC controllers and group appearance
 * controllers. Each category is tallied by walking every floor in the given list into a dictionary
 * keyed by model name, then emitted as rows of count, model, category text and two blank cells.
 * Any exception is logged and rethrown, so a failure can leave earlier content already added to
 * the document.
 */
using System;
using System.Linq;

namespace GarsaLin.Project
{
    ///<summary>    
    ///数据导出-导出PDF业务类
    ///</summary>
    public partial class ExportPdfBiz
    {        
        ///<summary>
        ///写项目方案书页
        ///</summary>
        private static void WriteProjProposalPage(iTextSharp.text.Document document, VALVAFEN.Project.ProjectInfo project,
                                                  System.Collections.Generic.List<VALVAFEN.Room.Floor> floorList)
        {
            // Every step below writes straight into the caller's document, so if anything throws
            // partway, the new page, anchor and any tables already added stay in the document when
            // the catch block rethrows.
            try
            {
                // The proposal starts on a fresh page, so its anchor and title never share a page
                // with whatever the caller wrote before.
                document.NewPage();

                // An iTextSharp Anchor that has a Name becomes a local destination, which lets
                // internal links elsewhere in the PDF jump to this page; the visible text and the
                // name are both "ProjectProposal".
                iTextSharp.text.Anchor anchorTarget1 = new iTextSharp.text.Anchor("ProjectProposal", fontLink);
                anchorTarget1.Name = "ProjectProposal";                
                document.Add(anchorTarget1);

                // Base width unit for all tables on this page; each table uses widths in the ratio
                // 1:2:4:1:1, which is 50, 100, 200, 50 and 50.
                int unit = 50;

                {
                    #region 标题
                    // Page title text comes from the localization table, so its wording follows
                    // the active language rather than anything hard-coded here.
                    document.Add(NewParagraph(VALVAFEN.Comm.Localization.GetShonMsg("50008"), 0, fontText));                    
                    #endregion


                    #region (ODU)室外机列表
                    {
                        // The column count must equal the length of nWidths and the number of
                        // cells added per row. PdfPTable wraps cells into rows purely by count, so
                        // one missing or extra cell would shift every later row.
                        int colNum = 5;
                        // The wide third column holds the category text (subseries or sort name),
                        // which is usually the longest value in a row.
                        float[] nWidths = new float[5] { unit, unit * 2, unit * 4, unit, unit };
                        //
                        iTextSharp.text.pdf.PdfPTable pageTable = NewPdfPTable(colNum, nWidths, 0);
                        //
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50012"), fontTextB, 0, 1, -1));
                        // Five header cells fill the first row, one per column. Every data row
                        // appended later, across all five equipment groups, also adds exactly five
                        // cells.
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50013"), fontTextB, 0, 1, -1));
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50014"), fontTextB, 0, 1, -1));
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50015"), fontTextB, 0, 1, -1));
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50116"), fontTextB, 0, 1, -1)); 
                        //
                        System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> odus =
                            new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();
                        //
                        foreach (VALVAFEN.Room.Floor floor in floorList)
                        {
                            // Each dictionary entry maps a model name to a two-item list: [0] is
                            // the category text shown in the third column and [1] is the running
                            // count kept as a string. Every outdoor-unit view of every floor adds
                            // to it.
                            foreach (VALVAFEN.ModelView.View_ODUS vOdus in floor.ViewODUSList)
                            {
                                // The subseries comes from the floor's first outdoor view, not
                                // from vOdus, so all outdoor rows first seen on one floor share
                                // that view's subseries. Index 0 exists here because the loop is
                                // iterating that same non-empty list.
                                string curSubSerial = IsCN ? floor.ViewODUSList[0].OUT_Unit.SubSerial : floor.ViewODUSList[0].OUT_Unit.SubSerialEN;

                                // A view that lists components is counted per component name. A
                                // view without components is counted once, under the customer name
                                // of the database row that matches its outdoor unit.
                                if (vOdus.Components.Count != 0)
                                {
                                    // Each component string counts once per occurrence. For
                                    // example, Components ["A","A","B"] yields A with count "2"
                                    // and B with count "1".
                                    foreach (string odu in vOdus.Components)
                                    {
                                        if (odus.Keys.Contains(odu))
                                        {
                                            // Counts live as strings, so each hit parses the
                                            // stored value, adds one and writes it back. For
                                            // example, "2" becomes "3", while the category text
                                            // stays whatever the first occurrence stored.
                                            odus[odu][1] = (VALVAFEN.Common.Utiltity.ConvertInt(odus[odu][1]) + 1).ToString();
                                        }
                                        else
                                        {
                                            // A first sighting creates the list in the fixed order
                                            // [subseries, "1"]; the output loop reads index 0 as
                                            // the category and index 1 as the count, so this order
                                            // must not change.
                                            System.Collections.Generic.List<string> odu_tt = new System.Collections.Generic.List<string>();
                                            odu_tt.Add(curSubSerial);
                                            odu_tt.Add("1");
                                            //
                                            odus.Add(odu, odu_tt);
                                        }
                                    }
                                }
                                else
                                {
                                    //
                                    AlteVan.db5DataSet.odusRow odRow = 
                                            AlteVan.ODUSHelper.GetODUSByName(
                                                VALVAFEN.Common.LocalSetting.SettingPar.AREA, 
                                                vOdus.OUT_Unit.Name, 
                                                VALVAFEN.Common.Utiltity.ConvertDouble(floor.IsHeatPump), 
                                                VALVAFEN.Common.Utiltity.ConvertDouble(floor.Frequency), 
                                                VALVAFEN.ModelView.View_Common.CurProjectInfo.IsMetric);
                                    //
                                    if (odus.Keys.Contains(odRow.NameCustomer))
                                    {
                                        // Component names and database customer names share one
                                        // dictionary, so a component string equal to a looked-up
                                        // customer name adds to the same row.
                                        odus[odRow.NameCustomer][1] = (VALVAFEN.Common.Utiltity.ConvertInt(odus[odRow.NameCustomer][1]) + 1).ToString();
                                    }
                                    else
                                    {
                                        // Same [subseries, "1"] layout as the component path, so
                                        // both kinds of entry print identically.
                                        System.Collections.Generic.List<string> odu_tt = new System.Collections.Generic.List<string>();
                                        odu_tt.Add(curSubSerial);
                                        odu_tt.Add("1");
                                        //
                                        odus.Add(odRow.NameCustomer, odu_tt);
                                    }
                                }
                            }                            
                        }
                        //
                        foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<string>> item in odus)
                        {
                            // Row cells are written in the order count, model name, category,
                            // blank, blank, which matches the five header cells.
                            pageTable.AddCell(NewPdfPCell(item.Value[1].ToString(), fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell(item.Key, fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell(item.Value[0], fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));                            
                        }                        
                    #endregion


                        #region (IDU) 室内机列表
                        {
                            // Indoor units use their own dictionary but write into the same
                            // pageTable, so their rows follow the outdoor rows in one table.
                            System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> idus =
                                new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();
                            //
                            foreach (VALVAFEN.Room.Floor floor in floorList)
                            {
                                foreach (VALVAFEN.Room.RoomUnit room in floor.AllRoomUnit)
                                {
                                    // Every indoor-unit view of every room on every floor is
                                    // visited; rooms with an empty list contribute nothing.
                                    foreach (VALVAFEN.ModelView.View_IDUS vIdus in room.ListViewIDUS)
                                    {
                                        // Views with no model chosen are skipped entirely and are
                                        // not counted.
                                        if (vIdus.SelectedModelItem != null)
                                        {
                                            // The selected database row may still be null; that
                                            // case is skipped by the next check instead of adding
                                            // a row.
                                            AlteVan.db5DataSet.idusRow idRow = vIdus.GetSelectModelItem();

                                            // Unlike the outdoor path, the subseries here comes
                                            // from the indoor unit being counted. It is picked by
                                            // IsCN between SubSerial and SubSerialEN.
                                            string curSubSerial = IsCN ? vIdus.IN_Unit.SubSerial : vIdus.IN_Unit.SubSerialEN;

                                            if (idRow != null)
                                            {
                                                // The customer model name is the key, so indoor
                                                // units from different subseries that share a
                                                // customer name merge into one row that shows the
                                                // first subseries seen.
                                                string strCustomerModel = idRow.NameCustomer;

                                                if (idus.Keys.Contains(strCustomerModel))
                                                {
                                                    // Each further indoor unit with this customer name
                                                    // adds one to its string count.
                                                    idus[strCustomerModel][1] = (VALVAFEN.Common.Utiltity.ConvertInt(idus[strCustomerModel][1]) + 1).ToString();
                                                }
                                                else
                                                {
                                                    // The first indoor unit of a model seeds [subseries,
                                                    // "1"].
                                                    System.Collections.Generic.List<string> idu_tt = new System.Collections.Generic.List<string>();
                                                    idu_tt.Add(curSubSerial);
                                                    idu_tt.Add("1");
                                                    //
                                                    idus.Add(strCustomerModel, idu_tt);
                                                }
                                            }
                                        }                                    
                                    }
                                }
                            }
                            //
                            foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<string>> item in idus)
                            {
                                // Indoor rows go into the same table, directly after all outdoor
                                // rows.
                                pageTable.AddCell(NewPdfPCell(item.Value[1].ToString(), fontText, 0, 1, -1));
                                pageTable.AddCell(NewPdfPCell(item.Key, fontText, 0, 1, -1));
                                pageTable.AddCell(NewPdfPCell(item.Value[0], fontText, 0, 1, -1));
                                pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                                pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                            }
                        }
                        #endregion


                        #region (Generator) 发热器列表
                        {
                            // Generators are tallied by the customer name of their first selected
                            // model row.
                            System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> gens =
                                new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();
                            //
                            foreach (VALVAFEN.Room.Floor floor in floorList)
                            {
                                // Only the floor's generator list is read; generators elsewhere do
                                // not appear here.
                                foreach (VALVAFEN.ACSystem.GeneratorUnti generator in floor.GeneratorUntiList)
                                {
                                    // A generator counts only if its selection collection exists
                                    // and its first element is non-null; any further selected
                                    // items are ignored.
                                    if (generator.SelectedModelItem != null && generator.SelectedModelItem.FirstOrDefault() != null)
                                    {
                                        AlteVan.db5DataSet.HW_GeneratorRow itemGen = generator.SelectedModelItem.FirstOrDefault();       
	
                                        // The key is the customer-facing model name from the
                                        // selected row.
                                        String strCustomerModel = itemGen.NameCustomer;                                    
                                    
                                        if (gens.Keys.Contains(strCustomerModel))
                                        {
                                            // A repeat model adds one to the count and does not
                                            // touch the stored category text.
                                            gens[strCustomerModel][1] = (VALVAFEN.Common.Utiltity.ConvertInt(gens[strCustomerModel][1]) + 1).ToString();
                                        }
                                        else
                                        {
                                            System.Collections.Generic.List<string> gen_tt = new System.Collections.Generic.List<string>();

                                            // The category defaults to an empty string, so a
                                            // generator whose sort has no matching row still gets
                                            // a row with a blank third column.
                                            string branchsort = "";
                                            //
                                            AlteVan.db5DataSet.BranchSortRow br = AlteVan.BranchHelper.GetBranchSortByWhere(generator.Sort);
                                            //
                                            if (br != null)
                                            {
                                                // IsCN picks between the SortCN and SortEN text of
                                                // the matched sort row.
                                                branchsort = IsCN ? br.SortCN : br.SortEN;
                                            }
                                        
                                            // The list order [category, count] is what the output
                                            // loop expects.
                                            gen_tt.Add(branchsort);
                                            gen_tt.Add("1");
                                            //
                                            gens.Add(strCustomerModel, gen_tt);
                                        }
                                    }
                                }                            
                            }
                            //
                            foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<string>> item in gens)
                            {
                                // Generator rows continue the shared equipment table after the
                                // indoor rows.
                                pageTable.AddCell(NewPdfPCell(item.Value[1].ToString(), fontText, 0, 1, -1));
                                pageTable.AddCell(NewPdfPCell(item.Key, fontText, 0, 1, -1));
                                pageTable.AddCell(NewPdfPCell(item.Value[0], fontText, 0, 1, -1));
                                pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                                pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                            }
                        }
                        #endregion


                        #region (Translator) 热切机列表
                        {
                            // Translators follow the same tally pattern as generators, in their
                            // own dictionary.
                            System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> trans =
                                new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();
                            //
                            foreach (VALVAFEN.Room.Floor floor in floorList)
                            {
                                foreach (VALVAFEN.ACSystem.TranslatorUnit translator in floor.TranslatorUnitList)
                                {
                                    // As with generators, only a non-null first selected item
                                    // counts.
                                    if (translator.SelectedModelItem != null && translator.SelectedModelItem.FirstOrDefault() != null)
                                    {
                                        //
                                        AlteVan.db5DataSet.HW_GeneratorRow itemGen = translator.SelectedModelItem.FirstOrDefault();       
	
                                        // Keyed by the customer name of that first selected row.
                                        String strCustomerModel = itemGen.NameCustomer;                                    
                                    
                                        if (trans.Keys.Contains(strCustomerModel))
                                        {
                                            // A repeat model bumps the string count by one.
                                            trans[strCustomerModel][1] = (VALVAFEN.Common.Utiltity.ConvertInt(trans[strCustomerModel][1]) + 1).ToString();
                                        }
                                        else
                                        {
                                            System.Collections.Generic.List<string> trans_tt = new System.Collections.Generic.List<string>();
                                            // The category defaults to empty when no sort row
                                            // matches translator.Sort.
                                            string branchsort = "";
                                            //
                                            AlteVan.db5DataSet.BranchSortRow br = AlteVan.BranchHelper.GetBranchSortByWhere(translator.Sort);
                                            //
                                            if (br != null)
                                            {
                                                // The category text is language-specific, chosen by
                                                // IsCN.
                                                branchsort = IsCN ? br.SortCN : br.SortEN;
                                            }
                                            //
                                            trans_tt.Add(branchsort);
                                            // A new translator model starts at "1".
                                            trans_tt.Add("1");
                                            //
                                            trans.Add(strCustomerModel, trans_tt);
                                        }
                                    }
                                }                            
                            }
                            //
                            foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<string>> item in trans)
                            {
                                // Translator rows are appended to the same shared table.
                                pageTable.AddCell(NewPdfPCell(item.Value[1].ToString(), fontText, 0, 1, -1));
                                pageTable.AddCell(NewPdfPCell(item.Key, fontText, 0, 1, -1));
                                pageTable.AddCell(NewPdfPCell(item.Value[0], fontText, 0, 1, -1));
                                pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                                pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                            }
                        }
                        #endregion


                        #region (WaterTank) 水箱列表
                        {
                            // Water tanks are the last group in the shared equipment table.
                            System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> tanks =
                                new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();
                            //
                            foreach (VALVAFEN.Room.Floor floor in floorList)
                            {
                                foreach (VALVAFEN.ACSystem.WaterTankUnit tank in floor.WaterTankUnitList)
                                {
                                    // A tank counts only when it has a non-null first selected
                                    // model row.
                                    if (tank.SelectedModelItem != null && tank.SelectedModelItem.FirstOrDefault() != null)
                                    {
                                        AlteVan.db5DataSet.HW_WaterTankRow itemWaterTank = tank.SelectedModelItem.FirstOrDefault();       
	
                                        // Keyed by the customer name of the selected tank row.
                                        string strCustomerModel = itemWaterTank.NameCustomer;
                                    
                                        if (tanks.Keys.Contains(strCustomerModel))
                                        {
                                            // A repeat tank model adds one to its count.
                                            tanks[strCustomerModel][1] = (VALVAFEN.Common.Utiltity.ConvertInt(tanks[strCustomerModel][1]) + 1).ToString();
                                        }
                                        else
                                        {
                                            System.Collections.Generic.List<string> tank_tt = new System.Collections.Generic.List<string>();
                                            // The category for tanks is the tank's own subseries,
                                            // chosen by IsCN. It is not a sort lookup like the one
                                            // generators and translators use.
                                            tank_tt.Add(IsCN ? tank.SubSerial : tank.SubSerialEN);
                                            tank_tt.Add("1");
                                            //
                                            tanks.Add(strCustomerModel, tank_tt);
                                        }
                                    }
                                }                            
                            }
                            //
                            foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<string>> item in tanks)
                            {
                                // Tank rows are the last added before the combined table is placed
                                // in the document. Outdoor, indoor, generator, translator and tank
                                // rows therefore all form one table under one header.
                                pageTable.AddCell(NewPdfPCell(item.Value[1].ToString(), fontText, 0, 1, -1));
                                pageTable.AddCell(NewPdfPCell(item.Key, fontText, 0, 1, -1));
                                pageTable.AddCell(NewPdfPCell(item.Value[0], fontText, 0, 1, -1));
                                pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                                pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                            }
                        }
                        #endregion
                        //
                        document.Add(pageTable);
                    }


                    #region (Branch) 冷媒分歧管列表
                    {
                        // The branch pipe section gets its own heading paragraph and a fresh table
                        // with the same five-column layout.
                        document.Add(NewParagraph(VALVAFEN.Comm.Localization.GetShonMsg("50115"), 0, fontText));
                        int colNum = 5;
                        // Same 1:2:4:1:1 width ratio as the equipment table, so the columns line
                        // up across tables.
                        float[] nWidths = new float[5] { unit, unit * 2, unit * 4, unit, unit };
                        //
                        iTextSharp.text.pdf.PdfPTable pageTable = NewPdfPTable(colNum, nWidths, 0);
                        //
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50012"), fontTextB, 0, 1, -1));
                        // The header row repeats the same five localized captions as the first
                        // table.
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50013"), fontTextB, 0, 1, -1));
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50014"), fontTextB, 0, 1, -1));
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50015"), fontTextB, 0, 1, -1));
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50116"), fontTextB, 0, 1, -1));
                        //
                        System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> branchs =
                            new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();
                        //
                        foreach (VALVAFEN.Room.Floor floor in floorList)
                        {
                            // Ordinary branch units of each floor feed the branchs dictionary. The
                            // union-point branches computed further down also add to it.
                            foreach (VALVAFEN.ACSystem.BranchUnit mode in floor.BranchUnitList)
                            {
                                // The category is the Sort of the first unit in this floor's list
                                // with the same NodeIndex, which is the unit itself when node
                                // indexes are unique. The raw Sort is used, with no IsCN choice.
                                string branchsort = floor.BranchUnitList.Find(p => p.NodeIndex == mode.NodeIndex).Sort;

                                // Trim(' ') strips only space characters, so models differing only
                                // in surrounding spaces merge, while other whitespace would keep
                                // them apart.
                                string strModel = mode.Model.Trim(' ');

                                // Units with an empty model after trimming are not counted.
                                if (string.IsNullOrEmpty(strModel) == false)
                                {
                                    if (branchs.Keys.Contains(strModel))
                                    {
                                        // A repeat model adds one; the category from its first
                                        // occurrence is kept.
                                        branchs[strModel][1] = (VALVAFEN.Common.Utiltity.ConvertInt(branchs[strModel][1]) + 1).ToString();
                                    }
                                    else
                                    {
                                        // A first occurrence stores [sort, "1"].
                                        System.Collections.Generic.List<string> branch_tt = new System.Collections.Generic.List<string>();
                                        branch_tt.Add(branchsort);
                                        branch_tt.Add("1");

                                        branchs.Add(strModel, branch_tt);
                                    }
                                }
                            }
                        }

                        // Units from BranchTUnitList are tallied in a separate dictionary, so a
                        // model that also appears in branchs prints as its own row.
                        System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> slaves =
                            new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();

                        foreach (VALVAFEN.Room.Floor floor in floorList)
                        {
                            // Every unit in each floor's BranchTUnitList is considered.
                            foreach (VALVAFEN.ACSystem.BranchUnit mode in floor.BranchTUnitList)
                            {
                                // Trimmed the same way as ordinary branches, spaces only.
                                string strModel = mode.Model.Trim(' ');

                                // The category is the Sort of the first unit on this floor whose
                                // trimmed model matches. It is taken from that first match even
                                // when the current unit has a different sort.
                                string branchsort = floor.BranchTUnitList.Find(p => p.Model.Trim(' ') == strModel).Sort;

                                // Blank models are skipped after the sort lookup.
                                if (string.IsNullOrEmpty(strModel) == false)
                                {
                                    if (slaves.Keys.Contains(strModel))
                                    {
                                        // Counts accumulate across all floors.
                                        slaves[strModel][1] = (VALVAFEN.Common.Utiltity.ConvertInt(slaves[strModel][1]) + 1).ToString();
                                    }
                                    else
                                    {
                                        // A new model seeds [sort, "1"].
                                        System.Collections.Generic.List<string> slave_tt = new System.Collections.Generic.List<string>();
                                        slave_tt.Add(branchsort);
                                        slave_tt.Add("1");

                                        slaves.Add(strModel, slave_tt);
                                    }
                                }
                            }
                        }                        

                        //BranchY
                        System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> odubranchys =
                            new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();                        
                        //
                        foreach (VALVAFEN.Room.Floor floor in floorList)
                        {
                            // Only the first outdoor unit view of each floor supplies Branch-Y
                            // pipes; a floor with an empty ViewODUSList supplies none.
                            if (floor.ViewODUSList.Any())
                            foreach (VALVAFEN.ACSystem.BranchUnit mode in floor.ViewODUSList[0].BranchsOfOdus)
                            {
                                // Branch models attached to the first outdoor view are trimmed the
                                // same way before counting.
                                string strModel = mode.Model.Trim(' ');
                                if (string.IsNullOrEmpty(strModel) == false)
                                {
                                    if (odubranchys.Keys.Contains(strModel))
                                    {
                                        // A repeat model adds one to its count.
                                        odubranchys[strModel][1] = (VALVAFEN.Common.Utiltity.ConvertInt(odubranchys[strModel][1]) + 1).ToString();
                                    }
                                    else
                                    {
                                        // These rows always carry the fixed category text
                                        // "Branch-Y" instead of a sort value.
                                        System.Collections.Generic.List<string> odubranchy_tt = new System.Collections.Generic.List<string>();
                                        odubranchy_tt.Add("Branch-Y");
                                        odubranchy_tt.Add("1");

                                        odubranchys.Add(strModel, odubranchy_tt);
                                    }
                                }
                            }
                        }                                                
                        //
                        System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> aireas =
                            new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();
                        //
                        foreach (VALVAFEN.Room.Floor floor in floorList)
                        {
                            // BranchGUnitList entries get their own dictionary and their own rows.
                            foreach (VALVAFEN.ACSystem.BranchGUnit mode in floor.BranchGUnitList)
                            {
                                // Spaces are trimmed the same way as for the other branch lists.
                                string strModel = mode.Model.Trim(' ');

                                // Blank models are skipped.
                                if (string.IsNullOrEmpty(strModel) == false)
                                {
                                    if (aireas.Keys.Contains(strModel))
                                    {
                                        // A repeat model only increments its count.
                                        aireas[strModel][1] = (VALVAFEN.Common.Utiltity.ConvertInt(aireas[strModel][1]) + 1).ToString();
                                    }
                                    else
                                    {
                                        System.Collections.Generic.List<string> aireas_tt = new System.Collections.Generic.List<string>();
                                        // The sort is looked up only for a new key: the first unit
                                        // on this floor whose trimmed model matches.
                                        string branchsort = floor.BranchGUnitList.Find(p => p.Model.Trim(' ') == strModel).Sort;
                                        aireas_tt.Add(branchsort);
                                        aireas_tt.Add("1");

                                        aireas.Add(strModel, aireas_tt);
                                    }
                                }
                            }
                        }
                        //
                        foreach (VALVAFEN.Room.Floor floor in floorList)
                        {
                            // Connection points of mode-convert units can add more branch pipes.
                            // These go into the branchs dictionary, so this loop must run before
                            // branchs is written out.
                            foreach (VALVAFEN.ACSystem.ModeConvertUnit mode in floor.ModeConvertUnitList)
                            {
                                foreach (VALVAFEN.ACSystem.ConnectPoint pointItem in mode.connectPointList)
                                {
                                    // Only connection points marked as union points produce a
                                    // branch pipe.
                                    if (pointItem.UnionPoint)
                                    {
                                        // The capacity in kW for this point comes from
                                        // FloorCalculator.GetIDACKw with the floor and the point.
                                        // The two true flags are passed as the caller requires.
                                        double dKw = GarsaLin.Common.FloorCalculator.GetIDACKw(floor, true, pointItem, true);
                                        // That capacity is turned into a branch model of type
                                        // Model_Idus_Branch. Trim() here removes all leading and
                                        // trailing whitespace, not just spaces.
                                        string strModel = GarsaLin.Common.FloorCalculator.GetBranchModel(floor, dKw, VALVAFEN.Common.BranchType.Model_Idus_Branch).Trim();
                                        
                                        //
                                        if (branchs.Keys.Contains(strModel))
                                        {
                                            // Merging into branchs means a computed model equal to
                                            // an ordinary branch model adds to that row's count.
                                            // The row keeps the sort text stored when it was first
                                            // created.
                                            branchs[strModel][1] = (VALVAFEN.Common.Utiltity.ConvertInt(branchs[strModel][1]) + 1).ToString();
                                        }
                                        else
                                        {
                                            // A computed model not seen before gets the fixed
                                            // category "Branch-Y" and a count of "1".
                                            System.Collections.Generic.List<string> odubranchy_tt = new System.Collections.Generic.List<string>();
                                            odubranchy_tt.Add("Branch-Y");
                                            odubranchy_tt.Add("1");

                                            branchs.Add(strModel, odubranchy_tt);
                                        }
                                    }
                                }
                            }
                        }
                        //
                        foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<string>> item in branchs)
                        {
                            // The branch table prints branchs first, including union-point
                            // branches, then slaves, then the outdoor Branch-Y set, then the
                            // BranchG set. The same model can appear in more than one of these
                            // groups.
                            pageTable.AddCell(NewPdfPCell(item.Value[1].ToString(), fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell(item.Key, fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell(item.Value[0], fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                        }                        
                        //
                        foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<string>> item in slaves)
                        {
                            // Rows from BranchTUnitList follow the ordinary branch rows.
                            pageTable.AddCell(NewPdfPCell(item.Value[1].ToString(), fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell(item.Key, fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell(item.Value[0], fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                        }
                        //
                        foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<string>> item in odubranchys)
                        {
                            // Branch-Y rows from the outdoor views follow.
                            pageTable.AddCell(NewPdfPCell(item.Value[1].ToString(), fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell(item.Key, fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell(item.Value[0], fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                        }
                        //
                        foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<string>> item in aireas)
                        {
                            // BranchG rows close the branch table.
                            pageTable.AddCell(NewPdfPCell(item.Value[1].ToString(), fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell(item.Key, fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell(item.Value[0], fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                        }
                        //
                        document.Add(pageTable);
                    }
                    #endregion


                    #region (ConvertMode) 转换组件列表
                    {
                        // Mode-convert units get their own heading and table.
                        document.Add(NewParagraph(VALVAFEN.Comm.Localization.GetShonMsg("50009"), 0, fontText));
                        int colNum = 5;
                        // Same column widths as the other tables.
                        float[] nWidths = new float[5] { unit, unit * 2, unit * 4, unit, unit };
                        //
                        iTextSharp.text.pdf.PdfPTable pageTable = NewPdfPTable(colNum, nWidths, 0);
                        //
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50012"), fontTextB, 0, 1, -1));
                        // The header row again uses the five shared captions.
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50013"), fontTextB, 0, 1, -1));
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50014"), fontTextB, 0, 1, -1));
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50015"), fontTextB, 0, 1, -1));
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50116"), fontTextB, 0, 1, -1));
                        //
                        System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> forsBox =
                            new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();
                        //
                        foreach (VALVAFEN.Room.Floor floor in floorList)
                        {
                            // Every mode-convert unit on every floor is considered, one count per
                            // unit.
                            foreach (VALVAFEN.ACSystem.ModeConvertUnit mode in floor.ModeConvertUnitList)
                            {
                                // The category comes from the first unit on this floor with the
                                // same NodeIndex, using Sort or SortEN by IsCN. It is computed
                                // before the model check, even for units that end up skipped.
                                string branchsort = IsCN ? floor.ModeConvertUnitList.Find(p => p.NodeIndex == mode.NodeIndex).Sort : floor.ModeConvertUnitList.Find(p => p.NodeIndex == mode.NodeIndex).SortEN;

                                // The model is not trimmed here, so the key is the exact string;
                                // null and empty models are skipped.
                                if (string.IsNullOrEmpty(mode.Model) == false)
                                {
                                    if (forsBox.Keys.Contains(mode.Model))
                                    {
                                        // A repeat model adds one to its string count.
                                        forsBox[mode.Model][1] = (VALVAFEN.Common.Utiltity.ConvertInt(forsBox[mode.Model][1]) + 1).ToString();
                                    }
                                    else
                                    {
                                        // A new model stores [category, "1"].
                                        System.Collections.Generic.List<string> mode_tt = new System.Collections.Generic.List<string>();
                                        mode_tt.Add(branchsort);
                                        mode_tt.Add("1");
                                        //
                                        forsBox.Add(mode.Model, mode_tt);
                                    }
                                }                                
                            }
                        }
                        //
                        foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<string>> item in forsBox)
                        {
                            // Rows are written in the order count, model, category, blank, blank.
                            pageTable.AddCell(NewPdfPCell(item.Value[1].ToString(), fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell(item.Key, fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell(item.Value[0], fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));

                        }
                        //
                        document.Add(pageTable);
                    }
                    #endregion 


                    #region (IDACController) IDAC控制器列表
                    {
                        // IDAC controllers use integer counts and a separate list for looking up
                        // each controller's type.
                        document.Add(NewParagraph(VALVAFEN.Comm.Localization.GetShonMsg("50010"), 0, fontText));
                        int colNum = 5;
                        float[] nWidths = new float[5] { unit, unit * 2, unit * 4, unit, unit };
                        //
                        iTextSharp.text.pdf.PdfPTable pageTable = NewPdfPTable(colNum, nWidths, 0);
                        //
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50012"), fontTextB, 0, 1, -1));
                        // The five header cells match the five cells of each data row.
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50013"), fontTextB, 0, 1, -1));
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50014"), fontTextB, 0, 1, -1));
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50015"), fontTextB, 0, 1, -1));
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50116"), fontTextB, 0, 1, -1));
                        //
                        System.Collections.Generic.Dictionary<string, int> dicController =
                            new System.Collections.Generic.Dictionary<string, int>();
                        //
                        System.Collections.Generic.List<VALVAFEN.ModelView.IdacController> dTypelist = new System.Collections.Generic.List<VALVAFEN.ModelView.IdacController>();
                        //

                        foreach (VALVAFEN.Room.Floor floor in floorList)
                        {
                            foreach (VALVAFEN.Room.RoomUnit room in floor.AllRoomUnit)
                            {
                                foreach (VALVAFEN.ModelView.View_IDUS vIdus in room.ListViewIDUS)
                                {
                                    // Controllers are gathered from every indoor-unit view in
                                    // every room on every floor.
                                    foreach (VALVAFEN.ModelView.IdacController ctrl in vIdus.IdacControllerList)
                                    {
                                        // Controllers without a customer name are ignored
                                        // completely and are neither counted nor kept for type
                                        // lookup.
                                        if (string.IsNullOrEmpty(ctrl.CustomerName) == false)
                                        {
                                            // Every named controller is kept, duplicates included,
                                            // only so its ControllerType can be found when the
                                            // rows are written.
                                            dTypelist.Add(ctrl);
                                            //
                                            if (dicController.Keys.Contains(ctrl.CustomerName))
                                            {
                                                // Unlike the other tallies, this sums each
                                                // controller's Quantity rather than adding one.
                                                dicController[ctrl.CustomerName] = dicController[ctrl.CustomerName] + ctrl.Quantity;
                                            }
                                            else
                                            {
                                                // A first sighting starts the total at that
                                                // controller's Quantity.
                                                dicController.Add(ctrl.CustomerName, ctrl.Quantity);
                                            }


                                            //标准配置判断
                                            if (project.IsOutputIdacCtrl == false)
                                            {
                                                // When the project does not output IDAC controllers,
                                                // the standard controller list for this indoor model
                                                // is fetched. The last argument is 1 when the view
                                                // is a fan or IsNewWind equals 1, otherwise 0.
                                                System.Collections.Generic.List<VALVAFEN.ModelView.IdacController> stdCtrls =
                                                    GarsaLin.ACSystem.ControllerHelper.GetIdacControllerList(
                                                        VALVAFEN.Common.LocalSetting.SettingPar.AREA,
                                                        vIdus.IN_Unit.Name,
                                                        vIdus.IsFan || vIdus.IsNewWind == 1 ? (short)1 : (short)0);

                                                // The first entry flagged IsStandard is taken as the
                                                // standard controller; none means no deduction.
                                                VALVAFEN.ModelView.IdacController stdCtrl = stdCtrls.FirstOrDefault(p => p.IsStandard == true);
                                                //
                                                if (stdCtrl != null && ctrl.ControllerName == stdCtrl.ControllerName)
                                                {
                                                    if (dicController.Keys.Contains(stdCtrl.CustomerName))
                                                    {
                                                        // A controller matching the standard one lowers its
                                                        // total by one, whatever its Quantity. For example,
                                                        // three indoor units each with one standard
                                                        // controller X add 3 and subtract 3, so X totals 0
                                                        // and is not printed.
                                                        dicController[ctrl.CustomerName] = dicController[ctrl.CustomerName] - 1;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }                               
                            }
                        }

                        //
                        foreach (System.Collections.Generic.KeyValuePair<string, int> dContral in dicController)
                        {
                            // Controllers whose total is zero are left out of the table.
                            if (dContral.Value == 0)
                                continue;

                            // The type comes from the first kept controller with this customer
                            // name. A match always exists because every key was added together
                            // with a dTypelist entry.
                            int nType = dTypelist.Find(p => p.CustomerName == dContral.Key).ControllerType;
                            
                            // Any type other than 1, 2 or 3 leaves the type column blank.
                            string strControlerType = "";                            
                                                        
                            switch (nType)
                            {
                                case 1:
                                    // Types 1, 2 and 3 map to localized texts 25005, 25006 and
                                    // 25007.
                                    strControlerType = VALVAFEN.Comm.Localization.GetShonMsg("25005");
                                    break;
                                case 2:
                                    strControlerType = VALVAFEN.Comm.Localization.GetShonMsg("25006");
                                    break;
                                case 3:
                                    strControlerType = VALVAFEN.Comm.Localization.GetShonMsg("25007");
                                    break;
                            }
                            //
                            pageTable.AddCell(NewPdfPCell(dContral.Value.ToString(), fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell(dContral.Key, fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell(strControlerType, fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));                            

                        }
                        //
                        document.Add(pageTable);
                    }
                    #endregion


                    #region (Appearance Thrill 外观popo控制器列表
                    {
                        // Group appearance controllers get the last table on the page.
                        document.Add(NewParagraph(VALVAFEN.Comm.Localization.GetShonMsg("50011"), 0, fontText));
                        int colNum = 5;
                        float[] nWidths = new float[5] { unit, unit * 2, unit * 4, unit, unit };
                        //
                        iTextSharp.text.pdf.PdfPTable pageTable = NewPdfPTable(colNum, nWidths, 0);
                        //
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50012"), fontTextB, 0, 1, -1));
                        // The header row uses the same five captions as the other tables.
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50013"), fontTextB, 0, 1, -1));
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50014"), fontTextB, 0, 1, -1));
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50015"), fontTextB, 0, 1, -1));
                        pageTable.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50116"), fontTextB, 0, 1, -1)); 
                        //
                        System.Collections.Generic.Dictionary<string, int> dictAppereanceControler =
                            new System.Collections.Generic.Dictionary<string, int>();
                        //
                        System.Collections.Generic.List<VALVAFEN.Forms.GroupIdus> dAppereanceControlerList = new System.Collections.Generic.List<VALVAFEN.Forms.GroupIdus>();
                        //

                        System.Collections.Generic.Dictionary<string, int> tmpGroup =
                            new System.Collections.Generic.Dictionary<string, int>();


                        // With no group list, the heading and header row are still written, but
                        // the table has no data rows.
                        if (project.groupIdusList != null && project.groupIdusList.Count() > 0)
                        {
                            foreach(VALVAFEN.Room.Floor floor in floorList)
                            {
                                // Group entries are matched to a floor by FloorName only.
                                var groupitem = project.groupIdusList.Where(item => item.FloorName == floor.FloorName);

                                if (groupitem != null && groupitem.Count() > 0)
                                {
                                    // Entries are grouped by GroupId, so each group is looked at
                                    // as a unit.
                                    foreach (var item in groupitem.GroupBy(item => item.GroupId))
                                    {
                                        foreach (var ctrl in item)
                                        {
                                            // tmpGroup records every GroupId already counted,
                                            // across all floors; its stored value is never read. A
                                            // GroupId met again on a later floor adds nothing.
                                            if (!tmpGroup.ContainsKey(ctrl.GroupId.ToString()))
                                            {
                                                tmpGroup.Add(ctrl.GroupId.ToString(), 1);

                                                if (dictAppereanceControler.Keys.Contains(ctrl.ControlModel))
                                                {
                                                    // Each further group with this ControlModel adds one
                                                    // to its count.
                                                    dictAppereanceControler[ctrl.ControlModel] = dictAppereanceControler[ctrl.ControlModel] + 1;
                                                }
                                                else
                                                {
                                                    // The first group entry for a ControlModel is kept
                                                    // so its ControlType can be shown later.
                                                    dAppereanceControlerList.Add(ctrl);                                                    
                                                    dictAppereanceControler.Add(ctrl.ControlModel, 1);
                                                }

                                                // Leaving after the first entry means each group
                                                // adds one controller, taken from its first member.
                                                // For example, group 7 with three members of model M
                                                // and group 9 with one member of M give M a count of
                                                // 2.
                                                break;
                                            }
                                        }
                                    }
                                }                                
                            }
                        }


                        //
                        foreach (System.Collections.Generic.KeyValuePair<string, int> dc in dictAppereanceControler)
                        {
                            // The type text comes from the group entry stored when the model was
                            // first counted.
                            string strControlerType = dAppereanceControlerList.Find(p => p.ControlModel == dc.Key).ControlType;                                      
                            
                            // The count cell shows how many distinct groups use this controller
                            // model.
                            pageTable.AddCell(NewPdfPCell(dc.Value.ToString(), fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell(dc.Key, fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell(strControlerType, fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                            pageTable.AddCell(NewPdfPCell("", fontText, 0, 1, -1));
                        }
                        //
                        document.Add(pageTable);
                    }
                    #endregion                    
                }
                
            }
            catch (System.Exception e)
            {
                // The log entry carries a fixed message plus the full exception text, including
                // its stack trace.
                VALVAFEN.Common.Logger.Write("ExportPdf导出PDF项目方案书文件封面时出错,WriteProposalPage()." + e.ToString());
                // A bare throw rethrows the same exception with its original stack, so the caller
                // still sees the failure after it is logged.
                throw;
            }
        }
    }        
}
