// Tests of the Spire.Pdf stand-in (stubs/Spire.Pdf) through a question's own PDF point: question
// 154596 (1.1: WPS文字.pdf exists, 40; 1.2: owner password "123", copying and editing denied, 60).
using System;
using System.IO;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Word.Tests
{
    /// <summary>
    /// Each case writes an encrypted PDF into a fresh temp folder and checks the total score
    /// question 154596 gives it.
    /// </summary>
    public class SpirePdfTests : IDisposable
    {
        /// <summary>
        /// The trailing slash lets file names be appended directly. The same path is passed as all
        /// three folders to Score.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "spirepdf-" + Guid.NewGuid().ToString("N")) + "/";

        public SpirePdfTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Password "123" with printing only passes both points: 40 + 60 = 100. Allowing copy, or
        /// using owner password "456", fails 1.2 and leaves 40 for the file existing.
        /// </summary>
        [Theory]
        [InlineData("123", PdfWriter.ALLOW_PRINTING, 100)]
        [InlineData("123", PdfWriter.ALLOW_PRINTING | PdfWriter.ALLOW_COPY, 40)]
        [InlineData("456", PdfWriter.ALLOW_PRINTING, 40)]
        public void Score154596ChecksOwnerPasswordAndPermissions(string ownerPassword, int permissions, double score)
        {
            using (FileStream fs = new FileStream(dir + "WPS文字.pdf", FileMode.Create))
            {
                Document pdf = new Document();
                PdfWriter writer = PdfWriter.GetInstance(pdf, fs);
                // No open (user) password, as the task asks.
                writer.SetEncryption(null, Encoding.ASCII.GetBytes(ownerPassword), permissions, PdfWriter.ENCRYPTION_AES_128);
                pdf.Open();
                pdf.Add(new Paragraph("WPS"));
                pdf.Close();
            }

            JObject result = JObject.Parse(new Worker().Score(0, 154596, dir, dir, dir));

            Assert.Equal(score, (double)result["Score"]);
        }
    }
}
