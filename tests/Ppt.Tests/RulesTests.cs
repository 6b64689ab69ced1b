using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json;
using Xunit;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Ppt.Tests
{
    public class RulesTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ppt-rules-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public RulesTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void OpenDocReportsMissingAndEmptyFiles()
        {
            PresentationDocument doc = null;
            List<string> missing = Common.OpenDoc(dir, "PPT.pptx", ref doc);
            Assert.StartsWith("未找到\"PPT.pptx\"文件", Assert.Single(missing));
            Assert.Null(doc);

            File.WriteAllBytes(dir + "PPT.pptx", new byte[0]);
            List<string> empty = Common.OpenDoc(dir, "PPT.pptx", ref doc);
            Assert.Equal("\"PPT.pptx\"为空文件，请检查后重试!", Assert.Single(empty));
            Assert.Null(doc);
        }

        // The answer's slide 2 run is accent2 where the user's is accent1; slide 3 takes the master's body colour.
        private PresentationDocument ColourDeck(string file, A.SchemeColorValues accent)
        {
            var doc = Decks.Create(dir + file);
            Decks.AddShape(Decks.AddSlide(doc), "副标题 2", "中国汽车工业协会", "subTitle", "FF0000");
            var run = Decks.AddShape(Decks.AddSlide(doc), "副标题 2", "中国汽车工业协会", "subTitle").Descendants<A.RunProperties>().First();
            run.Append(new A.SolidFill(new A.SchemeColor(new A.LuminanceModulation { Val = 75000 }) { Val = accent }));
            Decks.AddShape(Decks.AddSlide(doc), "副标题 2", "中国汽车工业协会", "subTitle");
            doc.Save();
            return doc;
        }

        [Fact]
        public void CheckColorComparesRunColourElseMasterStyle()
        {
            using (var user = ColourDeck("user.pptx", A.SchemeColorValues.Accent1))
            using (var answer = ColourDeck("answer.pptx", A.SchemeColorValues.Accent2))
            {
                var u = user;
                var a = answer;
                var check = CheckPrs.CheckColor(ref u, ref a, new List<int> { 1, 2, 3 }, "", "subTitle", new List<string> { "文本" });
                Assert.Equal("{\"1_color\":\"FF0000\",\"2_color\":\"accent1,lumMod=75000\",\"3_color\":\"tx1\"}", check["user"].ToString(Formatting.None));
                Assert.Equal("{\"1_color\":true,\"2_color\":false,\"3_color\":true}", check["result"].ToString(Formatting.None));
            }
        }

        [Fact]
        public void ShapeLookupFiltersByText()
        {
            using (var doc = Decks.Create(dir + "PPT.pptx"))
            {
                var slide = Decks.AddSlide(doc);
                Decks.AddShape(slide, "标题 1", "汽化", "title");
                Decks.AddShape(slide, "文本框 2", "升华", null);
                var group = new P.GroupShape(new P.NonVisualGroupShapeProperties(new P.NonVisualDrawingProperties { Id = 9, Name = "组合 9" },
                    new P.NonVisualGroupShapeDrawingProperties(), new P.ApplicationNonVisualDrawingProperties()), new P.GroupShapeProperties());
                slide.Slide.CommonSlideData.ShapeTree.Append(group);
                var inner = Decks.AddShape(slide, "文本框 10", "凝华", null);
                inner.Remove();
                group.Append(inner);
                doc.Save();

                var d = doc;
                string titleId = GetPrs.GetShapeId(ref d, 1, "", "", null, 1);
                Assert.Equal(titleId, GetPrs.GetShapeId(ref d, 1, "汽化", "", null, 1));
                Assert.NotEqual(titleId, GetPrs.GetShapeId(ref d, 1, "升华", "", null, 1));
                Assert.Equal("", GetPrs.GetShapeId(ref d, 1, "熔化", "", null, 1));
                Assert.Equal("9", GetPrs.GetGroupShapeId(ref d, 1, "凝华", "", null, 1));
                Assert.Equal("", GetPrs.GetGroupShapeId(ref d, 1, "升华", "", null, 1));
            }
        }

        [Fact]
        public void PictureHashTellsPicturesApart()
        {
            using (var doc = Decks.Create(dir + "PPT.pptx"))
            {
                var slide = Decks.AddSlide(doc);
                Decks.AddPicture(slide, "图片 1", true);
                Decks.AddPicture(slide, "图片 2", false);
                var images = slide.ImageParts.ToList();

                string left = Common.GetImageHash(images[0]);
                Assert.Equal(new string('0', 32) + new string('1', 32), left);
                Assert.NotEqual(left, Common.GetImageHash(images[1]));
            }
        }
    }
}
