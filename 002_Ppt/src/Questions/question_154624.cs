/*
 * Grades a submitted WPS presentation against an answer presentation and returns a JSON summary.
 * Check opens the user file first and opens the answer file only if that succeeds. It then runs
 * six score points in a fixed order; each wraps a CheckPrs comparison in a ScorePoint that is
 * given a description, full marks and a wrong-answer template. Every point appends its result to
 * the shared data array, adds its user score to totalScore and copies its messages into wrongInfo.
 * An exception in one point becomes a wrongInfo entry, so the later points still run. After the
 * documents are closed, the arrays and the score are packed into results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;


namespace Ppt.Questions
{
    /// <summary>
    /// The result collections and totalScore are created with the instance and are only ever
    /// appended to, so each Check call on the same instance adds to whatever earlier calls left
    /// there.
    /// </summary>
    class question_154624
    {
        /// <summary>
        /// This is the sum of getUserScore over the points that finished without an exception; the
        /// full marks set below add up to 15+15+15+15+20+20 = 100.
        /// </summary>
        private double totalScore;    //总分

        //第1题的文件命名
        private const string user_file = "WPS演示.pptx";    //用户文件
        private const string source_file = "WPS演示.pptx";  //原始文件
        private const string answer_file = "WPS演示.pptx";  //结果文件

        //三个打开的PPT文件类
        private PresentationDocument user_doc;
        private PresentationDocument source_doc;
        /// <summary>
        /// This is opened only after user_doc opens successfully, and it is closed at the end of
        /// that same block.
        /// </summary>
        private PresentationDocument answer_doc;

        /// <summary>
        /// 检测该题目是否可以使用
        /// </summary>
        /// <returns> 如果该题目可使用返回available, 否则返回具体原因 </returns>
        public string Availability()
        {
            // The value is returned unconditionally, so no condition is checked before grading.
            return "available";
        }

        /// <summary>
        /// 批改文件，并且根据评分点计算得分
        /// </summary>
        /// <param name="user_file_path">用户文件所在路径</param>
        /// <param name="source_file_path">初始文件所在路径</param>
        /// <param name="answer_file_path">结果文件所在路径</param>
        /// <returns>json字符串结构，用于前端数据显示</returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // 打开文件
            foreach (var error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                openDocErrors.Add(error);

            // Common.OpenDoc reports problems through the error sequence it returns. If user_doc
            // is still null afterwards, no point runs and the result holds only OpenDocErrors, a
            // Score of 0, a Count of 0 and the Style.
            if (user_doc != null)   //如果文件不能打开，那么跳过批改
            {
                foreach (var error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    openDocErrors.Add(error);

                // When the answer file fails to open, every point is skipped, but user_doc is
                // still closed below.
                if (answer_doc != null)   //如果文件不能打开，那么跳过批改
                {
                    #region 评分点1.1
                    // Each point has its own try, so a failing comparison loses only that point's
                    // marks instead of aborting the remaining points.
                    try
                    {
                        // The name list selects the slide master, and the property list limits the
                        // comparison to the image_hash key.
                        ScorePoint p = new ScorePoint("1.1", CheckPrs.CheckBackgroundPropertiesInSlideMaster(ref user_doc, ref answer_doc, new List<string>() { "Office 主题\u200B\u200B" },new List<string>(){"image_hash"}, CheckPrs.CheckMode.Equal));
                        p.setDescription("WPS演示.pptx中，应将“背景.png”图片设置为所有幻灯片的背景");
                        p.setSolution("");
                        p.setTotalScore(15);
                        p.setWrongInfoTemplet("当前所有幻灯片的背景未设置为“背景.png”");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // This runs after the first template is set so that it can replace it:
                        // when the user side produced no data, the message reports an unmodified
                        // background instead of a wrong one.
                        if (!p.getUserData().HasValues) p.setWrongInfoTemplet("当前所有幻灯片的背景未修改");

                        //向data里添加该评分点的结果信息
                        data.Add(p.getResult());

                        //向总分里添加该评分点得分
                        totalScore += p.getUserScore();

                        //向wrongInfo里添加错误信息
                        foreach (var p0 in p.getWrongInfo())
                            wrongInfo.Add(p0);
                    }
                    catch (Exception e)
                    {
                        // Only e.Message is kept. The failed point adds neither data nor score, so
                        // Count ends one lower; for example, if 1.1 throws, Count is 5.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.2.1
                    try
                    {
                        // Fixed position and size numbers are passed together with five keys, so
                        // the description and the picture's offset and extent are all compared in
                        // Equal mode.
                        ScorePoint p = new ScorePoint("1.2.1", CheckPrs.CheckPicturePropertiesInSlideMaster(ref user_doc, ref answer_doc,null,
                            0,0,12192000,6858000,new List<string>(){"pic_nvPicPr_cNvPr_descr", "pic_spPr_xfrm_off_x","pic_spPr_xfrm_off_y","pic_spPr_xfrm_ext_cx","pic_spPr_xfrm_ext_cy"}, CheckPrs.CheckMode.Equal));
                        p.setDescription("WPS演示.pptx中，所有幻灯片页面的右上角应添加图片“光盘行动logo.png”");
                        p.setSolution("");
                        p.setTotalScore(15);
                        p.setWrongInfoTemplet("当前所有幻灯片页面的右上角未添加图片“光盘行动logo.png”");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // This is the same override as in 1.1: an empty user extraction switches
                        // to a "not added" message.
                        if (!p.getUserData().HasValues) p.setWrongInfoTemplet("当前所有幻灯片页面的右上角未添加图片");

                        //向data里添加该评分点的结果信息
                        data.Add(p.getResult());

                        //向总分里添加该评分点得分
                        totalScore += p.getUserScore();

                        //向wrongInfo里添加错误信息
                        foreach (var p0 in p.getWrongInfo())
                            wrongInfo.Add(p0);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.2.2
                    {
                        // Instead of a fixed property list, this delegate builds the JObject of
                        // properties to compare for a given document and is handed to
                        // CheckOpenXmlElementProperties below.
                        GetPrs.GetPropertiesDelegate dlc = delegate(ref PresentationDocument doc)
                        {
                            JObject o = new JObject();
                            // Only the last slide master is searched; when there is none, an empty
                            // object is returned.
                            SlideMasterPart smP = doc.PresentationPart.SlideMasterParts.LastOrDefault();
                            if (smP != null)
                            {
                                // This is a substring match, so it takes the first layout, in
                                // SlideLayoutParts order, whose name contains the text. A layout
                                // without CommonSlideData or Name throws here.
                                SlideLayoutPart slP = smP.SlideLayoutParts.Where(delegate(SlideLayoutPart slP0)
                                {
                                    //如果版式的名字含有“标题幻灯片”这几个字，那么这就是我要找的版式
                                    return slP0.SlideLayout.CommonSlideData.Name.ToString().Contains("标题幻灯片");
                                }).FirstOrDefault();
                                if (slP != null)
                                {
                                    // The showMasterShapes key is added only when the layout
                                    // carries that attribute; if it is absent, the object stays
                                    // empty.
                                    SlideLayout sl = slP.SlideLayout;

                                    //属性“背景图形”
                                    if (sl.ShowMasterShapes != null)
                                        o.Add("showMasterShapes", sl.ShowMasterShapes.ToString());
                                }
                            }

                            // An empty object means that the master, the matching layout or the
                            // attribute was missing.
                            return o;
                        };

                        try
                        {
                            // Null is passed where other points pass a key list, because the
                            // delegate already decides which properties exist.
                            ScorePoint p = new ScorePoint("1.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, dlc,null, CheckPrs.CheckMode.Equal));
                            p.setDescription("WPS演示.pptx中，“标题幻灯片”版式的背景格式应设置为“隐藏背景图形”");
                            p.setSolution("");
                            p.setTotalScore(15);
                            p.setWrongInfoTemplet("当前“标题幻灯片”版式的背景格式未设置为“隐藏背景图形”");
                            // This point has no HasValues override, so an empty extraction keeps
                            // the template message above.
                            p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            //向data里添加该评分点的结果信息
                            data.Add(p.getResult());

                            //向总分里添加该评分点得分
                            totalScore += p.getUserScore();

                            //向wrongInfo里添加错误信息
                            foreach (var p0 in p.getWrongInfo())
                                wrongInfo.Add(p0);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点1.2.2异常!(" + e.Message + ")");
                        }
                    }
                    #endregion

                    #region 评分点1.3.1
                    try
                    {
                        // Only the East Asian and Latin typefaces of the level-1 title style are
                        // compared.
                        ScorePoint p = new ScorePoint("1.3.1", CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc, null, new List<string>() { "titleStyle_lvl1pPr_defRPr_ea_typeface", "titleStyle_lvl1pPr_defRPr_latin_typeface" }, CheckPrs.CheckMode.Equal));
                        p.setDescription("WPS演示.pptx中，所有幻灯片中的标题字体应设置为“黑体”");
                        p.setSolution("");
                        p.setTotalScore(15);
                        p.setWrongInfoTemplet("当前所有幻灯片中的标题字体未设置为“黑体”");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //向data里添加该评分点的结果信息
                        data.Add(p.getResult());

                        //向总分里添加该评分点得分
                        totalScore += p.getUserScore();

                        //向wrongInfo里添加错误信息
                        foreach (var p0 in p.getWrongInfo())
                            wrongInfo.Add(p0);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.3.2
                    try
                    {
                        // The compared key is the level-1 solid-fill sRGB value, and it is located
                        // through the "仅标题" name and title arguments rather than through the slide
                        // numbers named in the description.
                        ScorePoint p = new ScorePoint("1.3.2", CheckPrs.CheckShapePropertiesInSlideLayout(ref user_doc, ref answer_doc, null,"仅标题","", "title", new List<string>() { "标题" }, 1, new List<string>() { "sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_srgbClr_val" }, CheckPrs.CheckMode.Equal));
                        p.setDescription("WPS演示.pptx中，第2、4、6、8、10张幻灯片的标题字体颜色应设置RGB值“红色248、绿色192、蓝色165”");
                        p.setSolution("");
                        // This point and 2.1 carry 20 marks each; the other four carry 15.
                        p.setTotalScore(20);
                        p.setWrongInfoTemplet("当前第2、4、6、8、10张幻灯片的标题字体颜色RGB值不是“红色248、绿色192、蓝色165”");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!p.getUserData().HasValues) p.setWrongInfoTemplet("当前第2、4、6、8、10张幻灯片的标题字体颜色未修改");

                        //向data里添加该评分点的结果信息
                        data.Add(p.getResult());

                        //向总分里添加该评分点得分
                        totalScore += p.getUserScore();

                        //向wrongInfo里添加错误信息
                        foreach (var p0 in p.getWrongInfo())
                            wrongInfo.Add(p0);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.1
                    try
                    {
                        // The slide numbers are listed explicitly and passed with a false flag and
                        // Equal mode.
                        ScorePoint p = new ScorePoint("2.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 3,5,7,9}, false,CheckPrs.CheckMode.Equal));
                        p.setDescription("WPS演示.pptx中，第3、5、7、9张幻灯片的版式应设置为“节标题”");
                        p.setSolution("");
                        p.setTotalScore(20);
                        // Instead of fixed text, this template holds {key} and {userValue}
                        // placeholders.
                        p.setWrongInfoTemplet("当前第{key}张幻灯片的版式为“{userValue}”");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //向data里添加该评分点的结果信息
                        data.Add(p.getResult());

                        //向总分里添加该评分点得分
                        totalScore += p.getUserScore();

                        //向wrongInfo里添加错误信息
                        foreach (var p0 in p.getWrongInfo())
                            wrongInfo.Add(p0);
                    }
                    catch (Exception e)
                    {
                        // After the last point, the answer document is closed before the user
                        // document, inside the block where it was opened.
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    (answer_doc as OpenXmlPackage).Close();
                }

                (user_doc as OpenXmlPackage).Close();   //close 掉那些open过的文档
            }

            #region 包装结果

            // The data key is left out when no point finished, while Count is still written, as 0.
            if (data.HasValues)
                results.Add("data", data);


            // OpenDocErrors appears only when either OpenDoc call yielded errors.
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);

            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);

            // Score is always present, even when neither file could be opened.
            results.Add("Score", totalScore);

            //Count为评分点个数
            results.Add("Count", data.Count);

            //Style为显示风格
            results.Add("Style", "Table");

            #endregion

            // The instance field is returned as is rather than as a copy.
            return results;
        }
        #region 全局属性
            /// <summary>
            /// Check fills this object and returns it.
            /// </summary>
            JObject results=new JObject();          //最后返回结果
            /// <summary>
            /// Each element comes from one ScorePoint.getResult, and its size becomes Count.
            /// </summary>
            JArray data = new JArray();             //评分点数据
            /// <summary>
            /// This collects every error yielded by both OpenDoc calls.
            /// </summary>
            JArray openDocErrors = new JArray();    //打开文档错误
            /// <summary>
            /// This collects the ScorePoint wrong-info messages and the per-point exception
            /// messages, in point order.
            /// </summary>
            JArray wrongInfo = new JArray();        //错误信息
        #endregion
    }
}
