/*
 * Dispatches grading requests through Excel_Interface to per-question grader classes found by
 * reflection. Score and Availability each scan the assembly's types for the first one in the
 * Excel.Questions namespace whose name contains the question id. They create it through its
 * parameterless constructor and call its Check(string, string, string) or parameterless
 * Availability method by name. Score returns the grader's JObject serialized to JSON, or an object
 * with a "WrongInfo" array when no grader matches or the grader throws. Check answers from a fixed
 * list of exam ids, and DoWork returns an empty serialized object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.InteropServices;

namespace Excel
{
    [Guid("2A0673E0-51F9-416C-9AE8-5B8C127EA5FE")]
    public class Worker : Excel_Interface
    {
        public string DoWork(int subjectId, int examId, string user_file_path, string source_file_path, string answer_file_path)
        {
            var result = new JObject();

            return JsonConvert.SerializeObject(result);
        }

        public string Check(int subjectId, int examId)
        {
            // Only subject 2004 has available exams; any other subject, and any exam id not
            // listed, gives "unavailable".
            switch (subjectId)
            { 
                case 2004:
                    switch (examId)
                    { 
                        case 1:
                        case 2:
                        case 3:
                        case 16:
                        case 21:
                        case 24:
                        case 25:
                        case 27:
                        case 29:
                        case 31:
                        case 51:
                        case 52:
                        case 53:
                        case 54:
                        case 85:
                        case 86:
                            return "available";
                        default:
                            return "unavailable";
                    }
                default:
                    return "unavailable";
            }
        }
        public string Availability(int subject_id, int question_id)
        {
            System.Type type = null;
            foreach (System.Type t in System.Reflection.Assembly.GetExecutingAssembly().GetTypes())
            {
                // This takes the first type whose name contains the id as a substring, so id 1
                // also matches a type named with 12 or 21. Compiler-made types have no namespace
                // and are skipped. This check is looser than the exact namespace test in Score.
                if (t.Namespace != null && t.Namespace.Contains("Excel.Questions") && t.Name.Contains(question_id.ToString()))
                {
                    type = t;
                    break;
                }
            }
            if (type != null)
            {
                // The matched type needs a parameterless constructor. Its Availability must be
                // public, take no arguments and return a string.
                var instance = System.Reflection.Assembly.GetAssembly(type).CreateInstance(type.FullName);
                var method = type.GetMethod("Availability", new Type[] { });
                object[] parameters = { };
                return (string)method.Invoke(instance, parameters);
            }
            return "unavailable";
        }
        public string Score(int subject_id, int question_id, string user_file_path, string source_file_path, string answer_file_path)
        {
            System.Type type = null;
            foreach (System.Type t in System.Reflection.Assembly.GetExecutingAssembly().GetTypes())
            {
                // Here the namespace must match exactly, but the name is still a substring test.
                // When several types match, the first in GetTypes order is used.
                if (t.Namespace == "Excel.Questions" && t.Name.Contains(question_id.ToString()))
                {
                    type = t;
                    break;
                }
            }
            if (type != null)
            {
                var instance = System.Reflection.Assembly.GetAssembly(type).CreateInstance(type.FullName);
                // Only a public Check taking three strings is found. Without one, method is null,
                // and the exception from invoking it is caught below like a grader failure.
                var method = type.GetMethod("Check", new Type[] { typeof(string), typeof(string), typeof(string) });
                object[] parameters = { user_file_path, source_file_path, answer_file_path };
                try
                {
                    // 在这里运行各个题目得分器
                    var obj = (JObject)method.Invoke(instance, parameters);
                    // The grader's result is also written to the console here, and Test then
                    // prints the returned JSON as well.
                    Console.WriteLine(obj);
                    return JsonConvert.SerializeObject(obj);
                }catch(Exception e)
                {
                    // The grader's own exception is the inner one; its message is returned under
                    // "WrongInfo", as the unsupported-question reply below is.
                    JObject error = new JObject();
                    error.Add("WrongInfo", new JArray((e.InnerException ?? e).Message));
                    return JsonConvert.SerializeObject(error);
                }
            }
            else
            {
                // Same "WrongInfo" array shape as the error reply, holding one fixed message that
                // the question is not supported.
                JObject result = new JObject();
                JArray wrongInfo = new JArray();
                wrongInfo.Add("该题暂不支持评分！");
                result.Add("WrongInfo", wrongInfo);
                return JsonConvert.SerializeObject(result);
            }
        }
    }
}
