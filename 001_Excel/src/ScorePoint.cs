/*
 * Grades one scoring point from a JSON object whose "result" member maps property names to
 * booleans, with optional "user" and "reference" objects holding the submitted and expected value
 * for each name. Callers build it from that JSON, optionally with an id, then use the setters to
 * give the total score, the per-step score, the marking mode and the message template or
 * templates, and then call getResult once. getResult runs CalcResult, which sets the user score
 * from the booleans under the chosen Mode and fills a list of wrong-info messages. Each message
 * comes from a template whose {key}, {userValue} and {refValue} placeholders are filled through a
 * per-instance SharedStrings lookup. getResult writes all of this back into the same JSON object
 * and returns it; getUserScore and getWrongInfo then report the same figures.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Excel
{
    public class ScorePoint
    {
        /*
         *  5种打分模式
         *  1. 所有属性需为真， 否则显示所有的错误属性
         *  2. 所有属性需要为真，  否则显示第一项错误属性
         *  3. 至少有一项属性为真， 否则显示所有的错误属性
         *  4. 至少有一项属性为真，否则显示第一项错误属性
         *  5. 每一项属性都计算分值并且显示所有的错误属性
         */
        public enum Mode {
            /// <summary>
            /// As the first member, this is the mode used when setMarkingMode is never called,
            /// since the enum field starts at its zero value.
            /// </summary>
            ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
            ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY, 
            AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
            AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY, 
            EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES
        }

        // id
        private string id_;
        // 判断逻辑
        private JObject jData_;
        // 知识点描述
        private string description_;
        // 解题步骤
        private string solution_;
        // 总分值
        private double totalScore_;
        // 用户具体得分
        private double userScore_;
        // 单个步骤的得分
        private double singleStepScore_;
        // 打分模式
        private Mode MarkingMode_;

        // 错词明细模板
        private string wrongInfoTemplet_;
        // 截图模板， 根据result中的key值不同选择不同模板
        private JObject wrongInfoTemplets_;
        // 错误明细
        private JArray wrongInfo_;

        /// <summary>
        /// Turns property names and values into display text inside messages; each ScorePoint
        /// creates its own.
        /// </summary>
        private SharedStrings ss;

        /// <summary>
        /// With no id, id_ stays empty and messages get no "(id) " prefix. Scores start at zero.
        /// With wrongInfoTemplets_ left null, the single string template is used for every message,
        /// and an empty template yields empty message text.
        /// </summary>
        public ScorePoint(JObject data)
        {
            jData_ = data;
            id_ = "";
            description_ = "";
            solution_ = "";
            totalScore_ = 0;
            userScore_ = 0;
            singleStepScore_ = 0;
            wrongInfo_ = new JArray();
            wrongInfoTemplet_ = "";
            wrongInfoTemplets_ = null;

            ss = new SharedStrings();
        }

        /// <summary>
        /// Starts in the same state as the other constructor, but a non-empty id makes every
        /// message begin with "(id) ": id "A1" gives "(A1) " followed by the filled template.
        /// </summary>
        public ScorePoint(string id, JObject data)
        {
            id_ = id;
            jData_ = data;
            description_ = "";
            solution_ = "";
            totalScore_ = 0;
            userScore_ = 0;
            singleStepScore_ = 0;
            wrongInfo_ = new JArray();
            wrongInfoTemplet_ = "";
            wrongInfoTemplets_ = null;

            ss = new SharedStrings();
        }

        public void setDescription(string description)
        {
            description_ = description;
        }

        public void setSolution(string solution)
        {
            this.solution_ = solution;
        }

        /// <summary>
        /// In the all-true and at-least-one modes this is the full mark. It is also the ceiling
        /// that decides CORRECT versus HALF_CORRECT.
        /// </summary>
        public void setTotalScore(double totalScore)
        {
            this.totalScore_ = totalScore;
        }

        /// <summary>
        /// Only the per-item mode reads this: each true property adds it once, so 3 true items at
        /// 2.0 per step give 6.0.
        /// </summary>
        public void setSingleStepScore(double singleStepScore)
        {
            this.singleStepScore_ = singleStepScore;
        }

        /// <summary>
        /// Single template for every message. A per-key template overwrites this same field during
        /// scoring, so after getResult it may hold the last template chosen.
        /// </summary>
        public void setWrongInfoTemplet(string wrongInfoTemplet)
        {
            this.wrongInfoTemplet_ = wrongInfoTemplet;
        }

        /// <summary>
        /// Templates keyed by property name. A false property with no entry of its own takes the
        /// "default" entry, so the object needs one for that case. Once set, it replaces the string
        /// template message by message.
        /// </summary>
        public void setWrongInfoTemplet(JObject wrongInfoTemplets)
        {
            this.wrongInfoTemplets_ = wrongInfoTemplets;
        }

        /// <summary>
        /// Must be set before getResult, since both the marking_mode text and the scoring branch
        /// read it.
        /// </summary>
        public void setMarkingMode(Mode mode)
        {
            this.MarkingMode_ = mode;
        }

        /// <summary>
        /// 0 is WRONG, strictly between 0 and the total is HALF_CORRECT, exactly the total is
        /// CORRECT, and anything else (negative, or above the total) falls through to WRONG. With
        /// total 6: 0 gives WRONG, 4 gives HALF_CORRECT, 6 gives CORRECT; a total of 0 with a score
        /// of 0 hits the first test and is WRONG.
        /// </summary>
        private string GetScoreStatus(double totalScore, double userScore)
        {
            if (userScore == 0)
            {
                return "WRONG";
            }
            else if (userScore > 0 && userScore < totalScore)
            {
                return "HALF_CORRECT";
            }
            else if (userScore == totalScore)
            {
                return "CORRECT";
            }

            return "WRONG";
        }

        // 计算得分
        private void CalcResult()
        {
            // Reads jData_["result"] as name/boolean pairs, casting each value to bool, so a
            // missing "result" or a non-boolean value throws. userScore_ is assigned only here,
            // starting from 0. flag tracks whether the mode's condition holds.
            bool flag = true;
            switch (MarkingMode_)
            { 
                // Every false entry clears flag and adds a message; full marks only if none was
                // false. An empty result keeps flag true and earns full marks.
                // {a:true,b:false,c:false} scores 0 with messages for b and c.
                case Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES:
                    foreach (KeyValuePair<string, JToken> item in jData_["result"].ToObject<JObject>())
                    {
                        if (false == (bool)item.Value)
                        {
                            flag = false;
                            
                            var key = item.Key;
                            var userValue = "";
                            var refValue = "";

                            // "user" and "reference" are optional: a missing object or key leaves
                            // the value empty, which GetValue later shows as the empty label.
                            if (null != jData_["user"])
                            {
                                userValue = (null != jData_["user"][key]) ? jData_["user"][key].ToString() : "";
                            }

                            if (null != jData_["reference"])
                            {
                                refValue = (null != jData_["reference"][key]) ? jData_["reference"][key].ToString() : "";
                            }

                            // 绑定模板
                            if (null != wrongInfoTemplets_)
                            {
                                // A per-key template wins over the "default" entry. The choice is
                                // written into wrongInfoTemplet_ itself, replacing the string
                                // template for this instance.
                                if (null != wrongInfoTemplets_[key])
                                {
                                    wrongInfoTemplet_ = wrongInfoTemplets_[key].ToString();
                                }
                                else
                                {
                                    wrongInfoTemplet_ = wrongInfoTemplets_["default"].ToString();
                                }
                            }
                            // Placeholders are replaced in the order {key}, {userValue},
                            // {refValue}. With template "{key}: {userValue} vs {refValue}", key
                            // width, user value 10 and no reference value, the message is "宽度: 10
                            // vs 空".
                            if (id_ != "")
                            {
                                wrongInfo_.Add(
                                    "(" + id_ + ") " +
                                    wrongInfoTemplet_.Replace("{key}", ss.GetKey(key))
                                                     .Replace("{userValue}", ss.GetValue(userValue))
                                                     .Replace("{refValue}", ss.GetValue(refValue))
                                );
                            }
                            else
                            {
                                wrongInfo_.Add(
                                    wrongInfoTemplet_.Replace("{key}", ss.GetKey(key))
                                                     .Replace("{userValue}", ss.GetValue(userValue))
                                                     .Replace("{refValue}", ss.GetValue(refValue))
                                );
                            }
                        }
                    }

                    // Full marks only when no false entry cleared flag; otherwise the score stays
                    // 0.
                    if (true == flag)
                    {
                        userScore_ = totalScore_;
                    }
  
                    break;
                // Works like the previous mode up to the first false entry, then the loop stops,
                // so later entries are neither checked nor reported. {a:true,b:false,c:false}
                // scores 0 with one message, for b.
                case Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY:
                    foreach (KeyValuePair<string, JToken> item in jData_["result"].ToObject<JObject>())
                    {
                        if (false == (bool)item.Value)
                        {
                            flag = false;

                            var key = item.Key;
                            var userValue = "";
                            var refValue = "";

                            if (null != jData_["user"])
                            {
                                userValue = (null != jData_["user"][key]) ? jData_["user"][key].ToString() : "";
                            }

                            if (null != jData_["reference"])
                            {
                                refValue = (null != jData_["reference"][key]) ? jData_["reference"][key].ToString() : "";
                            }

                            // 绑定模板
                            if (null != wrongInfoTemplets_)
                            {
                                if (null != wrongInfoTemplets_[key])
                                {
                                    wrongInfoTemplet_ = wrongInfoTemplets_[key].ToString();
                                }
                                else
                                {
                                    wrongInfoTemplet_ = wrongInfoTemplets_["default"].ToString();
                                }
                            }

                            if (id_ != "")
                            {
                                wrongInfo_.Add(
                                    "(" + id_ + ") " + 
                                    wrongInfoTemplet_.Replace("{key}", ss.GetKey(key))
                                                     .Replace("{userValue}", ss.GetValue(userValue))
                                                     .Replace("{refValue}", ss.GetValue(refValue))
                                );
                            }
                            else
                            {
                                wrongInfo_.Add(
                                    wrongInfoTemplet_.Replace("{key}", ss.GetKey(key))
                                                     .Replace("{userValue}", ss.GetValue(userValue))
                                                     .Replace("{refValue}", ss.GetValue(refValue))
                                );
                            }

                            // Leaving the loop here is what limits the output to the first false
                            // property.
                            break;
                        }
                    }

                    if (true == flag)
                    {
                        userScore_ = totalScore_;
                    }

                    break;
                // The first pass looks only for a true entry; one is enough for full marks and no
                // messages. {a:false,b:true} scores the total.
                case Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES:
                    // Unlike the all-true modes, flag starts false here, so an empty result scores
                    // 0 and adds no messages.
                    flag = false;
                    foreach (KeyValuePair<string, JToken> item in jData_["result"].ToObject<JObject>())
                    {
                        if ((bool)item.Value)
                        {
                            flag = true;
                            userScore_ = totalScore_;
                            break;
                        }
                    }

                    // Reached only when every entry is false, so this pass reports each entry
                    // without testing its value.
                    if (false == flag)
                    {
                        foreach (KeyValuePair<string, JToken> item in jData_["result"].ToObject<JObject>())
                        {
                            var key = item.Key;
                            var userValue = "";
                            var refValue = "";

                            if (null != jData_["user"])
                            {
                                userValue = (null != jData_["user"][key]) ? jData_["user"][key].ToString() : "";
                            }

                            if (null != jData_["reference"])
                            {
                                refValue = (null != jData_["reference"][key]) ? jData_["reference"][key].ToString() : "";
                            }

                            // 绑定模板
                            if (null != wrongInfoTemplets_)
                            {
                                if (null != wrongInfoTemplets_[key])
                                {
                                    wrongInfoTemplet_ = wrongInfoTemplets_[key].ToString();
                                }
                                else
                                {
                                    wrongInfoTemplet_ = wrongInfoTemplets_["default"].ToString();
                                }
                            }

                            if (id_ != "")
                            {
                                wrongInfo_.Add(
                                    "(" + id_ + ") " + 
                                    wrongInfoTemplet_.Replace("{key}", ss.GetKey(key))
                                                     .Replace("{userValue}", ss.GetValue(userValue))
                                                     .Replace("{refValue}", ss.GetValue(refValue))
                                );
                            }
                            else
                            {
                                wrongInfo_.Add(
                                    wrongInfoTemplet_.Replace("{key}", ss.GetKey(key))
                                                     .Replace("{userValue}", ss.GetValue(userValue))
                                                     .Replace("{refValue}", ss.GetValue(refValue))
                                );
                            }
                            
                        }
                    }

                    break;
                // Same first pass as the previous mode; when every entry is false, only the first
                // entry is reported.
                case Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY:
                    flag = false;
                    foreach (KeyValuePair<string, JToken> item in jData_["result"].ToObject<JObject>())
                    {
                        if ((bool)item.Value)
                        {
                            flag = true;
                            userScore_ = totalScore_;
                            break;
                        }
                    }

                    if (false == flag)
                    {
                        // Every entry is false at this point, so the first entry visited is the
                        // first false property. The break after its message ends the pass.
                        foreach (KeyValuePair<string, JToken> item in jData_["result"].ToObject<JObject>())
                        {
                            var key = item.Key;
                            var userValue = "";
                            var refValue = "";

                            if (null != jData_["user"])
                            {
                                userValue = (null != jData_["user"][key]) ? jData_["user"][key].ToString() : "";
                            }

                            if (null != jData_["reference"])
                            {
                                refValue = (null != jData_["reference"][key]) ? jData_["reference"][key].ToString() : "";
                            }

                            // 绑定模板
                            if (null != wrongInfoTemplets_)
                            {
                                if (null != wrongInfoTemplets_[key])
                                {
                                    wrongInfoTemplet_ = wrongInfoTemplets_[key].ToString();
                                }
                                else
                                {
                                    wrongInfoTemplet_ = wrongInfoTemplets_["default"].ToString();
                                }
                            }

                            if (id_ != "")
                            {
                                wrongInfo_.Add(
                                    "(" + id_ + ") " +
                                    wrongInfoTemplet_.Replace("{key}", ss.GetKey(key))
                                                     .Replace("{userValue}", ss.GetValue(userValue))
                                                     .Replace("{refValue}", ss.GetValue(refValue))
                                );
                            }
                            else
                            {
                                wrongInfo_.Add(
                                    wrongInfoTemplet_.Replace("{key}", ss.GetKey(key))
                                                     .Replace("{userValue}", ss.GetValue(userValue))
                                                     .Replace("{refValue}", ss.GetValue(refValue))
                                );
                            }

                            break;
                        }
                    }

                    break;
                // Each true entry adds singleStepScore_ and each false one adds a message, so the
                // score is the step score times the count of true entries. At 2.0 per step,
                // {a:true,b:false,c:true} scores 4.0 and reports b.
                case Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES:
                    foreach (KeyValuePair<string, JToken> item in jData_["result"].ToObject<JObject>())
                    {
                        if ((bool)item.Value)
                        {
                            userScore_ += singleStepScore_;
                            // Converting a double to decimal keeps at most 15 significant digits.
                            // So 0.1+0.1+0.1, held as 0.30000000000000004, compares equal to a
                            // total of 0.3. The score is then set to exactly the total, letting
                            // GetScoreStatus return CORRECT.
                            if ((decimal)userScore_ == (decimal)totalScore_)
                            {
                                userScore_ = totalScore_;
                            }
                        }
                        else
                        {
                            var key = item.Key;
                            var userValue = "";
                            var refValue = "";

                            if (null != jData_["user"])
                            {
                                userValue = (null != jData_["user"][key]) ? jData_["user"][key].ToString() : "";
                            }

                            if (null != jData_["reference"])
                            {
                                refValue = (null != jData_["reference"][key]) ? jData_["reference"][key].ToString() : "";
                            }

                            // 绑定模板
                            if (null != wrongInfoTemplets_)
                            {
                                if (null != wrongInfoTemplets_[key])
                                {
                                    wrongInfoTemplet_ = wrongInfoTemplets_[key].ToString();
                                }
                                else
                                {
                                    wrongInfoTemplet_ = wrongInfoTemplets_["default"].ToString();
                                }
                            }

                            if (id_ != "")
                            {
                                wrongInfo_.Add(
                                    "(" + id_ + ") " +
                                    wrongInfoTemplet_.Replace("{key}", ss.GetKey(key))
                                                     .Replace("{userValue}", ss.GetValue(userValue))
                                                     .Replace("{refValue}", ss.GetValue(refValue))
                                );
                            }
                            else
                            {
                                wrongInfo_.Add(
                                    wrongInfoTemplet_.Replace("{key}", ss.GetKey(key))
                                                     .Replace("{userValue}", ss.GetValue(userValue))
                                                     .Replace("{refValue}", ss.GetValue(refValue))
                                );
                            }
                        }
                    }
                    
                    break;
                // An unlisted mode value scores nothing: the score stays 0 and no messages are
                // added.
                default: break;
            }
        }

        // 对外公开返回分值结果
        public JObject getResult()
        {
            // Adds the results to the input object itself and returns that same object.
            // JObject.Add rejects a name already present, so the input must not already carry any
            // of the names added here. A second call finds "id" present and throws.
            jData_.Add("id", id_);
            jData_.Add("description", description_);
            jData_.Add("solution", solution_);
            jData_.Add("total_score", totalScore_);

            // 打分方式
            switch (MarkingMode_)
            {
                // An unlisted mode adds no marking_mode member at all.
                case Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES:
                    jData_.Add("marking_mode", "所有属性需为真， 否则显示所有的错误属性");
                    break;
                case Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY:
                    jData_.Add("marking_mode", "所有属性需要为真，  否则显示第一项错误属性");
                    break;
                case Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES:
                    jData_.Add("marking_mode", "至少有一项属性为真， 否则显示所有的错误属性");
                    break;
                case Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY:
                    jData_.Add("marking_mode", "至少有一项属性为真，否则显示第一项错误属性");
                    break;
                case Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES:
                    jData_.Add("marking_mode", "每一项属性都计算分值并且显示所有的错误属性");
                    break;
                default: break;
            }

            // Runs after the metadata is written and before user_score and status are read, since
            // it sets userScore_ and fills wrongInfo_.
            CalcResult();

            // 最终得分
            jData_.Add("user_score", userScore_);
            // 客观题得分状态
            jData_.Add("status", GetScoreStatus(totalScore_, userScore_));
            // wrong_info is added only when at least one message exists. A point that reported
            // nothing, such as one with full marks, has no such member.
            if (wrongInfo_.Count() > 0)
            { 
                jData_.Add("wrong_info", wrongInfo_);
                jData_["description"] = description_;
            }

            return jData_;
        }

        public JObject getUserData()
        {
            // Needs a "user" object in the input: for a missing one the indexer returns null, and
            // the ToObject call on it throws.
            return jData_["user"].ToObject<JObject>();
        }

        public JObject getReferenceData()
        {
            // Needs a "reference" object in the input, for the same reason as getUserData.
            return jData_["reference"].ToObject<JObject>();
        }

        public double getUserScore()
        {
            // Stays 0 until getResult has run CalcResult.
            return userScore_;
        }

        public List<string> getWrongInfo()
        {
            // Returns the messages as plain strings in the order they were added. The list is
            // empty before getResult or when nothing was reported.
            var res = new List<string>();
            foreach (var item in wrongInfo_)
            { 
                res.Add(item.ToString());
            }
            return res;
        }
    }
}
