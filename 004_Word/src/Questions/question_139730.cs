/*
 * Grades one Word exam task by comparing a candidate's files with reference files and returning a
 * JSON report. Check opens four pairs of files in turn: Word2.docx, 业务网点素材.docx (which also has a
 * source copy), Word1.docx and 通知.docx. Each group runs only when the candidate's file opened.
 * Each scoring point wraps one CheckPrs comparison in a ScorePoint, sets its text, total and
 * marking mode, then adds its result, score and messages to the shared fields. Those fields are
 * never reset, so a second Check on the same instance would try to add existing keys to data,
 * which JObject.Add rejects.
 */
using DocumentFormat.OpenXml.Packaging;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;



using Newtonsoft.Json.Linq;





namespace Word.Questions

{
    class question_139730
    {
        //总分
        double totalScore = 0;
        /// <summary>
        /// Each name is given to Common.OpenDoc together with one of the three folder paths passed
        /// to Check. A user name and its answer name are the same, so one file name is looked up in
        /// two folders.
        /// </summary>
        const string user_file = "Word2.docx"; //用户目录下的文件
        const string answer_file = "Word2.docx"; //标准答案目录下的文件
        const string user_file_2 = "业务网点素材.docx";
        const string source_file_2 = "业务网点素材.docx";
        const string answer_file_2 = "业务网点素材.docx";
        const string user_file_3 = "Word1.docx";
        const string answer_file_3 = "Word1.docx";
        const string user_file_4 = "通知.docx";
        const string answer_file_4 = "通知.docx";
        /// <summary>
        /// Document handles are opened and closed inside Check and set back to null after closing.
        /// At most three are open at once: user_doc_2 stays open while answer_doc_2, and then
        /// source_doc_2, are used.
        /// </summary>
        WordprocessingDocument user_doc;
        WordprocessingDocument answer_doc;
        WordprocessingDocument user_doc_2;
        WordprocessingDocument source_doc_2;
        WordprocessingDocument answer_doc_2;
        WordprocessingDocument user_doc_3;
        WordprocessingDocument answer_doc_3;
        WordprocessingDocument user_doc_4;
        WordprocessingDocument answer_doc_4;
        /// <summary>
        /// result is returned by Check. data holds one entry per finished scoring point, keyed by
        /// its number as a string. openDocErrors collects file-opening messages, and wrongInfo
        /// collects candidate-facing messages and caught exceptions.
        /// </summary>
        JObject result = new JObject();
        JObject data = new JObject();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Returns a constant, and nothing in this class changes it.
        /// </summary>
        public string Availability()
        {
            //只有当该方法返回值为"available"时，该题库才为可用状态，否则为不可用状态，
            return "available";
        }

        /// <summary>
        /// Returns a JObject that always has Count and Score, and has data, OpenDocErrors and
        /// WrongInfo only when they are non-empty. The configured totals add up to 30: 17 for
        /// Word2.docx, 5 for the material file, 7 for Word1.docx and 1 for 通知.docx. Each point's
        /// try block keeps one failing comparison from stopping the points after it.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {

            // Every message from the open attempt is kept whatever the outcome. The null test that
            // follows is the only thing that decides whether points 1–15 run.
            foreach (string e in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                openDocErrors.Add(e);
            if (user_doc != null)
            {
                // The answer file is opened only after the candidate's file is present. Its result
                // is not tested before points 1–15 run, so those points run even when answer_doc
                // failed to open.
                foreach (string e in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    openDocErrors.Add(e);

                /******************************** 评分点1 ********************************/

                try
                {
                    // Points 1 and 2 call the same section check and differ only in the property
                    // list, so page size and margins are scored separately. Here there are two
                    // properties at a step of 0.5 each, which gives the total of 1.
                    ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1,
       new List<string> { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                    sp_1.setDescription("按下列要求改变Word2.docx的页面布局：<b>纸张大小A4</b>，对称页边距，上边距2.5厘米、下边距2厘米，内侧边距2.5厘米、外侧边距2厘米，装订线1厘米，页眉页脚距边界均为1.0厘米。");
                    sp_1.setSolution("切换到“页面布局”选项卡，点击“页面设置”组中的对话框启动器按钮。弹出“页面设置”对话框，在“纸张”选项卡下，将纸张大小设置为A4；在“页边距”选项卡下，将“多页”设置为“对称页边距”；设置上边距2.5厘米、下边距2厘米，内侧边距2.5厘米、外侧边距2厘米，装订线1厘米，在“版式”选项卡下，将页眉和页脚设置为1.0厘米，设置完成后，点击“确定”。");
                    sp_1.setTotalScore(1);          //设置该评分点的总分                        
                    sp_1.setSingleStepScore(0.5);     //设置该评分点最小步骤分
                    // The mode name implies per-property scoring, which is why this point and
                    // point 2 set a step score and the all-or-nothing points do not.
                    sp_1.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                    // One template serves both keys, pgSz_w and pgSz_h, through its {key},
                    // {refValue} and {userValue} placeholders.
                    sp_1.setWrongInfoTemplet("题目要求{key}为{refValue}厘米，当前为{userValue}厘米");                       //设置错误信息模板
                    // If the comparison throws, nothing is added under key "1", and Count in the
                    // result is one lower.
                    data.Add("1", sp_1.getResult());
                    totalScore += sp_1.getUserScore();
                    foreach (string e in sp_1.getWrongInfo())
                        wrongInfo.Add(e);
                }
                catch (Exception e)
                {
                    // The exception text is prefixed with the point number, so a failure can be
                    // traced to its block.
                    wrongInfo.Add("评分点1异常!(" + e.Message + ")");
                }


                /******************************** 评分点2 ********************************/

                try
                {
                    // Seven margin properties at a step of 0.5 each gives the total of 3.5 set
                    // below. Each block declares its own sp_1 inside its own try, so no state
                    // passes between points.
                    ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1,
       new List<string> { "pgMar_top", "pgMar_bottom", "pgMar_left", "pgMar_right", "pgMar_gutter", "pgMar_header", "pgMar_footer" }, CheckPrs.Mode.EQUAL));
                    sp_1.setDescription("按下列要求改变Word2.docx的页面布局：纸张大小A4，<b>对称页边距，上边距2.5厘米、下边距2厘米，内侧边距2.5厘米、外侧边距2厘米，装订线1厘米，页眉页脚距边界均为1.0厘米。</b>");
                    sp_1.setSolution("切换到“页面布局”选项卡，点击“页面设置”组中的对话框启动器按钮。弹出“页面设置”对话框，在“纸张”选项卡下，将纸张大小设置为A4；在“页边距”选项卡下，将“多页”设置为“对称页边距”；设置上边距2.5厘米、下边距2厘米，内侧边距2.5厘米、外侧边距2厘米，装订线1厘米，在“版式”选项卡下，将页眉和页脚设置为1.0厘米，设置完成后，点击“确定”。");
                    sp_1.setTotalScore(3.5);          //设置该评分点的总分
                    sp_1.setSingleStepScore(0.5);     //设置该评分点最小步骤分
                    sp_1.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                    // This is a per-key template object rather than a single string. Only
                    // pgMar_left and pgMar_right have their own messages, which name the inner and
                    // outer margin. The other five margin keys have no entry of their own, only
                    // the "default" one.
                    JObject Wr = new JObject();
                    Wr.Add("pgMar_left", "纸张内侧边距设置错误，当前为{userValue}厘米");
                    Wr.Add("pgMar_right", "纸张外侧边距设置错误，当前为{userValue}厘米");
                    Wr.Add("default", "题目要求{key}为{refValue}厘米，当前为{userValue}厘米");
                    sp_1.setWrongInfoTemplet(Wr);                       //设置错误信息模板
                    data.Add("2", sp_1.getResult());
                    totalScore += sp_1.getUserScore();
                    foreach (string e in sp_1.getWrongInfo())
                        wrongInfo.Add(e);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点2异常!(" + e.Message + ")");
                }


                /******************************** 评分点3 ********************************/

                try
                {
                    // Mirrored margins are read through CheckSettings, not the section check used
                    // by points 1 and 2. This point has no step score and carries only 0.5.
                    ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckSettings(ref user_doc, ref answer_doc,
                        new List<string> { "mirrorMargins" }));
                    sp_1.setDescription("按下列要求改变Word2.docx的页面布局：纸张大小A4，<b>对称页边距</b>，上边距2.5厘米、下边距2厘米，内侧边距2.5厘米、外侧边距2厘米，装订线1厘米，页眉页脚距边界均为1.0厘米。");
                    sp_1.setSolution("切换到“页面布局”选项卡，点击“页面设置”组中的对话框启动器按钮。弹出“页面设置”对话框，在“纸张”选项卡下，将纸张大小设置为A4；在“页边距”选项卡下，将“多页”设置为“对称页边距”；设置上边距2.5厘米、下边距2厘米，内侧边距2.5厘米、外侧边距2厘米，装订线1厘米，在“版式”选项卡下，将页眉和页脚设置为1.0厘米，设置完成后，点击“确定”。");
                    sp_1.setTotalScore(0.5);          //设置该评分点的总分
                    sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    //设置错误信息模板
                    sp_1.setWrongInfoTemplet("题目要求设置对称页边距，当前设置错误");
                    data.Add("3", sp_1.getResult());
                    totalScore += sp_1.getUserScore();
                    foreach (string e in sp_1.getWrongInfo())
                        wrongInfo.Add(e);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点3异常!(" + e.Message + ")");
                }


                /******************************** 评分点4 ********************************/

                try
                {
                    // Points 4 to 8 each compare one named style between the two documents. The
                    // property lists differ in size: 18 here, then 22, 12, 7 and 2. The boolean
                    // argument is true for heading 1, 正文2 and 正文3 and false for heading 2 and 正文1.
                    // The style names are passed exactly as they are written.
                    ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc,
       "heading 1", new List<string>
           {
               "keepNext","pageBreakBefore","jc_val","pBdr_bottom_val","pBdr_bottom_color","pBdr_bottom_sz",
               "pBdr_bottom_space","spacing_before","spacing_after","spacing_line","spacing_lineRule",
               "outlineLvl_val","lvlText_val","lvlJc_val","rFonts_ascii","rFonts_eastAsia","color_val","sz_val"
           }, true, CheckPrs.Mode.EQUAL));
                    // The description is an HTML fragment, and <b> marks which of the five styles
                    // this point covers. Points 4 to 8 share the same wording and solution text
                    // and differ only in the bolded name.
                    sp_1.setDescription("分别用“样式.docx”文档中的样式“<b>标题1</b>”、“标题2”、“正文1”、“正文2”、“正文3”替换“Word2.docx”中的同名样式 。");
                    sp_1.setSolution("步骤4：切换到“开始”选项卡，点击“样式”组中的对话框启动器按钮，在弹出“样式”对话框中，单击“管理样式”按钮。弹出“管理样式”对话框，在“编辑”选项卡下，点击“导入/导出”按钮。再次弹出“管理器”对话框，点击“在Normal.dotm中”下的“关闭文件”按钮，接着点击“打开文件”，在弹出的“打开”对话框中，在考生文件夹下将文件类型修改为“Word文档（.docx）”，选择“样式.docx”文档，点击“打开”。\r\n步骤5：同时选中“在样式中”文本框下的“标题1”、“标题2”、“正文1”、“正文2”、“正文3”，单击“复制”按钮，点击“全是”，再点击“关闭”按钮。");
                    sp_1.setTotalScore(1);
                    sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // The template has no placeholders. A style mismatch on any listed property
                    // gives this single fixed message.
                    sp_1.setWrongInfoTemplet("未用“样式.docx”中的“标题1”替换“Word2.docx”中的同名样式 ");
                    data.Add("4", sp_1.getResult());
                    totalScore += sp_1.getUserScore();
                    foreach (string e in sp_1.getWrongInfo())
                        wrongInfo.Add(e);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点4异常!(" + e.Message + ")");
                }


                /******************************** 评分点5 ********************************/

                try
                {
                    // The heading 2 list adds shading, numbering format, suffix, indents and caps
                    // to the spacing and font keys used for heading 1.
                    ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc,
       "heading 2", new List<string>
           {
               "shd_val","shd_color","shd_fill","shd_themeFill","shd_themeFillTint",
               "spacing_before","spacing_after","spacing_line","spacing_lineRule","jc_val",
               "outlineLvl_val","numFmt_val","suff_val","lvlText_val","lvlJc_val","ind_left",
               "ind_firstLine","rFonts_ascii","rFonts_eastAsia","caps","color_val","sz_val"
           }, false, CheckPrs.Mode.EQUAL));
                    sp_1.setDescription("分别用“样式.docx”文档中的样式“标题1”、“<b>标题2</b>”、“正文1”、“正文2”、“正文3”替换“Word2.docx”中的同名样式 。");
                    sp_1.setSolution("步骤4：切换到“开始”选项卡，点击“样式”组中的对话框启动器按钮，在弹出“样式”对话框中，单击“管理样式”按钮。弹出“管理样式”对话框，在“编辑”选项卡下，点击“导入/导出”按钮。再次弹出“管理器”对话框，点击“在Normal.dotm中”下的“关闭文件”按钮，接着点击“打开文件”，在弹出的“打开”对话框中，在考生文件夹下将文件类型修改为“Word文档（.docx）”，选择“样式.docx”文档，点击“打开”。\r\n步骤5：同时选中“在样式中”文本框下的“标题1”、“标题2”、“正文1”、“正文2”、“正文3”，单击“复制”按钮，点击“全是”，再点击“关闭”按钮。");
                    sp_1.setTotalScore(1);
                    sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp_1.setWrongInfoTemplet("未用“样式.docx”中的“标题2”替换“Word2.docx”中的同名样式 ");
                    data.Add("5", sp_1.getResult());
                    totalScore += sp_1.getUserScore();
                    foreach (string e in sp_1.getWrongInfo())
                        wrongInfo.Add(e);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点5异常!(" + e.Message + ")");
                }


                /******************************** 评分点6 ********************************/

                try
                {
                    // 正文1 is compared on line spacing, alignment, outline level, numbering,
                    // indents, colour and size, with no font keys.
                    ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc,
       "正文1", new List<string>
           {
               "spacing_line","spacing_lineRule","jc_val","outlineLvl_val","numFmt_val","suff_val","lvlText_val","lvlJc_val",
               "ind_left","ind_firstLine","color_val","sz_val"
           }, false, CheckPrs.Mode.EQUAL));
                    sp_1.setDescription("分别用“样式.docx”文档中的样式“标题1”、“标题2”、“<b>正文1</b>”、“正文2”、“正文3”替换“Word2.docx”中的同名样式 。");
                    sp_1.setSolution("步骤4：切换到“开始”选项卡，点击“样式”组中的对话框启动器按钮，在弹出“样式”对话框中，单击“管理样式”按钮。弹出“管理样式”对话框，在“编辑”选项卡下，点击“导入/导出”按钮。再次弹出“管理器”对话框，点击“在Normal.dotm中”下的“关闭文件”按钮，接着点击“打开文件”，在弹出的“打开”对话框中，在考生文件夹下将文件类型修改为“Word文档（.docx）”，选择“样式.docx”文档，点击“打开”。\r\n步骤5：同时选中“在样式中”文本框下的“标题1”、“标题2”、“正文1”、“正文2”、“正文3”，单击“复制”按钮，点击“全是”，再点击“关闭”按钮。");
                    sp_1.setTotalScore(1);
                    sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp_1.setWrongInfoTemplet("未用“样式.docx”中的“正文1”替换“Word2.docx”中的同名样式 ");
                    data.Add("6", sp_1.getResult());
                    totalScore += sp_1.getUserScore();
                    foreach (string e in sp_1.getWrongInfo())
                        wrongInfo.Add(e);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点6异常!(" + e.Message + ")");
                }


                /******************************** 评分点7 ********************************/

                try
                {
                    // 正文2 adds ind_firstLineChars, a character-based indent key, which the other
                    // style points do not use.
                    ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc,
       "正文2", new List<string>
           {
               "spacing_after","spacing_line","spacing_lineRule","ind_firstLineChars","jc_val","color_val","sz_val"
           }, true, CheckPrs.Mode.EQUAL));
                    sp_1.setDescription("分别用“样式.docx”文档中的样式“标题1”、“标题2”、“正文1”、“<b>正文2</b>”、“正文3”替换“Word2.docx”中的同名样式 。");
                    sp_1.setSolution("步骤4：切换到“开始”选项卡，点击“样式”组中的对话框启动器按钮，在弹出“样式”对话框中，单击“管理样式”按钮。弹出“管理样式”对话框，在“编辑”选项卡下，点击“导入/导出”按钮。再次弹出“管理器”对话框，点击“在Normal.dotm中”下的“关闭文件”按钮，接着点击“打开文件”，在弹出的“打开”对话框中，在考生文件夹下将文件类型修改为“Word文档（.docx）”，选择“样式.docx”文档，点击“打开”。\r\n步骤5：同时选中“在样式中”文本框下的“标题1”、“标题2”、“正文1”、“正文2”、“正文3”，单击“复制”按钮，点击“全是”，再点击“关闭”按钮。");
                    sp_1.setTotalScore(1);
                    sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp_1.setWrongInfoTemplet("未用“样式.docx”中的“正文2”替换“Word2.docx”中的同名样式 ");
                    data.Add("7", sp_1.getResult());
                    totalScore += sp_1.getUserScore();
                    foreach (string e in sp_1.getWrongInfo())
                        wrongInfo.Add(e);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点7异常!(" + e.Message + ")");
                }


                /******************************** 评分点8 ********************************/

                try
                {
                    // Only two properties decide this point, so a change to any other part of 正文3
                    // does not affect it.
                    ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc,
       "正文3", new List<string>
           {
               "ind_leftChars","sz_val"
           }, true, CheckPrs.Mode.EQUAL));
                    sp_1.setDescription("分别用“样式.docx”文档中的样式“标题1”、“标题2”、“正文1”、“正文2”、“<b>正文3</b>”替换“Word2.docx”中的同名样式 。");
                    sp_1.setSolution("步骤4：切换到“开始”选项卡，点击“样式”组中的对话框启动器按钮，在弹出“样式”对话框中，单击“管理样式”按钮。弹出“管理样式”对话框，在“编辑”选项卡下，点击“导入/导出”按钮。再次弹出“管理器”对话框，点击“在Normal.dotm中”下的“关闭文件”按钮，接着点击“打开文件”，在弹出的“打开”对话框中，在考生文件夹下将文件类型修改为“Word文档（.docx）”，选择“样式.docx”文档，点击“打开”。\r\n步骤5：同时选中“在样式中”文本框下的“标题1”、“标题2”、“正文1”、“正文2”、“正文3”，单击“复制”按钮，点击“全是”，再点击“关闭”按钮。");
                    sp_1.setTotalScore(1);
                    sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp_1.setWrongInfoTemplet("未用“样式.docx”中的“正文3”替换“Word2.docx”中的同名样式 ");
                    data.Add("8", sp_1.getResult());
                    totalScore += sp_1.getUserScore();
                    foreach (string e in sp_1.getWrongInfo())
                        wrongInfo.Add(e);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点8异常!(" + e.Message + ")");
                }


                /******************************** 评分点9 ********************************/

                try
                {
                    // The formula is located only by the text string passed here; no index or
                    // property list is given. The total is 2 and the mode reports every false
                    // property.
                    ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckOfficeMath(ref user_doc, ref answer_doc, "最后一期应偿还的贷款本金每期产生的利息"));
                    sp_1.setDescription("在文档的“第七章贷款偿还与回收”下红色标注文字“【在此插入公式】”处插入公式");
                    sp_1.setSolution("将光标置于“第七章贷款偿还与回收”下红色标注文字处，将红色删除，切换到“插入”选项卡，点击“符号”组中的“公式”按钮，进入公式编辑状态，在内容控件中插入公式。");
                    sp_1.setTotalScore(2);
                    sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    sp_1.setWrongInfoTemplet("未正确插入公式");
                    data.Add("9", sp_1.getResult());
                    totalScore += sp_1.getUserScore();
                    foreach (string e in sp_1.getWrongInfo())
                        wrongInfo.Add(e);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点9异常!(" + e.Message + ")");
                }


                /******************************** 评分点10 ********************************/

                try
                {
                    // Compares the text of paragraph 1. The template quotes {userValue}, so the
                    // candidate sees what that paragraph currently contains.
                    ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckParagraphText(ref user_doc, ref answer_doc,
       1, CheckPrs.Mode.EQUAL));
                    sp_1.setDescription("在文档的开始处生成包括第一、二级标题的目录，要求第一行输入“目录”二字，目录内容自第二行开始且显示在一页中。目录页不显示页眉、且不占用页码。");
                    // Points 10 to 15, 18 and 19 set an empty solution string.
                    sp_1.setSolution("");
                    sp_1.setTotalScore(1);
                    sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    sp_1.setWrongInfoTemplet("题目要求第一行输入“目录”二字, 当前内容为\"{userValue}\"");
                    data.Add("10", sp_1.getResult());
                    totalScore += sp_1.getUserScore();
                    foreach (string e in sp_1.getWrongInfo())
                        wrongInfo.Add(e);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点10异常!(" + e.Message + ")");
                }


                /******************************** 评分点11 ********************************/

                try
                {
                    // The string is C# source that uses the names doc and values, so it relies on
                    // CheckOpenXmlElementProperties to provide both. It finds the first body
                    // paragraph containing "第六章 附则" and adds a true entry only when the next
                    // paragraph holds the given title. If no such heading exists, values gets no
                    // entry at all.
                    string ele = "Paragraph paragraph = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p=>p.InnerText.Contains(\"第六章 附则\")).FirstOrDefault(); " +
                       "if (paragraph != null) { Paragraph nextParagraph = paragraph.NextSibling<Paragraph>(); if (nextParagraph.InnerText.Contains(\"北京住房公积金提取管理办法\"))" +
                       "values.Add(\"北京住房公积金提取管理办法\", true);}";
                    // The user and answer documents are passed by value here, not by ref as in the
                    // other calls. The empty string and null arguments sit before the snippet and
                    // the mode.
                    ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, "", ele, null, CheckPrs.Mode.EQUAL));
                    sp_1.setDescription("在文档的开始处生成包括第一、二级标题的目录，要求第一行输入“目录”二字，目录内容自第二行开始且显示在一页中。目录页不显示页眉、且不占用页码。\r\n设置除目录页以外的正文页眉：在页眉左侧位置插入当前页所属标题1的标题内容、右侧插入连续页号，页号自1开始。\r\n更新目录，并将其转换为不含链接的普通文本，最后关闭该文档。");
                    sp_1.setSolution("");
                    sp_1.setTotalScore(1);
                    sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp_1.setWrongInfoTemplet("目录内容设置错误。");
                    data.Add("11", sp_1.getResult());
                    totalScore += sp_1.getUserScore();
                    foreach (string e in sp_1.getWrongInfo())
                        wrongInfo.Add(e);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点11异常!(" + e.Message + ")");
                }


                /******************************** 评分点12 ********************************/

                try
                {
                    // Locates the header by the text "目录" and the number 1, with header type
                    // "first". "first" and "default" are WordprocessingML header reference types.
                    // All field codes of that header are compared.
                    ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc,
                        "目录", 1, "first", new List<string> { "all_field_codes" }));
                    sp_1.setDescription("目录页不显示页眉、且不占用页码。");
                    sp_1.setSolution("");
                    sp_1.setTotalScore(1);
                    sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp_1.setWrongInfoTemplet("题目要求目录页不显示页眉，当前设置错误");
                    data.Add("12", sp_1.getResult());
                    totalScore += sp_1.getUserScore();
                    foreach (string e in sp_1.getWrongInfo())
                        wrongInfo.Add(e);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点12异常!(" + e.Message + ")");
                }


                /******************************** 评分点13 ********************************/

                try
                {
                    // This overload locates the section by the text "目录" and the number 1 under
                    // Common.MatchMode.Text, not by the -1 used in points 1 and 2. Only
                    // pgNumType_start is compared.
                    ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "目录", 1,
                        new List<string> { "pgNumType_start" }, Common.MatchMode.Text));
                    sp_1.setDescription("目录页不显示页眉、且不占用页码。");
                    sp_1.setSolution("");
                    sp_1.setTotalScore(0.5);
                    sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp_1.setWrongInfoTemplet("题目要求目录页不占用页码， 当前设置错误");
                    data.Add("13", sp_1.getResult());
                    totalScore += sp_1.getUserScore();
                    foreach (string e in sp_1.getWrongInfo())
                        wrongInfo.Add(e);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点13异常!(" + e.Message + ")");
                }


                /******************************** 评分点14 ********************************/

                try
                {
                    // Points 14 and 15 read the same default header with -1. Point 14 compares all
                    // field codes, and point 15 compares only the last field result.
                    ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc,
                        -1, "default", new List<string> { "all_field_codes" }, CheckPrs.Mode.EQUAL));
                    sp_1.setDescription("设置除目录页以外的正文页眉：在页眉左侧位置插入当前页所属标题1的标题内容、右侧插入连续页号，页号自1开始。");
                    sp_1.setSolution("");
                    sp_1.setTotalScore(1);
                    sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // {userValue} here is the user's field code text, quoted so the candidate can
                    // see which fields were inserted.
                    sp_1.setWrongInfoTemplet("正文页眉设置错误，当前域代码为“{userValue}”");
                    data.Add("14", sp_1.getResult());
                    totalScore += sp_1.getUserScore();
                    foreach (string e in sp_1.getWrongInfo())
                        wrongInfo.Add(e);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点14异常!(" + e.Message + ")");
                }


                /******************************** 评分点15 ********************************/

                try
                {
                    ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1,
                        "default", new List<string> { "last_field_result" }, CheckPrs.Mode.EQUAL));
                    sp_1.setDescription("设置除目录页以外的正文页眉：在页眉左侧位置插入当前页所属标题1的标题内容、右侧插入连续页号，页号自1开始。");
                    sp_1.setSolution("");
                    sp_1.setTotalScore(0.5);
                    sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // The message reports {userValue} as the starting page number, so the last
                    // field result is expected to be a number.
                    sp_1.setWrongInfoTemplet("正文页码设置错误， 当前页号自{userValue}开始");
                    data.Add("15", sp_1.getResult());
                    totalScore += sp_1.getUserScore();
                    foreach (string e in sp_1.getWrongInfo())
                        wrongInfo.Add(e);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点15异常!(" + e.Message + ")");
                }
                // answer_doc can still be null because points 1 to 15 ran regardless, so it is
                // closed only when present. user_doc is known to be non-null inside this block.
                // Both are set to null so the fields no longer point at closed packages.
                if (answer_doc != null)
                    answer_doc.Close();
                answer_doc = null;
                user_doc.Close();
                user_doc = null;
            }

            // The second group opens the material file from the user folder. Its answer and source
            // copies come from two other folders.
            foreach (string e in Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2))
                openDocErrors.Add(e);
            if (user_doc_2 != null)
            {
                foreach (string e in Common.OpenDoc(answer_file_path, answer_file_2, ref answer_doc_2))
                    openDocErrors.Add(e);
                // Unlike the first group, points 16, 17, 19 and 20 are skipped entirely when the
                // answer file is missing. In that case they add nothing to data or wrongInfo
                // beyond the open messages.
                if (answer_doc_2 != null)
                {
                    /******************************** 评分点16 ********************************/

                    try
                    {
                        // Compares row_count and column_count of table 1. The trailing true is
                        // passed to the table checks in points 16, 18 and 19.
                        ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckTableProperties(ref user_doc_2, ref answer_doc_2,
                            1, new List<string> { "row_count", "column_count" }, CheckPrs.Mode.EQUAL, true));
                        sp_1.setDescription("将素材中以“；”分隔的文本生成一个5列22行的表格。\r\n在最左侧插入一列，列标题为“序号”，在该列中输入可以自动更新的序号01、02、03、……21，要求编号后不添加任何分隔符。");
                        sp_1.setSolution("步骤1：双击打开“业务网点素材.docx”，选中所有文本，切换到“插入”选项卡，单击“表格”下拉按钮，在下拉列表中选择“文本转换成表格”。弹出“将文字转换成表格”文本框，选择“其他字符”，在其文本框中输入“；”（注：“；”需要在文档中复制，直接输入的都是西文“;”），点击“确定”。\r\n步骤2：将光标定位到“单位名称”单元格中，切换到“表格工具|布局”选项卡，点击“行和列”组中的“在左侧插入”按钮，并在第一个单元格中输入文字“序号”。");
                        sp_1.setTotalScore(1);
                        sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Both keys have their own message and there is no "default" entry. The
                        // column message reminds the candidate that a column must be inserted on
                        // the left.
                        JObject Wr = new JObject();
                        Wr.Add("row_count", "表格行设置错误，题目要求{refValue}行，当前为{userValue}行");
                        Wr.Add("column_count", "表格列设置错误，题目要求{refValue}列，当前为{userValue}列(注意：需在最左侧插入一列)");
                        sp_1.setWrongInfoTemplet(Wr);
                        data.Add("16", sp_1.getResult());
                        totalScore += sp_1.getUserScore();
                        foreach (string e in sp_1.getWrongInfo())
                            wrongInfo.Add(e);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点16异常!(" + e.Message + ")");
                    }

                    /******************************** 评分点17 ********************************/

                    try
                    {
                        // Points 17 and 20 call the same column check and differ only in the last
                        // argument, 1 here and 6 in point 20. Each mismatched row is reported
                        // through {key} as a row number.
                        ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckTableColumnData(ref user_doc_2, ref answer_doc_2, "",
                            1, 1, CheckPrs.Mode.EQUAL));
                        sp_1.setDescription("在最左侧插入一列，列标题为“序号”，在该列中输入可以自动更新的序号01、02、03、……21，要求编号后不添加任何分隔符。");
                        sp_1.setSolution("步骤2：将光标定位到“单位名称”单元格中，切换到“表格工具|布局”选项卡，点击“行和列”组中的“在左侧插入”按钮，并在第一个单元格中输入文字“序号”。\r\n步骤3：选中“序号”下的所有单元格，切换到“开始”选项卡，点击“段落”组中的“编号”下拉按钮，在下拉列表中选择“定义新编号格式”。弹出“定义新编号格式”对话框，选择编号样式为“01、02、03、……21”，并将“编号格式”修改为“01”，单击“确定”。\r\n步骤4：选中编号，单击鼠标右键，在下拉列表中选择“调整列表缩进”。弹出“调整列表缩进量”，将“编号之后”修改为“不特别标注”，点击“确定”。");
                        sp_1.setTotalScore(1);
                        sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_1.setWrongInfoTemplet("序号列第{key}行单元格内容设置错误, 当前为“{userValue}”");
                        data.Add("17", sp_1.getResult());
                        totalScore += sp_1.getUserScore();
                        foreach (string e in sp_1.getWrongInfo())
                            wrongInfo.Add(e);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点17异常!(" + e.Message + ")");
                    }

                    /******************************** 评分点19 ********************************/

                    try
                    {
                        // The four tblpPr keys are WordprocessingML table positioning attributes:
                        // the anchors and the horizontal and vertical alignment specs.
                        ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckTableProperties(ref user_doc_2, ref answer_doc_2,
    1, new List<string>
        {
            "tblpPr_vertAnchor",
            "tblpPr_horzAnchor",
            "tblpPr_tblpXSpec",
            "tblpPr_tblpYSpec"
        }, CheckPrs.Mode.EQUAL, true));
                        sp_1.setDescription("为表格套用一个表格格式，适当调整行高和列宽，令表格位于一页中，且整体居中。");
                        sp_1.setSolution("");
                        sp_1.setTotalScore(1);
                        sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_1.setWrongInfoTemplet("题目要求表格整体居中，当前设置错误");
                        // Key "19" is added before "18", because point 18 runs later against the
                        // source file. The property order in data is therefore 16, 17, 19, 20, 18.
                        data.Add("19", sp_1.getResult());
                        totalScore += sp_1.getUserScore();
                        foreach (string e in sp_1.getWrongInfo())
                            wrongInfo.Add(e);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点19异常!(" + e.Message + ")");
                    }

                    /******************************** 评分点20 ********************************/

                    try
                    {
                        ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckTableColumnData(ref user_doc_2, ref answer_doc_2, "",
                            1, 6, CheckPrs.Mode.EQUAL));
                        sp_1.setDescription("每个单位的地图存放在与“业务网点素材.docx”文档相同的考生文件夹下，地图图片的文件名为“序号+.jpg”，例如，“方庄管理部”的地图图片文件名为“04.jpg”。");
                        sp_1.setSolution("在“地图”下的单元格中依次输入“01.jpg”-“21.jpg”。");
                        sp_1.setTotalScore(1);
                        sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Unlike point 17's template, this one shows the expected value as well as
                        // the current one for each row.
                        sp_1.setWrongInfoTemplet("地图列设置错误，题目要求第{key}行为\"{refValue}\"，当前为\"{userValue}\"");
                        data.Add("20", sp_1.getResult());
                        totalScore += sp_1.getUserScore();
                        foreach (string e in sp_1.getWrongInfo())
                            wrongInfo.Add(e);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点20异常!(" + e.Message + ")");
                    }
                    // The answer copy is closed before the source copy is opened, which keeps at
                    // most three packages open at once.
                    answer_doc_2.Close();
                    answer_doc_2 = null;
                }

                // The source copy comes from source_file_path and is opened whether or not the
                // answer copy opened. So point 18 can still be scored when points 16 to 20 were
                // skipped.
                foreach (string e in Common.OpenDoc(source_file_path, source_file_2, ref source_doc_2))
                    openDocErrors.Add(e);
                if (source_doc_2 != null)
                {
                    /******************************** 评分点18 ********************************/
                    try
                    {
                        // The reference here is the unedited source, not the answer, and the mode
                        // is NOT_EQUAL. The table style is therefore judged against the original
                        // material.
                        ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckTableProperties(ref user_doc_2, ref source_doc_2,
                            1, new List<string> { "tblStyle_val" }, CheckPrs.Mode.NOT_EQUAL, true));
                        sp_1.setDescription("为表格套用一个表格格式");
                        sp_1.setSolution("");
                        sp_1.setTotalScore(1);
                        sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_1.setWrongInfoTemplet("题目要求套用一个表格格式，当前为{userValue}");
                        data.Add("18", sp_1.getResult());
                        totalScore += sp_1.getUserScore();
                        foreach (string e in sp_1.getWrongInfo())
                            wrongInfo.Add(e);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点18异常!(" + e.Message + ")");
                    }
                    source_doc_2.Close();
                    source_doc_2 = null;
                }
                // The user copy is closed after both sub-blocks, whatever happened to the answer
                // and source copies.
                user_doc_2.Close();
                user_doc_2 = null;
            }


            // The third group follows the same pattern: four points run only when both Word1.docx
            // copies open.
            foreach (string e in Common.OpenDoc(user_file_path, user_file_3, ref user_doc_3))
                openDocErrors.Add(e);
            if (user_doc_3 != null)
            {
                foreach (string e in Common.OpenDoc(answer_file_path, answer_file_3, ref answer_doc_3))
                    openDocErrors.Add(e);
                if (answer_doc_3 != null)
                {
                    /******************************** 评分点21 ********************************/

                    try
                    {
                        // Locates the paragraph by the anchor text "中直机关各单位住房公积金管理部门" and the
                        // number 1, then compares all field results in it. The mode reports every
                        // false property.
                        ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckParagraphAllFieldResult(ref user_doc_3, ref answer_doc_3,
                            "中直机关各单位住房公积金管理部门", 1, CheckPrs.Mode.EQUAL));
                        sp_1.setDescription("根据文档“业务网点素材.docx”中提供的信息，在文档中的蓝色文字标注的位置插入业务网点信息，并生成21份独立的通知文档，每份文档占用一页，以“通知.docx”为文件名保存于考生文件夹下。");
                        sp_1.setSolution("步骤2：切换到“邮件”选项卡，点击“开始邮件合并”下拉按钮，在下拉列表中选择“信函”。再单击“选择收件人”下拉按钮，在下拉列表中选择“使用现有列表”，找到考生文件夹下的“业务网点素材.docx”文档，点击“打开”。\r\n步骤3：选中“【插入单位名称】”，点击“编写和插入域”组中的“插入合并域”下拉按钮，在下拉列表中选择“单位名称”，用相同的方法，分别插入“单位名称”、“电话”和“地址”的合并域。");
                        sp_1.setTotalScore(2);
                        sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_1.setWrongInfoTemplet("“中直机关各单位住房公积金管理部门”后的单位名称信息插入错误");
                        data.Add("21", sp_1.getResult());
                        totalScore += sp_1.getUserScore();
                        foreach (string e in sp_1.getWrongInfo())
                            wrongInfo.Add(e);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点21异常!(" + e.Message + ")");
                    }

                    /******************************** 评分点22 ********************************/

                    try
                    {
                        // Points 22, 23 and 24 share table 1 and differ only in the last argument:
                        // 1, 2 and 3. Their messages refer to unit name, phone and address, and
                        // their totals are 2, 2 and 1.
                        ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckTableRowData(ref user_doc_3, ref answer_doc_3, "",
                            1, 1, CheckPrs.Mode.EQUAL));
                        sp_1.setDescription("根据文档“业务网点素材.docx”中提供的信息，在文档中的蓝色文字标注的位置插入业务网点信息，并生成21份独立的通知文档，每份文档占用一页，以“通知.docx”为文件名保存于考生文件夹下。");
                        sp_1.setSolution("步骤2：切换到“邮件”选项卡，点击“开始邮件合并”下拉按钮，在下拉列表中选择“信函”。再单击“选择收件人”下拉按钮，在下拉列表中选择“使用现有列表”，找到考生文件夹下的“业务网点素材.docx”文档，点击“打开”。\r\n步骤3：选中“【插入单位名称】”，点击“编写和插入域”组中的“插入合并域”下拉按钮，在下拉列表中选择“单位名称”，用相同的方法，分别插入“单位名称”、“电话”和“地址”的合并域。");
                        sp_1.setTotalScore(2);
                        sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_1.setWrongInfoTemplet("“Word1.docx”表格中单位名称信息插入错误");
                        data.Add("22", sp_1.getResult());
                        totalScore += sp_1.getUserScore();
                        foreach (string e in sp_1.getWrongInfo())
                            wrongInfo.Add(e);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点22异常!(" + e.Message + ")");
                    }

                    /******************************** 评分点23 ********************************/

                    try
                    {
                        ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckTableRowData(ref user_doc_3, ref answer_doc_3, "",
                            1, 2, CheckPrs.Mode.EQUAL));
                        sp_1.setDescription("根据文档“业务网点素材.docx”中提供的信息，在文档中的蓝色文字标注的位置插入业务网点信息，并生成21份独立的通知文档，每份文档占用一页，以“通知.docx”为文件名保存于考生文件夹下。");
                        sp_1.setSolution("步骤2：切换到“邮件”选项卡，点击“开始邮件合并”下拉按钮，在下拉列表中选择“信函”。再单击“选择收件人”下拉按钮，在下拉列表中选择“使用现有列表”，找到考生文件夹下的“业务网点素材.docx”文档，点击“打开”。\r\n步骤3：选中“【插入单位名称】”，点击“编写和插入域”组中的“插入合并域”下拉按钮，在下拉列表中选择“单位名称”，用相同的方法，分别插入“单位名称”、“电话”和“地址”的合并域。");
                        sp_1.setTotalScore(2);
                        sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_1.setWrongInfoTemplet("“Word1.docx”表格中电话信息插入错误");
                        data.Add("23", sp_1.getResult());
                        totalScore += sp_1.getUserScore();
                        foreach (string e in sp_1.getWrongInfo())
                            wrongInfo.Add(e);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点23异常!(" + e.Message + ")");
                    }

                    /******************************** 评分点24 ********************************/

                    try
                    {
                        ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckTableRowData(ref user_doc_3, ref answer_doc_3, "",
                            1, 3, CheckPrs.Mode.EQUAL));
                        sp_1.setDescription("根据文档“业务网点素材.docx”中提供的信息，在文档中的蓝色文字标注的位置插入业务网点信息，并生成21份独立的通知文档，每份文档占用一页，以“通知.docx”为文件名保存于考生文件夹下。");
                        sp_1.setSolution("步骤2：切换到“邮件”选项卡，点击“开始邮件合并”下拉按钮，在下拉列表中选择“信函”。再单击“选择收件人”下拉按钮，在下拉列表中选择“使用现有列表”，找到考生文件夹下的“业务网点素材.docx”文档，点击“打开”。\r\n步骤3：选中“【插入单位名称】”，点击“编写和插入域”组中的“插入合并域”下拉按钮，在下拉列表中选择“单位名称”，用相同的方法，分别插入“单位名称”、“电话”和“地址”的合并域。");
                        sp_1.setTotalScore(1);
                        sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_1.setWrongInfoTemplet("“Word1.docx”表格中地址信息插入错误");
                        data.Add("24", sp_1.getResult());
                        totalScore += sp_1.getUserScore();
                        foreach (string e in sp_1.getWrongInfo())
                            wrongInfo.Add(e);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点24异常!(" + e.Message + ")");
                    }
                    // Closing order mirrors opening order: the answer copy is closed inside its
                    // own check, and the user copy is closed after it.
                    answer_doc_3.Close();
                    answer_doc_3 = null;
                }
                user_doc_3.Close();
                user_doc_3 = null;
            }



            // The last group scores the merged output file and holds a single point worth 1.
            foreach (string e in Common.OpenDoc(user_file_path, user_file_4, ref user_doc_4))
                openDocErrors.Add(e);
            if (user_doc_4 != null)
            {
                foreach (string e in Common.OpenDoc(answer_file_path, answer_file_4, ref answer_doc_4))
                    openDocErrors.Add(e);
                if (answer_doc_4 != null)
                {
                    /******************************** 评分点25 ********************************/

                    try
                    {
                        // The snippet stores under "count" how many body paragraphs contain
                        // "关于转发". The value from each file is then compared with Mode.EQUAL, so
                        // the candidate's merged file must hold as many such paragraphs as the
                        // answer file.
                        string ele = "values.Add(\"count\", doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Contains(\"关于转发\")).Count());";
                        ScorePoint sp_1 = new ScorePoint(CheckPrs.CheckOpenXmlElementProperties(user_doc_4, answer_doc_4, "", ele, null, CheckPrs.Mode.EQUAL));
                        sp_1.setDescription("根据文档“业务网点素材.docx”中提供的信息，在文档中的蓝色文字标注的位置插入业务网点信息，并生成21份独立的通知文档，每份文档占用一页，以“通知.docx”为文件名保存于考生文件夹下。");
                        sp_1.setSolution("步骤6：点击“完成”组中的“完成并合并”下拉按钮，在下拉列表中选择“编辑单个信函”。弹出“合并到新文档”，选择“全部”，点击“确定”。\r\n步骤7：点击“保存”按钮，将其保存在考生文件夹下，修改文档名称为“通知.docx”，关闭掉文档，并保存源文档“Word1.docx”。");
                        sp_1.setTotalScore(1);
                        sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_1.setWrongInfoTemplet("新文档合并错误");
                        data.Add("25", sp_1.getResult());
                        totalScore += sp_1.getUserScore();
                        foreach (string e in sp_1.getWrongInfo())
                            wrongInfo.Add(e);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点25异常!(" + e.Message + ")");
                    }
                    // Only the answer copy is closed here. The user copy is closed below even when
                    // the answer copy failed to open.
                    answer_doc_4.Close();
                    answer_doc_4 = null;
                }
                user_doc_4.Close();
                user_doc_4 = null;
            }



            // data is left out when no point finished. For example, if no candidate file opened,
            // the result holds only OpenDocErrors (if any message was produced), Count 0 and Score
            // 0.
            if (data.HasValues)
                result.Add("data", data);
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);
            // Count is the number of finished points, not the number defined. If the material
            // file's answer copy is missing, keys 16, 17, 19 and 20 are absent and Count is at
            // most 21. Score is the running sum of getUserScore over finished points.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);

            return result;
        }
    }
}
