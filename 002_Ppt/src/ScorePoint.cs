/*
 * Grades one checked item held as a JSON object whose "result" maps property names to booleans,
 * with optional "user" and "reference" objects holding the values that were compared. The object
 * is set up through the constructor and setters. getResult then writes id, description, solution
 * and total score into that same JObject, runs CalcResult under the chosen marking mode, and adds
 * user_score, status and, if any exist, wrong_info before returning the same object. CalcResult
 * adds to userScore_ and wrongInfo_ rather than resetting them, and getResult uses JObject.Add,
 * which throws on an existing key, so getResult is meant to be called once per instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace Ppt
{
    public class ScorePoint
    {
        /// <summary>
        /// Selects how CalcResult turns the "result" booleans into a score and which failed
        /// properties get a message; since constructors never set MarkingMode_, an unconfigured
        /// instance uses the first member.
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
        /// Prefix for each wrong-info message; when empty, messages carry no "(id) " prefix.
        /// </summary>
        private string id_;
        /// <summary>
        /// The graded JSON, both input and output: getResult and the set* methods that take JSON
        /// write into it in place.
        /// </summary>
        private JObject jData_;
        private string description_;
        private string solution_;
        private double totalScore_;
        private double userScore_;
        /// <summary>
        /// Points added per true property, used only by
        /// EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES.
        /// </summary>
        private double singleStepScore_;
        private Mode MarkingMode_;
        /// <summary>
        /// Message template with placeholders {key}, {userValue} and {refValue}; when
        /// wrongInfoTemplets_ is set, CalcResult overwrites this per failed key, so afterwards it
        /// holds the last template chosen.
        /// </summary>
        private string wrongInfoTemplet_;
        /// <summary>
        /// Optional per-property templates keyed by result name, with a "default" entry used for
        /// keys that have none; if a key and "default" are both missing, ToString on the null entry
        /// throws during CalcResult.
        /// </summary>
        private JObject wrongInfoTemplets_;
        /// <summary>
        /// Accumulates formatted failure messages in the order the failing keys appear in "result".
        /// </summary>
        private JArray wrongInfo_;

        /// <summary>
        /// Leaves the id empty, so messages produced by this instance have no "(id) " prefix.
        /// </summary>
        public ScorePoint(JObject data)
        {
            id_ = "";
            jData_ = data;
            description_ = "";
            solution_ = "";
            totalScore_ = 0;
            userScore_ = 0;
            singleStepScore_ = 0;
            wrongInfo_ = new JArray();
            wrongInfoTemplet_ = "";
            wrongInfoTemplets_ = null;
        }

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
        }

        public ScorePoint setDescription(string description)
        {
            description_ = description;
            return this;
        }

        public string Description
        {
            get { return description_; }
            set { description_ = value; }
        }
        public string Solution
        {
            get { return solution_; }
            set { solution_ = value; }
        }
        public double TotalSocre
        {
            get { return totalScore_; }
            set { totalScore_ = value; }
        }
        public string WrongInfoTemplet
        {
            get { return wrongInfoTemplet_; }
            set { wrongInfoTemplet_ = value; }
        }
        public Mode MarkingMode
        {
            get { return MarkingMode_; }
            set { MarkingMode_ = value; }
        }


        public ScorePoint setSolution(string solution)
        {
            solution_ = solution;
            return this;
        }

        /// <summary>
        /// Returns this so setup calls can be chained; setSingleStepScore and the JObject overload
        /// of setWrongInfoTemplet return void and end a chain.
        /// </summary>
        public ScorePoint setTotalScore(double totalScore)
        {
            totalScore_ = totalScore;
            return this;
        }

        public void setSingleStepScore(double singleStepScore)
        {
            singleStepScore_ = singleStepScore;
        }

        public ScorePoint setWrongInfoTemplet(string wrongInfoTemplet)
        {
            wrongInfoTemplet_ = wrongInfoTemplet;
            return this;
        }

        public void setWrongInfoTemplet(JObject wrongInfoTemplets)
        {
            wrongInfoTemplets_ = wrongInfoTemplets;
        }

        public void setMarkingMode(Mode mode)
        {
            MarkingMode_ = mode;
        }

        /// <summary>
        /// Maps a score to a status label. Zero is WRONG even if totalScore is also zero; a score
        /// strictly between zero and the total is HALF_CORRECT; exactly the total is CORRECT.
        /// Anything else, such as a negative score or one above the total, falls to the final
        /// WRONG; for example total 10 and user 4 gives HALF_CORRECT, while user 12 gives WRONG.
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
            else
            {
                return "WRONG";
            }
        }

        /// <summary>
        /// Scores jData_["result"] under MarkingMode_, adding to userScore_ and wrongInfo_. Every
        /// value in "result" must convert to bool, or the cast throws. A failed key's message takes
        /// its user and reference values from the same key in "user" and "reference", using an
        /// empty string when either object or key is absent. For example, id "A1", template "{key}
        /// is {userValue}, expected {refValue}", key "bold", user false, reference true gives "(A1)
        /// bold is false, expected true".
        /// </summary>
        private void CalcResult()
        {
            bool isAllCorrect = true;
            // No default branch: a value outside the five modes leaves score and messages
            // untouched.
            switch (MarkingMode_)
            {
                // All-or-nothing scoring with a message for every false key; with an empty
                // "result", isAllCorrect stays true and the full total is awarded.
                case Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES:
                    foreach (KeyValuePair<string, JToken> v in jData_["result"].ToObject<JObject>())
                    {
                        if ((bool)v.Value == false)
                        {
                            isAllCorrect = false;
                            string key = v.Key;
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

                            if (id_.Length > 0)
                            {
                                wrongInfo_.Add("(" + id_ + ") " + wrongInfoTemplet_.Replace("{key}", key).Replace("{userValue}", userValue).Replace("{refValue}", refValue));
                            }
                            else
                            {
                                wrongInfo_.Add(wrongInfoTemplet_.Replace("{key}", key).Replace("{userValue}", userValue).Replace("{refValue}", refValue));
                            }
                        }
                    }
                    // Partial credit is never given here: one false key leaves userScore_ at
                    // whatever it held, normally 0.
                    if (isAllCorrect == true)
                    {
                        userScore_ = totalScore_;
                    }
                    break;
                // Same all-or-nothing rule, but the break below stops at the first false key, so
                // exactly one message is produced however many keys failed.
                case Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY:
                    foreach (KeyValuePair<string, JToken> v in jData_["result"].ToObject<JObject>())
                    {
                        if ((bool)v.Value == false)
                        {
                            isAllCorrect = false;
                            string key = v.Key;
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

                            if (id_.Length > 0)
                            {
                                wrongInfo_.Add("(" + id_ + ") " + wrongInfoTemplet_.Replace("{key}", key).Replace("{userValue}", userValue).Replace("{refValue}", refValue));
                            }
                            else
                            {
                                wrongInfo_.Add(wrongInfoTemplet_.Replace("{key}", key).Replace("{userValue}", userValue).Replace("{refValue}", refValue));
                            }
                            break;
                        }
                    }
                    if (isAllCorrect == true)
                    {
                        userScore_ = totalScore_;
                    }
                    break;
                // Full score as soon as any key is true; only when none is true does the second
                // pass run. By then every value is false, so each key is reported without
                // rechecking its value.
                case Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES:
                    isAllCorrect = false;
                    // An empty "result" never finds a true value, so the score stays 0 and the
                    // reporting loop adds nothing.
                    foreach (KeyValuePair<string, JToken> v in jData_["result"].ToObject<JObject>())
                    {
                        if ((bool)v.Value == true)
                        {
                            isAllCorrect = true;
                            userScore_ = totalScore_;
                            break;
                        }
                    }
                    if (isAllCorrect == false)
                    {
                        foreach (KeyValuePair<string, JToken> v in jData_["result"].ToObject<JObject>())
                        {
                            string key = v.Key;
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

                            if (id_.Length > 0)
                            {
                                wrongInfo_.Add("(" + id_ + ") " + wrongInfoTemplet_.Replace("{key}", key).Replace("{userValue}", userValue).Replace("{refValue}", refValue));
                            }
                            else
                            {
                                wrongInfo_.Add(wrongInfoTemplet_.Replace("{key}", key).Replace("{userValue}", userValue).Replace("{refValue}", refValue));
                            }
                        }
                    }
                    break;
                // Same any-true rule as the previous mode, but the reporting loop breaks after the
                // first key, so only that key is described.
                case Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY:
                    isAllCorrect = false;
                    foreach (KeyValuePair<string, JToken> v in jData_["result"].ToObject<JObject>())
                    {
                        if ((bool)v.Value == true)
                        {
                            isAllCorrect = true;
                            userScore_ = totalScore_;
                            break;
                        }
                    }
                    if (isAllCorrect == false)
                    {
                        foreach (KeyValuePair<string, JToken> v in jData_["result"].ToObject<JObject>())
                        {
                            string key = v.Key;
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

                            if (id_.Length > 0)
                            {
                                wrongInfo_.Add("(" + id_ + ") " + wrongInfoTemplet_.Replace("{key}", key).Replace("{userValue}", userValue).Replace("{refValue}", refValue));
                            }
                            else
                            {
                                wrongInfo_.Add(wrongInfoTemplet_.Replace("{key}", key).Replace("{userValue}", userValue).Replace("{refValue}", refValue));
                            }
                            break;
                        }
                    }
                    break;
                // Partial credit: each true key adds singleStepScore_, each false key adds a
                // message. With step 2 and total 10, three true keys give 6 (HALF_CORRECT), five
                // give 10 (CORRECT), six give 12, which GetScoreStatus reports as WRONG because it
                // exceeds the total.
                case Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES:
                    foreach (KeyValuePair<string, JToken> v in jData_["result"].ToObject<JObject>())
                    {
                        if ((bool)v.Value == true)
                        {
                            userScore_ += singleStepScore_;
                        }
                        else
                        {
                            string key = v.Key.ToString();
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

                            if (id_.Length > 0)
                            {
                                wrongInfo_.Add("(" + id_ + ") " + wrongInfoTemplet_.Replace("{key}", key).Replace("{userValue}", userValue).Replace("{refValue}", refValue));
                            }
                            else
                            {
                                wrongInfo_.Add(wrongInfoTemplet_.Replace("{key}", key).Replace("{userValue}", userValue).Replace("{refValue}", refValue));
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes the report into jData_ and returns that same object, not a copy. These fields
        /// must not already exist: JObject.Add throws on a duplicate key, so a second call, or an
        /// earlier setUserScore, setStatus or setWrongInfo, makes this throw.
        /// </summary>
        public JObject getResult()
        {
            jData_.Add("id", id_);
            jData_.Add("description", description_);
            jData_.Add("solution", solution_);
            jData_.Add("total_score", totalScore_);
            // CalcResult must run between adding total_score and user_score, because user_score
            // and status read the userScore_ it produces.
            CalcResult();
            jData_.Add("user_score", userScore_);
            jData_.Add("status", GetScoreStatus(totalScore_, userScore_));
            // wrong_info is added only when at least one message exists, so fully correct results
            // carry no such key.
            if (wrongInfo_.Any())
            {
                jData_.Add("wrong_info", wrongInfo_);
                jData_["description"] = description_;
            }

            return jData_;
        }

        /// <summary>
        /// Holds a meaningful value only after getResult or setUserScore.
        /// </summary>
        public double getUserScore()
        {
            return userScore_;
        }

        /// <summary>
        /// Requires a "user" object in the data; if it is absent, ToObject is called on null and
        /// throws.
        /// </summary>
        public JObject getUserData()
        {
            return jData_["user"].ToObject<JObject>();
        }

        /// <summary>
        /// Requires a "reference" object, as getUserData requires "user".
        /// </summary>
        public JObject getReferenceData()
        {
            return jData_["reference"].ToObject<JObject>();
        }

        /// <summary>
        /// Converts each message token to its string form, giving a list detached from the JArray.
        /// </summary>
        public List<String> getWrongInfo()
        {
            List<string> values = new List<string>();
            foreach (var item in wrongInfo_)
            {
                values.Add(item.ToString());
            }
            return values;
        }

        /// <summary>
        /// Replaces both the field and the JSON entry through the indexer, which adds or
        /// overwrites. Meant for use after getResult; called before it, CalcResult appends to this
        /// array and getResult's Add of "wrong_info" throws if it is non-empty.
        /// </summary>
        public void setWrongInfo(JArray wrongs)
        {
            wrongInfo_ = wrongs;
            jData_["wrong_info"] = wrongs;
        }

        /// <summary>
        /// Overrides the computed score in both the field and the JSON. Status is not recomputed,
        /// so callers should also call setStatus if the label must match.
        /// </summary>
        public void setUserScore(double score)
        {
            userScore_ = score;
            jData_["user_score"] = score;
        }

        /// <summary>
        /// Writes only the JSON status; nothing else in this class reads it back.
        /// </summary>
        public void setStatus(string status)
        {
            jData_["status"] = status;
        }

    }
}
