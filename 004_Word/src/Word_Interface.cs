/*
 * Declares a COM interface reporting availability and a score for a subject and question.
 */
using System;
using System.Runtime.InteropServices;

namespace Word
{
    [Guid("B2410E4A-8E9C-41A0-9530-5BD1A960FFA4")]
    public interface Word_Interface
    {
        /// <summary>
        /// DispId fixes each method's dispatch number for late-bound callers.
        /// </summary>
        [DispId(1)]
        string Availability(int subject_id, int question_id);

        [DispId(2)]
        string Score(int subject_id, int question_id, string user_file_path, string source_file_path, string answer_file_path);
    }
}
