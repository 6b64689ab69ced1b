/*
 * Declares a COM-exposed contract of four string-returning operations keyed by subject and exam or
 * question ids, two of which also take user, source and answer file paths.
 */
using System;
using System.Runtime.InteropServices;

using OpenXmlPresentation = DocumentFormat.OpenXml.Presentation;
using Drawing = DocumentFormat.OpenXml.Drawing;
using OpenXmlPackaging = DocumentFormat.OpenXml.Packaging;

namespace Ppt
{
    /// <summary>
    /// The fixed Guid is the interface's COM identity; changing it breaks clients registered
    /// against it.
    /// </summary>
    [Guid("AA0D3CDD-C31C-46BC-BD20-229B7E929A84")]
    public interface IPPTInterface
    {
        /// <summary>
        /// Late-bound IDispatch callers invoke members by these DispId numbers, so keep each number
        /// with its member.
        /// </summary>
        [DispId(1)]
        string DoWork(int subjectId, int examId, string user_file_path, string source_file_path, string answer_file_path);

        [DispId(2)]
        string Check(int subjectId, int examId);

        [DispId(3)]
        string Availability(int subject_id, int question_id);

        [DispId(4)]
        string Score(int subject_id, int question_id, string user_file_path, string source_file_path, string answer_file_path);
    }
}
