// Stand-in for the PDF library Spire.Pdf (not served by any registry here), written from its callers
// in 004_Word (questions 143428, 154596, 154635, 154638): only PdfDocument(path[, password]),
// Security.OwnerPassword, Security.Permissions and Close(). The PDF work is done by the NuGet package
// iTextSharp.LGPLv2.Core (standard security handler: password check and permission bits).
using iTextSharp.text.pdf;
using Spire.Pdf.Security;

namespace Spire.Pdf
{
    /// <summary>
    /// A PDF file, read once when it is opened; the file is not kept open.
    /// </summary>
    public class PdfDocument
    {
        /// <summary>
        /// Opens a PDF that needs no password to be read.
        /// </summary>
        public PdfDocument(string path) : this(path, null)
        {
        }

        /// <summary>
        /// Opens a PDF with a password, which is tried as the owner password and then as the open
        /// (user) password. Throws when the file is missing or unreadable, or when the PDF needs an
        /// open password and this is not one of its passwords.
        /// </summary>
        public PdfDocument(string path, string password)
        {
            PdfReader reader = password == null ? new PdfReader(path) : new PdfReader(path, password);
            try
            {
                bool encrypted = reader.IsEncrypted();
                // An unencrypted PDF has no owner password and grants everything.
                string owner = encrypted && password != null && reader.IsOpenedWithFullPermissions ? password : null;
                int bits = encrypted ? reader.Permissions : ~0;
                Security = new PdfSecurity(owner, (PdfPermissionsFlags)bits & (PdfPermissionsFlags.EditContent | PdfPermissionsFlags.CopyContent));
            }
            finally
            {
                reader.Close();
            }
        }

        public PdfSecurity Security { get; }

        public void Close()
        {
        }
    }
}
