/*
 * Grades a student's PowerPoint work across three presentations and merges the outcomes into one
 * JSON result. For each presentation it opens the user file first, and opens the matching answer
 * file only if that handle is non-null. Each score point passes both documents, plus either a
 * property-key list or an extractor lambda, to a CheckPrs routine. The outcome is wrapped in a
 * ScorePoint with its description, maximum score and wrong-info template, and its result, score
 * and messages are appended to the shared fields. Both packages are closed and nulled before the
 * next presentation, and the fields are written into the results object at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;

namespace Ppt.Questions
{
    /// <summary>
    /// Holds the grading state for one Check run. Every collection below is filled while Check runs
    /// and is never cleared, so results from a second call on the same instance would pile up on
    /// the first.
    /// </summary>
    class question_149833
    {
        /// <summary>
        /// Running sum of getUserScore() over every score point whose try block completed. It is
        /// written to results as "Score", and stays 0 when no file could be opened.
        /// </summary>
        private double totalScore;

        /// <summary>
        /// Final object returned by Check. JObject.Add throws on a key that already exists, so the
        /// closing Add calls succeed only on the first run of Check for this instance.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One getResult() entry per completed score point, in the order the checks run. Its Count
        /// becomes the "Count" field, so failed or skipped points are not counted.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Collects every error yielded by Common.OpenDoc for any of the six files. It is emitted
        /// as "OpenDocErrors" only when non-empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds the wrong-info strings from each score point, plus one "评分点x.y异常!" line for each
        /// score point whose block threw.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// Each user and answer pair shares the same file name. They differ only by the folder path
        /// passed to Check.
        /// </summary>
        private const String user_file1 = "PPT1.pptx";
        private const String answer_file1 = "PPT1.pptx";
        private const String user_file2 = "PPT2.pptx";
        private const String answer_file2 = "PPT2.pptx";
        /// <summary>
        /// This third pair is the album presentation graded in section 3.
        /// </summary>
        private const String user_file3 = "相册.pptx";
        private const String answer_file3 = "相册.pptx";

        /// <summary>
        /// This handle is filled by Common.OpenDoc through ref and set back to null right after
        /// Close. A null value before a section means the file was not opened, and a null value
        /// after it means the file was already closed.
        /// </summary>
        private PresentationDocument user_doc1;
        private PresentationDocument answer_doc1;

        private PresentationDocument user_doc2;
        private PresentationDocument answer_doc2;

        private PresentationDocument user_doc3;
        private PresentationDocument answer_doc3;

        /// <summary>
        /// Returns a constant status string. It reads no input and opens no file.
        /// </summary>
        public String Availability()
        {
            return "available";
        }

        /// <summary>
        /// Reads only user_file_path and answer_file_path; source_file_path is not used here.
        /// Sections run in the order 1, 2, 3, each independent of the others, so a file that fails
        /// to open skips just that section's points. Maximum scores are 30, 25 and 45, for a total
        /// of 100.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            //user_file1:= PPT1.pptx answer_file1:= PPT1.pptx
            foreach (var error in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                // Errors are collected rather than thrown, so the remaining presentations are
                // still graded.
                openDocErrors.Add(error);
            }

            // A null handle means the user file did not open. In that case no answer file is
            // opened and none of points 1.1 to 1.4 appears in data.
            if (user_doc1 != null)
            {
                //打开标准文件
                foreach (var error in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                {
                    openDocErrors.Add(error);
                }

                // A missing answer file also skips every point of this section. The user package
                // is still closed below.
                if (answer_doc1 != null)
                {
                    // Each score point sits in its own try block. An exception, such as int.Parse
                    // failing inside an extractor, then only adds an error line and lets the next
                    // point run.
                    try
                    {
                        // Checks the background of slide 1 (the list holds 1-based slide numbers)
                        // under the key "1_image_hash" in Equal mode. The comparison itself is
                        // done inside CheckPrs.
                        var ScorePoint1 = new ScorePoint("1.1", 
                            Ppt.CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc1,
                             ref answer_doc1,
                             new List<int>() { 1 },
                            new List<string>() { "1_image_hash" },
                            CheckPrs.CheckMode.Equal));
                        // The ScorePoint is constructed from the check outcome before these
                        // setters run. The setters only configure how that outcome is reported and
                        // scored.
                        ScorePoint1.setDescription("PPT1.pptx中，第1张幻灯片中应将图片“封面背景.jpg”设置为幻灯片的背景");
                        ScorePoint1.setSolution("");
                        // This point is worth 10 marks. Section 1 totals 10 + 5 + 10 + 5 = 30.
                        ScorePoint1.setTotalScore(10);
                        ScorePoint1.setWrongInfoTemplet("第1张幻灯片的背景未设置为图片“封面背景.jpg”。");
                        ScorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // Every block appends in the same order: the result goes to data, the
                        // score to totalScore, then each wrong-info string to wrongInfo.
                        data.Add(ScorePoint1.getResult());
                        totalScore += ScorePoint1.getUserScore();
                        foreach (string info in ScorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // Keeps the exception message, so the output shows why this point has no
                        // entry in data and added nothing to the score.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // （2）在PPT1.pptx中，在第1张幻灯片中删除图片的原始背景,重设图片的大小和方向
                        var ScorePoint2 = new ScorePoint("1.2", Ppt.CheckPrs.CheckOpenXmlElementProperties(ref user_doc1,
                            ref answer_doc1,
                            new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) => 
                            {
                                // Extractor that turns a document's first-slide picture size into
                                // two boolean flags. It returns flags rather than raw sizes, so
                                // the comparison is made on those flags.
                                JObject jObject = new JObject();
                                //GetProperties
                                JObject result = new JObject();
                                // Asks GetPicturePropertiesInSlide for the picture extent on slide
                                // 1. The four numeric arguments are passed through unchanged.
                                result = GetPrs.GetPicturePropertiesInSlide(
                                                ref doc,
                                                1,
                                                0,
                                                0,
                                                15340000,
                                                6858000,
                                                new List<string> { "pic_spPr_xfrm_ext_cx", "pic_spPr_xfrm_ext_cy" });
                                // If either key is absent, the object stays empty, and that empty
                                // object is what gets compared.
                                if (result["pic_spPr_xfrm_ext_cx"] != null && result["pic_spPr_xfrm_ext_cy"] != null)
                                {
                                    // int.Parse throws on a value that is not an integer or is
                                    // outside the Int32 range. The exception lands in this point's
                                    // catch block.
                                    int cx = int.Parse(result["pic_spPr_xfrm_ext_cx"].ToString());
                                    int cy = int.Parse(result["pic_spPr_xfrm_ext_cy"].ToString());

                                    // Both flags become true for any size other than 2415704 ×
                                    // 5080000. For example, cx = 2415704 with cy = 5000000 still
                                    // gives true, and only that exact pair gives false.
                                    if (cx != 2415704 || cy != 5080000)
                                    {
                                        jObject.Add("cx", true);
                                        jObject.Add("cy", true);
                                    }
                                    else
                                    {
                                        jObject.Add("cx", false);
                                        jObject.Add("cy", false);
                                    }
                                }
                                return jObject;
                            }), 
                            null,
                        CheckPrs.CheckMode.Equal));
                        // This point is worth 5 marks. Its outcome depends only on the flags built
                        // by the extractor above.
                        ScorePoint2.setDescription("PPT1.pptx中，第1张幻灯片中的图片及其大小应“重设”");
                        ScorePoint2.setSolution("");
                        ScorePoint2.setTotalScore(5);
                        ScorePoint2.setWrongInfoTemplet("未重设第1张幻灯片的图片及其大小");
                        ScorePoint2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(ScorePoint2.getResult());
                        totalScore += ScorePoint2.getUserScore();
                        foreach (string info in ScorePoint2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    // Same slide as 1.2, but read through CheckPicturePropertiesInSlide with one
                    // key naming the background-removal element inside the image's extension list.
                    try
                    {
                        // （2）在PPT1.pptx中，在第1张幻灯片中删除图片的原始背景,重设图片的大小和方向
                        var ScorePoint3 = new ScorePoint("1.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc1,
                            ref answer_doc1,
                            1,
                            0,
                            0,
                            13340000,
                            6858000,
                            new List<string>() { "pic_blipFill_blip_extLst_ext0_imgProps_imgLayer_imgEffect_backgroundRemoval" },
                            CheckPrs.CheckMode.Equal));
                        // This point is worth 10 marks.
                        ScorePoint3.setDescription("PPT1.pptx中，第1张幻灯片中的图片背景应删除");
                        ScorePoint3.setSolution("");
                        ScorePoint3.setTotalScore(10);
                        ScorePoint3.setWrongInfoTemplet("未删除第1张幻灯片中的图片的背景。");
                        ScorePoint3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(ScorePoint3.getResult());
                        totalScore += ScorePoint3.getUserScore();
                        foreach (string info in ScorePoint3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Second extractor on slide 1. It works like 1.2 but reads the picture
                        // offset, and passes a different third numeric argument.
                        var ScorePoint4 = new ScorePoint("1.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1,
                            ref answer_doc1,
                            new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) => 
                            {
                                JObject jObject = new JObject();
                                //GetProperties
                                JObject result = new JObject();
                                result = GetPrs.GetPicturePropertiesInSlide(
                                                ref doc,
                                                1,
                                                0,
                                                0,
                                                12440000,
                                                6858000,
                                                new List<string> { "pic_spPr_xfrm_off_x", "pic_spPr_xfrm_off_y" });
                                if (result["pic_spPr_xfrm_off_x"] != null && result["pic_spPr_xfrm_off_y"] != null)
                                {
                                    // Parsing the offsets can throw in the same way as the size
                                    // values in 1.2.
                                    int x = int.Parse(result["pic_spPr_xfrm_off_x"].ToString());
                                    int y = int.Parse(result["pic_spPr_xfrm_off_y"].ToString());

                                    // Any offset other than (9360966, 755973) sets both x and y to
                                    // true. Only that exact position gives false for both.
                                    if (x != 9360966 || y != 755973)
                                    {
                                        jObject.Add("x", true);
                                        jObject.Add("y", true);
                                    }
                                    else
                                    {
                                        jObject.Add("x", false);
                                        jObject.Add("y", false);
                                    }
                                }
                                return jObject;
                            }),
                            null,
                        CheckPrs.CheckMode.Equal));
                        // This point is worth 5 marks. Once it has run, section 1 has no more
                        // checks.
                        ScorePoint4.setDescription("PPT1.pptx中，第1张幻灯片中应适当调整图片的位置");
                        ScorePoint4.setSolution("");
                        ScorePoint4.setTotalScore(5);
                        ScorePoint4.setWrongInfoTemplet("第1张幻灯片中未适当调整图片的位置");
                        ScorePoint4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(ScorePoint4.getResult());
                        totalScore += ScorePoint4.getUserScore();
                        foreach (string info in ScorePoint4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // Still inside the answer-document branch, so the answer package is closed
                        // next.
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }
                    ((OpenXmlPackage)answer_doc1).Close();
                    // The answer package is closed before the user package, and only on the branch
                    // where it was opened.
                    answer_doc1 = null;
                }

                ((OpenXmlPackage)user_doc1).Close();
                // This line is reached even when score points threw, because each exception is
                // caught inside its own block. The null makes the handle reusable for a later
                // call.
                user_doc1 = null;
            }


            //user_file2:= PPT2.pptx answer_file2:= PPT2.pptx
            foreach (var error in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
            {
                openDocErrors.Add(error);
            }
            // Section 2 follows the same open, check, close pattern, with four points worth 10, 5,
            // 5 and 5.
            if (user_doc2 != null)
            {
                //打开标准文件
                foreach (var error in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2))
                {
                    openDocErrors.Add(error);
                }
                // A missing answer file skips 2.1 to 2.4 while still closing the user package.
                if (answer_doc2 != null)
                {
                    // Slide 6 is hard-coded as the last slide of the “第1部分” section. The section
                    // list in the file is not consulted.
                    try
                    {
                        //  (1)在PPT2.pptx的“第1部分”节的最后一张幻灯片中插入图片“表格背景.jpg”。
                        var ScorePoint1 = new ScorePoint("2.1", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc2,
                            ref answer_doc2,
                            6,
                            0,
                            0,
                            12192000,
                            6858000,
                            new List<string>() { "image_hash" },
                            CheckPrs.CheckMode.CheckImage));
                        // The solution text "同上。" is the same for all four points of this section.
                        ScorePoint1.setDescription("PPT2.pptx中，“第1部分”节的最后一张幻灯片中应插入图片“表格背景.jpg”");
                        ScorePoint1.setSolution("同上。");
                        ScorePoint1.setTotalScore(10);
                        ScorePoint1.setWrongInfoTemplet("节“第1部分”的最后一张幻灯片中未插入图片“表格背景.jpg”。");
                        ScorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(ScorePoint1.getResult());
                        totalScore += ScorePoint1.getUserScore();
                        foreach (string info in ScorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    // Uses the same slide and numeric arguments as 2.1; only the key list and mode
                    // change. At 360000 EMU per centimetre, 1.4 cm × 1 cm is 504000 × 360000 EMU,
                    // but the values compared are whatever the answer file holds.
                    try
                    {
                        //       (2)将图片“表格背景.jpg”的宽度设置为1.4厘米，将其高度设置为1厘米。
                        var ScorePoint2 = new ScorePoint("2.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc2,
                            ref answer_doc2,
                            6,
                            0,
                            0,
                            12192000,
                            6858000,
                            new List<string>() { "pic_spPr_xfrm_ext_cy", "pic_spPr_xfrm_ext_cx" },
                            CheckPrs.CheckMode.Equal));
                        ScorePoint2.setDescription("PPT2.pptx中，图片“表格背景.jpg”的“高度”应设置为“1厘米”，“宽度”应设置为“1.4厘米”");
                        ScorePoint2.setSolution("同上。");
                        ScorePoint2.setTotalScore(5);
                        ScorePoint2.setWrongInfoTemplet("图片高度未设置为1厘米,或者宽度未设置未1.4厘米");
                        ScorePoint2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(ScorePoint2.getResult());
                        totalScore += ScorePoint2.getUserScore();
                        foreach (string info in ScorePoint2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }

                    // Only the horizontal offset key is checked, in Equal mode. 23.3 cm is 8388000
                    // EMU.
                    try
                    {
                        //      (3)以幻灯片左上角为基准点，将图片“表格背景.jpg”的水平位置设置为“左上角”，水平距离设置为“23.3厘米”。
                        var ScorePoint3 = new ScorePoint("2.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc2,
                            ref answer_doc2,
                            6,
                            0,
                            0,
                            12192000,
                            6858000,
                            new List<string>() { "pic_spPr_xfrm_off_x" },
                            CheckPrs.CheckMode.Equal));
                        ScorePoint3.setDescription("PPT2.pptx中，图片“表格背景.jpg”的“水平位置”应设置为从“左上角”“23.3厘米”");
                        ScorePoint3.setSolution("同上。");
                        ScorePoint3.setTotalScore(5);
                        ScorePoint3.setWrongInfoTemplet("“第1部分”节的最后一张幻灯片中未插入图片“表格背景.jpg”，或者图片距幻灯片左上角水平距离不是23.3厘米。");
                        ScorePoint3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(ScorePoint3.getResult());
                        totalScore += ScorePoint3.getUserScore();
                        foreach (string info in ScorePoint3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }

                    // The vertical offset is checked through an extractor so that a tolerance can
                    // replace exact equality.
                    try
                    {
                        //      (4)以幻灯片左上角为基准点，将图片“表格背景.jpg”的垂直位置设置为“左上角”，垂直距离设置为“17.33厘米”。
                        var ScorePoint4 = new ScorePoint("2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2,
                            ref answer_doc2,
                            new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) => 
                            {
                                JObject jObject = new JObject();
                                //GetProperties
                                JObject result = new JObject();
                                // Reads the offset of the picture on slide 6 with the same numeric
                                // arguments as 2.1 to 2.3.
                                result = GetPrs.GetPicturePropertiesInSlide(
                                                ref doc,
                                                6,
                                                0,
                                                0,
                                                12192000,
                                                6858000,
                                                new List<string> { "pic_spPr_xfrm_off_y" });
                                // If no offset is found, the object stays empty and no flag is
                                // written.
                                if (result["pic_spPr_xfrm_off_y"] != null)
                                {
                                    int y = int.Parse(result["pic_spPr_xfrm_off_y"].ToString());
                                    // The target is an open interval around 6238800 EMU (17.33 cm
                                    // × 360000). Values from 6238701 to 6238899 pass, while
                                    // 6238700 and 6238900 do not.
                                    if (y > (6238800 - 100) && y < (6238800 + 100))
                                    {
                                        jObject.Add("pic_spPr_xfrm_off_y", true);
                                    }
                                    else
                                    {
                                        // Any out-of-range value gives false under the same key,
                                        // so the comparison sees a flag rather than the raw
                                        // offset.
                                        jObject.Add("pic_spPr_xfrm_off_y", false);
                                    }
                                }
                                return jObject;
                            }),
                            null,
                        CheckPrs.CheckMode.Equal));
                        ScorePoint4.setDescription("PPT2.pptx中，图片“表格背景.jpg”的“垂直位置”应设置为从“左上角”“17.33厘米”");
                        ScorePoint4.setSolution("同上。");
                        ScorePoint4.setTotalScore(5);
                        ScorePoint4.setWrongInfoTemplet("“第1部分”节的最后一张幻灯片中未插入图片“表格背景.jpg”，或者图片距幻灯片左上角垂直距离不是17.33厘米。");
                        ScorePoint4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(ScorePoint4.getResult());
                        totalScore += ScorePoint4.getUserScore();
                        foreach (string info in ScorePoint4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }


                    ((OpenXmlPackage)answer_doc2).Close();
                    // The answer package is closed first, then the user package. This mirrors
                    // section 1.
                    answer_doc2 = null;
                }

                ((OpenXmlPackage)user_doc2).Close();
                // Clearing the handle keeps the null check meaningful if the field is read again.
                user_doc2 = null;
            }

            //user_file3:= 相册.pptx
            foreach (var error in Common.OpenDoc(user_file_path, user_file3, ref user_doc3))
            {
                openDocErrors.Add(error);
            }
            // Section 3 grades the album file with five points, worth 10, 5, 10, 10 and 10.
            if (user_doc3 != null)
            {
                //打开标准文件
                foreach (var error in Common.OpenDoc(answer_file_path, answer_file3, ref answer_doc3))
                {
                    openDocErrors.Add(error);
                }
                // Points 3.1 to 3.5 all need both packages open.
                if (answer_doc3 != null)
                {
                    try
                    {
                        // (1)应创建相册幻灯片并包含“Image2.jpg～Image9.jpg”这8张图片，
                        var ScorePoint1 = new ScorePoint("3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc3,
                            ref answer_doc3,
                            new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                            {
                                // Extractor that collects the description of every picture in the
                                // album and emits them in sorted order.
                                JObject jObject = new JObject();
                                // Holds one entry per picture, and an entry can be null.
                                var picTitles = new List<string> { };

                                int index = 0;
                                // Walks the package's SlideParts rather than the SlideIdList
                                // order. The later sort makes that order irrelevant.
                                foreach (var slide_part in doc.PresentationPart.SlideParts)
                                {
                                    // Descendants finds pictures anywhere in the slide tree,
                                    // including pictures nested in groups.
                                    IEnumerable<DocumentFormat.OpenXml.Presentation.Picture> pictures = slide_part.Slide.Descendants<DocumentFormat.OpenXml.Presentation.Picture>();
                                    if (pictures.Any())
                                    {
                                        foreach (var pic in pictures)
                                        {
                                            var pic_title = pic.NonVisualPictureProperties?.NonVisualDrawingProperties?.Description?.ToString();  //只评幻灯片中图片的描述，该描述来自PowerPoint中。
                                            picTitles.Add(pic_title);
                                        }
                                    }
                                    // Counts every picture, including those whose description is
                                    // null.
                                    index += pictures.Count();
                                }
                                // Sort uses the default string comparer, which places null entries
                                // first and orders the rest by culture-sensitive comparison.
                                picTitles.Sort();
                                // Exactly eight pictures are required. With 7 or 9 pictures the
                                // object holds only "pictrue": false and no names.
                                if (index != 8)
                                {
                                    jObject.Add("pictrue", false);
                                }
                                else
                                {
                                    int i = 1;
                                    foreach (var t in picTitles)
                                    {
                                        // Keys run from Image_1 to Image_8 in sorted order. Names
                                        // are therefore compared by rank, whichever slide each
                                        // picture sits on.
                                        jObject.Add("Image_" + i.ToString(), t);
                                        i++;
                                    }
                                }

                                return jObject;
                            }),
                            null,
                        CheckPrs.CheckMode.Equal));
                        // This point is worth 10 marks.
                        ScorePoint1.setDescription("PPT3.pptx中，应创建相册幻灯片并包含“Image2.jpg～Image9.jpg”这8张图片");
                        ScorePoint1.setSolution("");
                        ScorePoint1.setTotalScore(10);
                        ScorePoint1.setWrongInfoTemplet("相册幻灯片中没有8张图片，或者未包含“Image2.jpg～Image9.jpg”这8张图片");
                        ScorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(ScorePoint1.getResult());
                        totalScore += ScorePoint1.getUserScore();
                        foreach (string info in ScorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        //       (2)4张图片在相同幻灯片页中。
                        var ScorePoint2 = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc3,
                            ref answer_doc3,
                            new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                            {
                                // Extractor that reports, for slide positions 2 and 3, how many
                                // pictures each slide contains.
                                JObject jObject = new JObject();

                                // Starts as an empty list, so a presentation without a SlideIdList
                                // yields an empty object rather than a null dereference.
                                IEnumerable<SlideId> slideid = new List<SlideId>();

                                // These are 1-based positions in the SlideIdList, so slide 1 is
                                // not checked by this point.
                                List<int> slideIndex = new List<int>();
                                slideIndex.Add(2);
                                slideIndex.Add(3);

                                if (doc.PresentationPart.Presentation.SlideIdList != null)
                                {
                                    slideid = doc.PresentationPart.Presentation.SlideIdList.Elements<SlideId>();
                                }

                                foreach (var i in slideIndex)
                                {
                                    // Skips positions past the end of the list. For example, a
                                    // two-slide file only checks position 2.
                                    if (i <= slideid.Count())
                                    {
                                        string relId = "";
                                        // ElementAt(i - 1) turns the 1-based position into a
                                        // 0-based index. The relationship id is then used to find
                                        // the slide part.
                                        relId = (string)slideid.ElementAt(i - 1).RelationshipId;
                                        if (relId.Length > 0)
                                        {
                                            // GetPartById resolves the relationship, and the
                                            // result is cast to SlidePart. Pictures are counted
                                            // across that slide's whole tree.
                                            IEnumerable<DocumentFormat.OpenXml.Presentation.Picture> pictures = ((DocumentFormat.OpenXml.Packaging.SlidePart)doc.PresentationPart.GetPartById(relId)).Slide.Descendants<DocumentFormat.OpenXml.Presentation.Picture>();
                                            // A slide without pictures adds no key, so its entry
                                            // is absent rather than 0.
                                            if (pictures.Any())
                                            {
                                                //写入字段名的格式
                                                jObject.Add((i).ToString(), pictures.Count());
                                            }
                                        }
                                    }
                                }
                                return jObject;
                            }),
                            null,
                        CheckPrs.CheckMode.Equal));
                        ScorePoint2.setDescription("PPT3.pptx中，应设置为每张幻灯片“4张”图片");
                        ScorePoint2.setSolution("");
                        ScorePoint2.setTotalScore(5);
                        // The template contains a {key} placeholder, and the extractor writes its
                        // keys as "2" and "3".
                        ScorePoint2.setWrongInfoTemplet("第{key}张幻灯片中未设置4张图片");
                        ScorePoint2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(ScorePoint2.getResult());
                        totalScore += ScorePoint2.getUserScore();
                        foreach (string info in ScorePoint2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // （3）每张幻灯页的“相框形状”统一为“居中矩形阴影”（在线媒体相册中不修改）。
                        var ScorePoint3 = new ScorePoint("3.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc3,
                            ref answer_doc3,
                            new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                            {
                                // Extractor that gathers frame and shadow properties of the
                                // pictures on slides 2 and 3.
                                JObject jObject = new JObject();
                                // This object is replaced on each iteration. Each slide's
                                // properties end up nested under its position, as in {"2": {...},
                                // "3": {...}}.
                                JObject result = new JObject();
                                List<string> picTitles = new List<string>();
                                var slideIndex = new List<int>();

                                // Uses the same two positions as 3.2, passed to
                                // GetPicturePropertiesInSlide as the slide argument.
                                slideIndex.Add(2);
                                slideIndex.Add(3);

                                foreach (var i in slideIndex)
                                {
                                    // Requests the same five keys for each slide: the preset
                                    // geometry, plus the outer shadow's blur radius, alignment,
                                    // colour and alpha.
                                    result = GetPrs.GetPicturePropertiesInSlide(
                                               ref doc,
                                               i,
                                               0,
                                               0,
                                               12192000,
                                               6858000,
                                               new List<string>()
                                               {
                                                   "pic_spPr_prstGeom_prst",
                                                   "pic_spPr_effectLst_outerShdw_blurRad",
                                                   "pic_spPr_effectLst_outerShdw_algn",
                                                   "pic_spPr_effectLst_outerShdw_srgbClr_val",
                                                   "pic_spPr_effectLst_outerShdw_srgbClr_alpha_val"
                                               }
                                               );
                                    // The two positions are distinct, so this Add never meets a
                                    // duplicate key.
                                    jObject.Add(i.ToString(), result);
                                }
                                return jObject;
                            }),
                            null,
                        CheckPrs.CheckMode.Equal));
                        // This point is worth 10 marks. The whole nested object is compared in
                        // Equal mode.
                        ScorePoint3.setDescription("PPT3.pptx中，“相框形状”应设置为“居中矩形阴影”");
                        ScorePoint3.setSolution("");
                        ScorePoint3.setTotalScore(10);
                        ScorePoint3.setWrongInfoTemplet("““相框形状”未设置为“居中矩形阴影”");
                        ScorePoint3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(ScorePoint3.getResult());
                        totalScore += ScorePoint3.getUserScore();
                        foreach (string info in ScorePoint3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }

                    // Checks slide 1 with the arguments "", "ctrTitle", the list { "标题" } and 1,
                    // reading the key "1_sp". All of them are passed through to
                    // CheckShapePropertiesInSlide unchanged.
                    try
                    {
                        // (4)相册标题设置为“六、图片欣赏”。
                        var ScorePoint4 = new ScorePoint("3.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc3,
                               ref answer_doc3,
                               new List<int>() { 1 },
                               "",
                               "ctrTitle",
                               new List<string>() { "标题" },
                               1,
                               new List<string>() { "1_sp" },
                               CheckPrs.CheckMode.Equal));
                        ScorePoint4.setDescription("PPT3.pptx中，“相册标题”应设置为“六、图片欣赏”");
                        ScorePoint4.setSolution("");
                        ScorePoint4.setTotalScore(10);
                        // The template holds a {refValue} placeholder rather than fixed title
                        // text.
                        ScorePoint4.setWrongInfoTemplet("第1张幻灯片的标题未设置为“{refValue}”");
                        ScorePoint4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(ScorePoint4.getResult());
                        totalScore += ScorePoint4.getUserScore();
                        foreach (string info in ScorePoint4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }

                    // This point passes when a document is present, and its extractor reads
                    // nothing from that document.
                    try
                    {
                        // (5)将制作的相册保存为“相册.pptx”。
                        var ScorePoint5 = new ScorePoint("3.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc3,
                            ref answer_doc3,
                            new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                            {
                                // Yields {"doc": true} whenever the extractor receives a non-null
                                // document. This block runs only after user_doc3 opened, so a
                                // missing album file shows up as no section 3 entries rather than
                                // a false flag here.
                                JObject jObject = new JObject();

                                if (doc != null)
                                {
                                    jObject.Add("doc", true);
                                }
                                else
                                {
                                    jObject.Add("doc", false);
                                }
                                return jObject;
                            }),
                            null,
                        CheckPrs.CheckMode.Equal));
                        // This point is worth 10 marks.
                        ScorePoint5.setDescription("PPT3.pptx中，包含相册的演示文稿以“相册.pptx”为文件名");
                        ScorePoint5.setSolution("");
                        ScorePoint5.setTotalScore(10);
                        ScorePoint5.setWrongInfoTemplet("未包含“相册.pptx”文件");
                        ScorePoint5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(ScorePoint5.getResult());
                        totalScore += ScorePoint5.getUserScore();
                        foreach (string info in ScorePoint5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
                    }

                    ((OpenXmlPackage)answer_doc3).Close();
                    // This line is reached only on the branch where the answer package was opened.
                    answer_doc3 = null;
                }
                ((OpenXmlPackage)user_doc3).Close();
                // This is the last package closed. After it, every handle field is null again.
                user_doc3 = null;
            }

            // Keys are added only when they have content, so "data" is omitted if no score point
            // completed.
            if (data.HasValues)
            {
                results.Add("data", data);
            }

            // Nothing is reported when every file opened without error.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score, Count and Style are always present. With no files opened they read 0, 0 and
            // "Table".
            results.Add("Score", totalScore);
            // Count is the number of completed score points, not the 13 defined. For example, a
            // missing PPT2.pptx leaves at most 9.
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
