/*
 * Grades one submitted presentation against a reference presentation and returns the outcome as a
 * JObject. Check opens the submission first and the reference second. Only when both open does it
 * run 29 score points in a fixed order, each in its own try block that wraps a CheckPrs result in
 * a ScorePoint. Every point appends its result object to data, adds its user score to totalScore
 * and copies its messages into wrongInfo, so these accumulators are instance state shared by the
 * whole call. After both documents are closed, the non-empty accumulators are folded into results
 * together with the score, the entry count and a display style, and that object is returned.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;

namespace Ppt.Questions
{
    /// <summary>
    /// Keeps all grading state in fields rather than locals, so an instance carries the data,
    /// messages and score of a single Check call. Nothing in the class resets these fields. A
    /// second Check on the same instance would keep appending to the old arrays and would then
    /// reach results.Add with property names already present, which JObject.Add rejects with an
    /// exception. Create a fresh instance for each submission.
    /// </summary>
    class question_142644
    {

        /// <summary>
        /// 总分
        /// </summary>
        private Double totalScore = 0;

        // 需要处理的文件名
        private const String user_file = @"PPT.pptx";
        /// <summary>
        /// Both Common.OpenDoc calls in Check pass this constant as their second argument, for the
        /// submission and for the reference alike, so changing it changes what both calls receive.
        /// </summary>
        private const String answer_file = @"PPT.pptx";

        // 文件句柄
        private PresentationDocument user_doc;
        /// <summary>
        /// Opened only after user_doc is non-null, and closed and set to null before user_doc is,
        /// so its lifetime nests inside the submission's lifetime within one Check call.
        /// </summary>
        private PresentationDocument answer_doc;

        // 保存处理过程API返回的数据
        private JObject results = new JObject();
        // 个数统计
        private JArray data = new JArray();
        // 打开文件出错时列出错误信息
        private JArray openDocErrors = new JArray();
        // 其他需要说明的问题,在题目要求之外
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// 按照接口文档要求返回相应的结果
        /// </summary>
        public String Availability()
        {
            // Returns the same fixed string on every call and reads none of the fields, so it can
            // be called before, after or without Check.
            return "available";
        }

        /// <summary>
        /// 实现评分标准中的全部评分点逻辑 , 包括基础分值和附加分值
        /// </summary>
        /// <param name="user_file_path">考生当次提交的文件所在路径</param>
        /// <param name="source_file_path">考试原始资料包所在路径，即原题，如果有附加分值的题型，原题中找不到参考内容</param>
        /// <param name="answer_file_path">考生最近一次提交的文件所在路径(标准答案)，如果该值为空，则可以不使用它来做核对</param>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            // Common.OpenDoc yields zero or more messages and fills user_doc through ref. Every
            // yielded message is kept, whether or not opening worked. Whether grading runs is
            // decided by the null test below, not by these messages.
            foreach (String info in Common.OpenDoc(user_file_path, answer_file, ref user_doc))
            {
                // Stored as plain strings in the order OpenDoc yields them; this array is separate
                // from wrongInfo, so opening problems are reported under their own key in the
                // result.
                openDocErrors.Add(info);
            }

            // When the submission could not be opened, every score point is skipped and data stays
            // empty. The result then carries only OpenDocErrors (if any messages were yielded),
            // Score 0, Count 0 and Style.
            if (user_doc != null)
            {
                // The reference copy is opened from answer_file_path through the same helper and
                // the same ref pattern. Its messages go into the same OpenDocErrors array.
                foreach (String info in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    // Appended after any submission messages; nothing in the output records which
                    // of the two files a message came from.
                    openDocErrors.Add(info);
                }
                // Without a reference document no point is scored. Control still falls through to
                // user_doc.Close below, so the submission is closed in this branch too.
                if (answer_doc != null)
                {

                    // 判断是否建立7张幻灯片

                    // 针对评分点1.1写出相应的判断逻辑
                    try
                    {
                        // Point 1.1 (2 points) hands both documents to CheckPrs.CheckSlideCount
                        // with 0 and CheckMode.Equal. The comparison happens inside that call. The
                        // ScorePoint receives its result, and the setters below add description,
                        // solution, weight, message template and marking mode before getResult and
                        // getUserScore are read.
                        ScorePoint sp1_1 = new ScorePoint("1.1", CheckPrs.CheckSlideCount(ref user_doc, ref answer_doc, 0, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp1_1.setDescription(@"PPT.pptx中应存在7张幻灯片");
                        // 如果错误参考内容信息
                        sp1_1.setSolution(@"");
                        // 设置该评分点总分数
                        sp1_1.setTotalScore(2);
                        // 错误提示模板
                        sp1_1.setWrongInfoTemplet(@"当前共有“{userValue}”张幻灯片");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp1_1.getResult());
                        // 统计总分
                        totalScore += sp1_1.getUserScore();
                        // 可选处理
                        foreach(String info in sp1_1.getWrongInfo())
                        {
                            // Messages from every point go into the one shared wrongInfo array, so
                            // their order in the output follows the order of the blocks in this
                            // method, not any grouping by slide or by kind of check.
                            wrongInfo.Add(info);
                        }
                    }
                    catch(Exception ex)
                    {
                        // A point that throws records only this text. If the throw comes before
                        // data.Add, the point has no entry in data and scores nothing, and Count
                        // drops by one. Because each point has its own try block, the next point
                        // still runs. If the exception comes after data.Add but before the score
                        // is added, the entry stays in data but its points are never counted.
                        wrongInfo.Add("评分点1.1异常!("+ex.Message+")");
                    }

                    // 判断幻灯片1中标题是否设置正确

                    // 针对评分点1.2写出相应的判断逻辑
                    try
                    {
                        // Point 1.2 targets slide 1 through the list {1}. It is the only title
                        // point that passes ctrTitle as the fifth argument; slides 2 to 7 pass
                        // title. The name list offers a Chinese and an English string, and the
                        // single key 1_sp is compared under CheckMode.Equal.
                        ScorePoint sp1_2 = new ScorePoint("1.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<string>() { "标题", "Title" }, 1, new List<string>() { "1_sp" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp1_2.setDescription(@"PPT.pptx中第1张幻灯片标题内容应设置为“Microsoft Office图书策划案”");
                        // 如果错误参考内容信息
                        sp1_2.setSolution(@"");
                        // 设置该评分点总分数
                        sp1_2.setTotalScore(0.50);
                        // 错误提示模板
                        sp1_2.setWrongInfoTemplet(@"当前标题为“{userValue}”");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp1_2.getResult());
                        // 统计总分
                        totalScore += sp1_2.getUserScore();
                        // 可选处理
                        foreach (String info in sp1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Same recovery as for 1.1: only this text is recorded, and grading moves
                        // on to 1.3 with the totals unchanged by this point.
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }

                    // 判断幻灯片2中标题是否设置正确

                    // 针对评分点1.3写出相应的判断逻辑
                    try
                    {
                        // From here to 1.8 the calls differ only in the slide number, which
                        // appears twice: in the one-element slide list and as the prefix of the
                        // key. For example, 1.3 passes {2} with 2_sp and 1.8 passes {7} with 7_sp.
                        // Moving a point to another slide means changing both places.
                        ScorePoint sp1_3 = new ScorePoint("1.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "2_sp" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp1_3.setDescription(@"PPT.pptx中第2张幻灯片标题内容应设置为“推荐作者简介”");
                        // 如果错误参考内容信息
                        sp1_3.setSolution(@"");
                        // 设置该评分点总分数
                        sp1_3.setTotalScore(0.50);
                        // 错误提示模板
                        sp1_3.setWrongInfoTemplet(@"当前标题为“{userValue}”");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp1_3.getResult());
                        // 统计总分
                        totalScore += sp1_3.getUserScore();
                        // 可选处理
                        foreach (String info in sp1_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")");
                    }

                    // 判断幻灯片3中标题是否设置正确

                    // 针对评分点1.4写出相应的判断逻辑
                    try
                    {
                        // Same call shape as 1.3, for slide 3 with key 3_sp. Each of 1.2 to 1.8 is
                        // worth 0.5, so the seven title points together weigh 3.5 of the 20.
                        ScorePoint sp1_4 = new ScorePoint("1.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 3 }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "3_sp" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp1_4.setDescription(@"PPT.pptx中第3张幻灯片标题内容应设置为“Office 2010 的十大优势”");
                        // 如果错误参考内容信息
                        sp1_4.setSolution(@"");
                        // 设置该评分点总分数
                        sp1_4.setTotalScore(0.50);
                        // 错误提示模板
                        sp1_4.setWrongInfoTemplet(@"当前标题为“{userValue}”");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp1_4.getResult());
                        // 统计总分
                        totalScore += sp1_4.getUserScore();
                        // 可选处理
                        foreach (String info in sp1_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + ex.Message + ")");
                    }

                    // 判断幻灯片4中标题是否设置正确

                    // 针对评分点1.5写出相应的判断逻辑
                    try
                    {
                        // Slide 4 title check with key 4_sp. No block reads another block's
                        // result, so the position of a block here only sets the order of its entry
                        // in data and of its messages in wrongInfo.
                        ScorePoint sp1_5 = new ScorePoint("1.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "4_sp" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp1_5.setDescription(@"PPT.pptx中第4张幻灯片标题内容应设置为“新版图书读者定位”");
                        // 如果错误参考内容信息
                        sp1_5.setSolution(@"");
                        // 设置该评分点总分数
                        sp1_5.setTotalScore(0.50);
                        // 错误提示模板
                        sp1_5.setWrongInfoTemplet(@"当前标题为“{userValue}”");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp1_5.getResult());
                        // 统计总分
                        totalScore += sp1_5.getUserScore();
                        // 可选处理
                        foreach (String info in sp1_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + ex.Message + ")");
                    }

                    // 判断幻灯片5中标题是否设置正确

                    // 针对评分点1.6写出相应的判断逻辑
                    try
                    {
                        // Slide 5 title check with key 5_sp, built exactly like 1.3 apart from the
                        // slide number and the expected text in the description.
                        ScorePoint sp1_6 = new ScorePoint("1.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 5 }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "5_sp" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp1_6.setDescription(@"PPT.pptx中第5张幻灯片标题内容应设置为“PowerPoint 2010创新的功能体验”");
                        // 如果错误参考内容信息
                        sp1_6.setSolution(@"");
                        // 设置该评分点总分数
                        sp1_6.setTotalScore(0.50);
                        // 错误提示模板
                        sp1_6.setWrongInfoTemplet(@"当前标题为“{userValue}”");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp1_6.getResult());
                        // 统计总分
                        totalScore += sp1_6.getUserScore();
                        // 可选处理
                        foreach (String info in sp1_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + ex.Message + ")");
                    }

                    // 判断幻灯片6中标题是否设置正确

                    // 针对评分点1.7写出相应的判断逻辑
                    try
                    {
                        // Slide 6 title check with key 6_sp. Among the title points, only 1.7 and
                        // 1.8 have a non-empty solution text. That text is only stored on the
                        // ScorePoint; it is not an argument to the check call on this line.
                        ScorePoint sp1_7 = new ScorePoint("1.7", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 6 }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "6_sp" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp1_7.setDescription(@"PPT.pptx中第6张幻灯片标题内容应设置为“2012年同类图书销量统计”");
                        // 如果错误参考内容信息
                        sp1_7.setSolution(@"……步骤1:新建一张幻灯片，把“2012年同类图书销量统计”标题复制粘贴就可以了。");
                        // 设置该评分点总分数
                        sp1_7.setTotalScore(0.50);
                        // 错误提示模板
                        sp1_7.setWrongInfoTemplet(@"当前标题为“{userValue}”");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp1_7.getResult());
                        // 统计总分
                        totalScore += sp1_7.getUserScore();
                        // 可选处理
                        foreach (String info in sp1_7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + ex.Message + ")");
                    }

                    // 判断幻灯片7中标题是否设置正确

                    // 针对评分点1.8写出相应的判断逻辑
                    try
                    {
                        // Slide 7 title check with key 7_sp, the last of the seven title points;
                        // slide 7 is also the target of the SmartArt check in 5.1.
                        ScorePoint sp1_8 = new ScorePoint("1.8", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 7 }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "7_sp" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp1_8.setDescription(@"PPT.pptx中第7张幻灯片标题内容应设置为“新版图书创作流程示意”");
                        // 如果错误参考内容信息
                        sp1_8.setSolution(@"……步骤1:新建一张幻灯片，将内容复制粘贴，删除多余的空行，选中“选定作者和选题沟通”按键盘上的“Tab”键。到这里，题目的第1问就完成了。(注意:这里复制、粘贴的文本比较多，我们要检查一下是否有漏掉的没有操作的或者重复操作的现象。)");
                        // 设置该评分点总分数
                        sp1_8.setTotalScore(0.50);
                        // 错误提示模板
                        sp1_8.setWrongInfoTemplet(@"当前标题为“{userValue}”");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp1_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp1_8.getResult());
                        // 统计总分
                        totalScore += sp1_8.getUserScore();
                        // 可选处理
                        foreach (String info in sp1_8.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.8异常!(" + ex.Message + ")");
                    }

                    // 设置幻灯片2中文本（内容）占位符中段落“王晓岚”的级别正确

                    // 针对评分点1.9写出相应的判断逻辑
                    try
                    {
                        // Point 1.9 switches to the body shape type and a different name list. For
                        // paragraph index p0 it passes two keys, one bare and one ending in
                        // pPr_lvl, so this point names both the paragraph and its level.
                        ScorePoint sp1_9 = new ScorePoint("1.9", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "2_sp_txBody_p0", "2_sp_txBody_p0_pPr_lvl" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp1_9.setDescription(@"PPT.pptx中第2张幻灯片文本（内容）占位符中应将段落“王晓岚”的段落级别设置为一级文本");
                        // 如果错误参考内容信息
                        sp1_9.setSolution(@"");
                        // 设置该评分点总分数
                        sp1_9.setTotalScore(0.50);
                        // 错误提示模板
                        sp1_9.setWrongInfoTemplet(@"当前段落“王晓岚”的段落级别未设置为一级文本");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp1_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp1_9.getResult());
                        // 统计总分
                        totalScore += sp1_9.getUserScore();
                        // 可选处理
                        foreach (String info in sp1_9.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure here leaves the other slide 2 paragraph points untouched,
                        // because 1.10 and 1.14 to 1.18 run in their own blocks.
                        wrongInfo.Add("评分点1.9异常!(" + ex.Message + ")");
                    }

                    // 设置幻灯片2中文本（内容）占位符中段落“主要代表作品”的级别正确

                    // 针对评分点1.10写出相应的判断逻辑
                    try
                    {
                        // Point 1.10 repeats 1.9 on index p2. Paired with the descriptions, the
                        // slide 2 indices are p0 and p2 for first-level text (1.9, 1.10) and p1
                        // and p3 to p6 for second-level text (1.14 to 1.18).
                        ScorePoint sp1_10 = new ScorePoint("1.10", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "2_sp_txBody_p2", "2_sp_txBody_p2_pPr_lvl" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp1_10.setDescription(@"PPT.pptx中第2张幻灯片文本（内容）占位符中应将段落“主要代表作品”的段落级别设置为一级文本");
                        // 如果错误参考内容信息
                        sp1_10.setSolution(@"");
                        // 设置该评分点总分数
                        sp1_10.setTotalScore(0.50);
                        // 错误提示模板
                        sp1_10.setWrongInfoTemplet(@"当前段落“主要代表作品”的段落级别未设置为一级文本");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp1_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp1_10.getResult());
                        // 统计总分
                        totalScore += sp1_10.getUserScore();
                        // 可选处理
                        foreach (String info in sp1_10.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.10异常!(" + ex.Message + ")");
                    }

                    // 设置幻灯片3中文本（内容）占位符中文字的级别设置正确

                    // 针对评分点1.11写出相应的判断逻辑
                    try
                    {
                        // Point 1.11 covers slide 3 with ten level keys, p0 through p9. The whole
                        // point is worth only 0.5, so the ten paragraphs share a single mark
                        // rather than earning one each.
                        ScorePoint sp1_11 = new ScorePoint("1.11", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 3 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "3_sp_txBody_p0_pPr_lvl", "3_sp_txBody_p1_pPr_lvl", "3_sp_txBody_p2_pPr_lvl", "3_sp_txBody_p3_pPr_lvl", "3_sp_txBody_p4_pPr_lvl", "3_sp_txBody_p5_pPr_lvl", "3_sp_txBody_p6_pPr_lvl", "3_sp_txBody_p7_pPr_lvl", "3_sp_txBody_p8_pPr_lvl", "3_sp_txBody_p9_pPr_lvl" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp1_11.setDescription(@"PPT.pptx中第3张幻灯片文本（内容）占位符中应设置为对应段落的“标题2”样式的文字，设置为一级文本");
                        // 如果错误参考内容信息
                        sp1_11.setSolution(@"");
                        // 设置该评分点总分数
                        sp1_11.setTotalScore(0.50);
                        // 错误提示模板
                        sp1_11.setWrongInfoTemplet(@"当前内容占位符中的段落级别未设置为一级文本");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp1_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp1_11.getResult());
                        // 统计总分
                        totalScore += sp1_11.getUserScore();
                        // 可选处理
                        foreach (String info in sp1_11.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // If 1.11 throws, all ten slide 3 paragraphs lose their shared 0.5
                        // together, since they belong to one point.
                        wrongInfo.Add("评分点1.11异常!(" + ex.Message + ")");
                    }

                    // 设置幻灯片4中文本（内容）占位符中文字的等级设置正确

                    // 针对评分点1.12写出相应的判断逻辑
                    try
                    {
                        // Point 1.12 applies the same level-only pattern to slide 4 with three
                        // keys, p0 to p2. Unlike the slide 2 points, it passes no bare paragraph
                        // key, only the pPr_lvl ones.
                        ScorePoint sp1_12 = new ScorePoint("1.12", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "4_sp_txBody_p0_pPr_lvl", "4_sp_txBody_p1_pPr_lvl", "4_sp_txBody_p2_pPr_lvl" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp1_12.setDescription(@"PPT.pptx中第4张幻灯片文本（内容）占位符中应设置为对应段落的“标题2”样式的文字，设置为一级文本");
                        // 如果错误参考内容信息
                        sp1_12.setSolution(@"");
                        // 设置该评分点总分数
                        sp1_12.setTotalScore(0.50);
                        // 错误提示模板
                        sp1_12.setWrongInfoTemplet(@"当前内容占位符中的段落级别未设置为一级文本");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp1_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp1_12.getResult());
                        // 统计总分
                        totalScore += sp1_12.getUserScore();
                        // 可选处理
                        foreach (String info in sp1_12.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.12异常!(" + ex.Message + ")");
                    }

                    // 设置幻灯片5中文本（内容）占位符中文字的等级设置正确

                    // 针对评分点1.13写出相应的判断逻辑
                    try
                    {
                        // Point 1.13 applies the pattern to slide 5 with six keys, p0 to p5.
                        // Besides the slide number and the description, the number of keys (ten,
                        // three, six) is the only difference between 1.11, 1.12 and 1.13.
                        ScorePoint sp1_13 = new ScorePoint("1.13", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 5 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "5_sp_txBody_p0_pPr_lvl", "5_sp_txBody_p1_pPr_lvl", "5_sp_txBody_p2_pPr_lvl", "5_sp_txBody_p3_pPr_lvl", "5_sp_txBody_p4_pPr_lvl", "5_sp_txBody_p5_pPr_lvl" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp1_13.setDescription(@"PPT.pptx中第5张幻灯片文本（内容）占位符中应设置为对应段落的“标题2”样式的文字，设置为一级文本");
                        // 如果错误参考内容信息
                        sp1_13.setSolution(@"");
                        // 设置该评分点总分数
                        sp1_13.setTotalScore(0.50);
                        // 错误提示模板
                        sp1_13.setWrongInfoTemplet(@"当前内容占位符中的段落级别未设置为一级文本");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp1_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp1_13.getResult());
                        // 统计总分
                        totalScore += sp1_13.getUserScore();
                        // 可选处理
                        foreach (String info in sp1_13.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.13异常!(" + ex.Message + ")");
                    }

                    // 设置幻灯片2中文本（内容）占位符中“Contoso公司技术经理”的级别设置正确

                    // 针对评分点1.14写出相应的判断逻辑
                    try
                    {
                        // Point 1.14 returns to slide 2 for index p1, the first second-level
                        // paragraph. The call matches 1.9 except for the index. No level value is
                        // passed, so the difference between first and second level appears only in
                        // the description and template text.
                        ScorePoint sp1_14 = new ScorePoint("1.14", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "2_sp_txBody_p1", "2_sp_txBody_p1_pPr_lvl" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp1_14.setDescription(@"PPT.pptx中第2张幻灯片文本（内容）占位符中应将段落“Contoso公司技术经理”的段落级别设置为二级文本");
                        // 如果错误参考内容信息
                        sp1_14.setSolution(@"");
                        // 设置该评分点总分数
                        sp1_14.setTotalScore(0.50);
                        // 错误提示模板
                        sp1_14.setWrongInfoTemplet(@"当前段落“Contoso公司技术经理”的段落级别未设置为二级文本");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp1_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp1_14.getResult());
                        // 统计总分
                        totalScore += sp1_14.getUserScore();
                        // 可选处理
                        foreach (String info in sp1_14.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.14异常!(" + ex.Message + ")");
                    }

                    // 设置幻灯片2中文本（内容）占位符中“《Microsoft Office整合应用精要》”的级别设置正确

                    // 针对评分点1.15写出相应的判断逻辑
                    try
                    {
                        // Index p3, the first of four consecutive second-level paragraphs (p3 to
                        // p6) that are checked one per point in 1.15 to 1.18.
                        ScorePoint sp1_15 = new ScorePoint("1.15", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "2_sp_txBody_p3", "2_sp_txBody_p3_pPr_lvl" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp1_15.setDescription(@"PPT.pptx中第2张幻灯片文本（内容）占位符中应将段落“《Microsoft Office整合应用精要》”的段落级别设置为二级文本");
                        // 如果错误参考内容信息
                        sp1_15.setSolution(@"");
                        // 设置该评分点总分数
                        sp1_15.setTotalScore(0.50);
                        // 错误提示模板
                        sp1_15.setWrongInfoTemplet(@"当前段落“《Microsoft Office整合应用精要》”的段落级别未设置为二级文本");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp1_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp1_15.getResult());
                        // 统计总分
                        totalScore += sp1_15.getUserScore();
                        // 可选处理
                        foreach (String info in sp1_15.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.15异常!(" + ex.Message + ")");
                    }

                    // 设置幻灯片2中文本（内容）占位符中“《Microsoft Word企业应用宝典》”的级别设置正确

                    // 针对评分点1.16写出相应的判断逻辑
                    try
                    {
                        // Index p4. Like its neighbours it is scored separately at 0.5, so one
                        // paragraph at the wrong level costs only its own half point.
                        ScorePoint sp1_16 = new ScorePoint("1.16", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "2_sp_txBody_p4", "2_sp_txBody_p4_pPr_lvl" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp1_16.setDescription(@"PPT.pptx中第2张幻灯片文本（内容）占位符中应将段落“《Microsoft Word企业应用宝典》”的段落级别设置为二级文本");
                        // 如果错误参考内容信息
                        sp1_16.setSolution(@"");
                        // 设置该评分点总分数
                        sp1_16.setTotalScore(0.50);
                        // 错误提示模板
                        sp1_16.setWrongInfoTemplet(@"当前段落“《Microsoft Word企业应用宝典》”的段落级别未设置为二级文本");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp1_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp1_16.getResult());
                        // 统计总分
                        totalScore += sp1_16.getUserScore();
                        // 可选处理
                        foreach (String info in sp1_16.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.16异常!(" + ex.Message + ")");
                    }

                    // 设置幻灯片2中文本（内容）占位符中“《Microsoft Office应用办公好帮手》”的级别设置正确

                    // 针对评分点1.17写出相应的判断逻辑
                    try
                    {
                        // Index p5, same call shape as 1.15 apart from the index that appears in
                        // both keys.
                        ScorePoint sp1_17 = new ScorePoint("1.17", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "2_sp_txBody_p5", "2_sp_txBody_p5_pPr_lvl" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp1_17.setDescription(@"PPT.pptx中第2张幻灯片文本（内容）占位符中应将段落“《Microsoft Office应用办公好帮手》”的段落级别设置为二级文本");
                        // 如果错误参考内容信息
                        sp1_17.setSolution(@"");
                        // 设置该评分点总分数
                        sp1_17.setTotalScore(0.50);
                        // 错误提示模板
                        sp1_17.setWrongInfoTemplet(@"当前段落“《Microsoft Office应用办公好帮手》”的段落级别未设置为二级文本");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp1_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp1_17.getResult());
                        // 统计总分
                        totalScore += sp1_17.getUserScore();
                        // 可选处理
                        foreach (String info in sp1_17.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.17异常!(" + ex.Message + ")");
                    }

                    // 设置幻灯片2中文本（内容）占位符中“《Microsoft Office专家门诊》”的级别设置正确

                    // 针对评分点1.18写出相应的判断逻辑
                    try
                    {
                        // Index p6, the last second-level paragraph checked. The seven slide 2
                        // level points (1.9, 1.10, 1.14 to 1.18) together weigh 7 × 0.5 = 3.5.
                        ScorePoint sp1_18 = new ScorePoint("1.18", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "2_sp_txBody_p6", "2_sp_txBody_p6_pPr_lvl" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp1_18.setDescription(@"PPT.pptx中第2张幻灯片文本（内容）占位符中应将段落“《Microsoft Office专家门诊》”的段落级别设置为二级文本");
                        // 如果错误参考内容信息
                        sp1_18.setSolution(@"");
                        // 设置该评分点总分数
                        sp1_18.setTotalScore(0.50);
                        // 错误提示模板
                        sp1_18.setWrongInfoTemplet(@"当前段落“《Microsoft Office专家门诊》”的段落级别未设置为二级文本");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp1_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp1_18.getResult());
                        // 统计总分
                        totalScore += sp1_18.getUserScore();
                        // 可选处理
                        foreach (String info in sp1_18.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.18异常!(" + ex.Message + ")");
                    }

                    // 设置幻灯片1的版式为“标题幻灯片”

                    // 针对评分点2.1写出相应的判断逻辑
                    try
                    {
                        // Point 2.1 (1 point) passes the slide list {1} and false to
                        // CheckPrs.CheckSlideLayout under CheckMode.Equal. The rest of the block
                        // follows the common ScorePoint pattern, with a {userValue} template.
                        ScorePoint sp2_1 = new ScorePoint("2.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 1 }, false, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp2_1.setDescription(@"PPT.pptx中第1张幻灯片的版式应为“标题幻灯片”");
                        // 如果错误参考内容信息
                        sp2_1.setSolution(@"步骤1:回到第一张幻灯片,版式本身就是标题幻灯片，所以不用修改。");
                        // 设置该评分点总分数
                        sp2_1.setTotalScore(1);
                        // 错误提示模板
                        sp2_1.setWrongInfoTemplet(@"当前版式为“{userValue}”");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp2_1.getResult());
                        // 统计总分
                        totalScore += sp2_1.getUserScore();
                        // 可选处理
                        foreach (String info in sp2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }

                    // 判断演示文稿中是否存在任意主题

                    // 针对评分点3.1写出相应的判断逻辑
                    try
                    {
                        // Point 3.1 (1 point) is the first to use CheckMode.Has instead of Equal,
                        // with an empty string as its third argument. Its template reports a
                        // missing theme other than the default Office one.
                        ScorePoint sp3_1 = new ScorePoint("3.1", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Has));
                        // 评分点说明
                        sp3_1.setDescription(@"PPT.pptx中应使用一个美观的主题样式");
                        // 如果错误参考内容信息
                        sp3_1.setSolution(@"步骤1:切换到“设计”选项卡，选择一个主题。");
                        // 设置该评分点总分数
                        sp3_1.setTotalScore(1);
                        // 错误提示模板
                        sp3_1.setWrongInfoTemplet(@"当前演示文稿未设置一种主题(除了“Office 主题”)");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp3_1.getResult());
                        // 统计总分
                        totalScore += sp3_1.getUserScore();
                        // 可选处理
                        foreach (String info in sp3_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A theme check failure is isolated like the others; the table points that
                        // follow still run.
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }

                    // 检查第6张幻灯片中是否存在一个6行5列的并且位置和大小中默认的表格

                    // 针对评分点4.1写出相应的判断逻辑
                    try
                    {
                        // Point 4.1 (1 point) looks at slide 6, passed as a plain int rather than
                        // a list. After it come an empty string, the four numbers 0, 0, 12192000
                        // and 6858000, the count 1 and two keys, tbl_tr_cnt and tbl_gridCol_cnt.
                        // 5.1 passes the same four numbers.
                        ScorePoint sp4_1 = new ScorePoint("4.1", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 6, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "tbl_tr_cnt", "tbl_gridCol_cnt" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp4_1.setDescription(@"PPT.pptx中第6张幻灯片中应存在一个6行5列的表格");
                        // 如果错误参考内容信息
                        sp4_1.setSolution(@"步骤1：找到“2012年同类图书销量统计”幻灯片， 插入表格，在对话框中设置6行5列。并适当调整一下表格的高度。步骤2:在表格的第一行依次输入要求的内容(“图书名称、出版社、作者、定价、销售”)。");
                        // 设置该评分点总分数
                        sp4_1.setTotalScore(1);
                        // 错误提示模板
                        sp4_1.setWrongInfoTemplet(@"当前幻灯片中未插入一个大小为6行5列的表格");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp4_1.getResult());
                        // 统计总分
                        totalScore += sp4_1.getUserScore();
                        // 可选处理
                        foreach (String info in sp4_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // If the table check throws, the cell points 4.2 to 4.6 still run, since
                        // none of them reads 4.1's outcome.
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }

                    // 设置第6张幻灯片中表格的第1行第1列单元格文字为“图书名称”

                    // 针对评分点4.2写出相应的判断逻辑
                    try
                    {
                        // Point 4.2 calls CheckTableCellProperties with slide 6 followed by five
                        // numbers; the third and fifth of these carry the column. For row 1,
                        // column 1 they are 1, 1, 1, 1, 1, and the key is 1_1tc. Each later cell
                        // point changes those two numbers and the key together.
                        ScorePoint sp4_2 = new ScorePoint("4.2", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 6, 1, 1, 1, 1, 1, new List<string>() { "1_1tc" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp4_2.setDescription(@"PPT.pptx中第6张幻灯片中表格的第1行第1列单元格中应存在文字“图书名称”");
                        // 如果错误参考内容信息
                        sp4_2.setSolution(@"步骤1：找到“2012年同类图书销量统计”幻灯片， 插入表格，在对话框中设置6行5列。并适当调整一下表格的高度。步骤2:在表格的第一行依次输入要求的内容(“图书名称、出版社、作者、定价、销售”)。");
                        // 设置该评分点总分数
                        sp4_2.setTotalScore(0.50);
                        // 错误提示模板
                        sp4_2.setWrongInfoTemplet(@"当前表格1行1列的内容为“{userValue}”");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp4_2.getResult());
                        // 统计总分
                        totalScore += sp4_2.getUserScore();
                        // 可选处理
                        foreach (String info in sp4_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }

                    // 设置第6张幻灯片中表格的第1行第2列单元格文字为“出版社”

                    // 针对评分点4.3写出相应的判断逻辑
                    try
                    {
                        // Column 2: the numbers are 1, 1, 2, 1, 2 and the key is 1_2tc. Its
                        // solution text is the same as in 4.1 and 4.2.
                        ScorePoint sp4_3 = new ScorePoint("4.3", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 6, 1, 1, 2, 1, 2, new List<string>() { "1_2tc" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp4_3.setDescription(@"PPT.pptx中第6张幻灯片中表格的第1行第2列单元格中应存在文字“出版社”");
                        // 如果错误参考内容信息
                        sp4_3.setSolution(@"步骤1：找到“2012年同类图书销量统计”幻灯片， 插入表格，在对话框中设置6行5列。并适当调整一下表格的高度。步骤2:在表格的第一行依次输入要求的内容(“图书名称、出版社、作者、定价、销售”)。");
                        // 设置该评分点总分数
                        sp4_3.setTotalScore(0.50);
                        // 错误提示模板
                        sp4_3.setWrongInfoTemplet(@"当前表格1行2列的内容为“{userValue}”");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp4_3.getResult());
                        // 统计总分
                        totalScore += sp4_3.getUserScore();
                        // 可选处理
                        foreach (String info in sp4_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")");
                    }

                    // 设置第6张幻灯片中表格的第1行第3列单元格文字为“作者”

                    // 针对评分点4.4写出相应的判断逻辑
                    try
                    {
                        // Column 3 with key 1_3tc; from this point on the table solutions are
                        // empty strings.
                        ScorePoint sp4_4 = new ScorePoint("4.4", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 6, 1, 1, 3, 1, 3, new List<string>() { "1_3tc" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp4_4.setDescription(@"PPT.pptx中第6张幻灯片中表格的第1行第3列单元格中应存在文字“作者”");
                        // 如果错误参考内容信息
                        sp4_4.setSolution(@"");
                        // 设置该评分点总分数
                        sp4_4.setTotalScore(0.50);
                        // 错误提示模板
                        sp4_4.setWrongInfoTemplet(@"当前表格1行3列的内容为“{userValue}”");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp4_4.getResult());
                        // 统计总分
                        totalScore += sp4_4.getUserScore();
                        // 可选处理
                        foreach (String info in sp4_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")");
                    }

                    // 设置第6张幻灯片中表格的第1行第4列单元格文字为“定价”

                    // 针对评分点4.5写出相应的判断逻辑
                    try
                    {
                        // Column 4 with key 1_4tc. The five header cells are five separate 0.5
                        // points, so the header row weighs 2.5 in total.
                        ScorePoint sp4_5 = new ScorePoint("4.5", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 6, 1, 1, 4, 1, 4, new List<string>() { "1_4tc" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp4_5.setDescription(@"PPT.pptx中第6张幻灯片中表格的第1行第4列单元格中应存在文字“定价”");
                        // 如果错误参考内容信息
                        sp4_5.setSolution(@"");
                        // 设置该评分点总分数
                        sp4_5.setTotalScore(0.50);
                        // 错误提示模板
                        sp4_5.setWrongInfoTemplet(@"当前表格1行4列的内容为“{userValue}”");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp4_5.getResult());
                        // 统计总分
                        totalScore += sp4_5.getUserScore();
                        // 可选处理
                        foreach (String info in sp4_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")");
                    }

                    // 设置第6张幻灯片中表格的第1行第5列单元格文字为“销量”

                    // 针对评分点4.6写出相应的判断逻辑
                    try
                    {
                        // Column 5 with key 1_5tc, the last header cell. No point in this method
                        // looks at rows 2 to 6 by cell; they are covered only by the row and
                        // column counts in 4.1.
                        ScorePoint sp4_6 = new ScorePoint("4.6", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 6, 1, 1, 5, 1, 5, new List<string>() { "1_5tc" }, CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp4_6.setDescription(@"PPT.pptx中第6张幻灯片中表格的第1行第5列单元格中应存在文字“销量”");
                        // 如果错误参考内容信息
                        sp4_6.setSolution(@"");
                        // 设置该评分点总分数
                        sp4_6.setTotalScore(0.50);
                        // 错误提示模板
                        sp4_6.setWrongInfoTemplet(@"当前表格1行5列的内容为“{userValue}”");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp4_6.getResult());
                        // 统计总分
                        totalScore += sp4_6.getUserScore();
                        // 可选处理
                        foreach (String info in sp4_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + ex.Message + ")");
                    }

                    // 判断第7张幻灯片中是否存在SmartArt图形（插图）

                    // 针对评分点5.1写出相应的判断逻辑
                    try
                    {
                        // Point 5.1 (2 points) uses CheckMode.Has on slide 7 with the same 0, 0,
                        // 12192000, 6858000 and 1 as the table check. Together with 1.1 it is one
                        // of the two heaviest points.
                        ScorePoint sp5_1 = new ScorePoint("5.1", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 7, 0, 0, 12192000, 6858000, 1, CheckPrs.CheckMode.Has));
                        // 评分点说明
                        sp5_1.setDescription(@"PPT.pptx中第7张幻灯片中应存在一个SmartArt图形");
                        // 如果错误参考内容信息
                        sp5_1.setSolution(@"步骤1：找到“新版图书创作流程示意”幻灯片，将文字转化为SmartArt格式。(这里选择一个和流程相关的格式就可以了)");
                        // 设置该评分点总分数
                        sp5_1.setTotalScore(2);
                        // 错误提示模板
                        sp5_1.setWrongInfoTemplet(@"当前幻灯片中未将文本框转换为SmartArt图形");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp5_1.getResult());
                        // 统计总分
                        totalScore += sp5_1.getUserScore();
                        // 可选处理
                        foreach (String info in sp5_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1常!(" + ex.Message + ")");
                    }

                    // 检验是否存在名为“放映方案1”的放映方案

                    // 针对评分点6.1写出相应的判断逻辑
                    try
                    {
                        // Point 6.1 (1 point) looks up a custom show by the name passed as a
                        // string, under CheckMode.Equal. The slides the show should contain appear
                        // only in the description and template; they are not passed to the check.
                        ScorePoint sp6_1 = new ScorePoint("6.1", CheckPrs.CheckCustomShow(ref user_doc, ref answer_doc, "放映方案1", CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp6_1.setDescription(@"PPT.pptx中创建的“放映方案1”中应包含第1、2、4、7张幻灯片");
                        // 如果错误参考内容信息
                        sp6_1.setSolution(@"步骤1:切换到“幻灯片放映”选项卡，点击“自定义幻灯片放映”。步骤2:在弹出的对话框中点击新建。步骤3:修改放映名称并按题目要求设置需要播放的幻灯片，点击确定。");
                        // 设置该评分点总分数
                        sp6_1.setTotalScore(1);
                        // 错误提示模板
                        sp6_1.setWrongInfoTemplet(@"当前未创建“放映方案1”，或者该放映未包含第“1、2、4、7”张幻灯片");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp6_1.getResult());
                        // 统计总分
                        totalScore += sp6_1.getUserScore();
                        // 可选处理
                        foreach (String info in sp6_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点27常!(" + ex.Message + ")");
                    }

                    // 检验是否存在名为“放映方案2”的放映方案

                    // 针对评分点7.1写出相应的判断逻辑
                    try
                    {
                        // Point 7.1 repeats 6.1 for the second show name. The two points are
                        // independent, so one correct show earns its point even if the other is
                        // missing.
                        ScorePoint sp7_1 = new ScorePoint("7.1", CheckPrs.CheckCustomShow(ref user_doc, ref answer_doc, "放映方案2", CheckPrs.CheckMode.Equal));
                        // 评分点说明
                        sp7_1.setDescription(@"PPT.pptx中创建的“放映方案2”中应包含第1、2、3、5、6张幻灯片");
                        // 如果错误参考内容信息
                        sp7_1.setSolution(@"步骤1:再点击新建。步骤2:修改放映名称并按题目要求设置需要播放的幻灯片，点击确定。");
                        // 设置该评分点总分数
                        sp7_1.setTotalScore(1);
                        // 错误提示模板
                        sp7_1.setWrongInfoTemplet(@"当前未创建“放映方案2”，或者该放映未包含第“1、2、3、5、6”张幻灯片");
                        // 设置评分逻辑，默认为全部满足规则才对，否则只显示第一个错误信息
                        sp7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 获取该题结果对象
                        data.Add(sp7_1.getResult());
                        // 统计总分
                        totalScore += sp7_1.getUserScore();
                        // 可选处理
                        foreach (String info in sp7_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1常!(" + ex.Message + ")");
                    }

                    // Closed in reverse order of opening. Every score point catches its own
                    // exceptions, so control reaches here whatever the checks did; setting the
                    // field to null leaves no stale handle on the instance.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // The submission is closed whether or not the reference opened, because this line
                // sits outside the answer_doc test.
                user_doc.Close();
                user_doc = null;
            }

            // data is added only when at least one point produced an entry. With no entries the
            // key is absent, while Count is still written, as 0.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            // OpenDocErrors and WrongInfo follow the same rule: each key appears only when its
            // array holds at least one message.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score is the plain sum of getUserScore over the points that reached that call. The
            // totals set above add up to 20: 2 + 17 × 0.5 + 1 + 1 + 1 + 5 × 0.5 + 2 + 1 + 1.
            results.Add("Score", totalScore);
            // Count is the number of entries in data: 29 when every point returned a result, one
            // fewer for each point that threw before data.Add.
            results.Add("Count", data.Count);
            // 显示方式Block Table
            results.Add("Style", "Table");

            // Returns the field itself, not a copy, so the caller and the instance share the same
            // object.
            return results;
        }
    }
}
