// Stand-in for the document model Pelbelio.Doc (outside code that no registry serves), written from
// its callers in 004_Word (Common.Open/Close, ZGet, ZCheck, question_154635/154593/154595) on top of
// DocumentFormat.OpenXml. Only the members those callers use. It opens files read-only and never
// saves or changes them. The enums and IDocumentObject stay in 004_Word/src/Pelbelio/Doc.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Packaging;
using Pelbelio.Doc.Collections;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Pelbelio.Doc
{
    /// <summary>
    /// Base of the objects of the model (the Owner type of IDocumentObject).
    /// </summary>
    public abstract class DocumentObject
    {
    }

    /// <summary>
    /// A Word document (.docx), opened read-only.
    /// </summary>
    public class Document : DocumentObject
    {
        private WordprocessingDocument package;
        private readonly Formatting.DocumentContext context;

        private Document(WordprocessingDocument package)
        {
            this.package = package;
            context = new Formatting.DocumentContext(package.MainDocumentPart);
            Styles = new StyleCollection(context);
        }

        /// <summary>
        /// Opens the file, or returns null with the reason in error ("" on success). The file is
        /// always opened read-only: the model has no member that changes a document, so
        /// isEditable gives no write access and nothing is ever saved.
        /// </summary>
        public static Document TryOpen(string path, bool isEditable, out string error)
        {
            error = string.Empty;
            string name = Path.GetFileName(path);
            if (!File.Exists(path))
            {
                error = "未找到\"" + name + "\"文件，请检查是否已正确设置文件名并保存在考试文件夹(" + Path.GetDirectoryName(path) + ")下!";
                return null;
            }
            WordprocessingDocument package = null;
            try
            {
                package = WordprocessingDocument.Open(path, false);
                if (package.MainDocumentPart?.Document?.Body == null)
                {
                    throw new InvalidDataException("no document body");
                }
                return new Document(package);
            }
            catch (Exception ex)
            {
                package?.Dispose();
                error = "\"" + name + "\"读取失败, 请检查是否已关闭该文件!(" + ex.Message + ")";
                return null;
            }
        }

        /// <summary>
        /// The styles defined in the document.
        /// </summary>
        public StyleCollection Styles { get; }

        /// <summary>
        /// The body paragraphs (tables included, in document order) whose visible text matches pattern.
        /// </summary>
        public List<Documents.Paragraph> Find(string pattern, RegexOptions options)
        {
            Regex regex = new Regex(pattern, options);
            return context.BodyParagraphs()
                .Select(p => new Documents.Paragraph(p, context))
                .Where(p => regex.IsMatch(p.Text))
                .ToList();
        }

        /// <summary>
        /// Releases the file without saving.
        /// </summary>
        public void Close()
        {
            package?.Dispose();
            package = null;
        }
    }
}
