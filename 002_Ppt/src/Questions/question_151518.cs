/*
 * Grades a submitted pair of PowerPoint files against answer copies of the same names and returns
 * the outcome as a JSON object. Check opens the user and answer versions of PPT1.pptx, scores six
 * table checks on slide 6, closes both, then does the same for PPT2.pptx with six checks on slide
 * 12. Each check builds a ScorePoint from a comparison made by CheckPrs, sometimes through a
 * custom property-extraction delegate. All results, scores and messages collect in the instance
 * fields, which Check then packs into the returned object. The point totals add up to 100 (51 for
 * PPT1, 49 for PPT2).
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;

namespace Ppt.Questions
{
    class question_151518
    {
        /// <summary>
        /// Output object assembled at the end of Check; it receives the arrays below only when they
        /// are non-empty.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One result object per score point, in the order 1.1 to 2.6; its count becomes the
        /// "Count" entry.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Errors yielded by Common.OpenDoc for any of the four files, gathered whether or not the
        /// document then opened.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Wrong-answer messages from every score point, plus one message for each score point that
        /// threw.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of each ScorePoint's user score. Check fills this and the collections above
        /// and never resets them.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// The user and answer files share a name; OpenDoc is given a different directory for each,
        /// user_file_path or answer_file_path.
        /// </summary>
        const string user_file1 = "PPT1.pptx";
        const string answer_file1 = "PPT1.pptx";

        const string user_file2 = "PPT2.pptx";
        const string answer_file2 = "PPT2.pptx";

        /// <summary>
        /// Documents are held in fields because OpenDoc fills them through ref. Each is set back to
        /// null right after Close.
        /// </summary>
        PresentationDocument user_doc1;
        PresentationDocument answer_doc1;
        PresentationDocument user_doc2;
        PresentationDocument answer_doc2;

        /// <summary>
        /// Returns a constant and inspects no document.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Runs the PPT1 block, then the PPT2 block, then builds the result. A failure to open
        /// either file of one pair skips only that pair's score points, so the other pair is still
        /// graded. source_file_path is accepted but not read here.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc yields its error messages and sets user_doc1 through ref. The null test
            // below is what decides whether opening worked.
            foreach (var item in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                openDocErrors.Add(item);
            }
            if (user_doc1 != null)
            {
                // The answer file is opened only when the user file opened, because no PPT1 score
                // point runs without both.
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                {
                    openDocErrors.Add(item);
                }
                if (answer_doc1 != null)
                {
                    #region 评分点1.1
                    // Each score point has its own try/catch. An exception in one point adds a
                    // "评分点x.x异常" message with ex.Message and lets the remaining points run; that
                    // point then adds nothing to data or totalScore.
                    try
                    {
                        // Compares the first table on slide 6 (the region 0,0 to 12192000 by
                        // 6858000 EMU is passed along with index 1) on row count and grid column
                        // count, both of which must be equal to the answer file's.
                        ScorePoint sp1 = new ScorePoint("1.1", CheckPrs.CheckTablePropertiesInSlide(ref user_doc1, ref answer_doc1, 6, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "tbl_tr_cnt", "tbl_gridCol_cnt" }, CheckPrs.CheckMode.Equal));
                        sp1.setDescription("PPT1.pptx中，第6张幻灯片应存在3行2列的表格");
                        sp1.setSolution("");
                        sp1.setTotalScore(9);
                        sp1.setWrongInfoTemplet("当前第6张幻灯片中未插入3行2列的表格");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The templet set above is replaced here depending on what was found in
                        // the user's table. With no user data at all, the message says no table
                        // was inserted. If both counts exist, the message quotes them, e.g. 4 rows
                        // and 2 columns gives "…表格大小为4行2列".
                        JObject users = sp1.getUserData();
                        if (!users.HasValues)
                            sp1.setWrongInfoTemplet("当前第6张幻灯片中未插入表格");

                        else if (users["tbl_tr_cnt"] != null && users["tbl_gridCol_cnt"] != null)
                            sp1.setWrongInfoTemplet("当前第6张幻灯片中的表格大小为" + users["tbl_tr_cnt"].ToString() + "行" + users["tbl_gridCol_cnt"].ToString() + "列");

                        // The templet is finalised before getResult and getWrongInfo are read, so
                        // any override above is already set by the time these calls run.
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string item in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 评分点1.2
                    try
                    {
                        // Compares the text of row 1, columns 1 and 2, of the slide-6 table with
                        // the answer file. Keys are named row_column followed by "tc".
                        ScorePoint sp1 = new ScorePoint("1.2", CheckPrs.CheckTableCellProperties(ref user_doc1, ref answer_doc1, 6, 1, 1, 1, 1, 2, new List<string>() { "1_1tc", "1_2tc" }, CheckPrs.CheckMode.Equal));
                        sp1.setDescription("PPT1.pptx中，表格第1行的内容应分别为“强国”和所对应的内容");
                        sp1.setSolution("");
                        sp1.setTotalScore(8);
                        sp1.setWrongInfoTemplet("当前表格第1行内容未设置正确");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject users = sp1.getUserData();
                        // Only the first mismatch is reported. Column 1 text is checked against
                        // "强国" and quoted in the message. Column 2 is checked against the full
                        // expected sentence and reported without its current text, and only when
                        // column 1 matches or is missing.
                        if (users.HasValues)
                        {
                            if (users["1_1tc"] != null && users["1_1tc"].ToString() != "强国")
                                sp1.setWrongInfoTemplet("当前表格1行1列单元格的内容未设置为“强国”，当前为“" + users["1_1tc"].ToString() + "”");
                            else if (users["1_2tc"] != null && users["1_2tc"].ToString() != "实现中华民族伟大复兴，不是简单地重寻昔日的荣光，而是要让曾经饱受列强欺侮、目前尚是发展中国家的中国经济发展、政治昌明、文化繁荣、社会和谐，到本世纪中叶成为富强民主文明和谐的社会主义现代化国家。")
                                sp1.setWrongInfoTemplet("当前表格1行2列单元格的内容未设置正确");
                        }
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string item in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 评分点1.3
                    try
                    {
                        // Same comparison as 1.2 for row 2; the keys change to 2_1tc and 2_2tc.
                        ScorePoint sp1 = new ScorePoint("1.3", CheckPrs.CheckTableCellProperties(ref user_doc1, ref answer_doc1, 6, 1, 2, 1, 2, 2, new List<string>() { "2_1tc", "2_2tc" }, CheckPrs.CheckMode.Equal));
                        sp1.setDescription("PPT1.pptx中，表格第2行的内容应分别为“富民”和所对应的内容");
                        sp1.setSolution("");
                        sp1.setTotalScore(8);
                        sp1.setWrongInfoTemplet("当前表格第2行内容未设置正确");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject users = sp1.getUserData();
                        // Same first-mismatch order as 1.2: column 1 must be "富民", otherwise
                        // column 2 must equal the long expected sentence.
                        if (users.HasValues)
                        {
                            if (users["2_1tc"] != null && users["2_1tc"].ToString() != "富民")
                                sp1.setWrongInfoTemplet("当前表格2行1列单元格的内容未设置为“富民”，当前为“" + users["2_1tc"].ToString() + "”");
                            else if (users["2_2tc"] != null && users["2_2tc"].ToString() != "实现中华民族伟大复兴，就是要让中国人民有更好的教育、更稳定的工作、更满意的收入、更可靠的社会保障、更高水平的医疗卫生服务、更舒适的居住条件、更优美的环境，让我们的孩子们成长得更好、工作得更好、生活得更好。进一步说，就是要让中国人民过上更加富裕、更有尊严的生活，实现每个人自由而全面的发展。")
                                sp1.setWrongInfoTemplet("当前表格2行2列单元格的内容未设置正确");
                        }
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string item in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 评分点1.4
                    try
                    {
                        // Same comparison as 1.2 for row 3, with keys 3_1tc and 3_2tc.
                        ScorePoint sp1 = new ScorePoint("1.4", CheckPrs.CheckTableCellProperties(ref user_doc1, ref answer_doc1, 6, 1, 3, 1, 3, 2, new List<string>() { "3_1tc", "3_2tc" }, CheckPrs.CheckMode.Equal));
                        sp1.setDescription("PPT1.pptx中，表格第3行的内容应分别为“世界梦”和所对应的内容");
                        sp1.setSolution("");
                        sp1.setTotalScore(8);
                        sp1.setWrongInfoTemplet("当前表格第3行内容未设置正确");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject users = sp1.getUserData();
                        // Column 1 must read "世界梦"; column 2 is compared against the one-sentence
                        // literal that follows.
                        if (users.HasValues)
                        {
                            if (users["3_1tc"] != null && users["3_1tc"].ToString() != "世界梦")
                                sp1.setWrongInfoTemplet("当前表格3行1列单元格的内容未设置为“世界梦”，当前为“" + users["3_1tc"].ToString() + "”");
                            else if (users["3_2tc"] != null && users["3_2tc"].ToString() != "“中国梦”不仅是属于中国的，也是属于世界的。")
                                sp1.setWrongInfoTemplet("当前表格3行2列单元格的内容未设置正确");
                        }
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string item in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 评分点1.5

                    try
                    {
                        // Custom extractor for a style check. Instead of copying a value, it turns
                        // the table's style id into a single flag. It is handed, along with both
                        // documents, to CheckOpenXmlElementProperties.
                        GetPrs.GetPropertiesDelegate doGetPrs = delegate (ref PresentationDocument doc)
                        {
                            JObject values = new JObject();
                            JObject resultValues = new JObject();
                            resultValues = GetPrs.GetTablePropertiesInSlide(ref doc, 6, "", 0, 0, 12192000, 6858000, 1, null);
                            // The tableStyleId flag is added only when a style id exists and
                            // differs from the literal GUID. If the id is absent or equals that
                            // GUID, an empty object is returned.
                            if (resultValues["tblPr_tableStyleId"] != null && resultValues["tblPr_tableStyleId"].ToString() != "{5C22544A-7EE6-4342-B048-85BDC9FD1C3A}")
                                values.Add("tableStyleId", true);
                            return values;
                        };

                        // A null property list is passed, so the keys to compare are the ones the
                        // delegate returns.
                        ScorePoint sp1 = new ScorePoint("1.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, doGetPrs, null, CheckPrs.CheckMode.Equal));
                        sp1.setDescription("PPT1.pptx中，为表格应用任意一种的样式");
                        sp1.setSolution("同上。");
                        sp1.setTotalScore(9);
                        sp1.setWrongInfoTemplet("当前表格未应用一种样式");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string item in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + ex.Message + ")");
                    }

                    #endregion
                    #region 评分点1.6

                    try
                    {
                        // Compares the cell3D setting of all six cells, rows 1 to 3 by columns 1
                        // to 2, with the answer file. Every key must be equal under this marking
                        // mode.
                        ScorePoint sp1 = new ScorePoint("1.6", CheckPrs.CheckTableCellProperties(ref user_doc1, ref answer_doc1, 6, 1, 1, 1, 3, 2, new List<string>() { "1_1tc_tcPr_cell3D", "1_2tc_tcPr_cell3D", "2_1tc_tcPr_cell3D", "2_2tc_tcPr_cell3D", "3_1tc_tcPr_cell3D", "3_2tc_tcPr_cell3D" }, CheckPrs.CheckMode.Equal));
                        sp1.setDescription("PPT1.pptx中，为表格应用一种恰当的单元格凹凸效果");
                        sp1.setSolution("同上。");
                        sp1.setTotalScore(9);
                        sp1.setWrongInfoTemplet("当前表格单元格未应用凹凸效果");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string item in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + ex.Message + ")");
                    }

                    #endregion

                    // The answer document is closed before the user document, and each field is
                    // nulled so a later OpenDoc call starts from null.
                    answer_doc1.Close();
                    answer_doc1 = null;
                }
                user_doc1.Close();
                user_doc1 = null;
            }

            // PPT2 is opened and graded on its own, even when PPT1 could not be opened.
            foreach (var item in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
            {
                openDocErrors.Add(item);
            }
            if (user_doc2 != null)
            {
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2))
                {
                    openDocErrors.Add(item);
                }
                if (answer_doc2 != null)
                {
                    #region 评分点2.1
                    // Declared outside the try, but it runs only inside
                    // CheckOpenXmlElementProperties within the try. So a failure in int.Parse is
                    // caught there and reported as a 2.1 exception.
                    GetPrs.GetPropertiesDelegate doGetPrs = delegate (ref PresentationDocument doc)
                    {
                        JObject values = new JObject();
                        JObject resultValues = new JObject();
                        // Locates the first table's graphic frame on slide 12 in the full-slide
                        // region, then reads every attribute of its transform element into
                        // resultValues.
                        DocumentFormat.OpenXml.Presentation.GraphicFrame gf = Common.GetGraphicFrameOfTable(ref doc, 12, "", 0, 0, 12192000, 6858000, 1);
                        if (gf != null)
                        {
                            if (gf.Transform != null)
                            {
                                Common.GetAllAttributes(gf.Transform, gf.Transform.LocalName, ref resultValues);
                            }
                        }
                        // If either size key is missing, the delegate returns an empty object.
                        // Otherwise xfrm_adjust is false only for exactly cx 6372000 and cy
                        // 3675857. For example, cx 6372000 with cy 3700000 gives true.
                        if (resultValues["xfrm_ext_cx"] != null && resultValues["xfrm_ext_cy"] != null)
                        {
                            int cx = int.Parse(resultValues["xfrm_ext_cx"].ToString());
                            int cy = int.Parse(resultValues["xfrm_ext_cy"].ToString());
                            if (cx != 6372000 || cy != 3675857)
                                values.Add("xfrm_adjust", true);
                            else
                                values.Add("xfrm_adjust", false);
                        }
                        return values;
                    };
                    try
                    {
                        ScorePoint sp1 = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2, doGetPrs, null, CheckPrs.CheckMode.Equal));
                        sp1.setDescription("PPT2.pptx中，第12张幻灯片中表格的大小应适当调整（参考示例图片）");
                        sp1.setSolution("");
                        sp1.setTotalScore(8);
                        sp1.setWrongInfoTemplet("当前第12张幻灯片中的表格大小未调整");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string item in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常(" + ex.Message + ")");
                    }

                    #endregion
                    #region 评分点2.2

                    // The same variable is reused for a new extractor. Each ScorePoint is built,
                    // and its delegate run, before the next assignment, so reuse does not mix
                    // checks.
                    doGetPrs = delegate (ref PresentationDocument doc)
                    {
                        JObject values = new JObject();
                        JObject resultValues = new JObject();
                        DocumentFormat.OpenXml.Presentation.GraphicFrame gf = Common.GetGraphicFrameOfTable(ref doc, 12, "", 0, 0, 12192000, 6858000, 1);
                        if (gf != null)
                        {
                            if (gf.Transform != null)
                            {
                                gf.Descendants<DocumentFormat.OpenXml.Drawing.Table>().First();
                                // Row heights are stored under their zero-based position as a
                                // string key. A row with no height attribute is skipped, but the
                                // following rows keep their own index.
                                IEnumerable<DocumentFormat.OpenXml.Drawing.TableRow> trs = gf.Descendants<DocumentFormat.OpenXml.Drawing.TableRow>();
                                for (int j = 0; j < trs.Count(); j++)
                                {
                                    DocumentFormat.OpenXml.Drawing.TableRow tr = trs.ElementAt(j);
                                    if (tr.Height != null)
                                    {
                                        resultValues.Add(j.ToString(), tr.Height.ToString());
                                    }
                                }
                            }
                        }

                        // Only rows 0 to 3 are compared, in order, and the first height that
                        // differs from its literal sets the "height" flag. For example, heights
                        // 566934, 950975, 900000 stop at key "2". Missing keys are passed over,
                        // and if no height differs, an empty object is returned.
                        if (resultValues["0"] != null && resultValues["0"].ToString() != "566934")
                            values.Add("height", true);

                        else if (resultValues["1"] != null && resultValues["1"].ToString() != "950975")
                            values.Add("height", true);

                        else if (resultValues["2"] != null && resultValues["2"].ToString() != "822946")
                            values.Add("height", true);

                        else if (resultValues["3"] != null && resultValues["3"].ToString() != "1335002")
                            values.Add("height", true);
                        return values;
                    };

                    try
                    {
                        ScorePoint sp1 = new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2, doGetPrs, null, CheckPrs.CheckMode.Equal));
                        sp1.setDescription("PPT2.pptx中，第12张幻灯片中表格的行高应适当调整（参考示例图片）");
                        sp1.setSolution("");
                        sp1.setTotalScore(8);
                        sp1.setWrongInfoTemplet("当前第12张幻灯片中的表格行高未调整");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string item in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常(" + ex.Message + ")");
                    }

                    #endregion
                    #region 评分点2.3

                    // Same pattern as 2.2, applied to column widths instead of row heights.
                    doGetPrs = delegate (ref PresentationDocument doc)
                    {
                        JObject values = new JObject();
                        JObject resultValues = new JObject();
                        DocumentFormat.OpenXml.Presentation.GraphicFrame gf = Common.GetGraphicFrameOfTable(ref doc, 12, "", 0, 0, 12192000, 6858000, 1);
                        if (gf != null)
                        {
                            if (gf.Transform != null)
                            {
                                DocumentFormat.OpenXml.Drawing.Table tbl = gf.Descendants<DocumentFormat.OpenXml.Drawing.Table>().First();
                                if (tbl.TableGrid != null)
                                {
                                    // The widths are gathered only when the table's grid has at
                                    // least one grid column. They are then read from every
                                    // GridColumn under the frame and keyed by zero-based position.
                                    if (tbl.TableGrid.Elements<DocumentFormat.OpenXml.Drawing.GridColumn>().Any())
                                    {
                                        IEnumerable<DocumentFormat.OpenXml.Drawing.GridColumn> gridCols = gf.Descendants<DocumentFormat.OpenXml.Drawing.GridColumn>();
                                        for (int j = 0; j < gridCols.Count(); j++)
                                        {
                                            DocumentFormat.OpenXml.Drawing.GridColumn gridCol = gridCols.ElementAt(j);
                                            if (gridCol.Width != null)
                                            {
                                                resultValues.Add(j.ToString(), gridCol.Width.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Columns 0 to 4 are compared in order, and the first width that differs
                        // from its literal sets the "width" flag. Keys that are absent are
                        // skipped.
                        if (resultValues["0"] != null && resultValues["0"].ToString() != "526625")
                            values.Add("width", true);

                        else if (resultValues["1"] != null && resultValues["1"].ToString() != "737275")
                            values.Add("width", true);

                        else if (resultValues["2"] != null && resultValues["2"].ToString() != "1841795")
                            values.Add("width", true);

                        else if (resultValues["3"] != null && resultValues["3"].ToString() != "481896")
                            values.Add("width", true);

                        else if (resultValues["4"] != null && resultValues["4"].ToString() != "2784409")
                            values.Add("width", true);
                        return values;
                    };

                    try
                    {
                        ScorePoint sp1 = new ScorePoint("2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2, doGetPrs, null, CheckPrs.CheckMode.Equal));
                        sp1.setDescription("PPT2.pptx中，第12张幻灯片中表格的列宽应适当调整（参考示例图片）");
                        sp1.setSolution("");
                        sp1.setTotalScore(8);
                        sp1.setWrongInfoTemplet("当前第12张幻灯片中的表格列宽未调整");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string item in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常(" + ex.Message + ")");
                    }

                    #endregion
                    #region 评分点2.4

                    // Two independent flags are checked. tableStyleId is set when a style id
                    // exists and is not the given GUID. tblPr_firstRow is set when the table
                    // properties yield no firstRow value.
                    doGetPrs = delegate (ref PresentationDocument doc)
                    {
                        JObject values = new JObject();
                        JObject resultValues = new JObject();
                        resultValues = GetPrs.GetTablePropertiesInSlide(ref doc, 12, "", 0, 0, 12192000, 6858000, 1, null);
                        
                        if (resultValues["tblPr_tableStyleId"] != null && resultValues["tblPr_tableStyleId"].ToString() != "{5940675A-B579-460E-94D1-54222C63F5DA}")
                            values.Add("tableStyleId", true);
                        if (resultValues["tblPr_firstRow"] == null)
                            values.Add("tblPr_firstRow", true);

                        return values;
                    };
                    try
                    {
                        ScorePoint sp1 = new ScorePoint("2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2, doGetPrs, null, CheckPrs.CheckMode.Equal));
                        sp1.setDescription("PPT2.pptx中，表格应用一种恰当的样式并取消标题行（参考示例图片）");
                        sp1.setSolution("同上。");
                        sp1.setTotalScore(9);
                        sp1.setWrongInfoTemplet("当前表格未应用一种恰当的样式，或者未取消标题行");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject users = sp1.getUserData();
                        // Reads the same two keys the delegate produces. A missing style flag is
                        // reported first. The header-row message appears only when the style flag
                        // is present but firstRow is missing.
                        if (users["tableStyleId"] == null)
                            sp1.setWrongInfoTemplet("当前表格未应用一种样式");
                        else if (users["tblPr_firstRow"] == null)
                            sp1.setWrongInfoTemplet("当前表格未取消标题行");
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string item in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 评分点2.5

                    try
                    {
                        // Reads the row span of the cell in row 2, column 1 of the slide-12 table
                        // and compares it with the answer file.
                        ScorePoint sp1 = new ScorePoint("2.5", CheckPrs.CheckTableCellProperties(ref user_doc2, ref answer_doc2, 12, 1, 2, 1, 2, 1, new List<string>() { "2_1tc_rowSpan" }, CheckPrs.CheckMode.Equal));
                        sp1.setDescription("PPT2.pptx中，表格的第1列第2行和第3行单元格应合并");
                        sp1.setSolution("同上。");
                        sp1.setTotalScore(8);
                        sp1.setWrongInfoTemplet("当前表格的第1列第2行和第3行单元格未合并");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject users = sp1.getUserData();
                        // The more specific message is used only when a rowSpan value exists and
                        // is not "2". With no value, the generic "not merged" templet stays.
                        if (users["2_1tc_rowSpan"] != null && users["2_1tc_rowSpan"].ToString() != "2")
                            sp1.setWrongInfoTemplet("当前表格的第1列第2行和第3行单元格未合并正确");
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string item in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 评分点2.6

                    try
                    {
                        // Reads the grid span of the cell in row 4, column 1 and compares it with
                        // the answer file.
                        ScorePoint sp1 = new ScorePoint("2.6", CheckPrs.CheckTableCellProperties(ref user_doc2, ref answer_doc2, 12, 1, 4, 1, 4, 1, new List<string>() { "4_1tc_gridSpan" }, CheckPrs.CheckMode.Equal));
                        sp1.setDescription("PPT2.pptx中，表格的第4行第1个和第2个单元格应合并");
                        sp1.setSolution("同上。");
                        sp1.setTotalScore(8);
                        sp1.setWrongInfoTemplet("当前表格的第4行第1个和第2个单元格未合并");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject users = sp1.getUserData();
                        // As in 2.5, the message is replaced only when a gridSpan exists and is
                        // not "2".
                        if (users["4_1tc_gridSpan"] != null && users["4_1tc_gridSpan"].ToString() != "2")
                            sp1.setWrongInfoTemplet("当前表格的第4行第1个和第2个单元格未合并正确");
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string item in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + ex.Message + ")");
                    }

                    #endregion

                    // Closed in the same order as for PPT1: answer first, then user.
                    answer_doc2.Close();
                    answer_doc2 = null;
                }
                user_doc2.Close();
                user_doc2 = null;
            }

            // data, OpenDocErrors and WrongInfo are added only when they hold something. Score,
            // Count and Style are always present. Count is the number of score points that
            // produced a result: 12 when both pairs opened and none threw, 6 when one pair failed
            // to open.
            if (data.HasValues)
                results.Add("data", data);
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
