/*
 * Entry point for grading, which picks the question-specific class by reflection. Both methods
 * search the assembly for a type in the Word.Questions namespace whose name contains the question
 * id, create an instance, and call a method on it by name. Availability passes back that class's
 * availability string. Score runs its Check method on the user, source and answer paths and
 * serializes the returned JObject. Failures and unknown questions both come back as JSON with a
 * WrongInfo array.
 */
using System;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Word
{
    [System.Runtime.InteropServices.Guid("95B1FC87-07AD-4A19-89BC-5817AEFD0BBE")]
    public class Worker : Word_Interface
    {
        public string Availability(int subject_id, int question_id)
        {
            Type type = null;
            foreach (Type t in System.Reflection.Assembly.GetExecutingAssembly().GetTypes()) // 获取当前程序集中的所有类型
            {
                // The first type in Word.Questions whose name contains the id wins, so an id that
                // is a substring of another class name can pick the wrong question. A type with no
                // namespace (compiler-made ones) gives a null Namespace, which simply does not match.
                if (t.Namespace == "Word.Questions" && t.Name.Contains(question_id.ToString()))
                {
                    type = t;
                    break;
                }

            }
            if (type != null)
            {
                // CreateInstance by full name needs the question class to have a public
                // parameterless constructor.
                Object instance = System.Reflection.Assembly.GetAssembly(type).CreateInstance(type.FullName);
                // The lookup asks for an overload with no parameters, because the question class's
                // Availability takes none.
                var method = type.GetMethod("Availability", new Type[0]);
                object[] parameters = new object[] { };
                return (string)method.Invoke(instance, parameters);

            }
            // When no class matches the id, this fixed string is returned in place of the
            // question's answer.
            return "unavailable";
        }

        /// <summary>
        /// 对用户文件进行评分
        /// </summary>
        /// <param name="subject_id">科目id</param>
        /// <param name="question_id">题目id</param>
        /// <param name="user_file_path">用户文件路径，带文件夹目录分隔符\\</param>
        /// <param name="source_file_path">原始文件路径，带文件夹目录分隔符\\</param>
        /// <returns>返回评分结果，返回一个JObject，包含"scores"，也就是每个得分点对应的得分结果true\\false,所有的以t开头的属性都应该为true，所有的f开头为false</returns>
        public string Score(int subject_id, int question_id, string user_file_path, string source_file_path, string answer_file_path)
        {
            Type type = null;
            foreach (Type t in System.Reflection.Assembly.GetExecutingAssembly().GetTypes()) // 获取当前程序集中的所有类型
            {
                // This is the same name-containment search as in Availability, so the same
                // first-match rule applies.
                if (t.Namespace == "Word.Questions" && t.Name.Contains(question_id.ToString()))
                {
                    type = t;
                    break;
                }

            }
            if (type != null)
            {
                Object instance = System.Reflection.Assembly.GetAssembly(type).CreateInstance(type.FullName);
                // Check must take exactly three string parameters, given in the order user,
                // source, answer.
                var method = type.GetMethod("Check", new Type[] { typeof(string), typeof(string), typeof(string) });
                object[] parameters = new object[] { user_file_path, source_file_path, answer_file_path };
                try
                {
                    // Any exception raised inside Check reaches the catch below wrapped by
                    // reflection, which is why the handler reads InnerException first.
                    var result = (JObject)method.Invoke(instance, parameters);
                    Console.WriteLine(result);

                    // A successful result is serialized indented, while the error results below
                    // are serialized compactly.
                    return JsonConvert.SerializeObject(result, Formatting.Indented);
                }
                catch (Exception e)
                {
                    JObject returnObj = new JObject();
                    // The message is put in a one-element array, so callers read the same
                    // WrongInfo shape for every kind of failure.
                    JArray jErrorT = new JArray() { (e.InnerException ?? e).Message };
                    returnObj.Add("WrongInfo", jErrorT);
                    return JsonConvert.SerializeObject(returnObj);
                }
            }
            else
            {
                JObject returnObj = new JObject();

                // An id that matches no question class gives the same WrongInfo shape as a failed
                // Check, with a fixed message in place of an exception message.
                JArray jErrorT = new JArray() { "该题暂不支持评分!" };
                returnObj.Add("WrongInfo", jErrorT);
                return JsonConvert.SerializeObject(returnObj);
            }


        }


    }
}
