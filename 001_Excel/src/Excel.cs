/*
 * Declares a COM-exposed interface of four methods, each taking two integer ids and returning a
 * string, plus an enum of title style settings.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;

namespace Excel
{
    /// <summary>
    /// The fixed Guid keeps the interface's COM identity stable for registered clients.
    /// </summary>
    [Guid("75A5EC67-8C16-4008-965C-9E63185EE0EE")]
    public interface Excel_Interface
    {
        /// <summary>
        /// Late-bound callers reach members by these DispId numbers, so they must stay unique.
        /// </summary>
        [DispId(1)]
        String DoWork(int subjectId, int examId, String user_file_path, String source_file_path, String answer_file_path);

        [DispId(2)]
        String Check(int subjectId, int examId);

        [DispId(3)]
        String Availability(int subject_id, int questiona_id);
        [DispId(4)]
        String Score(int subject_id, int question_id, String user_file_path, String source_file_path, String answer_file_path);
    }

    public enum Titlestyle
    {
        Font_fontName,
        Font_sz,
        Font_color,
        Bold,
        Horizontal,
        Vertical
    }
}
