/*
 * Grades PowerPoint files against JSON rules. Calc parses an array of {file, rules} entries, opens
 * each file read-only through OpenFile, and passes every rule object to DispatchCalc. DispatchCalc
 * reads the rule's key, score and wrongInfo into curScore and curWrong, then calls the one Check
 * method that matches the key. Each Check method inspects the presentation held in doc and returns
 * true or false. DealResult then adds curScore to totalScore or appends curWrong to wrongInfo, and
 * clears both per-rule fields. Calc closes each file before moving to the next entry, and GetScore
 * and GetWrongInfo expose the totals, which nothing in this class resets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Drawing = DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using CS = DocumentFormat.OpenXml.Packaging;
using P14 = DocumentFormat.OpenXml.Office2010.PowerPoint;
using Dgm = DocumentFormat.OpenXml.Drawing.Diagrams;

namespace ZalbeTo
{
    class Ppt
    {
        /// <summary>
        /// Running sum of the scores of passed rules, across every file of every Calc call on this
        /// instance; nothing in the class sets it back to zero.
        /// </summary>
        float totalScore;
        /// <summary>
        /// Score of the rule now being evaluated. DispatchCalc sets it before calling a check, and
        /// DealResult adds it to totalScore only on a pass and then resets it to 0.
        /// </summary>
        float curScore;
        /// <summary>
        /// Message of the rule now being evaluated. DealResult appends it to wrongInfo when the
        /// check fails, unless it is empty, and then clears it.
        /// </summary>
        string curWrong = "";
        /// <summary>
        /// The presentation now open. Every Check method reads it, so checks are only valid between
        /// a successful OpenFile and the close at the end of that file's rules in Calc.
        /// </summary>
        PresentationDocument doc;
        /// <summary>
        /// Collects, in order, the messages for failed rules, missing or unreadable files, rule
        /// exceptions and close failures.
        /// </summary>
        List<string> wrongInfo = new List<string>();

        public float GetScore()
        {
            return totalScore;
        }

        /// <summary>
        /// Returns the list object itself rather than a copy, so anything the caller adds to or
        /// removes from it changes this instance's results.
        /// </summary>
        public List<string> GetWrongInfo()
        {
            return wrongInfo;
        }

        /// <summary>
        /// 获得指定的幻灯片
        /// </summary>
        private Slide GetSlide(int slideOrder)
        {
            // Positions are 1-based and follow the presentation's slide id list, which is show
            // order, not the order of parts in the package. For example, slideOrder 3 takes the
            // third SlideId, then its relationship id, then the SlidePart behind it. A position
            // above the slide count returns null, while 0 or a negative value makes ElementAt
            // throw, which Calc records as an exception entry.
            IEnumerable<SlideId> slideIds = doc.PresentationPart.Presentation.SlideIdList.Elements<SlideId>();
            if (slideIds.Count() < slideOrder)
            {
                return null;
            }
            string slideId = slideIds.ElementAt<SlideId>(slideOrder - 1).RelationshipId;
            SlidePart slidePart = (SlidePart)doc.PresentationPart.GetPartById(slideId);
            if (slidePart == null)
            {
                return null;
            }
            else
            {
                return slidePart.Slide;
            }
        }

        /// <summary>
        /// 获得最后一页幻灯片
        /// </summary>
        private Slide GetLastSlide()
        {
            IEnumerable<SlideId> slideIds = doc.PresentationPart.Presentation.SlideIdList.Elements<SlideId>();
            // Takes the final SlideId in show order. An empty slide list makes ElementAt receive
            // -1 and throw.
            string slideId = slideIds.ElementAt(slideIds.Count() - 1).RelationshipId;
            SlidePart slidePart = (SlidePart)doc.PresentationPart.GetPartById(slideId);
            if (slidePart == null)
            {
                return null;
            }
            else
            {
                return slidePart.Slide;
            }
        }

        /// <summary>
        /// 获得指定的单元格
        /// </summary>
        private Drawing.TableCell GetCell(Drawing.Table tbl, int rowOrder, int colOrder)
        {
            // Row and column are 1-based. A row beyond the table makes ElementAt throw, while a
            // column beyond the row returns null, so callers' null checks only cover the column
            // case.
            Drawing.TableRow tr = tbl.Elements<Drawing.TableRow>().ElementAt(rowOrder - 1);
            if (tr.Elements<Drawing.TableCell>().Count() < colOrder)
            {
                return null;
            }
            else
            {
                return tr.Elements<Drawing.TableCell>().ElementAt(colOrder - 1);
            }
        }

        /// <summary>
        /// 开始根据规则 对文件进行打分
        /// </summary>
        public void Calc(string rules, string rootPath)
        {
            // The rules text must be a JSON array whose elements are objects. A top-level value
            // that is not an array fails the cast here, outside any try, so the exception reaches
            // Calc's caller.
            JArray arr = (JArray)JsonConvert.DeserializeObject(rules);
            foreach (JToken file in arr)
            {
                JObject fileObj = (JObject)file;
                // Entries lacking either "file" or "rules" are skipped without any message.
                if (fileObj["file"] != null && fileObj["rules"] != null)
                {
                    string filename = fileObj["file"].ToString();
                    // When the file cannot be opened, OpenFile has already logged why, and none of
                    // that file's rules run or add their own messages.
                    if (this.OpenFile(filename, rootPath))
                    {
                        foreach (JToken item in (JArray)fileObj["rules"])
                        {
                            JObject r = (JObject)item;
                            // Each rule gets its own try, so one malformed rule or unexpected
                            // document shape does not stop the remaining rules of the file.
                            try
                            {
                                this.DispatchCalc(r);
                            }
                            catch (Exception e)
                            {
                                // The exception skips DealResult, so the rule's score is not
                                // added. The rule's own wrongInfo is logged together with the
                                // exception message instead, and the next DispatchCalc overwrites
                                // the curScore and curWrong that were left behind.
                                wrongInfo.Add(r["wrongInfo"] + "(该评分点异常: " + e.Message+")");
                            }
                        }
                        // The file is closed once all its rules have run, and doc is cleared, so
                        // the next entry's checks cannot read the previous file.
                        if (doc != null)
                        {
                            try {
                                doc.Close();
                                doc = null;
                            } catch {
                                // If Close throws, doc is not set to null and the message asks the
                                // user to restart the program.
                                wrongInfo.Add("关闭文件失败！请重启软件！");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        private bool OpenFile(string filename, string rootPath)
        {
            // Plain string concatenation, so rootPath must already end with a directory separator.
            // For example, "root\" and "a.pptx" give "root\a.pptx".
            filename = rootPath + filename;
            if (!File.Exists(filename))
            {
                wrongInfo.Add("文件“" + filename + "”不存在；");
                return false;
            }
            FileInfo fileInfo = new FileInfo(filename);
            // A zero-byte file is reported as empty instead of being handed to the Open XML
            // reader.
            if (fileInfo.Length == 0)
            {
                wrongInfo.Add("文件“" + filename + "”内容为空；");
                return false;
            }
            try
            {
                // The second argument false opens the package read-only, so the checks cannot
                // change the graded file.
                this.doc = PresentationDocument.Open(filename, false);
            }
            catch (Exception e)
            {
                // On failure doc is not assigned here, so the return value reflects whatever doc
                // already held.
                wrongInfo.Add("文件“" + filename + "”读取失败，请检查文件后重试，错误详情:" + e.Message);
            }
            return this.doc != null;
        }

        /// <summary>
        /// 处理规则返回的结果
        /// </summary>
        private void DealResult(bool result)
        {
            // A pass adds the pending rule score. A fail adds no score, and its message is logged
            // only when the rule supplied a non-empty one.
            if (result)
            {
                totalScore += curScore;
            }
            else
            {
                if (curWrong != "")
                {
                    wrongInfo.Add(curWrong);
                }
            }
            // 恢复初始值
            curScore = 0;
            // Both per-rule fields are cleared so that a later rule cannot reuse this rule's score
            // or message.
            curWrong = "";
        }

        /// <summary>
        /// 分发打分规则
        /// </summary>
        private void DispatchCalc(JObject r)
        {
            // The key, score and wrongInfo fields are mandatory for every rule. If one is missing,
            // ToString is called on null and throws, and Calc then logs an exception entry. The
            // score is parsed as a float, so fractional scores such as "2.5" are accepted.
            string key = r["key"].ToString();
            curScore = float.Parse(r["score"].ToString());
            curWrong = r["wrongInfo"].ToString();
            // Keys are compared exactly and case-sensitively. A key that matches no branch neither
            // calls DealResult nor logs anything, so the rule silently earns nothing.
            if (key == "slideTitle")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                string title = r["title"].ToString();
                this.DealResult(this.CheckSlideTitle(slideOrder, title));
            }
            else if (key == "indentLevel")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                string text = r["text"].ToString();
                string level = r["level"].ToString();
                this.DealResult(this.CheckIndentLevel(slideOrder, text, level));
            }
            else if (key == "layout")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                string layout = r["layout"].ToString();
                this.DealResult(this.CheckSlideLayout(slideOrder, layout));
            }
            else if (key == "design")
            {
                // Every design field is optional. An empty themeName means any theme not named
                // like the default passes, slideOrder 0 means no slide is used, and
                // slideMasterOrder 0 selects the first master.
                string themeName = r["themeName"] == null ? "" : r["themeName"].ToString();
                int slideOrder = r["slideOrder"] == null ? 0 : int.Parse(r["slideOrder"].ToString());
                int slideMasterOrder = r["slideMasterOrder"] == null ? 0 : int.Parse(r["slideMasterOrder"].ToString());
                this.DealResult(this.CheckDesign(themeName, slideOrder, slideMasterOrder));
            }
            else if (key == "table")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                int rowNum = int.Parse(r["rowNum"].ToString());
                int colNum = int.Parse(r["colNum"].ToString());
                this.DealResult(this.CheckTable(slideOrder, rowNum, colNum));
            }
            else if (key == "smartArt")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                string textList = r["textList"].ToString();
                this.DealResult(this.CheckSmartArt(slideOrder, textList));
            }
            else if (key == "smartArtReplacement")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                int smartArtNumber = int.Parse(r["smartArtNumber"].ToString());
                int categoryCounts = int.Parse(r["categoryCounts"].ToString());
                string type1 = r["type1"].ToString();
                string priority1 = r["priority1"].ToString();
                // type2 and priority2 start as copies of type1 and priority1. For a one-category
                // rule, the layout's first category is therefore compared against the same
                // expected pair twice.
                string type2 = r["type1"].ToString();
                string priority2 = r["priority1"].ToString();
                // Only a rule declaring exactly two categories reads type2 and priority2. Any
                // other count keeps the copied values.
                if (categoryCounts == 2)
                {
                    type2 = r["type2"].ToString();
                    priority2 = r["priority2"].ToString();
                }
                this.DealResult(this.CheckSmartArt(slideOrder, smartArtNumber, categoryCounts, type1, priority1, type2, priority2));
            }
            else if (key == "showSettings")
            {
                string name = r["name"].ToString();
                string idList = r["idList"].ToString();
                this.DealResult(this.CheckShowSettings(name, idList));
            }
            else if (key == "slideCount")
            {
                int type = int.Parse(r["type"].ToString());
                int count = int.Parse(r["count"].ToString());
                this.DealResult(this.CheckSlideCount(type, count));
            }
            else if (key == "saType")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                string type = r["type"].ToString();
                this.DealResult(this.CheckSAType(slideOrder, type));
            }
            else if (key == "linkCount")
            {
                int count = int.Parse(r["count"].ToString());
                int slideOrder = 0;
                // A missing slideOrder stays 0, which CheckLinkCount treats as counting across the
                // whole presentation instead of one slide.
                if (r["slideOrder"] != null) {
                    slideOrder = int.Parse(r["slideOrder"].ToString());
                }
                this.DealResult(this.CheckLinkCount(count, slideOrder));
            }
            else if (key == "transCount")
            {
                int count = int.Parse(r["count"].ToString());
                this.DealResult(this.CheckTransCount(count));
            }
            else if (key == "animation")
            {
                int count = int.Parse(r["count"].ToString());
                int slideOrder = 0;
                if (r["slideOrder"] != null) {
                    slideOrder = int.Parse(r["slideOrder"].ToString());
                }
                this.DealResult(this.CheckAnimation(count, slideOrder));
            }
            else if (key == "bgmPlay")
            {
                // Each audio setting defaults to an empty string, which CheckBgmPlay treats as "do
                // not check this attribute", so a rule can constrain any subset of the four.
                string acrossSlideToPlay = "";
                string repeatCount = "";
                string hiddenWhenPlaying = "";
                string backToTheBegining = "";
                if (r["acrossSlideToPlay"] != null)
                {
                    acrossSlideToPlay = r["acrossSlideToPlay"].ToString();
                }
                if (r["repeatCount"] != null)
                {
                    repeatCount = r["repeatCount"].ToString();
                }
                if (r["hiddenWhenPlaying"] != null)
                {
                    hiddenWhenPlaying = r["hiddenWhenPlaying"].ToString();
                }
                if (r["backToTheBegining"] != null)
                {
                    backToTheBegining = r["backToTheBegining"].ToString();
                }
                this.DealResult(this.CheckBgmPlay(acrossSlideToPlay, repeatCount, hiddenWhenPlaying, backToTheBegining));
            }
            else if (key == "picCount")
            {
                int count = int.Parse(r["count"].ToString());
                // A missing slideOrder stays 0, and CheckPicCount then sums pictures over every
                // slide.
                int slideOrder = 0;
                if (r["slideOrder"] != null) {
                    slideOrder = int.Parse(r["slideOrder"].ToString());
                }
                this.DealResult(this.CheckPicCount(count,slideOrder));
            }
            else if (key == "showType")
            {
                int value = int.Parse(r["value"].ToString());
                this.DealResult(this.CheckShowType(value));
            }
            else if (key == "slideText")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                // last set to 1 makes CheckSlideText use the final slide and ignore slideOrder,
                // although slideOrder must still be present because it is parsed unconditionally.
                int last = 0;
                if (r["last"] != null) {
                    last = int.Parse(r["last"].ToString());
                }
                // Of text, title and subTitle, only the first non-empty one is checked; see
                // CheckSlideText.
                string text = r["text"] == null ? "" : r["text"].ToString();
                string title = r["title"] == null ? "" : r["title"].ToString();
                string subTitle = r["subTitle"] == null ? "" : r["subTitle"].ToString();
                this.DealResult(this.CheckSlideText(slideOrder, last, text, title, subTitle));
            }
            else if (key == "layoutCount")
            {
                int count = int.Parse(r["count"].ToString());
                this.DealResult(this.CheckLayoutCount(count));
            }
            else if (key == "wordArt")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                string text = r["text"].ToString();
                this.DealResult(this.CheckWordArt(slideOrder, text));
            }
            else if (key == "shapeAnimation")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                int shapeOrder = int.Parse(r["shapeOrder"].ToString());
                // type selects which element list shapeOrder counts in: 0 for shapes (the
                // default), 1 for pictures and 2 for graphic frames.
                int type = 0;
                if (r["type"] != null) {
                    type = int.Parse(r["type"].ToString());
                }
                this.DealResult(this.CheckShapeAnimation(slideOrder, shapeOrder, type));
            }
            else if (key == "slideTrans")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                this.DealResult(this.CheckSlideTrans(slideOrder));
            }
            else if (key == "designCount")
            {
                int count = int.Parse(r["count"].ToString());
                this.DealResult(this.CheckDesignCount(count));
            }
            else if (key == "cellText")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                int rowOrder = int.Parse(r["rowOrder"].ToString());
                int colOrder = int.Parse(r["colOrder"].ToString());
                string value = r["value"].ToString();
                this.DealResult(this.CheckCellText(slideOrder,rowOrder,colOrder,value));
            }
            else if (key == "headerFooter")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                int type = int.Parse(r["type"].ToString());
                string value = r["value"].ToString();
                this.DealResult(this.CheckHeaderFooter(slideOrder, type, value));
            }
            else if (key == "waterMask")
            {
                // The rule key is "waterMask" while the check method is CheckWaterMark. effect and
                // rotate default to 0, which skips those checks.
                int masterOrder = int.Parse(r["masterOrder"].ToString());
                string text = r["text"].ToString();
                int effect = 0;
                if (r["effect"] != null) {
                    effect = int.Parse(r["effect"].ToString());
                }
                int rotate = 0;
                if (r["rotate"] != null) {
                    rotate = int.Parse(r["rotate"].ToString());
                }
                this.DealResult(this.CheckWaterMark(masterOrder,text,effect,rotate));
            }
            else if (key == "subTitle")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                string text = r["text"].ToString();
                this.DealResult(this.CheckSubTitle(slideOrder, text));
            }
            else if (key == "quoteExcel")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                int excelOrder = int.Parse(r["excelOrder"].ToString());
                string filename = r["filename"].ToString();
                // A missing update stays 0, so the link's auto-update flag is checked only when
                // the rule asks for it with 1.
                int update = 0;
                if (r["update"] != null) {
                    update = int.Parse(r["update"].ToString());
                }
                this.DealResult(this.CheckQuoteExcel(slideOrder,excelOrder,filename,update));
            }
            else if (key == "notes")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                string text = r["text"].ToString();
                this.DealResult(this.CheckNotes(slideOrder, text));
            }
            else if (key == "shapeFont")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                string value = r["value"].ToString();
                // shapeOrder 0 means every East Asian font on the slide must match, while a
                // positive value checks only that shape's first East Asian font.
                int type = 0;
                if (r["type"] != null) {
                    type = int.Parse(r["type"].ToString());
                }
                int shapeOrder = 0;
                if (r["shapeOrder"] != null) {
                    shapeOrder = int.Parse(r["shapeOrder"].ToString());
                }
                this.DealResult(this.CheckShapeFont(slideOrder,value,type,shapeOrder));
            }
            else if (key == "netLink")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                string addr = r["addr"].ToString();
                this.DealResult(this.CheckNetLink(slideOrder, addr));
            }
            else if (key == "section")
            {
                string sectionName = r["sectionName"].ToString();
                string idList = r["idList"].ToString();
                this.DealResult(this.CheckSection(sectionName, idList));
            }
            else if (key == "transTime")
            {
                string time = r["time"].ToString();
                // A missing slideOrder stays 0, which makes CheckTransTime require the same
                // advance time on every slide.
                int slideOrder = 0;
                if (r["slideOrder"] != null) {
                    slideOrder = int.Parse(r["slideOrder"].ToString());
                }
                this.DealResult(this.CheckTransTime(time, slideOrder));
            }
            else if (key == "fontReplace")
            {
                string fontBefore = r["fontBefore"].ToString();
                string fontAfter = r["fontAfter"].ToString();
                // Without slideOrder, CheckFontReplace inspects the first slide master instead of
                // a slide.
                int slideOrder = 0;
                if (r["slideOrder"] != null) {
                     slideOrder= int.Parse(r["slideOrder"].ToString());
                }
                this.DealResult(this.CheckFontReplace(fontBefore, fontAfter, slideOrder));
            }
            else if (key == "transition")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                int type = int.Parse(r["type"].ToString());
                // Missing value fields become empty strings. In the check methods, an empty string
                // usually means "skip this sub-check".
                string value1 = r["value1"] == null ? "" : r["value1"].ToString();
                string value2 = r["value2"] == null ? "" : r["value2"].ToString();
                this.DealResult(this.CheckTransition(slideOrder, type, value1, value2));
            }
            else if (key == "artText")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                int type = int.Parse(r["type"].ToString());
                string value1 = r["value1"] == null ? "" : r["value1"].ToString();
                string value2 = r["value2"] == null ? "" : r["value2"].ToString();
                string value3 = r["value3"] == null ? "" : r["value3"].ToString();
                this.DealResult(this.CheckArtText(slideOrder, type, value1, value2, value3));
            }
            else if (key == "animProperty")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                int type = int.Parse(r["type"].ToString());
                string value1 = r["value1"] == null ? "" : r["value1"].ToString();
                string value2 = r["value2"] == null ? "" : r["value2"].ToString();
                string value3 = r["value3"] == null ? "" : r["value3"].ToString();
                string value4 = r["value4"] == null ? "" : r["value4"].ToString();
                this.DealResult(this.CheckAnimProperty(slideOrder, type, value1, value2, value3, value4));
            }
            else if (key == "textProperty")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                string textKey = r["textKey"].ToString();
                int type = int.Parse(r["type"].ToString());
                string value1 = r["value1"] == null ? "" : r["value1"].ToString();
                string value2 = r["value2"] == null ? "" : r["value2"].ToString();
                string value3 = r["value3"] == null ? "" : r["value3"].ToString();
                string value4 = r["value4"] == null ? "" : r["value4"].ToString();
                this.DealResult(this.CheckTextProperty(slideOrder, textKey, type, value1, value2, value3, value4));
            }
            else if (key == "tableProperty")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                int type = int.Parse(r["type"].ToString());
                string value1 = r["value1"] == null ? "" : r["value1"].ToString();
                this.DealResult(this.CheckTableProperty(slideOrder, type, value1));
            }
            else if (key == "cellProperty")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                int rowOrder = int.Parse(r["rowOrder"].ToString());
                int colOrder = int.Parse(r["colOrder"].ToString());
                int type= int.Parse(r["type"].ToString());
                string value1 = r["value1"] == null ? "" : r["value1"].ToString();
                this.DealResult(this.CheckCellProperty(slideOrder, rowOrder,colOrder,type,value1));
            }
            else if (key == "background")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                int type = int.Parse(r["type"].ToString());
                string value1 = r["value1"] == null ? "" : r["value1"].ToString();
                this.DealResult(this.CheckBackground(slideOrder, type, value1));
            }
            else if (key == "animOrder")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                int order = int.Parse(r["order"].ToString());
                int type = int.Parse(r["type"].ToString());
                string value1 = r["value1"] == null ? "" : r["value1"].ToString();
                this.DealResult(this.CheckAnimOrder(slideOrder, order, type, value1));
            }
            else if (key == "masterBackground")
            {
                int type = int.Parse(r["type"].ToString());
                string value1 = r["value1"] == null ? "" : r["value1"].ToString();
                this.DealResult(this.CheckMasterBackground(type, value1));
            }
            else if (key == "checkSlideMasterTitleStyle")
            {
                string alignment = r["alignment"] == null ? "" : r["alignment"].ToString();
                string eastAsianFont = r["eastAsianFont"] == null ? "" : r["eastAsianFont"].ToString();
                string latinFont= r["latinFont"] == null ? "" : r["latinFont"].ToString();
                string solidFill = r["solidFill"] == null ? "" : r["solidFill"].ToString();
                this.DealResult(this.CheckSlideMasterTitleStyle(alignment, eastAsianFont, latinFont, solidFill));
            }
            else if (key == "checkSlideMasterBodyStyle")
            {
                // slideMasterOrder is passed to ElementAt unchanged, so it is a zero-based master
                // index here, unlike the 1-based masterOrder of waterMask.
                int slideMasterOrder = r["slideMasterOrder"] == null ? 0 : int.Parse(r["slideMasterOrder"].ToString());
                string alignment = r["alignment"] == null ? "" : r["alignment"].ToString();
                string eastAsianFont = r["eastAsianFont"] == null ? "" : r["eastAsianFont"].ToString();
                string latinFont = r["latinFont"] == null ? "" : r["latinFont"].ToString();
                string solidFill = r["solidFill"] == null ? "" : r["solidFill"].ToString();
                string fontSize = r["fontSize"] == null ? "" : r["fontSize"].ToString();
                this.DealResult(this.CheckSlideMasterBodyStyle(slideMasterOrder, alignment, eastAsianFont, latinFont, solidFill, fontSize));
            }
            else if (key == "checkSlideTextProperties")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                string text = r["text"].ToString();
                string solidFill = r["solidFill"] == null ? "" : r["solidFill"].ToString();
                string eastAsianFont = r["eastAsianFont"] == null ? "" : r["eastAsianFont"].ToString();
                this.DealResult(this.CheckSlideTextProperties(slideOrder, text, solidFill, eastAsianFont));
            }
            else if (key == "checkChartProperties")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                // chartCount 0 means the number of charts on the slide is not checked.
                int chartCount = r["chartCount"] == null ? 0 : int.Parse(r["chartCount"].ToString());
                string axisPosition = r["axisPosition"] == null ? "" : r["axisPosition"].ToString();
                string title = r["title"] == null ? "" : r["title"].ToString();
                string dataLabelText = r["dataLabelText"] == null ? "" : r["dataLabelText"].ToString();
                string xValue = r["xValue"] == null ? "" : r["xValue"].ToString();
                string yValue = r["yValue"] == null ? "" : r["yValue"].ToString();
                string seriesText = r["seriesText"] == null ? "" : r["seriesText"].ToString();
                string categoryAxisData = r["categoryAxisData"] == null ? "" : r["categoryAxisData"].ToString();
                string values = r["values"] == null ? "" : r["values"].ToString();
                this.DealResult(this.CheckChartProperties(slideOrder, chartCount, axisPosition, title, dataLabelText, xValue , yValue , seriesText , categoryAxisData , values ));
            }
            else if (key == "checkDifferentTransition")
            {
                // slideOrderList is a comma-separated list of 1-based slide positions whose
                // transitions must all differ.
                string slideOrderList = r["slideOrderList"].ToString();
                this.DealResult(this.CheckDifferentTransition(slideOrderList));
            }
            else if (key == "checkCellProperties")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                int rowOrder= int.Parse(r["rowOrder"].ToString());
                int colOrder= int.Parse(r["colOrder"].ToString());
                string eastAsianFont = r["eastAsianFont"] == null ? "" : r["eastAsianFont"].ToString();
                string latinFont = r["latinFont"] == null ? "" : r["latinFont"].ToString();
                string alignment = r["alignment"] == null ? "" : r["alignment"].ToString();
                this.DealResult(this.CheckCellProperties(slideOrder,rowOrder,colOrder,eastAsianFont,latinFont,alignment));
            }
            else if (key == "checkAnimateEffect")
            {
                int slideOrder = int.Parse(r["slideOrder"].ToString());
                // seriesIndex is mandatory, while animEffectFilter and buildStep default to empty
                // strings, which pass the Contains checks in CheckAnimateEffect.
                string seriesIndex = r["seriesIndex"].ToString();
                string animEffectFilter = r["animEffectFilter"] == null ? "" : r["animEffectFilter"].ToString();
                string buildStep = r["buildStep"] == null ? "" : r["buildStep"].ToString();
                this.DealResult(this.CheckAnimateEffect(slideOrder, seriesIndex, animEffectFilter, buildStep));
            }
        }

        /// <summary>
        /// 判断指定的slide的第一个标题是否正确
        /// </summary>
        private bool CheckSlideTitle(int slideOrder, string title)
        {
            // Position is 1-based; a missing slide fails the rule.
            Slide slide1 = this.GetSlide(slideOrder);
            if (slide1 == null)
            {
                return false;
            }
            // Picks the first shape, in document order, whose drawing-properties name contains 标题
            // (Chinese for "title"). This matches on the shape's name, not on its placeholder
            // type, and a shape whose NonVisualShapeProperties is absent makes the lambda throw.
            Shape shape1 = slide1.Descendants<Shape>().Where(shp => shp.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString().Contains("标题")).FirstOrDefault<Shape>();
            if (shape1 == null)
            {
                return false;
            }
            // Passes when the title text contains the expected string anywhere, so "Report 2" also
            // satisfies a rule expecting "Report".
            return shape1.InnerText.Contains(title);
        }

        /// <summary>
        /// Finds the first paragraph on the slide whose text contains the given text and compares
        /// its 1-based outline level with level, as a string. Only that first match decides the
        /// result; later paragraphs with the same text are never examined.
        /// </summary>
        private bool CheckIndentLevel(int slideOrder, string text, string level)
        {
            Slide slide1 = this.GetSlide(slideOrder);
            if (slide1 == null)
            {
                return false;
            }
            IEnumerable<Drawing.Paragraph> paragraphs = slide1.Descendants<Drawing.Paragraph>();

            foreach (Drawing.Paragraph paragraph in paragraphs)
            {
                if (paragraph.InnerText.Contains(text))
                {
                    // A paragraph without an explicit lvl attribute is at level 0, which is
                    // reported here as "1".
                    string actualLevel = "1";
                    if (paragraph.ParagraphProperties != null && paragraph.ParagraphProperties.Level != null)
                    {
                        // The stored level is zero-based, so lvl="1" becomes "2". A rule wanting a
                        // second-level bullet therefore passes level "2".
                        actualLevel = ((int.Parse(paragraph.ParagraphProperties.Level.ToString()) + 1).ToString());
                    }
                    if (actualLevel == level)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false;
        }

        private bool CheckSlideLayout(int slideOrder, string layout)
        {
            Slide slide1 = this.GetSlide(slideOrder);
            if (slide1 == null)
            {
                return false;
            }
            // The layout is found through the slide part's layout relationship, and its cSld name
            // must equal the layout string exactly.
            SlideLayoutPart slideLayoutPart1 = slide1.SlidePart.SlideLayoutPart;
            if (slideLayoutPart1 == null)
            {
                return false;
            }
            SlideLayout slideLayout1 = slideLayoutPart1.SlideLayout;
            if (slideLayout1.CommonSlideData == null || slideLayout1.CommonSlideData.Name == null)
            {
                return false;
            }
            return slideLayout1.CommonSlideData.Name.ToString() == layout;
        }

        private bool CheckDesign(string themeName = "", int slideOrder = 0, int slideMasterOrder = 0)
        {
            // slideMasterOrder indexes the masters from zero, and an index past the end makes
            // ElementAt throw rather than return null. The master must exist and have a theme even
            // when slideOrder is given.
            SlideMasterPart slideMasterPart1 = doc.PresentationPart.SlideMasterParts.ElementAt<SlideMasterPart>(slideMasterOrder);
            if (slideMasterPart1==null || slideMasterPart1.ThemePart == null)
            {
                return false;
            }
            Drawing.Theme theme=null;
            // With a slide position, the theme is taken through slide, then layout, then master,
            // then theme, so it is the theme actually applied to that slide. Without one, the
            // indexed master's theme is used.
            if (slideOrder != 0)
            {
                theme = this.GetSlide(slideOrder).SlidePart.SlideLayoutPart.SlideMasterPart.ThemePart.Theme;
            }
            else
            {
                theme = slideMasterPart1.ThemePart.Theme;
            }
            if (theme == null || theme.Name == null)
            {
                return false;
            }
            if (themeName != "")
            {
                // With a theme name, a substring match is enough. Without one, the rule passes
                // whenever the theme name does not contain the literal "Office 主题".
                return theme.Name.ToString().Contains(themeName);
            }
            else
            {
                return !theme.Name.ToString().Contains("Office 主题");
            }
        }

        private bool CheckTable(int slideOrder, int rowNum, int colNum)
        {
            Slide slide1 = this.GetSlide(slideOrder);
            if (slide1 == null)
            {
                return false;
            }
            IEnumerable<Drawing.Table> tables = slide1.Descendants<Drawing.Table>();
            if (tables.Count() == 0)
            {
                return false;
            }

            // Only the first table on the slide, in document order, is examined, even if the slide
            // holds several.
            Drawing.Table table = tables.First();
            // The row count must match exactly, and the column count is taken from the cells of
            // the first row. For example, a 3-by-4 rule needs exactly 3 a:tr elements and 4 a:tc
            // elements in the first one.
            if (table.Elements<Drawing.TableRow>().Count() != rowNum)
            {
                return false;
            }
            if (table.Elements<Drawing.TableRow>().First().Elements<Drawing.TableCell>().Count() != colNum)
            {
                return false;
            }
            return true;
        }

        private bool CheckSmartArt(int slideOrder, string textStr)
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            IEnumerable<DiagramDataPart> diagramDataParts = slide.SlidePart.DiagramDataParts;
            if (diagramDataParts.Count() == 0)
            {
                return false;
            }
            // Only the slide's first diagram data part is read, so with several SmartArt graphics
            // on a slide only the first is checked.
            Dgm.PointList pl = diagramDataParts.First().DataModelRoot.PointList;
            if (pl == null)
            {
                return false;
            }
            // The expected texts come from a comma-separated list and are compared whole, not by
            // substring.
            string[] textArr = textStr.Split(',');
            int actualCount = 0;

            foreach (Dgm.Point point in pl.Elements<Dgm.Point>())
            {
                // Points without a type attribute are the ordinary content nodes of the data
                // model. Other point types, such as the document root, are ignored.
                if (point.Type == null)
                {
                    string text = point.InnerText;
                    if (textArr.Contains(text))
                    {
                        actualCount++;
                    }
                }
            }

            // Passes when the number of matching nodes equals the number of listed texts. For
            // "A,B,C" against nodes A, B, C and D, the count is 3 and the rule passes. Nodes A, A
            // and B against "A,B" give 3, not 2, so the rule fails.
            return actualCount == textArr.Count();
        }

        /// <summary>
        /// Compares the category list of one SmartArt layout definition with the expected type and
        /// priority pairs; all values are compared as strings. categoryCounts is not read inside
        /// this method; it only decided in DispatchCalc whether type2 and priority2 were read.
        /// </summary>
        private bool CheckSmartArt(int slideOrder, int smartArtNumber, int categoryCounts, string type1, string priority1, string type2, string priority2)
        {
            string actualType1 = "";
            string actualPriority1 = "";
            string actualType2 = "";
            string actualPriority2 = "";
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            // smartArtNumber is 1-based over the slide part's layout definition parts. A number
            // past the end makes ElementAt throw.
            DiagramLayoutDefinitionPart dl = slide.SlidePart.DiagramLayoutDefinitionParts.ElementAt<DiagramLayoutDefinitionPart>(smartArtNumber - 1);
            if (dl.LayoutDefinition.Elements<Dgm.CategoryList>().Count() > 0)
            {
                IEnumerable<Dgm.Category> categories = dl.LayoutDefinition.Elements<Dgm.CategoryList>().First().Elements<Dgm.Category>();
                actualType1 = categories.First().Type.ToString();
                actualPriority1 = categories.First().Priority.ToString();
                // The second pair starts as a copy of the first category. Only a layout with
                // exactly two categories replaces it with the second one, so a layout with three
                // or more categories still compares its first category twice.
                actualType2 = categories.First().Type.ToString();
                actualPriority2 = categories.First().Priority.ToString();
                if (categories.Count() == 2)
                {
                    actualType2 = categories.ElementAt(1).Type.ToString();
                    actualPriority2 = categories.ElementAt(1).Priority.ToString();

                }
            }
            else {
                return false;
            }

            // All four strings must match. For a one-category rule, both expected pairs are
            // type1/priority1, which matches a single-category layout whose first category equals
            // them.
            if(type1==actualType1 && priority1==actualPriority1 && type2==actualType2 && priority2== actualPriority2)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool CheckShowSettings(string name, string idStr)
        {
            CustomShowList ls = doc.PresentationPart.Presentation.CustomShowList;
            if (ls == null)
            {
                return false;
            }
            // idStr is a comma-separated list of 1-based slide positions that the custom show must
            // contain in that order.
            string[] idArr = idStr.Split(',');
            IEnumerable<SlideId> ids = doc.PresentationPart.Presentation.SlideIdList.Elements<SlideId>();
            int slideCount = ids.Count();
            // Only the first custom show with the given name is judged; the method returns inside
            // the loop.
            foreach (CustomShow show in ls.Elements<CustomShow>())
            {
                if (show.Name.ToString() == name)
                {
                    IEnumerable<SlideListEntry> entries = show.SlideList.Elements<SlideListEntry>();
                    // The number of listed positions must equal the show's entry count, so extra
                    // or missing slides fail.
                    if (idArr.Count() != entries.Count())
                    {
                        return false;
                    }
                    int i = 0;
                    int count = 0;
                    foreach (SlideListEntry entry in entries)
                    {
                        // A listed position beyond the slide count fails immediately instead of
                        // throwing in ElementAt.
                        if (slideCount < int.Parse(idArr[i]))
                        {
                            return false;
                        }
                        // Custom-show entries refer to slides by relationship id, so each entry is
                        // compared with the r:id of the slide at the listed position. For "2,4",
                        // the first entry must point at slide 2 and the second at slide 4.
                        if (entry.Id.ToString() == ids.ElementAt<SlideId>(int.Parse(idArr[i]) - 1).RelationshipId.ToString())
                        {
                            count++;
                        }
                        i++;
                    }
                    return count == idArr.Count();
                }
            }
            return false;
        }

        private bool CheckSlideCount(int type, int count)
        {
            IEnumerable<SlidePart> slideParts = doc.PresentationPart.SlideParts;
            // type 0 requires exactly count slides, type 1 requires at least count slides, and any
            // other type fails. Slides are counted as slide parts in the package.
            if (type == 0)
            {
                return slideParts.Count() == count;
            }
            else if (type == 1)
            {
                return slideParts.Count() >= count;
            }
            return false;
        }

        private bool CheckSAType(int slideOrder, string type)
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            IEnumerable<DiagramLayoutDefinitionPart> diagramLayoutDefinitionParts = slide.SlidePart.DiagramLayoutDefinitionParts;
            if (diagramLayoutDefinitionParts.Count() == 0)
            {
                return false;
            }
            // Passes when the first SmartArt layout's uniqueId contains type as a substring.
            return diagramLayoutDefinitionParts.First().LayoutDefinition.UniqueId.ToString().Contains(type);
        }

        private bool CheckLinkCount(int count, int slideOrder = 0)
        {
            IEnumerable<SlidePart> slideParts = doc.PresentationPart.SlideParts;
            // A positive slideOrder counts links on one slide, including those in its first
            // SmartArt data part. 0 counts only the slide XML of every slide, without SmartArt
            // data.
            if (slideOrder > 0)
            {
                Slide slide = this.GetSlide(slideOrder);
                if (slide == null)
                {
                    return false;
                }
                IEnumerable<Drawing.HyperlinkOnClick> links = slide.Descendants<Drawing.HyperlinkOnClick>();
                int linkCount = 0;
                foreach (Drawing.HyperlinkOnClick link in links)
                {
                    if (link.Action != null)
                    {
                        // Only click actions that jump to a slide (hlinksldjump) or to a custom
                        // show (hlinkshowjump) are counted. Web links and other actions are
                        // ignored.
                        if (link.Action.ToString().Contains("ppaction://hlinksldjump") || link.Action.ToString().Contains("ppaction://hlinkshowjump"))
                        {
                            linkCount++;
                        }
                    }
                }
                IEnumerable<DiagramDataPart> diagramDataParts = slide.SlidePart.DiagramDataParts;
                if (diagramDataParts.Count() > 0)
                {
                    IEnumerable<Drawing.HyperlinkOnClick> links1 = diagramDataParts.First().DataModelRoot.Descendants<Drawing.HyperlinkOnClick>();
                    foreach (Drawing.HyperlinkOnClick link in links1)
                    {
                        if (link.Action != null)
                        {
                            if (link.Action.ToString().Contains("ppaction://hlinksldjump") || link.Action.ToString().Contains("ppaction://hlinkshowjump"))
                            {
                                linkCount++;
                            }
                        }
                    }
                }
                // The check passes with at least count links, so extra links never fail the rule.
                return linkCount >= count;
            }
            else
            {
                int linkCount = 0;
                foreach (SlidePart slidePart in slideParts)
                {
                    foreach (Drawing.HyperlinkOnClick link in slidePart.Slide.Descendants<Drawing.HyperlinkOnClick>())
                    {
                        if (link.Action != null)
                        {
                            if (link.Action.ToString().Contains("ppaction://hlinksldjump") || link.Action.ToString().Contains("ppaction://hlinkshowjump"))
                            {
                                linkCount++;
                            }
                        }
                    }
                }
                return linkCount >= count;
            }
        }

        private bool CheckTransCount(int count)
        {
            IEnumerable<SlidePart> slideParts = doc.PresentationPart.SlideParts;
            List<string> transArr = new List<string>();
            string curTrans = "";
            foreach (SlidePart slidePart in slideParts)
            {
                Slide slide = slidePart.Slide;
                // Each slide contributes the element name of the first child of its first
                // transition, such as the effect element inside p:transition, and only distinct
                // names are counted. Slides with fade, fade and wipe give 2.
                if (slide.Descendants<Transition>().Count() > 0)
                {
                    Transition trans = slide.Descendants<Transition>().FirstOrDefault();
                    // A transition that only has attributes and no effect child contributes
                    // nothing.
                    if (trans.HasChildren)
                    {
                        curTrans = trans.FirstChild.LocalName.ToString();
                        if (!transArr.Contains(curTrans))
                        {
                            transArr.Add(curTrans);
                        }
                    }
                }
            }
            return transArr.Count >= count;
        }

        private bool CheckAnimation(int count, int slideOrder = 0)
        {
            IEnumerable<SlidePart> slideParts = doc.PresentationPart.SlideParts;

            // A positive slideOrder counts animated shapes on that slide. 0 adds up the per-slide
            // counts of every slide.
            if (slideOrder > 0)
            {
                int actualCount = 0;
                string spidArr = "";
                Slide slide = this.GetSlide(slideOrder);
                if (slide == null)
                {
                    return false;
                }
                if (slide != null && slide.Timing != null)
                {
                    foreach (ShapeTarget st in slide.Timing.Descendants<ShapeTarget>())
                    {
                        // Shape ids already seen on the slide are tracked in a comma-joined
                        // string, so a shape with several animation targets is counted once.
                        if (!spidArr.Contains(st.ShapeId.ToString()))
                        {
                            actualCount++;
                            spidArr = spidArr + st.ShapeId.ToString() + ",";
                        }
                    }
                }
                return actualCount >= count;
            }
            else
            {
                int actualCount = 0;
                string spidArr = "";
                foreach (SlidePart slidePart in slideParts)
                {
                    Slide slide = slidePart.Slide;
                    if (slide.Timing != null)
                    {
                        foreach (ShapeTarget st in slide.Timing.Descendants<ShapeTarget>())
                        {
                            if (!spidArr.Contains(st.ShapeId.ToString()))
                            {
                                actualCount++;
                                spidArr = spidArr + st.ShapeId.ToString() + ",";
                            }
                        }
                    }
                    // The seen-ids string is cleared per slide, so ids repeated on different
                    // slides count again; this matters because shape ids are only unique within
                    // one slide.
                    spidArr = "";
                }
                return actualCount >= count;
            }
        }

        private bool CheckBgmPlay(string acrossSlideToPlay = "", string repeatCount = "", string hiddenWhenPlaying = "", string backToTheBeginning = "")
        {
            // Only the first slide is examined for background music. It must contain at least one
            // picture element and an audio timing node.
            Slide slide = this.GetSlide(1);
            if (slide == null)
            {
                return false;
            }
            if (slide.Descendants<Picture>().Count() == 0)
            {
                return false;
            }
            if (slide.Descendants<Audio>().Count() == 0)
            {
                return false;
            }
            Audio audio = slide.Descendants<Audio>().FirstOrDefault();
            if (audio == null || audio.CommonMediaNode == null)
            {
                return false;
            }
            // Each expected value left empty is skipped. Otherwise it is compared with the
            // corresponding attribute: numSld on the media node, repCount and fill on its time
            // node, and showWhenStopped on the media node.
            CommonMediaNode cmn = audio.CommonMediaNode;
            if (acrossSlideToPlay != "" && cmn.SlideCount != acrossSlideToPlay)
            {
                return false;
            }
            if (repeatCount != "" && cmn.CommonTimeNode.RepeatCount != repeatCount)
            {
                return false;
            }
            if (hiddenWhenPlaying != "" && cmn.ShowWhenStopped != hiddenWhenPlaying)
            {
                return false;
            }
            if (backToTheBeginning != "" && cmn.CommonTimeNode.Fill != backToTheBeginning)
            {
                return false;
            }
            return true;
        }

        private bool CheckPicCount(int count, int slideOrder = 0)
        {
            IEnumerable<SlidePart> slideParts = doc.PresentationPart.SlideParts;
            // A positive slideOrder counts picture elements on that one slide; 0 sums them over
            // all slides. Either way at least count pictures are needed.
            if (slideOrder > 0)
            {
                Slide slide = this.GetSlide(slideOrder);
                if (slide == null)
                {
                    return false;
                }
                return slide.Descendants<Picture>().Count() >= count;

            }
            else
            {
                int actualCount = 0;
                foreach (SlidePart slidePart in slideParts)
                {
                    IEnumerable<Picture> pictures = slidePart.Slide.Descendants<Picture>();
                    actualCount += pictures.Count();
                }
                return actualCount >= count;
            }
        }

        private bool CheckShowType(int value)
        {
            // The value codes the show type: 0 for the default when neither a browse nor a kiosk
            // element is present, 1 for browse mode and 2 for kiosk mode. Browse is tested before
            // kiosk.
            ShowProperties sp = doc.PresentationPart.PresentationPropertiesPart.PresentationProperties.ShowProperties;
            if (sp == null)
            {
                return value == 0;
            }
            
            if (sp.Elements<BrowseSlideMode>().Count() > 0)
            {
                return value == 1;
            }
            if (sp.Elements<KioskSlideMode>().Count() > 0)
            {
                return value == 2;
            }
            return value == 0;
        }

        private bool CheckSlideText(int slideOrder, int last = 0, string text = "", string title = "", string subTitle = "")
        {
            Slide slide;
            // last = 1 selects the final slide; otherwise slideOrder picks a 1-based slide.
            if (last == 1)
            {
                slide = this.GetLastSlide();
            }
            else
            {
                slide = this.GetSlide(slideOrder);
            }
            if (slide == null)
            {
                return false;
            }

            // Only the first non-empty expectation is checked: text, then title, then subtitle.
            // With all three empty, any existing slide passes.
            if (text != "")
            {
                return slide.InnerText.Contains(text);
            }
            if (title != "")
            {
                // Takes the first shape whose first placeholder is of type title or ctrTitle and
                // checks its text for the expected substring. A shape without any placeholder
                // makes First throw, and no matching shape also throws; Calc records both as
                // exception entries.
                return slide.Descendants<Shape>().Where(s => s.Descendants<PlaceholderShape>().First().Type != null && (s.Descendants<PlaceholderShape>().First().Type.ToString() == "title" || s.Descendants<PlaceholderShape>().First().Type.ToString() == "ctrTitle")).First().InnerText.Contains(title);
            }
            if (subTitle != "")
            {
                // Same lookup for the subTitle placeholder. Here the placeholder type is not
                // null-checked, so a placeholder without a type attribute also throws.
                return slide.Descendants<Shape>().Where(s => s.Descendants<PlaceholderShape>().First().Type.ToString() == "subTitle").First().InnerText.Contains(subTitle);
            }
            return true;
        }

        private bool CheckLayoutCount(int count)
        {
            IEnumerable<SlidePart> slideParts = doc.PresentationPart.SlideParts;
            List<string> layouts = new List<string>();
            string curLayout = "";
            foreach (SlidePart slidePart in slideParts)
            {
                // Every slide's layout name is collected, and passing requires at least count
                // distinct names. For example, layouts Title, Content and Content count as 2.
                curLayout = slidePart.SlideLayoutPart.SlideLayout.CommonSlideData.Name;
                if (!layouts.Contains(curLayout))
                {
                    layouts.Add(curLayout);
                }
            }
            return layouts.Count() >= count;
        }

        private bool CheckWordArt(int slideOrder, string text)
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            // Passes on the first shape whose text body contains the text and any a:effectLst
            // inside that body. An empty effect list also counts.
            foreach (Shape shape in slide.Descendants<Shape>())
            {
                TextBody tb = shape.TextBody;
                if (tb != null && tb.InnerText.Contains(text))
                {
                    if (tb.Descendants<Drawing.EffectList>().Count() > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private bool CheckShapeAnimation(int slideOrder, int shapeOrder, int type = 0)
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            string spid = "";
            // type chooses the element list: shapes, pictures or graphic frames. shapeOrder is the
            // 1-based position in that list, in document order. Any other type leaves spid empty
            // and fails.
            if (type == 0)
            {
                IEnumerable<Shape> shapes = slide.Descendants<Shape>();
                if (shapes.Count() < shapeOrder)
                {
                    return false;
                }
                Shape shape = shapes.ElementAt<Shape>(shapeOrder - 1);
                if (shape.NonVisualShapeProperties == null)
                {
                    return false;
                }
                spid = shape.NonVisualShapeProperties.NonVisualDrawingProperties.Id;
            }
            else if (type == 1)
            {
                IEnumerable<Picture> pictures = slide.Descendants<Picture>();
                if (pictures.Count() < shapeOrder)
                {
                    return false;
                }
                Picture picture = pictures.ElementAt<Picture>(shapeOrder - 1);
                if (picture.NonVisualPictureProperties == null)
                {
                    return false;
                }
                spid = picture.NonVisualPictureProperties.NonVisualDrawingProperties.Id;
            }
            else if (type == 2)
            {
                IEnumerable<GraphicFrame> graphicFrames = slide.Descendants<GraphicFrame>();
                if (graphicFrames.Count() < shapeOrder)
                {
                    return false;
                }
                GraphicFrame graphicFrame = graphicFrames.ElementAt<GraphicFrame>(shapeOrder - 1);
                if (graphicFrame.NonVisualGraphicFrameProperties == null)
                {
                    return false;
                }
                spid = graphicFrame.NonVisualGraphicFrameProperties.NonVisualDrawingProperties.Id;
            }
            if (spid == null || spid == "")
            {
                return false;
            }
            // The element's drawing id (cNvPr id) must appear as the spid of some animation target
            // on the slide, meaning the element is animated.
            foreach (ShapeTarget st in slide.Descendants<ShapeTarget>())
            {
                if ((string)st.ShapeId == spid)
                {
                    return true;
                }
            }
            return false;
        }

        private bool CheckSlideTrans(int slideOrder)
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            // Passes when the slide has any p:transition, whatever its effect.
            if (slide.Descendants<Transition>().Count() > 0)
            {
                return true;
            }
            return false;
        }

        private bool CheckDesignCount(int count)
        {
            IEnumerable<SlideMasterPart> slideMasterParts = doc.PresentationPart.SlideMasterParts;
            List<string> designs = new List<string>();
            string curDesign = "";
            foreach (SlideMasterPart slideMasterPart in slideMasterParts)
            {
                // Each master's theme name is collected, and passing requires at least count
                // distinct names, so two masters with the same theme count once.
                curDesign = slideMasterPart.ThemePart.Theme.Name;
                if (!designs.Contains(curDesign))
                {
                    designs.Add(curDesign);
                }
            }
            return designs.Count() >= count;
        }

        private bool CheckCellText(int slideOrder, int rowOrder, int colOrder, string value)
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            IEnumerable<Drawing.Table> tables = slide.Descendants<Drawing.Table>();
            if (tables.Count() == 0)
            {
                return false;
            }
            // Like CheckTable, only the first table on the slide is used. rowOrder and colOrder
            // are 1-based and checked against its size before indexing.
            Drawing.Table table = tables.First();
            if (table.Elements<Drawing.TableRow>().Count() < rowOrder)
            {
                return false;
            }
            Drawing.TableRow tr = table.Elements<Drawing.TableRow>().ElementAt(rowOrder - 1);
            if (tr.Elements<Drawing.TableCell>().Count() < colOrder)
            {
                return false;
            }
            Drawing.TableCell cell = tr.Elements<Drawing.TableCell>().ElementAt(colOrder - 1);
            return cell.InnerText.Contains(value);
        }

        private bool CheckHeaderFooter(int slideOrder, int type, string value)
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            // Placeholders are visited in document order. type 0 looks for the footer, 1 for the
            // slide number and 2 for the date. The first placeholder of the wanted kind decides
            // the result, and others of the same kind are never checked.
            foreach (PlaceholderShape shape in slide.Descendants<PlaceholderShape>())
            {
                Shape shape1 = shape.Ancestors<Shape>().FirstOrDefault<Shape>();
                if (shape.Type == "ftr")
                {
                    if (type != 0)
                    {
                        continue;
                    }
                    // Footer and slide-number text must equal value exactly, not by substring.
                    return shape1.InnerText == value;
                }
                else if (shape.Type == "sldNum")
                {
                    if (type != 1)
                    {
                        continue;
                    }
                    return shape1.InnerText == value;
                }
                else if (shape.Type == "dt")
                {
                    if (type != 2)
                    {
                        continue;
                    }
                    // For the date, the type attribute of the first a:fld in the shape is compared
                    // with value, so a date field passes only when its field type matches exactly.
                    Drawing.Field field = shape1.Descendants<Drawing.Field>().FirstOrDefault<Drawing.Field>();
                    if (field == null || field.Type == null)
                    {
                        return false;
                    }
                    return field.Type.ToString() == value;
                }
            }
            return false;
        }

        private bool CheckWaterMark(int masterOrder, string text, int effect = 0, int rotate = 0)
        {
            // masterOrder is 1-based here. The text only has to appear somewhere in the master's
            // inner text.
            IEnumerable<SlideMasterPart> slideMasterParts = doc.PresentationPart.SlideMasterParts;
            if (slideMasterParts.Count() < masterOrder)
            {
                return false;
            }
            SlideMaster slideMaster = slideMasterParts.ElementAt<SlideMasterPart>(masterOrder - 1).SlideMaster;
            if (!slideMaster.InnerText.ToString().Contains(text))
            {
                return false;
            }
            // The effect and rotation checks look at the whole master, not at the shape holding
            // the text: any a:effectLst, or any a:xfrm with a rot attribute, is enough.
            if (effect == 1)
            {
                if (slideMaster.Descendants<Drawing.EffectList>().Count() == 0)
                {
                    return false;
                }
            }
            if (rotate == 1)
            {
                IEnumerable<Drawing.Transform2D> t2dA = slideMaster.Descendants<Drawing.Transform2D>();
                if (t2dA.Count() == 0)
                {
                    return false;
                }
                int flag = 0;
                foreach (Drawing.Transform2D t2d in t2dA)
                {
                    if (t2d.Rotation != null)
                    {
                        flag = 1;
                        break;
                    }
                }
                if (flag == 0)
                {
                    return false;
                }
            }
            return true;
        }

        private bool CheckSubTitle(int slideOrder, string text)
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            foreach (PlaceholderShape shape in slide.Descendants<PlaceholderShape>())
            {
                Shape shape1 = shape.Ancestors<Shape>().FirstOrDefault<Shape>();
                // The first subTitle placeholder decides, and its shape text must equal text
                // exactly.
                if (shape.Type == "subTitle")
                {
                    return shape1 != null && shape1.InnerText == text;
                }
            }
            return false;
        }

        private bool CheckQuoteExcel(int slideOrder, int excelOrder, string filename, int update = 0)
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            // excelOrder is 1-based over the slide's OLE objects in document order.
            IEnumerable<OleObject> oleObjects = slide.Descendants<OleObject>();
            if (oleObjects.Count() < excelOrder)
            {
                return false;
            }
            OleObject oleObject = oleObjects.ElementAt<OleObject>(excelOrder - 1);
            // An object with a progId that lacks "Excel" fails. An object without a progId goes on
            // to the link checks.
            if (oleObject.ProgId != null && oleObject.ProgId.ToString().Contains("Excel") == false)
            {
                return false;
            }
            // update = 1 also requires an oleObjLink child whose auto-update attribute text is
            // "1".
            if (update == 1)
            {
                OleObjectLink oleObjectLink = oleObject.Elements<OleObjectLink>().FirstOrDefault<OleObjectLink>();
                if (oleObjectLink == null)
                {
                    return false;
                }
                if (oleObjectLink.AutoUpdate == null || oleObjectLink.AutoUpdate.ToString() != "1")
                {
                    return false;
                }
            }
            // The object's r:id is looked up among the slide's external relationships, and the
            // link target must contain filename. An embedded object, which has no external
            // relationship, fails here.
            string holdRid = (string)oleObject.Id;
            foreach (ExternalRelationship er in slide.SlidePart.ExternalRelationships)
            {
                if (er.Id == holdRid)
                {
                    return er.Uri != null && er.Uri.ToString().Contains(filename);
                }
            }
            return false;
        }

        private bool CheckNotes(int slideOrder, string text)
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            NotesSlidePart notesSlidePart = slide.SlidePart.NotesSlidePart;
            if (notesSlidePart == null)
            {
                return false;
            }
            // The first body placeholder of the slide's notes page must contain text. A slide
            // without a notes part fails.
            foreach (PlaceholderShape shape in notesSlidePart.NotesSlide.Descendants<PlaceholderShape>())
            {
                Shape shape1 = shape.Ancestors<Shape>().FirstOrDefault<Shape>();
                if (shape.Type == "body")
                {
                    return shape1 != null && shape1.InnerText.Contains(text);
                }
            }
            return false;
        }

        private bool CheckShapeFont(int slideOrder, string value, int type = 0, int shapeOrder = 0)
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            // With a positive shapeOrder, the first East Asian font of that 1-based shape must
            // equal value.
            if (shapeOrder > 0)
            {
                IEnumerable<Shape> shapes = slide.Descendants<Shape>();
                if (shapes.Count() < shapeOrder)
                {
                    return false;
                }
                Drawing.EastAsianFont eaFont = shapes.ElementAt<Shape>(shapeOrder - 1).Descendants<Drawing.EastAsianFont>().FirstOrDefault<Drawing.EastAsianFont>();
                return eaFont != null && eaFont.Typeface != null && eaFont.Typeface.ToString() == value;
            }
            else
            {
                IEnumerable<Drawing.EastAsianFont> eaFonts = slide.Descendants<Drawing.EastAsianFont>();
                int totalCount = eaFonts.Count();
                int actualCount = 0;
                foreach (Drawing.EastAsianFont eaFont in eaFonts)
                {
                    if (eaFont != null && eaFont.Typeface != null && eaFont.Typeface.ToString() == value)
                    {
                        actualCount++;
                    }
                }
                // Every East Asian font element on the slide must match. A slide with none gives 0
                // == 0 and passes.
                return totalCount == actualCount;
            }
        }

        private bool CheckNetLink(int slideOrder, string addr)
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            // Passes when any hyperlink relationship of the slide, or of its first SmartArt data
            // part, has a target containing addr as a substring.
            foreach (CS.HyperlinkRelationship hyperlink in slide.SlidePart.HyperlinkRelationships)
            {
                if (hyperlink.Uri != null && hyperlink.Uri.ToString().Contains(addr))
                {
                    return true;
                }
            }
            IEnumerable<DiagramDataPart> diagramDataParts = slide.SlidePart.DiagramDataParts;
            if (diagramDataParts.Count() > 0)
            {
                foreach (CS.HyperlinkRelationship hyperlink in diagramDataParts.First().HyperlinkRelationships)
                {
                    if (hyperlink.Uri != null && hyperlink.Uri.ToString().Contains(addr))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private bool CheckSection(string sectionName, string idStr)
        {
            // idStr lists 1-based slide positions that the named section must contain, in order
            // and with nothing extra.
            string[] idArr = idStr.Split(',');
            IEnumerable<SlideId> ids = doc.PresentationPart.Presentation.SlideIdList.Elements<SlideId>();
            int slideCount = ids.Count();
            // Sections come from the PowerPoint 2010 extension in the presentation part; a
            // presentation without sections fails.
            IEnumerable<P14.Section> sections = doc.PresentationPart.Presentation.Descendants<P14.Section>();
            if (sections.Count() == 0)
            {
                return false;
            }
            foreach (P14.Section section in sections)
            {
                if ((string)section.Name == sectionName)
                {
                    IEnumerable<P14.SectionSlideIdListEntry> entries = section.Descendants<P14.SectionSlideIdListEntry>();
                    if (entries.Count() != idArr.Count())
                    {
                        return false;
                    }
                    int i = 0;
                    int count = 0;
                    foreach (P14.SectionSlideIdListEntry entry in entries)
                    {
                        if (slideCount < int.Parse(idArr[i]))
                        {
                            return false;
                        }
                        // Section entries refer to slides by numeric slide id, not by relationship
                        // id as custom shows do, so each entry is compared with the SlideId.Id of
                        // the listed slide.
                        if (entry.Id.ToString() == ids.ElementAt<SlideId>(int.Parse(idArr[i]) - 1).Id.ToString())
                        {
                            count++;
                        }
                        i++;
                    }
                    return count == idArr.Count();
                }
            }
            return false;
        }

        private bool CheckTransTime(string time, int slideOrder = 0)
        {
            if (slideOrder > 0)
            {
                Slide slide = this.GetSlide(slideOrder);
                if (slide == null)
                {
                    return false;
                }
                Transition trans = slide.Descendants<Transition>().FirstOrDefault<Transition>();
                if (trans == null || trans.AdvanceAfterTime == null)
                {
                    return false;
                }
                // advTm is held in milliseconds and compared as text, so "3000" does not match
                // "3000.0".
                return (string)trans.AdvanceAfterTime == time;
            }
            else
            {
                IEnumerable<SlidePart> slideParts = doc.PresentationPart.SlideParts;
                int actualCount = 0;
                foreach (SlidePart slidePart in slideParts)
                {
                    // Without a slide position, every slide must have a transition with advTm
                    // equal to time. The first slide lacking a transition or advTm fails the whole
                    // rule.
                    Transition trans = slidePart.Slide.Descendants<Transition>().FirstOrDefault<Transition>();
                    if (trans == null || trans.AdvanceAfterTime == null)
                    {
                        return false;
                    }
                    if ((string)trans.AdvanceAfterTime == time)
                    {
                        actualCount += 1;
                    }
                }
                return slideParts.Count() == actualCount;
            }
        }

        private bool CheckFontReplace(string fontBefore, string fontAfter, int slideOrder = 0)
        {
            // No East Asian or Latin typeface may still be fontBefore, and at least one must be
            // fontAfter. One leftover fontBefore fails at once, even if other runs use fontAfter.
            if (slideOrder > 0)
            {
                Slide slide = this.GetSlide(slideOrder);
                if (slide == null)
                {
                    return false;
                }
                int actualCount = 0;
                foreach (Drawing.EastAsianFont eastAsianFont in slide.Descendants<Drawing.EastAsianFont>())
                {
                    if (eastAsianFont != null && eastAsianFont.Typeface == fontBefore)
                    {
                        return false;
                    }
                    if (eastAsianFont != null && eastAsianFont.Typeface == fontAfter)
                    {
                        actualCount++;
                    }
                }
                foreach (Drawing.LatinFont latinFont in slide.Descendants<Drawing.LatinFont>())
                {
                    if (latinFont != null && latinFont.Typeface == fontBefore)
                    {
                        return false;
                    }
                    if (latinFont != null && latinFont.Typeface == fontAfter)
                    {
                        actualCount++;
                    }
                }
                return actualCount > 0;
            }
            else
            {
                // Without slideOrder, only the first slide master, which holds the master text
                // styles, is inspected.
                SlideMaster sm = doc.PresentationPart.SlideMasterParts.First().SlideMaster;
                int actualCount = 0;
                foreach (Drawing.EastAsianFont eastAsianFont in sm.Descendants<Drawing.EastAsianFont>())
                {
                    if (eastAsianFont != null && eastAsianFont.Typeface == fontBefore)
                    {
                        return false;
                    }
                    if (eastAsianFont != null && eastAsianFont.Typeface == fontAfter)
                    {
                        actualCount++;
                    }
                }
                foreach (Drawing.LatinFont latinFont in sm.Descendants<Drawing.LatinFont>())
                {
                    if (latinFont != null && latinFont.Typeface == fontBefore)
                    {
                        return false;
                    }
                    if (latinFont != null && latinFont.Typeface == fontAfter)
                    {
                        actualCount++;
                    }
                }
                return actualCount > 0;
            }
        }

        private bool CheckTransition(int slideOrder, int type, string value1 = "", string value2 = "")
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            Transition trans = slide.Descendants<Transition>().FirstOrDefault<Transition>();
            if (trans == null)
            {
                return false;
            }
            // Only type 0 is handled. value1 names the transition effect element to look for among
            // the transition's direct children.
            if (type == 0)
            {
                if (value1 == "wipe")
                {
                    WipeTransition wipe = trans.Elements<WipeTransition>().FirstOrDefault<WipeTransition>();
                    if (wipe == null)
                    {
                        return false;
                    }
                    // For effects with an option, a non-empty value2 must equal the attribute text
                    // exactly: direction for wipe, vortex, blinds, prism, checker and ferris,
                    // spokes for wheelReverse, and throughBlk for cut.
                    if (value2 != "")
                    {
                        if (wipe.Direction == null || wipe.Direction.ToString() != value2)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else if (value1 == "vortex")
                {
                    P14.VortexTransition vortex = trans.Elements<P14.VortexTransition>().FirstOrDefault<P14.VortexTransition>();
                    if (vortex == null)
                    {
                        return false;
                    }
                    if (value2 != "")
                    {
                        if (vortex.Direction == null || vortex.Direction.ToString() != value2)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else if (value1 == "honeycomb")
                {
                    // honeycomb and doors only need to be present; value2 is not read for them.
                    if (trans.Elements<P14.HoneycombTransition>().FirstOrDefault<P14.HoneycombTransition>() == null)
                    {
                        return false;
                    }
                    return true;
                }
                else if (value1 == "blinds")
                {
                    BlindsTransition blinds = trans.Elements<BlindsTransition>().FirstOrDefault<BlindsTransition>();
                    if (blinds == null)
                    {
                        return false;
                    }
                    if (value2 != "")
                    {
                        if (blinds.Direction == null || blinds.Direction.ToString() != value2)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else if (value1 == "wheelReverse")
                {
                    P14.WheelReverseTransition wheelReverseTrans = trans.Elements<P14.WheelReverseTransition>().FirstOrDefault<P14.WheelReverseTransition>();
                    if (wheelReverseTrans == null)
                    {
                        return false;
                    }
                    if (value2 != "")
                    {
                        if (wheelReverseTrans.Spokes == null || wheelReverseTrans.Spokes.ToString() != value2)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else if (value1 == "prism")
                {
                    P14.PrismTransition prismTrans = trans.Elements<P14.PrismTransition>().FirstOrDefault<P14.PrismTransition>();
                    if (prismTrans == null)
                    {
                        return false;
                    }
                    if (value2 != "")
                    {
                        if (prismTrans.Direction == null || prismTrans.Direction.ToString() != value2)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else if (value1 == "checker")
                {
                    CheckerTransition checkerTrans = trans.Elements<CheckerTransition>().FirstOrDefault<CheckerTransition>();
                    if (checkerTrans == null)
                    {
                        return false;
                    }
                    if (value2 != "")
                    {
                        if (checkerTrans.Direction == null || checkerTrans.Direction.ToString() != value2)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else if (value1 == "ferris")
                {
                    P14.FerrisTransition ferrisTrans = trans.Elements<P14.FerrisTransition>().FirstOrDefault<P14.FerrisTransition>();
                    if (ferrisTrans == null)
                    {
                        return false;
                    }
                    if (value2 != "")
                    {
                        if (ferrisTrans.Direction == null || ferrisTrans.Direction.ToString() != value2)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else if (value1 == "cut")
                {
                    CutTransition cutTrans = trans.Elements<CutTransition>().FirstOrDefault<CutTransition>();
                    if (cutTrans == null)
                    {
                        return false;
                    }
                    if (value2 != "")
                    {
                        if (cutTrans.ThroughBlack == null || cutTrans.ThroughBlack != value2)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else if (value1 == "doors")
                {
                    if (trans.Elements<P14.DoorsTransition>().FirstOrDefault<P14.DoorsTransition>() == null)
                    {
                        return false;
                    }
                    return true;
                }
                else if (value1 == "push")
                {
                    // push and ripple also ignore value2. If they are absent, control falls
                    // through to the final false, as it does for any unrecognised value1.
                    if (trans.Elements<PushTransition>().Count() > 0)
                    {
                        return true;
                    }
                }
                else if (value1 == "ripple")
                {
                    if (trans.Elements<P14.RippleTransition>().Count() > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private bool CheckArtText(int slideOrder, int type, string value1 = "", string value2 = "", string value3 = "")
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            // Shapes whose text contains value1 are tried in document order. For types 0 to 3, a
            // shape that fails moves on to the next candidate, so any one matching shape passes.
            foreach (Shape shape in slide.Descendants<Shape>())
            {
                if (shape.InnerText.Contains(value1))
                {
                    if (type == 0)
                    {
                        // Type 0 checks position. value2 holds "x,y", and the expression X /
                        // 720000 * 2 equals X / 360000, which turns EMU into centimetres. For
                        // example, an offset of 1800000, 1080000 becomes 5.0, 3.0 and matches
                        // "5,3" within 0.1.
                        Drawing.Offset offset = shape.ShapeProperties.Descendants<Drawing.Offset>().FirstOrDefault<Drawing.Offset>();
                        if (offset == null)
                        {
                            continue;
                        }
                        string[] valueArr = value2.Split(',');
                        if (Math.Abs(double.Parse(valueArr[0]) - double.Parse(offset.X.ToString()) / 720000 * 2) > 0.1 || Math.Abs(double.Parse(valueArr[1]) - double.Parse(offset.Y.ToString()) / 720000 * 2) > 0.1)
                        {
                            continue;
                        }
                        return true;
                    }
                    else if (type == 1)
                    {
                        if (value2 != "")
                        {
                            // Type 1 checks fill. value2 names the fill kind with a literal: "无"
                            // needs a:noFill, "渐变填充" needs a gradient fill and "纯色填充" needs a
                            // solid fill, anywhere in the shape. Any other non-empty value2 passes
                            // this step.
                            if (value2 == "无" && shape.Descendants<Drawing.NoFill>().FirstOrDefault<Drawing.NoFill>() == null ||
                                value2 == "渐变填充" && shape.Descendants<Drawing.GradientFill>().FirstOrDefault<Drawing.GradientFill>() == null ||
                                value2 == "纯色填充" && shape.Descendants<Drawing.SolidFill>().FirstOrDefault<Drawing.SolidFill>() == null)
                            {
                                continue;
                            }
                        }
                        if (value3 != "")
                        {
                            // value3 is matched against the first scheme colour value in the
                            // shape, and then against the first RGB hex value, so either form can
                            // satisfy it.
                            Drawing.SchemeColor scColor = shape.Descendants<Drawing.SchemeColor>().FirstOrDefault<Drawing.SchemeColor>();
                            if (scColor == null || scColor.Val.ToString() != value3)
                            {
                                Drawing.RgbColorModelHex rcmh = shape.Descendants<Drawing.RgbColorModelHex>().FirstOrDefault<Drawing.RgbColorModelHex>();
                                if (rcmh == null || rcmh.Val.ToString() != value3)
                                {
                                    continue;
                                }
                            }
                        }
                        return true;
                    }
                    else if (type == 2)
                    {
                        if (value2 != "")
                        {
                            // Type 2 checks the text warp preset of the first a:prstTxWarp in the
                            // shape.
                            Drawing.PresetTextWrap ptw = shape.Descendants<Drawing.PresetTextWrap>().FirstOrDefault<Drawing.PresetTextWrap>();
                            if (ptw == null || ptw.Preset == null || ptw.Preset.ToString() != value2)
                            {
                                continue;
                            }
                        }
                        return true;
                    }
                    else if (type == 3)
                    {
                        // Type 3 checks size, converting the shape's extents to centimetres in the
                        // same way as type 0. A difference of 0.1 or more fails, so the width in
                        // value2 and the height in value3 can be checked separately.
                        Drawing.Extents ext = shape.ShapeProperties.Descendants<Drawing.Extents>().FirstOrDefault<Drawing.Extents>();
                        if (ext == null || (value2 != "" && Math.Abs(double.Parse(value2) - double.Parse(ext.Cx.ToString()) / 720000 * 2) >= 0.1) || (value3 != "" && Math.Abs(double.Parse(value3) - double.Parse(ext.Cy.ToString()) / 720000 * 2) >= 0.1))
                        {
                            continue;
                        }
                        return true;
                    }
                    else if (type == 4)
                    {
                        // Type 4 checks alignment. Unlike the other types, the first shape
                        // containing value1 decides: if none of its paragraph properties has the
                        // alignment, the method returns false without trying further shapes.
                        foreach (Drawing.ParagraphProperties pp in shape.Descendants<Drawing.ParagraphProperties>()) {
                            if (pp.Alignment != null && pp.Alignment.ToString() == value2) {
                                return true;
                            }
                        }
                        return false;
                    }
                }
            }
            return false;
        }

        private bool CheckAnimProperty(int slideOrder, int type, string value1 = "", string value2 = "", string value3 = "", string value4 = "")
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            else
            {
                // Only type 0 is handled. Any timing node on the slide must have presetClass equal
                // to value1, and, when given, presetID, presetSubtype and nodeType equal to
                // value2, value3 and value4. All values are compared as attribute text.
                if (type == 0)
                {
                    foreach (CommonTimeNode c in slide.Descendants<CommonTimeNode>())
                    {
                        if (c.PresetClass != null && c.PresetClass.ToString() == value1)
                        {
                            if (value2 == "" || (c.PresetId != null && c.PresetId.ToString() == value2))
                            {
                                if (value3 == "" || (c.PresetSubtype != null && c.PresetSubtype.ToString() == value3))
                                {
                                    if (value4 == "" || (c.NodeType != null && c.NodeType.ToString() == value4))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                    return false;
                }
            }
            return false;
        }

        private bool CheckTextProperty(int slideOrder, string textKey, int type, string value1 = "", string value2 = "", string value3 = "", string value4 = "")
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            foreach (Shape shape in slide.Descendants<Shape>())
            {
                // Only type 0 is implemented. Run properties inside shapes whose text contains
                // textKey are tried one by one, and the first run meeting every non-empty
                // expectation passes.
                if (shape.InnerText.Contains(textKey))
                {
                    if (type == 0)
                    {
                        
                        foreach (Drawing.RunProperties rp in shape.Descendants<Drawing.RunProperties>())
                        {
                            // value1 is the sz attribute in hundredths of a point, so 24-point
                            // text is "2400".
                            if (value1 == "" || (rp.FontSize != null && rp.FontSize.ToString() == value1))
                            {
                                if (value2 != "")
                                {
                                    // value2 may match either the Latin or the East Asian typeface
                                    // of the run; a run matching neither moves on to the next run.
                                    Drawing.LatinFont lf = rp.Elements<Drawing.LatinFont>().FirstOrDefault<Drawing.LatinFont>();
                                    if (lf == null || lf.Typeface == null || lf.Typeface.ToString() != value2)
                                    {
                                        Drawing.EastAsianFont eaf = rp.Elements<Drawing.EastAsianFont>().FirstOrDefault<Drawing.EastAsianFont>();
                                        if (eaf == null || eaf.Typeface == null || eaf.Typeface.ToString() != value2)
                                        {
                                            continue;
                                        }
                                    }
                                }
                                // value3 is the text of the bold attribute. value4 must equal the
                                // first RGB hex colour inside the run properties.
                                if (value3 == "" || (rp.Bold!=null && rp.Bold.ToString() == value3))
                                {
                                    if (value4 != "")
                                    {
                                        Drawing.RgbColorModelHex rcmh = rp.Descendants<Drawing.RgbColorModelHex>().FirstOrDefault<Drawing.RgbColorModelHex>();
                                        if (rcmh == null || rcmh.Val == null || rcmh.Val.ToString() != value4)
                                        {
                                            continue;
                                        }
                                    }
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        private bool CheckTableProperty(int slideOrder, int type, string value1 = "")
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            foreach (Drawing.Table tbl in slide.Descendants<Drawing.Table>())
            {
                if (type == 0)
                {
                    // Only type 0 is handled. The table's style id must appear in the
                    // presentation's table-styles part with a style name equal to value1, so a
                    // table whose style id is missing from that part fails.
                    Drawing.TableStyleId tsi = tbl.Descendants<Drawing.TableStyleId>().FirstOrDefault<Drawing.TableStyleId>();
                    if (tsi != null)
                    {
                        string actualId = tsi.InnerText.ToString();
                        foreach (Drawing.TableStyleEntry tse in doc.PresentationPart.TableStylesPart.TableStyleList.Descendants<Drawing.TableStyleEntry>())
                        {
                            if (tse.StyleId != null && tse.StyleId.ToString() == actualId && tse.StyleName != null && tse.StyleName.ToString() == value1)
                            {
                                return true;
                            }
                        }
                    }   
                }
            }
            return false;
        }

        private bool CheckCellProperty(int slideOrder, int rowOrder, int colOrder, int type, string value1 = "")
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            foreach (Drawing.Table tbl in slide.Descendants<Drawing.Table>())
            {
                // Every table on the slide is tried at the same 1-based row and column. A table
                // too short for rowOrder makes GetCell throw, which ends the whole check.
                Drawing.TableCell tc = this.GetCell(tbl, rowOrder, colOrder);
                if (tc != null)
                {
                    if (type == 0)
                    {
                        foreach (Drawing.RunProperties rp in tc.Descendants<Drawing.RunProperties>())
                        {
                            // Type 0 passes when any run in the cell has an sz equal to value1, in
                            // hundredths of a point.
                            if (rp.FontSize != null && rp.FontSize.ToString() == value1)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        private bool CheckBackground(int slideOrder, int type, string value1 = "")
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            // Uses the slide's own p:bg only, so a slide inheriting its background from the layout
            // or master fails.
            Background bg = slide.Descendants<Background>().FirstOrDefault<Background>();
            if (bg == null)
            {
                return false;
            }
            // type 0 needs a picture fill (a:blipFill) and type 1 a gradient fill. Type 2 reads
            // value1 as a literal naming one gradient variant.
            if (type == 0)
            {
                if (bg.Descendants<Drawing.BlipFill>().FirstOrDefault<Drawing.BlipFill>() != null)
                {
                    return true;
                }
            }
            else if (type == 1)
            {
                if (bg.Descendants<Drawing.GradientFill>().FirstOrDefault<Drawing.GradientFill>() != null)
                {
                    return true;
                }
            }
            else if (type == 2)
            {
                // "标题的阴影" checks the shadeToTitle attribute of the background properties for the
                // text "1". The other three literals check the path of the first path gradient:
                // "矩形" needs rect, "路径" needs shape and "射线" needs circle.
                if (value1 == "标题的阴影")
                {
                    BackgroundProperties bp = bg.BackgroundProperties;
                    if (bp == null)
                    {
                        return false;
                    }
                    if (bp.ShadeToTitle != null && bp.ShadeToTitle.ToString() == "1")
                    {
                        return true;
                    }
                    return false;
                }
                else if (value1 == "矩形")
                {
                    Drawing.PathGradientFill pg = bg.Descendants<Drawing.PathGradientFill>().FirstOrDefault<Drawing.PathGradientFill>();
                    if (pg == null)
                    {
                        return false;
                    }
                    if (pg.Path != null && pg.Path.ToString() == "rect")
                    {
                        return true;
                    }
                    return false;
                }
                else if (value1 == "路径")
                {
                    Drawing.PathGradientFill pg = bg.Descendants<Drawing.PathGradientFill>().FirstOrDefault<Drawing.PathGradientFill>();
                    if (pg == null)
                    {
                        return false;
                    }
                    if (pg.Path != null && pg.Path.ToString() == "shape")
                    {
                        return true;
                    }
                    return false;
                }
                else if (value1 == "射线")
                {
                    Drawing.PathGradientFill pg = bg.Descendants<Drawing.PathGradientFill>().FirstOrDefault<Drawing.PathGradientFill>();
                    if (pg == null)
                    {
                        return false;
                    }
                    if (pg.Path != null && pg.Path.ToString() == "circle")
                    {
                        return true;
                    }
                    return false;
                }
            }
            return false;
        }

        private bool CheckAnimOrder(int slideOrder, int order , int type, string value1 = "") {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            Timing t = slide.Timing;
            if (t == null)
            {
                return false;
            }
            // Animation targets are numbered in timing order, and a target with the same spid as
            // the one just before it is skipped. Targets 4, 4, 7, 4 therefore give order 1 for
            // shape 4, order 2 for shape 7 and order 3 for shape 4 again.
            IEnumerable<ShapeTarget> st = t.Descendants<ShapeTarget>();
            int actualOrder = 0;
            string spid = "";
            foreach (ShapeTarget s in st)
            {
                if (s.ShapeId == null || s.ShapeId.ToString() == spid)
                {
                    continue;
                }
                spid = s.ShapeId.ToString();
                actualOrder++;
                if (actualOrder == order)
                {
                    // The target's spid is matched to the element with the same drawing id. type 0
                    // then requires it to sit inside a p:sp and type 1 inside a p:pic; any other
                    // type fails.
                    NonVisualDrawingProperties nvdp = slide.Descendants<NonVisualDrawingProperties>().Where(item => item.Id.ToString() == spid).FirstOrDefault<NonVisualDrawingProperties>();
                    if (nvdp == null)
                    {
                        return false;
                    }
                    if (type == 0)
                    {
                        if (nvdp.Ancestors<Shape>().FirstOrDefault<Shape>() == null)
                        {
                            return false;
                        }
                        return true;
                    }
                    else if (type==1)
                    {
                        if (nvdp.Ancestors<Picture>().FirstOrDefault<Picture>() == null)
                        {
                            return false;
                        }
                        return true;
                    }
                    return false;
                }
            }
            return false;
        }

        private bool CheckMasterBackground(int type, string value1 = "")
        {
            // Looks only at the first slide master's p:bg: type 0 needs a picture fill and type 1
            // a gradient fill, and other types fail.
            SlideMasterPart smp = doc.PresentationPart.SlideMasterParts.FirstOrDefault<SlideMasterPart>();
            if (smp == null)
            {
                return false;
            }
            Background bg = smp.SlideMaster.Descendants<Background>().FirstOrDefault<Background>();
            if (bg == null)
            {
                return false;
            }
            if (type == 0)
            {
                if (bg.Descendants<Drawing.BlipFill>().FirstOrDefault<Drawing.BlipFill>() != null)
                {
                    return true;
                }
            }
            else if (type == 1)
            {
                if (bg.Descendants<Drawing.GradientFill>().FirstOrDefault<Drawing.GradientFill>() != null)
                {
                    return true;
                }
            }
            return false;
        }

        private bool CheckSlideMasterTitleStyle(string alignment = "", string eastAsianFont = "", string latinFont = "", string solidFill = "")
        {
            SlideMasterPart smp = doc.PresentationPart.SlideMasterParts.FirstOrDefault<SlideMasterPart>();
            if (smp == null)
            {
                return false;
            }
            // Reads the first master's title text style. Each non-empty expectation must hold;
            // empty ones are skipped.
            TitleStyle t = smp.SlideMaster.TextStyles.TitleStyle;
            if (t == null)
            {
                return false;
            }
            if (alignment != "")
            {
                Drawing.Level1ParagraphProperties p = t.Level1ParagraphProperties;
                if (p == null || p.Alignment == null || p.Alignment.ToString() != alignment)
                {
                    return false;
                }
            }
            if (eastAsianFont != "")
            {
                // Font and fill come from the first matching element anywhere in the title style,
                // usually the level-1 settings. First throws when none exists, and Calc records
                // that as an exception entry.
                Drawing.EastAsianFont e = t.Descendants<Drawing.EastAsianFont>().First<Drawing.EastAsianFont>();
                if (e == null || e.Typeface.ToString() != eastAsianFont)
                {
                    return false;
                }
            }
            if (latinFont != "")
            {
                Drawing.LatinFont l = t.Descendants<Drawing.LatinFont>().First<Drawing.LatinFont>();
                if (l == null || l.Typeface.ToString() != latinFont)
                {
                    return false;
                }
            }
            if (solidFill != "")
            {
                Drawing.SolidFill s = t.Descendants<Drawing.SolidFill>().First<Drawing.SolidFill>();
                // The fill must be an RGB hex colour equal to solidFill. Scheme colours fail this
                // comparison.
                if (s == null || s.RgbColorModelHex == null || s.RgbColorModelHex.Val != solidFill) 
                {
                    return false;   
                }
            }
            return true;
        }

        private bool CheckSlideMasterBodyStyle(int slideMasterOrder=0,string alignment = "", string eastAsianFont = "", string latinFont = "", string solidFill = "", string fontSize = "")
        {
            // Same checks as the title style, applied to the body style of the master at the
            // zero-based index slideMasterOrder, plus the font size.
            SlideMasterPart smp = doc.PresentationPart.SlideMasterParts.ElementAt<SlideMasterPart>(slideMasterOrder);
            if (smp == null)
            {
                return false;
            }
            BodyStyle b = smp.SlideMaster.TextStyles.BodyStyle;
            if (b == null)
            {
                return false;
            }
            if (alignment != "")
            {
                Drawing.Level1ParagraphProperties p = b.Level1ParagraphProperties;
                if (p == null || p.Alignment == null || p.Alignment.ToString() != alignment)
                {
                    return false;
                }
            }
            if (eastAsianFont != "")
            {
                Drawing.EastAsianFont e = b.Descendants<Drawing.EastAsianFont>().First<Drawing.EastAsianFont>();
                if (e == null || e.Typeface.ToString() != eastAsianFont)
                {
                    return false;
                }
            }
            if (latinFont != "")
            {
                Drawing.LatinFont l = b.Descendants<Drawing.LatinFont>().First<Drawing.LatinFont>();
                if (l == null || l.Typeface.ToString() != latinFont)
                {
                    return false;
                }
            }
            if (solidFill != "")
            {
                Drawing.SolidFill s = b.Descendants<Drawing.SolidFill>().First<Drawing.SolidFill>();
                if (s == null || s.RgbColorModelHex == null || s.RgbColorModelHex.Val != solidFill)
                {
                    return false;
                }
            }
            if (fontSize != "")
            {
                // fontSize is compared with the sz of the first a:defRPr in the body style, in
                // hundredths of a point.
                Drawing.DefaultRunProperties d = b.Descendants<Drawing.DefaultRunProperties>().First<Drawing.DefaultRunProperties>();
                if (d == null || d.FontSize == null || d.FontSize.ToString() != fontSize)
                {
                    return false;
                }
            }
            return true;
        }

        private bool CheckSlideTextProperties(int slideOrder,string text,string solidFill="",string eastAsianFont="")
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            // Uses the first shape whose text contains text. If no shape matches, First throws
            // rather than returning null.
            Shape shape = slide.Descendants<Shape>().Where(s => s.InnerText.Contains(text)).First<Shape>();
            if (shape == null)
            {
                return false;
            }
            if (solidFill!="")
            {
                // solidFill is compared with the first solid fill anywhere in that shape, which
                // may be the shape fill rather than the text colour.
                Drawing.SolidFill s = shape.Descendants<Drawing.SolidFill>().First<Drawing.SolidFill>();
                if (s == null || s.RgbColorModelHex == null || s.RgbColorModelHex.Val.ToString() != solidFill)
                {
                    return false;
                }
            }
            if (eastAsianFont != "")
            {
                Drawing.Paragraph p = new Drawing.Paragraph();
                // The font check uses the first paragraph containing text and the first run in it;
                // that run's first East Asian typeface must contain eastAsianFont. A paragraph
                // with no runs passes.
                p= shape.Descendants<Drawing.Paragraph>().Where(p1 => p1.InnerText.Contains(text)).FirstOrDefault<Drawing.Paragraph>();
                if (p.Descendants<Drawing.Run>().Count() > 0)
                {
                    Drawing.Run r = p.Descendants<Drawing.Run>().First<Drawing.Run>();
                    if (r == null || r.RunProperties.Elements<Drawing.EastAsianFont>().Count() == 0 || !r.RunProperties.Elements<Drawing.EastAsianFont>().First<Drawing.EastAsianFont>().Typeface.ToString().Contains(eastAsianFont))
                    {
                        return false;
                    }
                }
                
            }
            return true;
        }

        private bool CheckChartProperties(int slideOrder, int chartCount = 0, string axisPosition = "", string title = "", string dataLabelText="",string xValue="", string yValue="",string seriesText="",string categoryAxisData="",string values="")
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            // A non-zero chartCount must equal the number of chart parts on the slide. All later
            // checks use only the first chart part.
            if (chartCount != 0)
            {
                if (slide.SlidePart.ChartParts.Count() != chartCount)
                {
                    return false;
                }
            }
            ChartPart chartPart = slide.SlidePart.ChartParts.First();
            if (chartPart == null)
            {
                return false;
            }
            Drawing.Charts.Chart chart = chartPart.ChartSpace.Elements<Drawing.Charts.Chart>().First();
            if (title != "")
            {
                // With a title, the value axis whose axPos equals axisPosition must have a title
                // containing the text. A missing axis makes First throw.
                Drawing.Charts.ValueAxis valueAxis = chart.Descendants<Drawing.Charts.ValueAxis>().Where(a => a.AxisPosition.Val.ToString()==axisPosition).First<Drawing.Charts.ValueAxis>();
                if (valueAxis == null)
                {
                    return false;
                }
                if (valueAxis.Title == null || !valueAxis.Title.InnerText.Contains(title))
                {
                    return false;
                }
            }
            if (dataLabelText != "")
            {
                // The first data label set must contain a label whose text includes dataLabelText.
                // That label's idx then selects the points compared with xValue and yValue.
                Drawing.Charts.DataLabels dataLabels = chart.Descendants<Drawing.Charts.DataLabels>().First<Drawing.Charts.DataLabels>();
                if (dataLabels == null)
                {
                    return false;
                }
                Drawing.Charts.DataLabel dataLabel = dataLabels.Elements<Drawing.Charts.DataLabel>().Where(d => d.InnerText.Contains(dataLabelText)).First<Drawing.Charts.DataLabel>();
                if (dataLabel == null)
                {
                    return false;
                }
                string index = dataLabel.Index.Val.ToString();
                Drawing.Charts.XValues XvaluesObj = chart.Descendants<Drawing.Charts.XValues>().First<Drawing.Charts.XValues>();
                if (XvaluesObj == null)
                {
                    return false;
                }
                // The point with the label's index in the first x-value list must have value text
                // equal to xValue exactly, and likewise for the y-value list and yValue. With
                // label idx 2, both lookups use the points with idx 2.
                Drawing.Charts.NumericPoint numericPointObj = XvaluesObj.Descendants<Drawing.Charts.NumericPoint>().Where(p => p.Index.ToString() == index).First<Drawing.Charts.NumericPoint>();
                if (numericPointObj == null || numericPointObj.NumericValue.InnerText.ToString() != xValue)
                {
                    return false;
                }
                Drawing.Charts.YValues YvaluesObj = chart.Descendants<Drawing.Charts.YValues>().First<Drawing.Charts.YValues>();
                if (YvaluesObj == null)
                {
                    return false;
                }
                Drawing.Charts.NumericPoint numericPointObj1 = YvaluesObj.Descendants<Drawing.Charts.NumericPoint>().Where(p => p.Index.ToString() == index).First<Drawing.Charts.NumericPoint>();
                if (numericPointObj1 == null || numericPointObj1.NumericValue.InnerText.ToString() != yValue)
                {
                    return false;
                }

            }

            if (seriesText != "")
            {
                // With seriesText, the line series whose name contains the text is found. The
                // category point whose text equals categoryAxisData gives an index, and the value
                // at that index must equal values numerically.
                Drawing.Charts.SeriesText seriesText1 = chart.Descendants<Drawing.Charts.SeriesText>().Where(s => s.InnerText.Contains(seriesText)).First<Drawing.Charts.SeriesText>();
                if (seriesText1 == null)
                {
                    return false;
                }
                Drawing.Charts.LineChartSeries lineChartObj = seriesText1.Ancestors<Drawing.Charts.LineChartSeries>().First<Drawing.Charts.LineChartSeries>();
                Drawing.Charts.StringPoint stringPointObj = lineChartObj.Elements<Drawing.Charts.CategoryAxisData>().First<Drawing.Charts.CategoryAxisData>().Descendants<Drawing.Charts.StringPoint>().Where(s => s.NumericValue.Text== categoryAxisData).First<Drawing.Charts.StringPoint>();
                if (stringPointObj == null)
                {
                    return false;
                }
                string index = stringPointObj.Index.ToString();
                Drawing.Charts.NumericPoint numericPointObj = lineChartObj.Elements<Drawing.Charts.Values>().First<Drawing.Charts.Values>().Descendants<Drawing.Charts.NumericPoint>().Where(n => n.Index.ToString()==index).First<Drawing.Charts.NumericPoint>();
                // The comparison is numeric, so "12.50" in the chart matches "12.5" in the rule.
                // Only line-chart series are searched.
                if (numericPointObj == null || double.Parse(numericPointObj.NumericValue.Text)!= double.Parse(values))
                {
                    return false;
                }
            }
            return true;
        }

        private bool CheckDifferentTransition(string slideOrderList)
        {
            // Every pair of listed slides is compared. A slide with fade, wipe and fade for
            // "1,2,3" fails because slides 1 and 3 share an effect.
            string[] slideOrderArr = slideOrderList.Split(',');
            for (int i = 0; i < slideOrderArr.Length; i++)
            {
                // The effect is the element name of the first child of each slide's first
                // transition. A listed slide without a transition, or past the end, makes this
                // lookup throw, and Calc records it.
                string transType = this.GetSlide(int.Parse(slideOrderArr[i])).Descendants<Transition>().First<Transition>().FirstChild.LocalName.ToString();
                for (int j = i + 1; j < slideOrderArr.Length; j++)
                {
                    string transTypeA = this.GetSlide(int.Parse(slideOrderArr[j])).Descendants<Transition>().First<Transition>().FirstChild.LocalName.ToString();
                    if (transType == transTypeA)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private bool CheckCellProperties(int slideOrder, int rowOrder, int colOrder, string eastAsianFont = "",string latinFont="", string alignment = "")
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            IEnumerable<Drawing.Table> tables = slide.Descendants<Drawing.Table>();
            if (tables.Count() == 0)
            {
                return false;
            }
            // Like CheckCellText, this reads the first table on the slide and 1-based row and
            // column positions.
            Drawing.Table table = tables.First();
            if (table.Elements<Drawing.TableRow>().Count() < rowOrder)
            {
                return false;
            }
            Drawing.TableRow tr = table.Elements<Drawing.TableRow>().ElementAt(rowOrder - 1);
            if (tr.Elements<Drawing.TableCell>().Count() < colOrder)
            {
                return false;
            }
            Drawing.TableCell cell = tr.Elements<Drawing.TableCell>().ElementAt(colOrder - 1);
            // Each non-empty expectation compares exactly with the first matching element in the
            // cell: the East Asian typeface, the Latin typeface and the paragraph alignment.
            if (eastAsianFont != "")
            {
                if (cell.Descendants<Drawing.EastAsianFont>().Count() == 0 || cell.Descendants<Drawing.EastAsianFont>().First<Drawing.EastAsianFont>().Typeface.ToString() != eastAsianFont)
                {
                    return false;
                }
            }
            if (latinFont != "")
            {
                if (cell.Descendants<Drawing.LatinFont>().Count() == 0 || cell.Descendants<Drawing.LatinFont>().First<Drawing.LatinFont>().Typeface.ToString() != latinFont)
                {
                    return false;
                }
            }
            if (alignment != "")
            {
                if (cell.Descendants<Drawing.ParagraphProperties>().Count() == 0 || cell.Descendants<Drawing.ParagraphProperties>().First<Drawing.ParagraphProperties>().Alignment == null || cell.Descendants<Drawing.ParagraphProperties>().First<Drawing.ParagraphProperties>().Alignment.ToString() != alignment)
                {
                    return false;
                }
            }
            return true;
        }

        private bool CheckAnimateEffect(int slideOrder, string seriesIndex, string animateEffectFilter = "",string buildStep="")
        {
            Slide slide = this.GetSlide(slideOrder);
            if (slide == null)
            {
                return false;
            }
            // Finds the first animEffect whose first a:chart build target has seriesIdx equal to
            // seriesIndex. An animEffect without a chart target makes the lambda throw, and no
            // match makes First throw.
            AnimateEffect anim = slide.Descendants<AnimateEffect>().Where(a => a.Descendants<Drawing.Chart>().First<Drawing.Chart>().SeriesIndex.ToString() == seriesIndex).First<AnimateEffect>();
            if (anim == null)
            {
                return false;
            }
            // buildStep and the effect filter are checked by substring, so empty expectations
            // always pass and only seriesIndex has to match.
            if (!anim.Descendants<Drawing.Chart>().First<Drawing.Chart>().BuildStep.ToString().Contains(buildStep))
            {
                return false;
            }
            if (!anim.Filter.ToString().Contains(animateEffectFilter))
            {
                return false;
            }
            return true;
        }
    }
}
