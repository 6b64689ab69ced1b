// Part of the Spire.Pdf stand-in (see stubs/Spire.Pdf/PdfDocument.cs): the security settings of a PDF.
using System;

namespace Spire.Pdf.Security
{
    /// <summary>
    /// What a PDF's permission bits (/P) grant; the values are those bits.
    /// </summary>
    [Flags]
    public enum PdfPermissionsFlags
    {
        /// <summary>Modify the contents (bit 4).</summary>
        EditContent = 8,
        /// <summary>Copy or extract text and graphics (bit 5).</summary>
        CopyContent = 16
    }

    public class PdfSecurity
    {
        internal PdfSecurity(string ownerPassword, PdfPermissionsFlags permissions)
        {
            OwnerPassword = ownerPassword;
            Permissions = permissions;
        }

        /// <summary>
        /// The password the document was opened with, when it proved to be the owner
        /// (permissions) password; null otherwise.
        /// </summary>
        public string OwnerPassword { get; }

        public PdfPermissionsFlags Permissions { get; }
    }
}
