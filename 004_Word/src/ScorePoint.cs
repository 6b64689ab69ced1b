/*
 * Scores one checkpoint of a grading result held in a JObject. The data carries a "result" object
 * that maps each check name to true or false, plus optional "user" and "reference" objects holding
 * the compared values under the same names. Setters supply the id, description, solution, scores,
 * message templates and marking mode. Reading Result (getResult) writes those into the same
 * JObject, runs CalcResult to compute the user score and failure messages, and then adds the
 * score, a status string and any messages. UserScore and WrongInfo only report what that getResult
 * call produced, so they read 0 and empty before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Word
{
    public class ScorePoint
    {
        #region 属性
        /// <summary>
        /// Optional id. When it is non-empty, every generated message is prefixed with "(id) ".
        /// </summary>
        private string id_;
        /// <summary>
        /// The JObject passed to the constructor, held by reference. getResult adds properties to
        /// it and returns it, so the caller's object is changed in place.
        /// </summary>
        private JObject jData_;
        private string description_;
        private string solution_;
        /// <summary>
        /// Full marks in the all-or-nothing modes, and the comparison value for GetScoreStatus.
        /// </summary>
        private double totalScore_;
        /// <summary>
        /// Starts at 0 and is changed only inside CalcResult.
        /// </summary>
        private double userScore_;
        /// <summary>
        /// Points added per true check. Only the EVERY_TRUE_PROPERTY_SCORED mode reads it.
        /// </summary>
        private double singleStepScore_;
        /// <summary>
        /// Chooses how CalcResult turns the true/false checks in "result" into a score, and which
        /// failed checks get a message.
        /// </summary>
        public enum Mode
        {
            ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
            ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
            AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
            AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
            EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES
        }
        /// <summary>
        /// Neither constructor sets it, so it defaults to the first member (value 0) unless
        /// setMarkingMode or MarkingMode is used.
        /// </summary>
        Mode MarkingMode_;
        /// <summary>
        /// Single template used for every key when no per-key map is set. CalcResult also
        /// overwrites it with each template it picks from the map, so after scoring it holds the
        /// last one used.
        /// </summary>
        private string wrongInfoTemplet_;
        /// <summary>
        /// Optional map from result key to template, with a "default" entry as fallback. When it is
        /// null, wrongInfoTemplet_ is used as is.
        /// </summary>
        private JObject wrongInfoTemplets_;
        /// <summary>
        /// Messages collected by CalcResult. getResult adds them to the output only when there is
        /// at least one.
        /// </summary>
        private JArray wrongInfo_;
        /// <summary>
        /// Each key, user value and reference value is passed through this object before it is
        /// placed in a template.
        /// </summary>
        private SharedStrings ss;

        #endregion

        #region 构造函数
        /// <summary>
        /// Leaves the id empty, so messages carry no "(id) " prefix.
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
        /// Same setup as the data-only constructor, but with an id for the message prefix.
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

        public ScorePoint(int id)
        {
        }

        #endregion

        #region 赋值函数
        public void setDescription(string description)
        {
            description_ = description;
        }
        public string Description
        {
            get{return description_;}
            set{description_ = value;}
        }
        public void setSolution(string solution)
        {
            solution_ = solution;
        }
        public string Solution
        {
            get { return solution_; }
            set { solution_ = value; }
        }
        public void setTotalScore(double totalScore)
        {
            totalScore_ = totalScore;
        }
        public double TotalScore
        {
            get { return totalScore_; }
            set { totalScore_ = value; }
        }
        public void setSingleStepScore(double singleStepScore)
        {
            singleStepScore_ = singleStepScore;
        }
        public double SingleStepScore
        {
            get { return singleStepScore_; }
            set { singleStepScore_ = value; }
        }
        /// <summary>
        /// Sets the single template. The JObject overload of the same name sets the per-key map
        /// instead.
        /// </summary>
        public void setWrongInfoTemplet(string wrongInfoTemplet)
        {
            wrongInfoTemplet_ = wrongInfoTemplet;
        }
        /// <summary>
        /// WrongInfoTemplate and WrongInfoTemplet read and write the same field.
        /// </summary>
        public string WrongInfoTemplate
        {
            get { return wrongInfoTemplet_; }
            set { wrongInfoTemplet_ = value; }
        }
        public string WrongInfoTemplet
        {
            get { return wrongInfoTemplet_; }
            set { wrongInfoTemplet_ = value; }
        }
        public void setWrongInfoTemplet(JObject wrongInfoTemplets)
        {
            wrongInfoTemplets_ = wrongInfoTemplets;
        }
        public JObject WrongInfoTemplates
        {
            get { return wrongInfoTemplets_; }
            set { wrongInfoTemplets_ = value; }
        }
        public void setMarkingMode(Mode mode)
        {
            MarkingMode_ = mode;
        }
        public Mode MarkingMode
        {
            get { return MarkingMode_; }
            set { MarkingMode_ = value; }
        }
        #endregion

        #region 计算函数
        /// <summary>
        /// Tests run in order: zero first, then strictly between zero and the total, then equal to
        /// the total. With a total of 10: 0 gives WRONG, 4 gives HALF_CORRECT, 10 gives CORRECT,
        /// and 12 or a negative score falls through to WRONG. With a total of 0 and a score of 0
        /// the first test wins, so the status is WRONG.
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
        /// <summary>
        /// Fills userScore_ and wrongInfo_ from jData_ according to MarkingMode_. The full-marks
        /// modes assign totalScore_, but the per-step mode adds to userScore_, so the result
        /// depends on starting from 0 and on one run; getResult is its only caller.
        /// </summary>
        private void CalcResult()
        {
            //用户自拟扣分点
            if (jData_["user"] != null && jData_["user"]["error"] != null)
            {
                // When user.error exists, its text becomes the only message and "result" is never
                // read, so userScore_ stays 0 and the status becomes WRONG.
                wrongInfo_.Add(jData_["user"]["error"].ToString());
            }
            else
            {
                // In the all-true modes the flag starts true and is cleared by any false check.
                // The at-least-one modes reset it to false and set it on the first true check.
                bool flag = true;
                // Every mode reads jData_["result"] as an object, so it must be present when no
                // user error is given. Each of its values is cast to bool.
                switch (MarkingMode_)
                {
                    // Every false key gets a message, and full marks come only when no key is
                    // false. An empty "result" leaves the flag true and so awards full marks.
                    case Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES:
                        foreach (var iter in jData_["result"].ToObject<JObject>())
                        {
                            if (!(bool)iter.Value)
                            {
                                flag = false;
                                string key = iter.Key;
                                string userValue = "";
                                string refValue = "";
                                // User and reference values fall back to "" when their object or
                                // key is missing, so the template placeholders are still filled.
                                if (jData_["user"] != null)
                                {
                                    userValue = jData_["user"][key] != null ? jData_["user"][key].ToString() : "";
                                }
                                if (jData_["reference"] != null)
                                {
                                    refValue = jData_["reference"][key] != null ? jData_["reference"][key].ToString() : "";
                                }
                                // A per-key template wins; otherwise the "default" entry is used.
                                // That entry must exist whenever a false key has no template of
                                // its own, or ToString is called on null.
                                if (wrongInfoTemplets_ != null)
                                {
                                    if (wrongInfoTemplets_[key] != null)
                                    {
                                        wrongInfoTemplet_ = wrongInfoTemplets_[key].ToString();
                                    }
                                    else
                                    {
                                        wrongInfoTemplet_ = wrongInfoTemplets_["default"].ToString();
                                    }
                                }
                                // Example: id "3" with the template "{key}: {userValue} vs
                                // {refValue}" yields "(3) " followed by the template with each
                                // placeholder replaced, through String.Replace, by the
                                // GetSharedString form of the key, the user value and the
                                // reference value.
                                if (id_ != "")
                                {
                                    wrongInfo_.Add("(" + id_ + ") " + wrongInfoTemplet_.Replace("{key}", ss.GetSharedString(key))
                                                 .Replace("{userValue}", ss.GetSharedString(userValue))
                                                 .Replace("{refValue}", ss.GetSharedString(refValue)));
                                }
                                else
                                {
                                    wrongInfo_.Add(wrongInfoTemplet_.Replace("{key}", ss.GetSharedString(key))
                                                 .Replace("{userValue}", ss.GetSharedString(userValue))
                                                 .Replace("{refValue}", ss.GetSharedString(refValue)));
                                }
                            }
                        }
                        // Any false check leaves the score at 0, so this mode gives either full
                        // marks or nothing.
                        if (flag)
                        {
                            userScore_ = totalScore_;
                        }
                        break;
                    // Same as the previous mode, except the loop stops at the first false key, so
                    // it writes at most one message. The scoring rule is the same.
                    case Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY:
                        foreach (var iter in jData_["result"].ToObject<JObject>())
                        {
                            if (!(bool)iter.Value)
                            {
                                flag = false;
                                string key = iter.Key;
                                string userValue = "";
                                string refValue = "";
                                if (jData_["user"] != null)
                                {
                                    userValue = jData_["user"][key] != null ? jData_["user"][key].ToString() : "";
                                }
                                if (jData_["reference"] != null)
                                {
                                    refValue = jData_["reference"][key] != null ? jData_["reference"][key].ToString() : "";
                                }
                                if (wrongInfoTemplets_ != null)
                                {
                                    if (wrongInfoTemplets_[key] != null)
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
                                    wrongInfo_.Add("(" + id_ + ") " + wrongInfoTemplet_.Replace("{key}", ss.GetSharedString(key))
                                                 .Replace("{userValue}", ss.GetSharedString(userValue))
                                                 .Replace("{refValue}", ss.GetSharedString(refValue)));
                                }
                                else
                                {
                                    wrongInfo_.Add(wrongInfoTemplet_.Replace("{key}", ss.GetSharedString(key))
                                                 .Replace("{userValue}", ss.GetSharedString(userValue))
                                                 .Replace("{refValue}", ss.GetSharedString(refValue)));
                                }
                                // Stops here, so later false keys are neither reported nor needed
                                // for the score, which is already 0.
                                break;
                            }
                        }
                        if (flag)
                        {
                            userScore_ = totalScore_;
                        }
                        break;
                    // One true check is enough for full marks, and the first loop stops there. If
                    // none is true, a second pass writes a message for every key, all of which are
                    // false by then. An empty "result" yields no messages and a score of 0.
                    case Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES:
                        flag = false;
                        foreach (var iter in jData_["result"].ToObject<JObject>())
                        {
                            if ((bool)iter.Value)
                            {
                                flag = true;
                                userScore_ = totalScore_;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            foreach (var iter in jData_["result"].ToObject<JObject>())
                            {
                                string key = iter.Key;
                                string userValue = "";
                                string refValue = "";
                                if (jData_["user"] != null)
                                {
                                    userValue = jData_["user"][key] != null ? jData_["user"][key].ToString() : "";
                                }
                                if (jData_["reference"] != null)
                                {
                                    refValue = jData_["reference"][key] != null ? jData_["reference"][key].ToString() : "";
                                }
                                // Same template choice as in the other modes; the "default" entry
                                // is needed for any key without its own template.
                                if (wrongInfoTemplets_ != null)
                                {
                                    if (wrongInfoTemplets_[key] != null)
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
                                    wrongInfo_.Add("(" + id_ + ") " + wrongInfoTemplet_.Replace("{key}", ss.GetSharedString(key))
                                                 .Replace("{userValue}", ss.GetSharedString(userValue))
                                                 .Replace("{refValue}", ss.GetSharedString(refValue)));
                                }
                                else
                                {
                                    wrongInfo_.Add(wrongInfoTemplet_.Replace("{key}", ss.GetSharedString(key))
                                                 .Replace("{userValue}", ss.GetSharedString(userValue))
                                                 .Replace("{refValue}", ss.GetSharedString(refValue)));
                                }
                            }
                        }
                        break;
                    // Same scoring as the previous mode. The message pass stops after its first
                    // key, which is a false check because none was true.
                    case Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY:
                        flag = false;
                        foreach (var iter in jData_["result"].ToObject<JObject>())
                        {
                            if ((bool)iter.Value)
                            {
                                flag = true;
                                userScore_ = totalScore_;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            foreach (var iter in jData_["result"].ToObject<JObject>())
                            {
                                string key = iter.Key;
                                string userValue = "";
                                string refValue = "";
                                if (jData_["user"] != null)
                                {
                                    userValue = jData_["user"][key] != null ? jData_["user"][key].ToString() : "";
                                }
                                if (jData_["reference"] != null)
                                {
                                    refValue = jData_["reference"][key] != null ? jData_["reference"][key].ToString() : "";
                                }
                                if (wrongInfoTemplets_ != null)
                                {
                                    if (wrongInfoTemplets_[key] != null)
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
                                    wrongInfo_.Add("(" + id_ + ") " + wrongInfoTemplet_.Replace("{key}", ss.GetSharedString(key))
                                                 .Replace("{userValue}", ss.GetSharedString(userValue))
                                                 .Replace("{refValue}", ss.GetSharedString(refValue)));
                                }
                                else
                                {
                                    wrongInfo_.Add(wrongInfoTemplet_.Replace("{key}", ss.GetSharedString(key))
                                                 .Replace("{userValue}", ss.GetSharedString(userValue))
                                                 .Replace("{refValue}", ss.GetSharedString(refValue)));
                                }
                                // Only the first key in the object's order is reported.
                                break;
                            }
                        }
                        break;
                    // Each true check adds singleStepScore_ and each false one adds a message.
                    // Example: a step of 2 with three true and one false check gives a user score
                    // of 6 and one message; with a total of 10 that is HALF_CORRECT. Six true
                    // checks would give 12, which GetScoreStatus reports as WRONG.
                    case Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES:
                        foreach (var iter in jData_["result"].ToObject<JObject>())
                        {
                            if ((bool)iter.Value)
                            {
                                // No cap at totalScore_ is applied here, so the total and the step
                                // size must agree for a full score to read as CORRECT.
                                userScore_ += singleStepScore_;
                            }
                            else
                            {
                                // Converts the key to a string, then builds the message the same
                                // way as the other modes.
                                string key = iter.Key.ToString();
                                string userValue = "";
                                string refValue = "";
                                if (jData_["user"] != null)
                                {
                                    userValue = jData_["user"][key] != null ? jData_["user"][key].ToString() : "";
                                }
                                if (jData_["reference"] != null)
                                {
                                    refValue = jData_["reference"][key] != null ? jData_["reference"][key].ToString() : "";
                                }
                                if (wrongInfoTemplets_ != null)
                                {
                                    if (wrongInfoTemplets_[key] != null)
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
                                    wrongInfo_.Add("(" + id_ + ") " + wrongInfoTemplet_.Replace("{key}", ss.GetSharedString(key))
                                                 .Replace("{userValue}", ss.GetSharedString(userValue))
                                                 .Replace("{refValue}", ss.GetSharedString(refValue)));
                                }
                                else
                                {
                                    wrongInfo_.Add(wrongInfoTemplet_.Replace("{key}", ss.GetSharedString(key))
                                                 .Replace("{userValue}", ss.GetSharedString(userValue))
                                                 .Replace("{refValue}", ss.GetSharedString(refValue)));
                                }
                            }
                        }
                        break;
                }
            }
        }
        #endregion

        #region 获取结果函数
        /// <summary>
        /// id, description, solution and total_score are added before CalcResult, and user_score
        /// and status after it, so these two reflect the computed result. JObject.Add throws when a
        /// name already exists, so the input must not already hold any of these names. On a
        /// repeated call, the first Add fails before CalcResult could add to the score again.
        /// </summary>
        public JObject getResult() //返回计分点
        {
            jData_.Add("id", id_);
            jData_.Add("description", description_);
            jData_.Add("solution", solution_);
            jData_.Add("total_score", totalScore_);
            CalcResult();
            jData_.Add("user_score", userScore_);
            jData_.Add("status", GetScoreStatus(totalScore_,userScore_));
            // The "wrong_info" property is left out entirely when no check produced a message.
            if (wrongInfo_.Count() > 0)
            {
                jData_.Add("wrong_info", wrongInfo_);
            }
            return jData_;
        }
        /// <summary>
        /// Returns 0 until getResult has run CalcResult.
        /// </summary>
        public double getUserScore()
        {
            return userScore_;
        }
        /// <summary>
        /// Needs a "user" entry in the data. Without one, jData_["user"] is null and the ToObject
        /// call throws.
        /// </summary>
        public JObject getUserData()
        {
            return jData_["user"].ToObject<JObject>();
        }
        /// <summary>
        /// Needs a "reference" entry, for the same reason as getUserData.
        /// </summary>
        public JObject getReferenceData()
        {
            return jData_["reference"].ToObject<JObject>();
        }
        /// <summary>
        /// Runs getResult, so it can be read only once per instance.
        /// </summary>
        public JObject Result
        {
            get { return getResult(); }
        }
        /// <summary>
        /// Same value as getUserScore, so it reads 0 until Result has been read.
        /// </summary>
        public double UserScore
        {
            get { return getUserScore(); }
        }
        /// <summary>
        /// Builds a new list on each read, so adding to or removing from it leaves the stored
        /// messages unchanged.
        /// </summary>
        public List<string> WrongInfo
        {
            get { return getWrongInfo(); }
        }
        /// <summary>
        /// Each stored token is turned back into text with ToString. The messages were added as
        /// strings, so they come back as the text that CalcResult built.
        /// </summary>
        public List<string> getWrongInfo()
        {
            List<string> wrongInfo = new List<string>();
            foreach (var iter in wrongInfo_)
            {
                wrongInfo.Add(iter.ToString());
            }
            return wrongInfo;
        }
        #endregion

    }
}
