/*
 * Exposes the scoring engine to COM clients. DoWork picks the Word, Excel or PowerPoint scorer by
 * type, runs it on the file with the rule string, and returns one JSON object holding the score
 * and the message list. Connect answers a key check with a version text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ZalbeTo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZalbeTo
{
    /// <summary>
    /// ClassInterfaceType.None exposes only ZalbeTo_Interface's members, and the fixed Guid keeps
    /// the COM class identity the same for registered clients.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None),
    ComSourceInterfaces(typeof(ZalbeTo_Events)),
    Guid("C1E950E4-E6B2-440C-857E-D830AA2C45BE")]
    public class Worker : ZalbeTo_Interface
    {
        public string DoWork(int type, string rules, string rootPath)
        {
            JObject result = new JObject();
            JArray wrongInfo = new JArray();
            // An empty rule string returns score 0 with a single message, without touching the
            // file.
            if(rules == "")
            {
                wrongInfo.Add("该题暂不支持评分!");
                result["score"] = 0;
                result["wrongInfo"] = wrongInfo;
                return JsonConvert.SerializeObject(result);
            }
            float totalScore = 0;
            List<string> resultList = new List<string>();
            try
            {
                // A type other than 0, 1 or 2 runs no scorer and returns score 0 with an empty
                // message list.
                if (type == 0)
                {
                    Word word = new Word(); //创建Word对象
                    word.Calc(rules,rootPath);
                    totalScore = word.GetScore();
                    resultList = word.GetWrongInfo();
                }
                else if (type == 1)
                {
                    Excel excel = new Excel();
                    excel.Calc(rules,rootPath);
                    totalScore= excel.GetScore();
                    resultList = excel.GetWrongInfo();
                }
                else if (type == 2)
                {
                    Ppt ppt = new Ppt();
                    ppt.Calc(rules,rootPath);
                    totalScore= ppt.GetScore();
                    resultList = ppt.GetWrongInfo();
                }
            }catch(Exception ex)
            {
                // The exception text is appended to whatever list was already assigned; if the
                // exception came before GetScore, the score stays 0.
                resultList.Add("评分异常(" + ex.Message + ")");
            }
            foreach(var r in resultList)
            {
                wrongInfo.Add(r);
            }
            // The result serializes as {"score": number, "wrongInfo": [strings]}.
            result["score"] = totalScore;
            result["wrongInfo"] = wrongInfo;
            return JsonConvert.SerializeObject(result);
        }
       
        /// <summary>
        /// Returns a version string only for the exact expected key, and an error text for anything
        /// else.
        /// </summary>
        public string Connect(string key)
        {
            if (key == "tongkao")
            {
                return "v1.0.0";
            }
            else
            {
                return "wrong key!";
            }
            
        }
    }

    [Guid("6DB05531-9AB5-4359-81A6-64806E1C9ED1")]
    public interface ZalbeTo_Interface
    {
        /// <summary>
        /// Fixed DispIds give late-bound callers stable dispatch numbers for the two methods.
        /// </summary>
        [DispId(1)]
        string DoWork(int type, string rules, string rootPath);
        [DispId(2)]
        string Connect(string key);
    }

    /// <summary>
    /// COM source (event) interface named by Worker's ComSourceInterfaces; Worker raises no
    /// events, so it declares none.
    /// </summary>
    [Guid("3F0B7C52-6D1E-4A8B-9C47-2E5D8A1B6F30"),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ZalbeTo_Events
    {
    }
}
