/*
 * Grades a caption and cross-reference exercise across two user Word documents, comparing each
 * with an answer document of the same name. Check opens each user/answer pair, runs that pair's
 * scoring points, and closes the answer document before the user document. The points of each file
 * accumulate into shared data, totalScore and wrongInfo fields. Most points locate caption or body
 * paragraphs by a regex and wrap them in a Pelbelio paragraph, which exposes plain text and field
 * codes. The extracted values are then compared under Mode.EQUAL. Document 1 has four 10-point
 * checks, and document 2 has checks worth 15, 30 and 15, which adds up to 100.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Word.Questions
{
    class question_154593//图片、表格题注  正文引用
    {
        /// <summary>
        /// These collections are filled during a single Check call. The fixed keys added to result
        /// at the end cannot be added twice, so each instance handles one Check.
        /// </summary>
        JObject result = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();//打开文档是否错误
        JArray wrongInfo = new JArray();
        private double totalScore = 0;
        /// <summary>
        /// Identical user and answer names are separated only by the folder passed to Common.Open.
        /// </summary>
        private const string user_file_1 = "WPS文字1.docx";
        private const string answer_file_1 = "WPS文字1.docx";
        private const string user_file_2 = "WPS文字2.docx";
        private const string answer_file_2 = "WPS文字2.docx";
        private WordprocessingDocument user_doc_1 = null;
        private WordprocessingDocument answer_doc_1 = null;
        private WordprocessingDocument user_doc_2 = null;
        private WordprocessingDocument answer_doc_2 = null;

        public string Availability()
        {
            return "available";
        }

        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //WPS文字1.docx
            if (Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors))
            {
                // If the answer document fails to open, all four document-1 points are skipped,
                // but the user document is still closed.
                if (Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors))
                {
                    #region 评分点
                    #region 1.1
                    try
                    {
                        //图片节点 w:drawing
                        //自动生成的图片编号 <w:fldSimple w:instr="STYLEREF 1 \s"><w:r><w:t>4</w:t></w:r></w:fldSimple>
                        var point_1_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Each pattern ends with $, so it matches only a paragraph whose text
                            // ends with the figure name. In practice that is the caption rather
                            // than body text that mentions it.
                            string[] pics = new string[] { @"中轴线上的温度随时间的演化$", @"中轴线上的温度沿深度的分布$", @"温度场云图$" };//第4章三张图片段落指示文本
                            int index = 0;
                            foreach (string pic in pics)
                            {
                                // index advances before the lookup, so the keys "1" to "3" stay
                                // tied to figure order. A figure that is not found simply leaves
                                // its key absent.
                                index++;
                                Paragraph para = Common.GetParagraph(ref doc, pic, 1, Common.MatchMode.Regex);
                                if (para != null)
                                {
                                    var para1 = new Pelbelio.Doc.Documents.Paragraph(para);//自动生成的图片编号现在还无法获取，故重新创建一个段落对象来获取它的域代码
                                    // The test matches a digit-dash-digit anywhere in the text,
                                    // such as "4-1", so unnumbered captions add no entry.
                                    if (para1.Text.IsMatch(@"\d-\d", RegexOptions.IgnoreCase))//包含“x-y”字样时，认为是自动生成的图片编号段落
                                    {
                                        string footnoteRef = "";
                                        // All field codes in the caption are joined into one
                                        // string. The answer's field code string must then match
                                        // it exactly.
                                        foreach (Pelbelio.Doc.Field.FieldCode run1 in para1.FieldCodes)
                                        {
                                            footnoteRef += run1.Code;
                                        }
                                        // An empty string here means the caption contains a number
                                        // like "4-1" but no field codes.
                                        values.Add(index.ToString(), footnoteRef);//图片次序与对应的域代码
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        point_1_1.setDescription("WPS文字1.docx中，第4章中的3张图片的图片编号应设置为“章号-图片在本章中出现的次序”的样式，形如“4-1”等");
                        point_1_1.setSolution("");
                        point_1_1.setTotalScore(10);
                        point_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_1_1.setWrongInfoTemplet("当前第4章中的3张图片的图片自动编号设置错误");//用户（文档中）没有这样的图片编号域
                        // If any figure yields an empty field string, the message switches to the
                        // per-figure template with the {key} placeholder, using the first such key
                        // found.
                        foreach (KeyValuePair<string, JToken> item in point_1_1.getUserData())
                        {
                            if (item.Value.ToString() == "")
                            {
                                point_1_1.setWrongInfoTemplet("当前第4章中的“第{key}张”图片的图片编号未修改");
                                break;
                            }
                        }
                        //输出
                        data.Add(point_1_1.getResult());
                        totalScore += point_1_1.getUserScore();
                        foreach (var item in point_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 1.2 修改题注中的“图1-1” 题注域代码图片具体连续编号域应该与图片自动编号域相同
                    try
                    {
                        var point_1_2 = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            string[] pics = new string[] { @"中轴线上的温度随时间的演化$", @"中轴线上的温度沿深度的分布$", @"温度场云图$" };//第4章三张图片段落指示文本
                            int index = 0;
                            foreach (string pic in pics)
                            {
                                index++;
                                Paragraph para = Common.GetParagraph(ref doc, pic, 1, Common.MatchMode.Regex);
                                if (para != null)
                                {
                                    var para1 = new Pelbelio.Doc.Documents.Paragraph(para);
                                    // The value is true only when the caption has at least one
                                    // field code and its text starts with "图" immediately followed
                                    // by a number. For example, "图4-1 温度场云图" passes, but "图 4-1
                                    // 温度场云图" fails.
                                    values.Add(index.ToString(), para1.FieldCodes.Count > 0 && para1.Text.IsMatch(@"^图\d-\d", RegexOptions.IgnoreCase));
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        point_1_2.setDescription("WPS文字1.docx中，第4章中的3张图片的图片题注中标签“图”与编号“4-1”之间无空格");
                        point_1_2.setSolution("");
                        point_1_2.setTotalScore(10);
                        point_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_1_2.setWrongInfoTemplet("当前第4章中的3张图片的图片题注中标签“图”与编号“4-1”之间的空格未删除");//用户尚未修改题注或图题注有误
                        //输出
                        data.Add(point_1_2.getResult());
                        totalScore += point_1_2.getUserScore();
                        foreach (var item in point_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 1.3
                    try
                    {
                        var point_1_3 = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            string[] pics = new string[] { @"中轴线上的温度随时间的演化$", @"中轴线上的温度沿深度的分布$", @"温度场云图$" };//第4章三张图片段落指示文本
                            int index = 0;
                            foreach (string pic in pics)
                            {
                                index++;
                                Paragraph para = Common.GetParagraph(ref doc, pic, 1, Common.MatchMode.Regex);
                                if (para != null)
                                {
                                    var para1 = new Pelbelio.Doc.Documents.Paragraph(para);
                                    // The pattern requires exactly one space between the number
                                    // and the name. "4-1 温度" passes, but "4-1温度" and "4-1  温度"
                                    // fail because the character after the first space must be a
                                    // non-space.
                                    values.Add(index.ToString(), para1.FieldCodes.Count > 0 && para1.Text.IsMatch(@"\d-\d \S", RegexOptions.IgnoreCase));
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        point_1_3.setDescription("WPS文字1.docx中，第4章中的3张图片编号之后应以一个半角空格与图片名称间隔开");
                        point_1_3.setSolution("");
                        point_1_3.setTotalScore(10);
                        point_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_1_3.setWrongInfoTemplet("当前第4章中的“第{key}张”图片编号之后未以一个半角空格与图片名称间隔开");//用户尚未修改题注或题注有误
                        //输出
                        data.Add(point_1_3.getResult());
                        totalScore += point_1_3.getUserScore();
                        foreach (var item in point_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 1.4
                    try
                    {
                        var point_1_4 = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // These patterns have no $ anchor, so each one finds a body paragraph
                            // that contains the phrase.
                            string[] pics = new string[] { @"分别为中轴线上的温度随时间的演化和沿轴向坐标的分布", @"温度场云图形象化地演示了热能量传递过程" };//第4章交叉引用图片正文
                            int index = 0;
                            foreach (string pic in pics)
                            {
                                Paragraph para = Common.GetParagraph(ref doc, pic, 1, Common.MatchMode.Regex);
                                if (para != null)
                                {
                                    // Unlike the caption points, index advances only when a
                                    // paragraph is found. If the first paragraph is missing, the
                                    // second one takes the key p1.
                                    index++;
                                    var para1 = new Pelbelio.Doc.Documents.Paragraph(para);//交叉引用的图片还未获取到，故重新创建一个段落对象来获取它的域代码
                                    // The text check confirms that the visible wording still
                                    // begins "如图4-1和图4-2所示" or "如图4-3所示".
                                    values.Add($"p{index}", para1.Text.IsMatch(@"^(如图4-1和图4-2所示|如图4-3所示)", RegexOptions.IgnoreCase));//正文文本没有改
                                    //查看其中的域代码
                                    int index1 = 0;
                                    foreach (Pelbelio.Doc.Field.FieldCode fd in para1.FieldCodes)
                                    {
                                        index1++;
                                        // One boolean is recorded per field, keyed by paragraph
                                        // and field order. For example, two REF fields in the
                                        // first paragraph give p1-1 and p1-2, both true.
                                        values.Add($"p{index}-{index1}", fd.Code.Contains("REF"));//“4-1”交叉引用，REF交叉引用的域说明符，图为域结果
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        point_1_4.setDescription("WPS文字1.docx中，正文中应通过交叉引用为图片设置自动引用其图片编号（保持字样不变）");
                        point_1_4.setSolution("");
                        point_1_4.setTotalScore(10);
                        point_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_1_4.setWrongInfoTemplet("当前正文中未设置交叉引用");//用户尚未修改交叉引用
                        JObject userData = point_1_4.getUserData();
                        // Any of these keys being present means the user inserted fields. In that
                        // case the message reports the references as wrong rather than missing.
                        if (userData["p1-1"] != null || userData["p1-2"] != null || userData["p2-1"] != null)
                        {
                            point_1_4.setWrongInfoTemplet("当前正文中的交叉引用设置错误");
                        }
                        //输出
                        data.Add(point_1_4.getResult());
                        totalScore += point_1_4.getUserScore();
                        foreach (var item in point_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #endregion

                    Common.Close(ref answer_doc_1);
                }
                Common.Close(ref user_doc_1);
            }
            //WPS文字2.docx
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors))
            {
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors))
                {
                    #region 评分点
                    #region 2.1
                    try
                    {
                        // 表格节点 w:tbl        
                        // 自动生成的表格编号 
                        var point_2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Both table caption patterns are anchored to the end of the
                            // paragraph. They are numbered 1 and 2 in the order listed here.
                            string[] tables = new string[] { @"手工记账与会计电算化的区别$", @"好朋友财务软件版本及功能简表$" };//表格说明文字
                            int index = 0;
                            foreach (string table in tables)
                            {
                                index++;
                                Paragraph para = Common.GetParagraph(ref doc, table, 1, Common.MatchMode.Regex);
                                if (para != null)
                                {
                                    var para1 = new Pelbelio.Doc.Documents.Paragraph(para);//自动生成的图片编号现在还无法获取，故重新创建一个段落对象来获取它的域代码
                                    // "\s*" lets a space between "表" and the number still count as
                                    // a caption. A hand-typed "表1-1" with no fields yields an
                                    // empty string, which will not equal the answer's field codes.
                                    if (para1.Text.IsMatch(@"^表\s*\d-\d", RegexOptions.IgnoreCase))//用户自己写的
                                    {
                                        string footnoteRef = "";
                                        foreach (Pelbelio.Doc.Field.FieldCode run1 in para1.FieldCodes)
                                        {
                                            footnoteRef += run1.Code;
                                        }
                                        values.Add(index.ToString(), footnoteRef);//表格次序与对应的域代码
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        point_2_1.setDescription("WPS文字2.docx中，应在所有表格上方的说明文字左侧添加形如“表1-1”、“表2-1”的题注，各章节表应分别连续编号");
                        point_2_1.setSolution("");
                        point_2_1.setTotalScore(15);
                        point_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_2_1.setWrongInfoTemplet("第{key}张表格的题注设置错误");//所有/第{0}张表格的题注/连续编号设置错误
                        //输出
                        data.Add(point_2_1.getResult());
                        totalScore += point_2_1.getUserScore();
                        foreach (var item in point_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 2.2
                    try
                    {
                        //标题文本 图1-1 有局部样式  无自动编号段落编号 <w:b w:val="0" />  <w:bCs/>  <w:t>　　图</w:t>    <w:t>1-1</w:t>
                        var point_2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Thirteen figure names are checked. A missing or unnumbered caption
                            // leaves its key out of the bag.
                            string[] pics = new string[] { @"好朋友总账系统操作流程图$",
                                @"通过“开始”菜单启动好朋友U8的“系统管理”模块$",
                                @"“登录”对话框$",
                                @"“系统管理”窗口上部显示系统管理员已注册的信息$",
                                @"账套信息对话框$",
                                @"“数据精度”对话框$",
                                @"通过“开始”菜单进入到“登录”对话框$",
                                @"会计科目窗口中的“编辑”菜单$",
                                @"“凭证类别预置”对话框$",
                                @"期初试算平衡表显示结果不平衡，表明期初余额录入有误$",
                                @"录入完成的0001号凭证$",
                                @"成功定义分录后的结果（部分窗口）$",
                                @"通过“制单”菜单调用常用凭证$" };//图片段落指示文本
                            int index = 0;
                            foreach (string pic in pics)
                            {
                                index++;
                                Paragraph para = Common.GetParagraph(ref doc, pic, 1, Common.MatchMode.Regex);
                                if (para != null)
                                {
                                    var para1 = new Pelbelio.Doc.Documents.Paragraph(para);//自动生成的图片编号现在还无法获取，故重新创建一个段落对象来获取它的域代码
                                    // This uses the same optional-space rule as the table
                                    // captions. The value is the concatenated field codes, so
                                    // typed numbers without fields produce an empty string.
                                    if (para1.Text.IsMatch(@"^图\s*\d-\d", RegexOptions.IgnoreCase))//用户自己写的
                                    {
                                        string footnoteRef = "";
                                        foreach (Pelbelio.Doc.Field.FieldCode run1 in para1.FieldCodes)
                                        {
                                            footnoteRef += run1.Code;
                                        }
                                        values.Add(index.ToString(), footnoteRef);//图片次序与对应的域代码
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        point_2_2.setDescription("WPS文字2.docx中，应在所有图片下方的说明文字左侧添加形如“图1-1”、“图2-1”的题注，各章节图应分别连续编号");
                        point_2_2.setSolution("");
                        // This is the largest single point, at 30 of the total 100.
                        point_2_2.setTotalScore(30);
                        point_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_2_2.setWrongInfoTemplet("第{key}张图片的题注设置错误");
                        //输出
                        data.Add(point_2_2.getResult());
                        totalScore += point_2_2.getUserScore();
                        foreach (var item in point_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 2.3 若用户设置了test全局样式，在 ApplyStyleToDocument() 会报错（地方理解：应用test样式到文档时）
                    try
                    {
                        // The compared properties of the caption style are its East Asian font,
                        // font size and justification.
                        var point_2_3 = new ScorePoint("2.3", CheckPrs.CheckStyleProperties(ref user_doc_2, ref answer_doc_2, "caption", new List<string>
                        {
                            "rFonts_eastAsia",
                            "sz_val",
                            "jc_val"
                        }, true, CheckPrs.Mode.EQUAL));
                        point_2_3.setDescription("WPS文字2.docx中，应将题注样式修改为仿宋、小五号字、居中");
                        point_2_3.setSolution("");
                        point_2_3.setTotalScore(15);
                        point_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject values = point_2_3.getUserData();
                        // The message depends on the user's current values. If the style still
                        // reads 黑体, 10磅 and both-justified, it is reported as unchanged. Otherwise
                        // the message quotes the current font and size. A missing key makes
                        // ToString throw, which the catch records for this point.
                        if (values["sz_val"].ToString()== "10磅" && values["jc_val"].ToString() == "both" && values["rFonts_eastAsia"].ToString() == "黑体")
                        {
                            point_2_3.setWrongInfoTemplet("当前题注样式未修改");
                        }
                        else
                        {
                            point_2_3.setWrongInfoTemplet($"当前题注样式为{ values["rFonts_eastAsia"]}、字号为{ values["sz_val"]}、未设置为居中");
                        }
                        //输出
                        data.Add(point_2_3.getResult());
                        totalScore += point_2_3.getUserScore();
                        foreach (var item in point_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #endregion

                    // The answer document is closed before the user document, the same order used
                    // for document 1.
                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }

            // "data" appears only when at least one point completed. "Count" and "Score" are
            // always written, with a Count of 0 if nothing completed.
            if (data.HasValues)
            {
                result.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }
            result.Add("Count", data.Count);
            // Score is the sum of user scores from the points that finished without an exception.
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
    }
}
