/*
 * Scores one Word document against a list of rules, keeping a running tally and a list of
 * messages. Calc opens the file read-only, splits the rule string and hands each rule to
 * CalcRelation. CalcRelation picks a checker by the rule's category field and passes the checker's
 * result to CalcResult. CalcResult adds the rule's points to totalScore, adds the points actually
 * earned to currentScore, and records a message for each failed rule. GetScore, GetWrongInfo and
 * GetString then read that shared state, while the drawing and section iterators read doc, which
 * Calc opens and disposes at its end.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace ZalbeTo
{
    class Word
    {
        private WordprocessingDocument doc;
        private JArray wrongInfo;
        private float totalScore;
        private float currentScore;
        public void Calc(string rules,string rootPath)
        {
            // A missing file records one message and returns before any rule runs, so both totals
            // stay at 0.
            if (!WinAPI.GetFileExists(rootPath))
            {
                wrongInfo.Add("文件不存在!(" + rootPath + ")");
                return;
            }
            doc = WordprocessingDocument.Open(rootPath, false);
            if (doc.MainDocumentPart == null)
            {
                wrongInfo.Add("文件损坏!");
                return;
            }
            // Rules are separated by '|', and each one is run on its own.
            var ruleList=rules.Split('|');
            foreach(var r in ruleList)
            {
                try
                {
                    // A failing rule is caught so the remaining rules still run, and its message
                    // names the rule by field 0. If the failure comes inside CalcResult after
                    // totalScore was already increased, those points count as lost.
                    CalcRelation(r);
                }catch(Exception ex)
                {
                    wrongInfo.Add("查错异常("+r.Split('$')[0]+":"+ex.Message+")");
                }
                
            }
            // Disposed only after every rule has run, because each checker reads doc.
            doc.Dispose();
        }
        private void CalcRelation(string rule)
        {
            // Each rule is '$'-separated: field 0 names it in messages, field 1 selects the
            // checker, field 3 gives its points and field 4 its scoring mode.
            var type = rule.Split('$');
            
            // A category outside these four matches no case, so that rule adds nothing to either
            // total.
            switch (type[1])
            {
                case "元素":
                    WordCard wordCard = new WordCard(doc);
                    CalcResult(wordCard.CheckSmartArt(type), type);
                    break;
                case "表格":
                    WordTable wordTable = new WordTable(doc);
                    CalcResult(wordTable.Check(type), type);
                    break;
                case "段落":
                    WordParagraph wordParagraph = new WordParagraph(doc);
                    CalcResult(wordParagraph.Check(type), type);
                    break;
                case "图片":
                    WordPicture wordPicture = new WordPicture(doc);
                    CalcResult(wordPicture.Check(type), type);
                    break;
            }
        }
        private SectionProperties vMergeSection;
        string vMergeTitle;
        string vMergeFooter;
        string titleHeaderId;
        string footerId;
        bool footerFind = false;
        /// <summary>
        /// Yields, for each paragraph in the body, the first SectionProperties found inside it;
        /// paragraphs without one are skipped.
        /// </summary>
        public IEnumerable<SectionProperties> SectionList()
        {
            foreach (var p in doc.MainDocumentPart.Document.Body.Descendants<Paragraph>())
            {
                SectionProperties sect = p.Descendants<SectionProperties>().FirstOrDefault();
                if (sect != null)
                {
                    yield return sect;
                }
            }
        }
        //对题图进行评分
        private void CalcResult(ArrayList result,string[] type)
        {
            // A passing rule earns its full points.
            if (result[1].ToString() == "")
            {
                totalScore += float.Parse(type[3]);
                currentScore += float.Parse(type[3]);
            }
            else
            {
                totalScore += float.Parse(type[3]);
                float s = float.Parse(type[3]);
                // In '差分' mode the deduction is subtracted from the rule's points and floored at
                // 0: with 5 points and a deduction of 2 the rule earns 3, while a deduction of 7
                // earns 0. Any other mode gives 0 for a failed rule.
                if (type[4] == "差分")
                {
                    s -= float.Parse(result[2].ToString());
                    if (s < 0)
                    {
                        s = 0;
                        wrongInfo.Add(result[1] + "，得分:0分,但合计不会计负分!");
                    }
                    else
                    {
                        wrongInfo.Add(result[1] + "，得分:" + result[2] + ",得" + s + "分!");
                    }
                    
                }
                else
                {
                    wrongInfo.Add(result[1] + "，得分:0分!");
                    s = 0;
                }
                currentScore += s;
            }
        }
        /// <summary>
        /// Appends the summary line to wrongInfo itself, so it ends the serialized array, and each
        /// further call appends another. An empty list means every rule passed, so only the total
        /// is reported.
        /// </summary>
        public string GetString()
        {
            if (wrongInfo.Count == 0)
            {
                wrongInfo.Add("得分支持:" + totalScore);
            }
            else
            {
                wrongInfo.Add(" 该题本次得分:" + currentScore+",原满分:"+totalScore);
            }
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(wrongInfo);
            return json;
        }
        public float GetScore()
        {
            return currentScore;
        }
        /// <summary>
        /// Builds a new list with the summary first and the recorded messages after it, leaving
        /// wrongInfo unchanged.
        /// </summary>
        public List<string> GetWrongInfo()
        {
            var list=new List<string>();
            if (wrongInfo.Count == 0)
            {
                list.Add("得分支持:" + totalScore);
            }
            else
            {
                list.Add(" 该题本次得分:" + currentScore + ",原满分:" + totalScore);
            }
            foreach(string w in wrongInfo)
            {
                list.Add(w);
            }
            return list;
        }
        /// <summary>
        /// An empty filter matches every drawing that has a name, since Contains("") is true.
        /// </summary>
        public IEnumerable<Drawing> GetDrawing()
        {
            return this.GetDrawing("", "");
        }
        public IEnumerable<Drawing> GetDrawing(string type)
        {
            return this.GetDrawing(type, "");
        }
        /*
         * @Title:获取文章中包含的所有图形
         * @params type:获取的图形名称，空=全部图层
         */
        public IEnumerable<Drawing> GetDrawing(string type,string type1)
        {
            foreach (var p in doc.MainDocumentPart.Document.Body.Descendants<Drawing>())
            {
                // Drawings with no DocProperties or no name never match either filter.
                var obj = p.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties>().FirstOrDefault();
                if (type == "矩形")
                {
                    if (obj != null && obj.Name != null && obj.Name.Value.Contains(type) && !obj.Name.Value.Contains("圆角矩形"))
                    {
                        yield return p;
                    }
                }else if(obj != null && obj.Name != null && obj.Name.Value.Contains(type))
                {
                    yield return p;
                }
                
                if (type1 != "" &&  obj != null && obj.Name != null && obj.Name.Value.Contains(type1))
                {
                    yield return p;
                }
            }
        }
    }

}
