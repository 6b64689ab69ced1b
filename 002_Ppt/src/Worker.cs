/*
 * Grades PowerPoint questions for a COM-exposed interface. Availability and Score search the
 * executing assembly, using reflection, for the first type in the Ppt.Questions namespace whose
 * name contains the question id. They create that type and call its parameterless Availability or
 * its three-string Check method. Check answers from a fixed table for subject 2004 instead, and
 * DoWork always returns an empty JSON object. Score always returns serialized JSON: either the
 * grader's JObject or an object holding a "WrongInfo" array.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Ppt.Questions;
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Ppt
{
    /// <summary>
    /// The fixed Guid gives COM clients a stable class identity for this type.
    /// </summary>
    [Guid("260AD795-AB81-43B8-9032-DBA2D9DEEC07")]
    public class Worker:IPPTInterface
    {
        /// <summary>
        /// The arguments are not read; the result is always the serialized empty object "{}".
        /// </summary>
        public string DoWork(int subjectId, int examId, string user_file_path, string source_file_path, string answer_file_path)
        {
            JObject total_result = new JObject();
            return JsonConvert.SerializeObject(total_result);
        }

        public string Check(int subjectId, int examId)
        {
            // Only subject 2004 can report any exam as available; every other subject gets
            // "unavailable".
            if (subjectId == 2004)
            {
                switch (examId)
                {
                    case 1:
                        return "available";
                    case 2:
                        return "available";
                    case 17:
                        return "available";
                    case 21:
                        return "available";
                    case 23:
                        return "available";
                    // Exam 25 is listed but reports "unavailable", the same as an unlisted id.
                    case 25:
                        return "unavailable";
                    case 26:
                        return "available";
                    case 31:
                        return "available";
                    case 51:
                        return "available";
                    case 52:
                        return "available";
                    case 53:
                        return "available";
                    case 54:
                        return "available";
                    case 83:
                        return "available";
                    case 85:
                        return "available";
                    case 86:
                        return "available";
                    default:
                        return "unavailable";
                }
            }
            else
            {
                return "unavailable";
            }
        }
        /// <summary>
        /// 查询该题是否可以批改
        /// </summary>
        /// <param name="question_id"></param>
        /// <returns></returns>
        public string Availability(int subject_id,int question_id)
        {
            Type foundType=null;
            //遍历所有的类型
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
            {
                // Types that have no namespace (compiler-made ones) give a null Namespace, which
                // the string comparison simply treats as no match.
                if (type.Namespace == "Ppt.Questions" && type.Name.Contains(question_id.ToString()))
                {
                    // The first match wins. Contains is a substring test, so id 12 also matches a
                    // type whose name holds 123, and the order of GetTypes decides which type is
                    // picked.
                    foundType = type;
                    break;
                }
            }

            //如果找到该类型
            if (foundType!=null)
            {
                //实例化
                var obj = Assembly.GetAssembly(foundType).CreateInstance(foundType.FullName);
                //获取方法
                MethodInfo method = foundType.GetMethod("Availability", new Type[]{});
                //定义方法参数
                var param = new object[]{ };
                //调用方法，返回结果
                return (string)method.Invoke(obj, param);
            }
            else
            {
                // No question class means the question cannot be graded.
                return "unavailable";
            }
            
        }

        /// <summary>
        /// 根据文件进行对应题的批改，并返回结果
        /// </summary>
        /// <param name="question_id"></param>
        /// <param name="user_file_path"></param>
        /// <param name="source_file_path"></param>
        /// <param name="answer_file_path"></param>
        /// <returns></returns>
        public string Score(int subject_id, int question_id, string user_file_path, string source_file_path, string answer_file_path)
        {
            Type foundType = null;
            //遍历所有的类型
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
            {
                if (type.Namespace == "Ppt.Questions" && type.Name.Contains(question_id.ToString()))
                {
                    foundType = type;
                    break;
                }
            }

            //如果找到该类型
            if (foundType != null)
            {
                //实例化
                var obj = Assembly.GetAssembly(foundType).CreateInstance(foundType.FullName);
                //获取方法
                MethodInfo method = foundType.GetMethod("Check", new Type[] { typeof(string), typeof(string), typeof(string) });
                //定义方法参数
                var param = new object[] { user_file_path, source_file_path, answer_file_path };
                //调用方法，返回结果
                try
                {
                    // Invoke wraps any exception the grader throws in a TargetInvocationException,
                    // which is why the handler below reads the inner exception when there is one.
                    JObject result = (JObject)method.Invoke(obj, param);
                    //最后将信息输出到控制台，以便调试
                    Console.WriteLine(result);
                    // The same result is printed to the console for debugging, and then returned
                    // as a JSON string.
                    return JsonConvert.SerializeObject(result);
                }
                catch(Exception ex)
                {
                    // The grader's own exception is the inner one; its message is returned under
                    // "WrongInfo", as the warning below is.
                    JObject error = new JObject();
                    // The message goes in a single-element array, matching the shape of the
                    // not-found warning.
                    error.Add("WrongInfo", new JArray((ex.InnerException ?? ex).Message));
                    return JsonConvert.SerializeObject(error);
                }
                
            }
            else
            {
                //如果题目未找到，那么返回一个未找到该题的警告msg
                JObject result = new JObject();
                // The result takes the form {"WrongInfo": [message]}, so callers read errors the
                // same way whether grading failed or the question is unknown.
                JArray msg = new JArray();
                msg.Add("该题暂不支持评分！");
                result.Add("WrongInfo", msg);
                return JsonConvert.SerializeObject(result);
            }

        }
    }
}
