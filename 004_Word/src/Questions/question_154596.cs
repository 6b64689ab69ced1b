/*
 * Grades a PDF export task with two score points that read the user folder directly and open no
 * Word documents. The first checks that the PDF file exists; the second opens it with the expected
 * password and inspects its security settings. Each point runs in its own try and feeds data,
 * totalScore and wrongInfo, which Check packs into one JObject with the same keys as the other
 * questions.
 */
using System;
using System.Linq;

using Word.Utils;

using Newtonsoft.Json.Linq;

namespace Word.Questions
{
    class question_154596
    {
        JObject result = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();

        /// <summary>
        /// The weights set below are 40 and 60, so a full answer scores 100.
        /// </summary>
        double totalScore;

        public question_154596() { }

        public string Availability()
        {
            return "available";
        }

        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //评分点1.1
            try
            {
                //考生文件夹下应存在“WPS文字.pdf”格式的文件
                var scorePoint_1_1 = new ScorePoint($"1.1", CheckPrs.CheckFileExists(user_file_path, @"WPS文字.pdf"));
                scorePoint_1_1.setDescription("考生文件夹下应存在“WPS文字.pdf”格式的文件");
                scorePoint_1_1.setSolution(@"");
                scorePoint_1_1.setTotalScore(40);
                scorePoint_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint_1_1.setWrongInfoTemplet(@"当前考生文件夹下不存在“WPS文字.pdf”格式的文件");

                data.Add(scorePoint_1_1.getResult());
                totalScore += scorePoint_1_1.getUserScore();
                foreach (var i in scorePoint_1_1.getWrongInfo()) wrongInfo.Add(i);
            }
            catch (Exception e) { wrongInfo.Add($"评分点1.1异常!({e.Message})"); }

            //评分点1.2
            try
            {
                //“WPS文字.pdf”文件的权限密码应设置为三位数字“123”，权限应设置为“禁止更改”和“禁止复制”
                var scorePoint_1_2 = new ScorePoint($"1.2", CheckPrs.CheckCustomProperties((ref JObject values) =>
                {
                    // Any failure to open or read the PDF, including a rejected password, records
                    // result as false instead of reaching the outer catch.
                    try
                    {
                        // The path is built by plain concatenation, so user_file_path must end
                        // with a directory separator.
                        var pdfDocument = new Spire.Pdf.PdfDocument($@"{user_file_path}WPS文字.pdf", "123");
                        // Passes only when the owner password equals 123 and neither the
                        // copy-content nor the edit-content permission flag is set.
                        values.Add("result", pdfDocument.Security.OwnerPassword == "123"
                            && !pdfDocument.Security.Permissions.HasFlag(Spire.Pdf.Security.PdfPermissionsFlags.CopyContent)
                            && !pdfDocument.Security.Permissions.HasFlag(Spire.Pdf.Security.PdfPermissionsFlags.EditContent));
                        pdfDocument.Close();
                    }
                    catch (Exception) { values.Add("result", false); }
                }));
                scorePoint_1_2.setDescription("“WPS文字.pdf”文件的权限密码应设置为三位数字“123”，权限应设置为“禁止更改”和“禁止复制”");
                scorePoint_1_2.setSolution(@"");
                scorePoint_1_2.setTotalScore(60);
                scorePoint_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint_1_2.setWrongInfoTemplet(@"当前“WPS文字.pdf”文件的权限密码未设置为三位数字“123”，或者权限未设置为“禁止更改”和“禁止复制”");

                data.Add(scorePoint_1_2.getResult());
                totalScore += scorePoint_1_2.getUserScore();
                foreach (var i in scorePoint_1_2.getWrongInfo()) wrongInfo.Add(i);
            }
            catch (Exception e) { wrongInfo.Add($"评分点1.2异常!({e.Message})"); }


            if (data.HasValues) result.Add("data", data);
            if (openDocErrors.Any()) result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) result.Add("WrongInfo", wrongInfo);
            // Count is data.Count: 2 when both points completed, or fewer if one threw.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
    }
}
