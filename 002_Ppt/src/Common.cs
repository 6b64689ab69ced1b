/*
 * Provides static helpers for grading PowerPoint files with the Open XML SDK. A .pptx is opened
 * read-only, and slides, masters, layouts, shapes, pictures, tables, charts, SmartArt, hyperlinks,
 * animations and backgrounds are located through the presentation's slide and master id lists and
 * their relationship ids. The attributes of the elements found are flattened into JObject maps
 * whose keys are caller prefixes joined with element local names by "_", so a user file and an
 * answer file read the same way give maps with matching keys. The Compare methods turn two such
 * maps into a map of booleans, with image_hash entries judged by an 8×8 average-hash similarity.
 * CheckResult, CheckFalse, GetScoreStatus and PackData then reduce those booleans into a scored
 * result object. Most locators return null or an empty value when nothing matches, so callers test
 * the result before drilling further.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Drawing;
using DocumentFormat.OpenXml;
using Color = System.Drawing.Color;
using Image = System.Drawing.Image;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using System.Windows.Media.Imaging;
using Point = DocumentFormat.OpenXml.Drawing.Diagrams.Point;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using TableCell = DocumentFormat.OpenXml.Drawing.TableCell;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;
using Picture = DocumentFormat.OpenXml.Presentation.Picture;
using GraphicFrame = DocumentFormat.OpenXml.Presentation.GraphicFrame;
using Background = DocumentFormat.OpenXml.Presentation.Background;
using BlipFill = DocumentFormat.OpenXml.Drawing.BlipFill;
using Connection = DocumentFormat.OpenXml.Drawing.Diagrams.Connection;
using Chart = DocumentFormat.OpenXml.Drawing.Charts.Chart;
using Index = DocumentFormat.OpenXml.Drawing.Charts.Index;
using Extents = DocumentFormat.OpenXml.Drawing.Extents;
using Point2DType = DocumentFormat.OpenXml.Drawing.Point2DType;

namespace Ppt
{
    /// <summary>
    /// Holds no instance state: every method is static, and methods pass documents, parts and
    /// JObject maps to each other as arguments, so nothing needs to happen in a particular order
    /// apart from feeding one method's output into the next.
    /// </summary>
    public class Common
    {
        public Common()
        {
        }

        /// <summary>
        /// 打开ppt，返回doc
        /// </summary>
        /// <param name="fileDir"></param>
        /// <param name="fileName"></param>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static List<string> OpenDoc(string fileDir, string fileName, ref PresentationDocument doc)
        {
            // Collects the messages meant for the user; an empty list on return is the only sign
            // that doc was opened, and on every failure path doc keeps the value the caller passed
            // in.
            List<string> exceptions = new List<string>();
            // Directory and name are joined by plain concatenation, so fileDir must already end
            // with a path separator: "exam/" + "a.pptx" gives "exam/a.pptx", while "exam" would
            // give "exama.pptx" and fail the existence check below.
            string filePath = fileDir + fileName;
            if (!File.Exists(filePath))
            {
                exceptions.Add("未找到\"" + fileName + "\"文件，请检查是否已正确设置文件名并保存在考试文件夹(" + fileDir + ")下!");
                return exceptions;
            }

            // A zero-byte file gets its own message and is never handed to the SDK, so an empty
            // save is reported apart from a damaged package.
            FileInfo fileInfo = new FileInfo(filePath);
            if (fileInfo.Length == 0)
            {
                exceptions.Add("\"" + fileName + "\"为空文件，请检查后重试!");
                return exceptions;
            }

            try
            {
                // Opened with isEditable false, so grading reads the file and never writes to it;
                // any exception thrown by the SDK is caught below and its message is appended
                // after the file name.
                doc = PresentationDocument.Open(filePath, false);
            }
            catch (Exception e)
            {
                exceptions.Add("\"" + fileName + "\"读取失败!(" + e.Message + ")");
                return exceptions;
            }

            return exceptions;
        }

        /// <summary>
        /// 打开ppt，返回doc
        /// </summary>
        /// <param name="fileDir"></param>
        /// <param name="fileName"></param>
        /// <param name="doc"></param>
        /// <param name="errors"></param>
        /// <param name="checkEdited"></param>
        /// <returns></returns>
        public static bool Open(string fileDir, string fileName, ref PresentationDocument doc, ref JArray errors,
            bool checkEdited = false)
        {
            // Behaves like OpenDoc, but failures go into the caller's JArray and are signalled by
            // a false return; the path is built by the same concatenation, so fileDir needs a
            // trailing separator here too.
            string filePath = fileDir + fileName;
            if (!File.Exists(filePath))
            {
                errors.Add("未找到\"" + fileName + "\"文件，请检查是否已正确设置文件名并保存在考试文件夹(" + fileDir + ")下!");
                return false;
            }

            FileInfo fileInfo = new FileInfo(filePath);
            if (fileInfo.Length == 0)
            {
                errors.Add("\"" + fileName + "\"为空文件，请检查后重试!");
                return false;
            }

            // With checkEdited set, a file whose last-write and creation times print the same is
            // rejected as untouched before the SDK is asked to open it.
            if (checkEdited)
            {
                // Both times go through DateTime.ToString() in the current culture, whose default
                // format stops at whole seconds, so a save within the same second as creation also
                // counts as unedited, and differences below one second are ignored.
                if (fileInfo.LastWriteTime.ToString() == fileInfo.CreationTime.ToString())
                {
                    errors.Add("\"" + fileName + "\"未操作，请请操作后再次评分！");
                    return false;
                }
            }

            try
            {
                // Read-only open; an exception from the SDK becomes a message that carries the
                // exception text.
                doc = PresentationDocument.Open(filePath, false);
            }
            catch (Exception e)
            {
                errors.Add("\"" + fileName + "\"读取失败, 请检查是否已关闭该文件!(" + e.Message + ")");
                return false;
            }

            // True only when the SDK returned a document; every earlier failure returns false with
            // doc as the caller passed it.
            return doc != null;
        }

        /// <summary>
        /// 比对用户属性和错误属性字典，并返回比对结果字典
        /// 相等则返回true
        /// </summary>
        /// <param name="userValues"></param>
        /// <param name="answerValues"></param>
        /// <param name="attributeNames"></param>
        /// <returns></returns>
        public static JObject CompareEqual(JObject userValues, JObject answerValues, List<string> attributeNames = null)
        {
            JObject results = new JObject();
            // With an explicit name list, only those keys are compared, and a key missing from
            // both maps counts as equal, so an attribute that should be absent from the answer can
            // be checked as well.
            if (attributeNames != null)
            {
                foreach (string name in attributeNames)
                {
                    if (userValues[name] != null && answerValues[name] != null)
                    {
                        // Only the user value is trimmed: a user value " 24 " against an answer
                        // "24" is true, but a user "24" against an answer stored as " 24" is
                        // false.
                        if (userValues[name].ToString().Trim() == answerValues[name].ToString())
                        {
                            results.Add(name, true);
                        }
                        else
                        {
                            results.Add(name, false);
                        }
                    }
                    else if (userValues[name] == null && answerValues[name] == null)
                    {
                        // Both maps lack the key: this counts as a match; the else branch below
                        // covers a key present on only one side, which is always false.
                        results.Add(name, true);
                    }
                    else
                    {
                        results.Add(name, false);
                    }
                }
            }
            else
            {
                // Without a name list, every answer key is compared with the user map by exact
                // string form, so surrounding spaces matter and a key missing from the user map is
                // false. Afterwards CompareImage overwrites each key containing "image_hash" with
                // a similarity verdict, so user and answer images need not be identical there.
                foreach (KeyValuePair<string, JToken> property in answerValues)
                {
                    if (userValues[property.Key] != null && userValues[property.Key].ToString() == property.Value.ToString())
                    {
                        results.Add(property.Key, true);
                    }
                    else
                    {
                        results.Add(property.Key, false);
                    }
                }

                // 比对图片
                CompareImage(userValues, answerValues, ref results);
            }


            // The result holds one boolean per compared key and is the map that CheckResult and
            // CheckFalse later read under "result".
            return results;
        }

        /// <summary>
        /// 比对用户属性和错误属性字典，并返回比对结果字典
        /// 不相等则返回true
        /// </summary>
        /// <param name="userValues"></param>
        /// <param name="answerValues"></param>
        /// <param name="attributeNames"></param>
        /// <returns></returns>
        public static JObject CompareNotEqual(JObject userValues, JObject answerValues,
            List<string> attributeNames = null)
        {
            JObject results = new JObject();
            // Inverse check: a key is true only when both maps hold it and their string forms
            // differ, so a key missing on either side is false and absence never counts as a
            // change.
            if (attributeNames != null)
            {
                foreach (string name in attributeNames)
                {
                    if (userValues[name] != null && answerValues[name] != null &&
                        userValues[name].ToString() != answerValues[name].ToString())
                    {
                        results.Add(name, true);
                    }
                    else
                    {
                        results.Add(name, false);
                    }
                }
            }
            else
            {
                // Without a name list the answer map supplies the keys, and a key missing from the
                // user map is false; image_hash keys are compared here as plain strings, with no
                // similarity step.
                foreach (KeyValuePair<string, JToken> property in answerValues)
                {
                    if (userValues[property.Key] != null && userValues[property.Key].ToString() != property.Value.ToString())
                    {
                        results.Add(property.Key, true);
                    }
                    else
                    {
                        results.Add(property.Key, false);
                    }
                }
            }


            return results;
        }

        /// <summary>
        /// 比对用户属性和错误属性字典，并返回比对结果字典
        /// 有则返回true
        /// </summary>
        /// <param name="userValues"></param>
        /// <param name="answerValues"></param>
        /// <param name="attributeNames"></param>
        /// <returns></returns>
        public static JObject CompareHas(JObject userValues, JObject answerValues, List<string> attributeNames = null)
        {
            JObject results = new JObject();
            // Checks presence only and ignores the values themselves; with a name list, a key is
            // true when both maps hold it or both lack it, so a name absent from the answer passes
            // only if the user also lacks it.
            if (attributeNames != null)
            {
                foreach (string name in attributeNames)
                {
                    if (userValues[name] != null && answerValues[name] != null)
                    {
                        results.Add(name, true);
                    }
                    else if (userValues[name] == null && answerValues[name] == null)
                    {
                        results.Add(name, true);
                    }
                    else
                    {
                        results.Add(name, false);
                    }
                }
            }
            else
            {
                // Without names, each answer key is true exactly when the user map holds any value
                // for it.
                foreach (KeyValuePair<string, JToken> property in answerValues)
                {
                    if (userValues[property.Key] != null)
                    {
                        results.Add(property.Key, true);
                    }
                    else
                    {
                        results.Add(property.Key, false);
                    }
                }
            }


            return results;
        }

        /// <summary>
        /// 对比图片
        /// </summary>
        /// <param name="userValues"></param>
        /// <param name="answerValues"></param>
        /// <param name="results"></param>
        public static void CompareImage(JObject userValues, JObject answerValues, ref JObject results)
        {
            // Runs after the exact comparison in CompareEqual and replaces its verdict for every
            // answer key whose name contains "image_hash", such as the keys written by
            // GetBackgroundProperties and GetNodeData.
            foreach (KeyValuePair<string, JToken> property in answerValues)
            {
                if (property.Key.Contains("image_hash"))
                {
                    if (userValues[property.Key] != null)
                    {
                        string img_a = userValues[property.Key].ToString();
                        string img_b = property.Value.ToString();
                        // Hashes of different length cannot be compared position by position and
                        // are judged different; GetImageHash gives 64 characters, while the path
                        // overload gives "" for a missing file.
                        if (img_a.Length != img_b.Length)
                        {
                            results[property.Key] = false;
                        }
                        else
                        {
                            // Counts the positions at which the two fingerprint strings differ,
                            // which for strings of '0' and '1' is their Hamming distance.
                            int dif_cnt = 0;
                            for (int i = 0; i < img_b.Length; i++)
                            {
                                if (img_a[i] != img_b[i])
                                {
                                    dif_cnt++;
                                }
                            }

                            // At most 24 differing positions are accepted, so for two 64-character
                            // hashes at least 40 positions must agree: 20 differences pass, 25
                            // fail. This limit is looser than the one in ImageSimilar.
                            if (dif_cnt <= 24)
                            {
                                results[property.Key] = true;
                            }
                            else
                            {
                                results[property.Key] = false;
                            }
                        }
                    }
                    else
                    {
                        // An image key that the user map lacks is false, whatever the exact pass
                        // above set for it.
                        results[property.Key] = false;
                    }
                }
            }
        }

        /// <summary>
        /// 通过均值hash算法获取64位图片指纹
        /// </summary>
        /// <param name="file_path"></param>
        /// <returns></returns>
        public static string GetImageHash(string file_path)
        {
            // A missing path yields "", which CompareImage treats as a length mismatch and
            // ImageSimilar rejects outright.
            if (!File.Exists(file_path))
            {
                return "";
            }

            Image img = Image.FromFile(file_path);
            // The image is scaled to exactly 8×8 whatever its aspect ratio, so every fingerprint
            // has 64 entries; the abort callback that GetThumbnailImage requires simply returns
            // false.
            Image thumb = img.GetThumbnailImage(8, 8, () => false, IntPtr.Zero);
            // Copies the thumbnail into a Bitmap so single pixels can be read with GetPixel.
            Bitmap bitmap = new Bitmap(thumb);

            byte[] grayValue = new byte[thumb.Width * thumb.Height];
            for (int x = 0; x < thumb.Width; x++)
            {
                for (int y = 0; y < thumb.Height; y++)
                {
                    Color color = bitmap.GetPixel(x, y);
                    // Weighted grey level with integer weights 30, 59 and 11 out of 100: for
                    // R=200, G=100, B=50 this gives (6000 + 5900 + 550) / 100 = 124.
                    byte grayColor = (byte)((color.R * 30 + color.G * 59 + color.B * 11) / 100);
                    // With an 8×8 thumbnail, x * 8 + y maps each pixel to its own slot from 0 to
                    // 63, filled column by column.
                    grayValue[x * thumb.Width + y] = grayColor;
                }
            }

            byte avgValue = 0;
            int sum = 0;
            for (int i = 0; i < grayValue.Length; i++)
            {
                sum += grayValue[i];
                // Recomputed on every pass, so after the last pass it holds the integer mean of
                // all 64 grey values; a sum of 8000 gives 8000 / 64 = 125.
                avgValue = Convert.ToByte(sum / grayValue.Length);
            }

            char[] bits = new char[grayValue.Length];
            for (int i = 0; i < grayValue.Length; i++)
            {
                // Each position becomes '0' when darker than the mean and '1' otherwise, giving a
                // 64-character string of 0s and 1s that CompareImage and ImageSimilar compare
                // position by position.
                if (grayValue[i] < avgValue)
                {
                    bits[i] = '0';
                }
                else
                {
                    bits[i] = '1';
                }
            }

            return new string(bits);
        }

        /// <summary>
        /// 判断是否相似图片
        /// </summary>
        /// <param name="img_a"></param>
        /// <param name="img_b"></param>
        /// <returns></returns>
        public static bool ImageSimilar(string img_a, string img_b)
        {
            // Empty hashes, such as the one returned for a missing file, are never similar, and
            // neither are hashes of different length.
            if (img_a == "" || img_b == "" || img_a.Length != img_b.Length)
            {
                return false;
            }
            else
            {
                // Differences are counted position by position against a limit of 0.2 * 64 = 12.8,
                // so at most 12 differing characters are allowed, a fixed count whatever the
                // actual hash length.
                int dif_cnt = 0;
                for (int i = 0; i < img_a.Length; i++)
                {
                    if (img_a[i] != img_b[i])
                    {
                        dif_cnt++;
                    }
                }

                // 如果相似比例大于80%则视为重复
                if (dif_cnt <= 0.2 * 64)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 得到PPTX的根节点
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static Presentation GetPresentation(ref PresentationDocument doc)
        {
            // The root presentation element holds the slide and master id lists that the other
            // locators walk; the document must already be open.
            return doc.PresentationPart.Presentation;
        }

        /// <summary>
        /// 得到演示文稿主题
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static DocumentFormat.OpenXml.Drawing.Theme GetTheme(ref PresentationDocument doc, string themeName = "")
        {
            // An empty themeName matches any theme, because every string contains "", so the
            // default call simply returns the presentation's theme; otherwise the theme name must
            // contain themeName as a case-sensitive substring, or the result is null.
            DocumentFormat.OpenXml.Drawing.Theme theme = doc.PresentationPart.ThemePart.Theme;
            if (theme.Name.InnerText.Contains(themeName))
            {
                return theme;
            }

            return null;
        }

        /// <summary>
        /// 得到文档指定页面的主题
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder">页码数</param>
        /// <param name="themeName"></param>
        /// <returns></returns>
        public static DocumentFormat.OpenXml.Drawing.Theme GetThemeOfSlide(ref PresentationDocument doc, int slideOrder,
            string themeName = "")
        {
            // Follows slide, then layout, then master, then theme; a missing link anywhere in that
            // chain, or a theme name that does not contain themeName, yields null. slideOrder
            // takes the same positive and negative forms as GetSlidePart.
            SlidePart slidePart = GetSlidePart(ref doc, slideOrder);
            if (slidePart != null && slidePart.SlideLayoutPart != null && slidePart.SlideLayoutPart.SlideMasterPart != null && slidePart.SlideLayoutPart.SlideMasterPart.ThemePart != null)
            {
                DocumentFormat.OpenXml.Drawing.Theme theme = slidePart.SlideLayoutPart.SlideMasterPart.ThemePart.Theme;
                if (theme.Name.InnerText.Contains(themeName))
                {
                    return theme;
                }
            }

            return null;
        }

        /// <summary>
        /// 得到演示文稿属性
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static PresentationProperties GetPresentationProperties(ref PresentationDocument doc)
        {
            // Returns null instead of throwing when the presentation-properties part or its root
            // element is absent.
            if (doc.PresentationPart != null && doc.PresentationPart.PresentationPropertiesPart != null)
            {
                PresentationPropertiesPart presentationPropertiesPart = doc.PresentationPart.PresentationPropertiesPart;
                if (presentationPropertiesPart.PresentationProperties != null)
                {
                    return presentationPropertiesPart.PresentationProperties;
                }
            }

            return null;
        }

        /// <summary>
        /// 得到指定页码数的SlidePart
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder">页码数</param>
        /// <returns></returns>
        public static SlidePart GetSlidePart(ref PresentationDocument doc, int slideOrder = 1)
        {
            // Starts empty so that a presentation without a slide id list goes through the range
            // check with a count of 0.
            IEnumerable<SlideId> slideIds = new List<SlideId>();
            if (doc.PresentationPart.Presentation.SlideIdList != null)
            {
                slideIds = doc.PresentationPart.Presentation.SlideIdList.Elements<SlideId>();
            }

            // Accepts 1 to count for counting from the front and -1 to -count for counting from
            // the back.
            if (Math.Abs(slideOrder) <= slideIds.Count())
            {
                // Maps both forms onto a zero-based index: with 5 slides, order 1 gives (5 + 1) %
                // 6 = 0, order 5 gives 10 % 6 = 4, order -1 gives 4 % 6 = 4 (the last slide) and
                // order -5 gives 0 % 6 = 0 (the first).
                int _slideOrder = (slideIds.Count() + slideOrder) % (slideIds.Count() + 1);
                string relationshipId = slideIds.ElementAt(_slideOrder).RelationshipId;
                if (relationshipId.Length > 0)
                {
                    // The slide id's relationship id is resolved on the presentation part, and the
                    // cast expects a slide part at that id.
                    return (SlidePart)doc.PresentationPart.GetPartById(relationshipId);
                }
            }

            return null;
        }

        /// <summary>
        /// 得到指定页码数的SlidePart列表
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrders"></param>
        /// <returns></returns>
        public static List<SlidePart> GetSlidePart(ref PresentationDocument doc, List<int> slideOrders)
        {
            // Returns the slide parts in the order the positions are requested, resolving each one
            // like the single-slide overload.
            IEnumerable<SlideId> slideIds = new List<SlideId>();
            List<SlidePart> slideParts = new List<SlidePart>();
            if (doc.PresentationPart.Presentation.SlideIdList != null)
            {
                slideIds = doc.PresentationPart.Presentation.SlideIdList.Elements<SlideId>();
            }

            // Each order is mapped as in the single-slide overload; orders outside the range are
            // skipped without a placeholder, so the result can be shorter than slideOrders and its
            // positions need not line up with the input, while a repeated order gives the same
            // part twice.
            foreach (int sort in slideOrders)
            {
                if (Math.Abs(sort) <= slideIds.Count())
                {
                    int _slideOrder = (slideIds.Count() + sort) % (slideIds.Count() + 1);
                    string relationshipId = slideIds.ElementAt(_slideOrder).RelationshipId;
                    if (relationshipId.Length > 0)
                    {
                        SlidePart sld = (SlidePart)doc.PresentationPart.GetPartById(relationshipId);
                        slideParts.Add(sld);
                    }
                }
            }

            return slideParts;
        }

        /// <summary>
        /// 得到母版
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="themeNames"></param>
        /// <returns></returns>
        public static SlideMasterPart GetSlideMasterPart(ref PresentationDocument doc, List<string> themeNames)
        {
            // Masters are tried in the order of the master id list, and the first one that passes
            // the filter is returned.
            IEnumerable<SlideMasterId> slideMasterIds = new List<SlideMasterId>();
            if (doc.PresentationPart.Presentation.SlideMasterIdList != null)
            {
                slideMasterIds = doc.PresentationPart.Presentation.SlideMasterIdList.Elements<SlideMasterId>();
            }

            foreach (SlideMasterId slideMasterId in slideMasterIds)
            {
                string relationshipId = slideMasterId.RelationshipId;
                SlideMasterPart slideMasterPart = (SlideMasterPart)doc.PresentationPart.GetPartById(relationshipId);

                // Null and empty lists both mean no filter, so the first master in the list wins
                // at once.
                if (themeNames == null || !themeNames.Any())
                {
                    return slideMasterPart;
                }

                if (themeNames.Any())
                {
                    // The trimmed theme name must contain one of the names as a substring, so
                    // "Blue" would match a theme called "Blue Sky"; the first master with such a
                    // theme is returned.
                    string theme = slideMasterPart.ThemePart.Theme.Name.InnerText.Trim();
                    foreach (string themeName in themeNames)
                    {
                        if (theme.Contains(themeName))
                        {
                            return slideMasterPart;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 得到指定主题的母版
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="themeNames"></param>
        /// <returns></returns>
        public static SlideMaster GetSlideMaster(ref PresentationDocument doc, List<string> themeNames)
        {
            IEnumerable<SlideMasterId> slideMasterIds = new List<SlideMasterId>();
            if (doc.PresentationPart.Presentation.SlideMasterIdList != null)
            {
                slideMasterIds = doc.PresentationPart.Presentation.SlideMasterIdList.Elements<SlideMasterId>();
            }

            foreach (SlideMasterId slideMasterId in slideMasterIds)
            {
                string relationshipId = slideMasterId.RelationshipId;
                SlideMasterPart slideMasterPart = (SlideMasterPart)doc.PresentationPart.GetPartById(relationshipId);
                // Unlike GetSlideMasterPart, the trimmed theme name must equal one of the names
                // exactly; a null list returns the first master, while an empty list matches
                // nothing and yields null.
                if (themeNames == null || themeNames.Contains(slideMasterPart.ThemePart.Theme.Name.InnerText.Trim()))
                {
                    return slideMasterPart.SlideMaster;
                }
            }

            return null;
        }

        /// <summary>
        /// 指定页对应的母版
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <returns></returns>
        public static SlideMaster GetSlideMaster(ref PresentationDocument doc, int slideOrder)
        {
            IEnumerable<SlideId> slideIds = new List<SlideId>();
            if (doc.PresentationPart.Presentation.SlideIdList != null)
            {
                slideIds = doc.PresentationPart.Presentation.SlideIdList.Elements<SlideId>();
            }

            // slideOrder counts only from the front here, 1 being the first slide; the master
            // returned is the one reached through that slide's layout.
            if (slideOrder <= slideIds.Count())
            {
                string relationshipId = slideIds.ElementAt(slideOrder - 1).RelationshipId;
                if (relationshipId.Length > 0)
                {
                    SlidePart slidePart = (SlidePart)doc.PresentationPart.GetPartById(relationshipId);
                    return slidePart.SlideLayoutPart.SlideMasterPart.SlideMaster;
                }
            }

            return null;
        }

        /// <summary>
        /// 得到指定主题的指定版式
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="themeNames"></param>
        /// <param name="formatName"></param>
        /// <returns></returns>
        public static SlideLayout GetSlideLayout(ref PresentationDocument doc, List<string> themeNames,
            string formatName = "")
        {
            // The master is chosen by GetSlideMasterPart, so theme names match as substrings and a
            // null or empty list takes the first master.
            SlideMasterPart slideMasterPart = GetSlideMasterPart(ref doc, themeNames);
            if (slideMasterPart != null)
            {
                foreach (SlideLayoutPart slideLayoutPart in slideMasterPart.SlideLayoutParts)
                {
                    SlideLayout slideLayout = slideLayoutPart.SlideLayout;
                    // Layouts are tried in the order the master part lists them, and the first
                    // whose name starts with formatName wins; an empty formatName returns the
                    // first layout, and "Title" would match both "Title Slide" and "Title Only".
                    if (slideLayout.CommonSlideData.Name.ToString().StartsWith(formatName, StringComparison.CurrentCulture))
                    {
                        return slideLayout;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 得到指定页面的版式
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <returns></returns>
        public static SlideLayout GetSlideLayout(ref PresentationDocument doc, int slideOrder)
        {
            IEnumerable<SlideId> slideIds = new List<SlideId>();
            if (doc.PresentationPart.Presentation.SlideIdList != null)
            {
                slideIds = doc.PresentationPart.Presentation.SlideIdList.Elements<SlideId>();
            }

            // Like the master lookup by slide, slideOrder is 1-based from the front; the layout
            // returned is the one the slide's layout part points to.
            if (slideOrder <= slideIds.Count())
            {
                string relationshipId = slideIds.ElementAt(slideOrder - 1).RelationshipId;
                if (relationshipId.Length > 0)
                {
                    SlidePart slidePart = (SlidePart)doc.PresentationPart.GetPartById(relationshipId);
                    return slidePart.SlideLayoutPart.SlideLayout;
                }
            }

            return null;
        }

        /// <summary>
        /// 得到某个主题的某种版式中的形状
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="themeNames"></param>
        /// <param name="text"></param>
        /// <param name="phType">"title","body","dt","sldNum","ftr","chart"</param>
        /// <param name="elementNames"></param>
        /// <param name="shapeOrder"></param>
        /// <returns></returns>
        public static Shape GetShapeInSlideMaster(ref PresentationDocument doc, List<string> themeNames, string text,
            string phType, List<string> elementNames = null, int shapeOrder = 1)
        {
            // Uses GetSlideMaster, so theme names must match exactly here, unlike the layout
            // lookups below, which match theme names as substrings.
            SlideMaster slideMaster = GetSlideMaster(ref doc, themeNames);
            Shape shape = null;
            if (slideMaster != null)
            {
                shape = GetShape(slideMaster, text, phType, elementNames, shapeOrder);
            }

            return shape;
        }

        /// <summary>
        /// 得到指定版式的形状
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="themeNames"></param>
        /// <param name="formatName"></param>
        /// <param name="text"></param>
        /// <param name="phType">"title","body","dt","sldNum","ftr","chart"</param>
        /// <param name="elementNames"></param>
        /// <param name="shapeOrder"></param>
        /// <returns></returns>
        public static Shape GetShapeInSlideLayout(ref PresentationDocument doc, List<string> themeNames,
            string formatName, string text, string phType, List<string> elementNames = null, int shapeOrder = 1)
        {
            // The layout comes from GetSlideLayout with its substring theme match and prefix
            // layout-name match; shapes are then filtered by the rules of the placeholder overload
            // of GetShape.
            SlideLayout slideLayout = GetSlideLayout(ref doc, themeNames, formatName);
            Shape shape = null;
            if (slideLayout != null)
            {
                shape = GetShape(slideLayout, text, phType, elementNames, shapeOrder);
            }

            return shape;
        }

        /// <summary>
        /// 得到指定版式的形状
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="themeNames"></param>
        /// <param name="formatName"></param>
        /// <param name="text"></param>
        /// <param name="tlx">指定形状位置</param>
        /// <param name="tly">指定形状位置</param>
        /// <param name="brx">指定形状位置</param>
        /// <param name="bry">指定形状位置</param>
        /// <param name="shapeOrder"></param>
        /// <returns></returns>
        public static Shape GetShapeInSlideLayout(ref PresentationDocument doc, List<string> themeNames,
            string formatName, string text, int tlx = 0, int tly = 0, int brx = 12192000, int bry = 6858000,
            int shapeOrder = 1)
        {
            // Same layout lookup as the overload above, but shapes are filtered by a bounding
            // rectangle instead of placeholder type or name.
            SlideLayout slideLayout = GetSlideLayout(ref doc, themeNames, formatName);
            Shape shape = null;
            if (slideLayout != null)
            {
                shape = GetShape(slideLayout, text, tlx, tly, brx, bry, shapeOrder);
            }

            return shape;
        }

        /// <summary>
        /// 得到指定页面的某个形状
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <param name="text"></param>
        /// <param name="phType">"title","body","dt","sldNum","ftr","chart"</param>
        /// <param name="elementNames"></param>
        /// <param name="shapeOrder"></param>
        /// <returns></returns>
        public static Shape GetShapeInSlide(ref PresentationDocument doc, int slideOrder, string text = "",
            string phType = "", List<string> elementNames = null, int shapeOrder = 1)
        {
            // slideOrder follows GetSlidePart, so negative values count from the last slide; an
            // out-of-range order gives null.
            Slide slide = GetSlide(ref doc, slideOrder);
            Shape shape = null;
            if (slide != null)
            {
                shape = GetShape(slide, text, phType, elementNames, shapeOrder);
            }

            return shape;
        }

        /// <summary>
        /// 得到指定类型的形状
        /// </summary>
        /// <param name="element"></param>
        /// <param name="text"></param>
        /// <param name="phType">"title","body","dt","sldNum","ftr","chart"</param>
        /// <param name="elementNames"></param>
        /// <param name="shapeOrder"></param>
        /// <returns></returns>
        public static Shape GetShape(OpenXmlElement element, string text = "", string phType = "",
            List<string> elementNames = null, int shapeOrder = 1)
        {
            if (element != null)
            {
                // Only shapes whose combined text contains text are candidates; the default ""
                // admits every shape at any depth, including shapes inside groups.
                IEnumerable<Shape> shapes = element.Descendants<Shape>().Where(sp => sp.InnerText.Contains(text));
                List<Shape> _shapes = new List<Shape>();
                foreach (Shape shape in shapes)
                {
                    string elementName = shape.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString();
                    string _phType = "";
                    // Placeholder type is read as its text, such as "title" or "body"; a shape
                    // that is not a placeholder, or a placeholder without a type attribute, gives
                    // null and can then only pass by name.
                    _phType = shape.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties?.PlaceholderShape?.Type
                        ?.ToString();
                    // phType不为""时优先判断phType，如果phType匹配，则通过
                    if (phType.Length > 0 && _phType != null && _phType.Contains(phType))
                    {
                        _shapes.Add(shape);
                    }
                    // 将shape名称与名称列表进行比较
                    else if (elementNames != null)
                    {
                        foreach (string _elementName in elementNames)
                        {
                            // Names match by prefix in the current culture, so "Title" accepts
                            // "Title 1"; the break keeps a shape from being added once for each
                            // matching prefix.
                            if (elementName.StartsWith(_elementName, StringComparison.CurrentCulture))
                            {
                                _shapes.Add(shape);
                                break;
                            }
                        }
                    }

                    // phType不为""且phType不匹配，则不通过
                    // phType为""，且elementNames = null，则通过
                    if (phType.Length == 0 && elementNames == null)
                    {
                        // With phType set and elementNames given, a shape whose placeholder type
                        // does not match can still pass through the name check above.
                        _shapes.Add(shape);
                    }
                }

                //返回指定序数的形状
                if (_shapes.Count >= shapeOrder)
                {
                    // shapeOrder is 1-based and counts only matching shapes in document order;
                    // fewer matches than shapeOrder give null.
                    return _shapes.ElementAt(shapeOrder - 1);
                }
            }

            return null;
        }

        /// <summary>
        /// 得到指定类型的形状
        /// </summary>
        /// <param name="element"></param>
        /// <param name="text"></param>
        /// <param name="tlx"></param>
        /// <param name="tly"></param>
        /// <param name="brx"></param>
        /// <param name="bry"></param>
        /// <param name="shapeOrder"></param>
        /// <returns></returns>
        public static Shape GetShape(OpenXmlElement element, string text = "", int tlx = 0, int tly = 0,
            int brx = 12192000, int bry = 6858000, int shapeOrder = 1)
        {
            // Shapes are first filtered by text, as in the other overload; a shape without its own
            // Transform2D is never returned.
            IEnumerable<Shape> shapes = element.Descendants<Shape>().Where(sp => sp.InnerText.Contains(text));
            List<Shape> _shapes = new List<Shape>();
            foreach (Shape shape in shapes)
            {
                if (shape.ShapeProperties != null && shape.ShapeProperties.Transform2D != null)
                {
                    Point2DType offset = shape.ShapeProperties.Transform2D.Offset;
                    Extents extents = shape.ShapeProperties.Transform2D.Extents;
                    // Offsets and extents are in EMU, read through their string form and parsed as
                    // int, so a value outside the int range makes int.Parse throw.
                    int x1 = int.Parse(offset.X.ToString());
                    int y1 = int.Parse(offset.Y.ToString());
                    int x2 = x1 + int.Parse(extents.Cx.ToString());
                    int y2 = y1 + int.Parse(extents.Cy.ToString());
                    // The shape must lie wholly inside the rectangle: a shape at (100, 200) sized
                    // 300 × 400 spans to (400, 600) and passes only if tlx ≤ 100, tly ≤ 200, brx ≥
                    // 400 and bry ≥ 600.
                    if (x1 >= tlx && y1 >= tly && x2 <= brx && y2 <= bry)
                    {
                        _shapes.Add(shape);
                    }
                }
            }

            //返回指定序数的形状
            if (_shapes.Count >= shapeOrder)
            {
                // shapeOrder is 1-based among the shapes that passed the bounds test, in document
                // order.
                return _shapes.ElementAt(shapeOrder - 1);
            }

            return null;
        }

        /// <summary>
        /// 形状文本是否包含指定文本。指定文本为空时匹配任何形状，与 GetShape 相同。
        /// </summary>
        public static bool IsShapeContainString(Shape shape, string text)
        {
            // When text is empty the expression short-circuits, so the shape itself is not read at
            // all.
            return string.IsNullOrEmpty(text) || shape.InnerText.Contains(text);
        }

        /// <summary>
        /// 组合形状中的文本是否包含指定文本。组合形状的文本为其所有成员形状的文本；
        /// 指定文本为空时匹配任何组合形状。
        /// </summary>
        public static bool ContainsGroupShapeText(DocumentFormat.OpenXml.Presentation.GroupShape groupShape, string text)
        {
            // A group's text is the concatenated text of all its members in document order with no
            // separator, so a search string can match across the boundary of two members.
            return string.IsNullOrEmpty(text) || groupShape.InnerText.Contains(text);
        }
        
        /// <summary>
        /// 获取图片
        /// </summary>
        /// <param name="element"></param>
        /// <param name="tlx"></param>
        /// <param name="tly"></param>
        /// <param name="brx"></param>
        /// <param name="bry"></param>
        /// <param name="pictureOrder"></param>
        /// <returns></returns>
        public static Picture GetPicture(OpenXmlElement element, int tlx = 0, int tly = 0, int brx = 12192000,
            int bry = 6858000, int pictureOrder = 1)
        {
            // Collects pictures at any depth, including those inside groups; unlike the
            // graphic-frame lookups, a picture without a Transform2D is skipped rather than kept.
            IEnumerable<Picture> pictures = element.Descendants<Picture>();
            List<Picture> _pictures = new List<Picture>();
            foreach (Picture picture in pictures)
            {
                if (picture.ShapeProperties?.Transform2D != null)
                {
                    Point2DType offset = picture.ShapeProperties.Transform2D.Offset;
                    Extents extents = picture.ShapeProperties.Transform2D.Extents;
                    // Same EMU parsing and full-containment test as the bounds overload of
                    // GetShape.
                    int x1 = int.Parse(offset.X.ToString());
                    int y1 = int.Parse(offset.Y.ToString());
                    int x2 = x1 + int.Parse(extents.Cx.ToString());
                    int y2 = y1 + int.Parse(extents.Cy.ToString());
                    if (x1 >= tlx && y1 >= tly && x2 <= brx && y2 <= bry)
                    {
                        _pictures.Add(picture);
                    }
                }
            }

            //返回指定序数的形状
            if (_pictures.Count >= pictureOrder)
            {
                // pictureOrder is 1-based among the pictures that passed the bounds test.
                return _pictures.ElementAt(pictureOrder - 1);
            }

            return null;
        }

        /// <summary>
        /// 得到指定页面图表relationshipId值的图表部件
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder">页码数</param>
        /// <param name="tlx"></param>
        /// <param name="tly"></param>
        /// <param name="brx"></param>
        /// <param name="bry"></param>
        /// <param name="chartOrder"></param>
        /// <returns></returns>
        public static ChartPart GetChartPart(ref PresentationDocument doc, int slideOrder, int tlx = 0, int tly = 0,
            int brx = 12192000, int bry = 6858000, int chartOrder = 1)
        {
            // The slide part and the chart frame are found with the same slideOrder, so the
            // relationship id read from the frame is resolved on the slide that holds it.
            SlidePart slidePart = GetSlidePart(ref doc, slideOrder);
            GraphicFrame chartFrame = GetGraphicFrameOfChart(ref doc, slideOrder, tlx, tly, brx, bry, chartOrder);
            if (chartFrame != null)
            {
                // The first chart reference in the frame carries the relationship id of the chart
                // part owned by the slide part.
                string relationshipId = chartFrame.Descendants<ChartReference>().First().Id.ToString();
                return (ChartPart)slidePart.GetPartById(relationshipId);
            }

            return null;
        }

        /// <summary>
        /// 根据slidePart和graphicFrameOrder返回chartSpace
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <param name="tlx"></param>
        /// <param name="tly"></param>
        /// <param name="brx"></param>
        /// <param name="bry"></param>
        /// <param name="chartOrder"></param>
        /// <returns></returns>
        public static ChartSpace GetChartSpace(ref PresentationDocument doc, int slideOrder, int tlx = 0, int tly = 0,
            int brx = 12192000, int bry = 6858000, int chartOrder = 1)
        {
            // Returns null when no chart frame matches; otherwise the chart part's root
            // chart-space element.
            ChartPart chartPart = GetChartPart(ref doc, slideOrder, tlx, tly, brx, bry, chartOrder);
            if (chartPart != null)
            {
                return chartPart.ChartSpace;
            }

            return null;
        }
        
        /// <summary>
        /// 获取图表系列
        /// </summary>
        /// <param name="chartPart"></param>
        /// <param name="seriesText"></param>
        /// <param name="seriesIndex">为-1时：按照seriesText查询，否则按照seriesIndex查询</param>
        /// <returns></returns>
        public static OpenXmlElement GetChartSeries(ChartPart chartPart, string seriesText, int seriesIndex = -1)
        {
            // Takes the plot area of the first chart; a null chartPart, or a chart space without a
            // chart, leaves plotArea null and the method returns null.
            PlotArea plotArea = chartPart?.ChartSpace.Elements<Chart>().FirstOrDefault()?.PlotArea;
            List<OpenXmlElement> series = new List<OpenXmlElement>();
            if (plotArea != null)
            {
                foreach (OpenXmlElement element in plotArea.Descendants())
                {
                    // Series are recognised by a type-name suffix, which picks up the series
                    // classes of each chart type (bar, line, pie and so on) wherever they sit in
                    // the plot area, kept in document order.
                    if (element.GetType().ToString().EndsWith("Series"))
                    {
                        series.Add(element);
                    }
                }
            }

            OpenXmlElement _series = null;
            foreach (OpenXmlElement element in series)
            {
                Index index = element.Elements<Index>().FirstOrDefault();
                SeriesText text = element.Elements<SeriesText>().FirstOrDefault();
                // A series matches when its index value equals seriesIndex as text, or when
                // seriesText is non-empty and contained in the series name; the first match in
                // document order wins. The index is an unsigned number, so the default -1 never
                // matches it and the name decides; an empty seriesText with -1 finds nothing.
                if (index?.Val.ToString() == seriesIndex.ToString() ||
                    (seriesText.Length > 0 && text != null && text.InnerText.Contains(seriesText)))
                {
                    _series = element;
                    break;
                }
            }

            return _series;
        }

        /// <summary>
        /// 根据slidePart、chartFrame和smartArtOrder返回diagramDataPart
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <param name="tlx"></param>
        /// <param name="tly"></param>
        /// <param name="brx"></param>
        /// <param name="bry"></param>
        /// <param name="graphicFrameOrder"></param>
        /// <returns></returns>
        public static DiagramDataPart GetSmartArtDataPart(ref PresentationDocument doc, int slideOrder, int tlx = 0,
            int tly = 0, int brx = 12192000, int bry = 9144000, int graphicFrameOrder = 1)
        {
            // The default bottom edge here is 9144000 EMU, larger than the 6858000 used by the
            // other lookups, and it is passed on to GetGraphicFrameOfSmartArt.
            SlidePart slidePart = GetSlidePart(ref doc, slideOrder);
            GraphicFrame smartArtGraphicFrame =
                GetGraphicFrameOfSmartArt(ref doc, slideOrder, tlx, tly, brx, bry, graphicFrameOrder);
            if (smartArtGraphicFrame != null)
            {
                // The frame's SmartArt relationship-id element names the diagram data part through
                // its data attribute; that id is resolved on the slide part.
                string relationshipId = smartArtGraphicFrame.Descendants<RelationshipIds>().First().DataPart.ToString();
                return (DiagramDataPart)slidePart.GetPartById(relationshipId);
            }

            return null;
        }

        /// <summary>
        /// 根据slidePart和chartFrame和smartArtOrder返回diagramLayoutDefinitionPart
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <param name="tlx"></param>
        /// <param name="tly"></param>
        /// <param name="brx"></param>
        /// <param name="bry"></param>
        /// <param name="graphicFrameOrder"></param>
        /// <returns></returns>
        public static DiagramLayoutDefinitionPart GetSmartArtLayoutPart(ref PresentationDocument doc, int slideOrder,
            int tlx = 0, int tly = 0, int brx = 12192000, int bry = 6858000, int graphicFrameOrder = 1)
        {
            SlidePart slidePart = GetSlidePart(ref doc, slideOrder);
            GraphicFrame smartArtGraphicFrame =
                GetGraphicFrameOfSmartArt(ref doc, slideOrder, tlx, tly, brx, bry, graphicFrameOrder);
            if (smartArtGraphicFrame != null)
            {
                // LayoutPart is the layout attribute of the same element, pointing to the diagram
                // layout definition owned by the slide part.
                string relationshipId = smartArtGraphicFrame.Descendants<RelationshipIds>().First().LayoutPart
                    .ToString();
                return (DiagramLayoutDefinitionPart)slidePart.GetPartById(relationshipId);
            }

            return null;
        }

        /// <summary>
        /// 得到表格集合
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <param name="text"></param>
        /// <param name="tlx"></param>
        /// <param name="tly"></param>
        /// <param name="brx"></param>
        /// <param name="bry"></param>
        /// <param name="tableOrder"></param>
        /// <returns></returns>
        public static GraphicFrame GetGraphicFrameOfTable(ref PresentationDocument doc, int slideOrder, string text = "",
            int tlx = 0, int tly = 0, int brx = 12192000, int bry = 6858000, int tableOrder = 1)
        {
            SlidePart slidePart = GetSlidePart(ref doc, slideOrder);
            List<GraphicFrame> tableGraphicFrames = new List<GraphicFrame>();
            if (slidePart != null)
            {
                // Only direct children of the slide's shape tree are searched, so tables inside
                // group shapes are not found; a frame qualifies when it contains a DrawingML
                // table.
                foreach (GraphicFrame gf in slidePart.Slide.CommonSlideData.ShapeTree.Elements<GraphicFrame>().Where(
                             gf => gf.Descendants<DocumentFormat.OpenXml.Drawing.Table>().Any()))
                {
                    // The text filter uses the frame's whole text, so "" admits every table and a
                    // cell value can be used to pick one.
                    if (gf.InnerText.Contains(text))
                    {
                        // A frame without a transform skips the bounds test and is always kept;
                        // otherwise it must lie wholly inside the rectangle.
                        if (gf.Transform != null)
                        {
                            Point2DType offset = gf.Transform.Offset;
                            Extents extents = gf.Transform.Extents;
                            int x1 = int.Parse(gf.Transform.Offset.X.ToString());
                            int y1 = int.Parse(gf.Transform.Offset.Y.ToString());
                            int x2 = x1 + int.Parse(extents.Cx.ToString());
                            int y2 = y1 + int.Parse(extents.Cy.ToString());
                            if (x1 >= tlx && y1 >= tly && x2 <= brx && y2 <= bry)
                            {
                                tableGraphicFrames.Add(gf);
                            }
                        }
                        else
                        {
                            tableGraphicFrames.Add(gf);
                        }
                    }
                }
            }

            // tableOrder is 1-based among qualifying frames in shape-tree order; too few frames
            // give null.
            if (tableGraphicFrames.Count >= tableOrder)
            {
                return tableGraphicFrames.ElementAt(tableOrder - 1);
            }

            return null;
        }
        
        /// <summary>
        /// 得到图表集合
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <param name="tlx"></param>
        /// <param name="tly"></param>
        /// <param name="brx"></param>
        /// <param name="bry"></param>
        /// <param name="chartOrder"></param>
        /// <returns></returns>
        public static GraphicFrame GetGraphicFrameOfChart(ref PresentationDocument doc, int slideOrder, int tlx = 0,
            int tly = 0, int brx = 12192000, int bry = 6858000, int chartOrder = 1)
        {
            SlidePart slidePart = GetSlidePart(ref doc, slideOrder);
            List<GraphicFrame> chartGraphicFrames = new List<GraphicFrame>();
            if (slidePart != null)
            {
                // Direct shape-tree children that hold a chart reference; frames inside groups are
                // not seen, and frames without a transform are kept regardless of the bounds.
                foreach (GraphicFrame gf in slidePart.Slide.CommonSlideData.ShapeTree.Elements<GraphicFrame>().Where(
                             gf => gf.Descendants<ChartReference>().Any()))
                {
                    if (gf.Transform != null)
                    {
                        Point2DType offset = gf.Transform.Offset;
                        Extents extents = gf.Transform.Extents;
                        int x1 = int.Parse(gf.Transform.Offset.X.ToString());
                        int y1 = int.Parse(gf.Transform.Offset.Y.ToString());
                        int x2 = x1 + int.Parse(extents.Cx.ToString());
                        int y2 = y1 + int.Parse(extents.Cy.ToString());
                        if (x1 >= tlx && y1 >= tly && x2 <= brx && y2 <= bry)
                        {
                            chartGraphicFrames.Add(gf);
                        }
                    }
                    else
                    {
                        chartGraphicFrames.Add(gf);
                    }
                }
            }

            // chartOrder is 1-based among the chart frames that qualified on this slide.
            if (chartGraphicFrames.Count >= chartOrder)
            {
                return chartGraphicFrames.ElementAt(chartOrder - 1);
            }

            return null;
        }
        
        /// <summary>
        /// 得到SmartArt集合
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <param name="tlx"></param>
        /// <param name="tly"></param>
        /// <param name="brx"></param>
        /// <param name="bry"></param>
        /// <param name="smartArtOrder"></param>
        /// <returns></returns>
        public static GraphicFrame GetGraphicFrameOfSmartArt(ref PresentationDocument doc, int slideOrder, int tlx = 0,
            int tly = 0, int brx = 12192000, int bry = 6858000, int smartArtOrder = 1)
        {
            SlidePart slidePart = GetSlidePart(ref doc, slideOrder);
            List<GraphicFrame> smartArtGraphicFrames = new List<GraphicFrame>();
            if (slidePart != null)
            {
                // SmartArt frames are recognised by the diagram relationship-id element; as with
                // charts, only top-level frames count and frames without a transform skip the
                // bounds test.
                foreach (GraphicFrame gf in slidePart.Slide.CommonSlideData.ShapeTree.Elements<GraphicFrame>().Where(
                             gf => gf.Descendants<RelationshipIds>().Any()))
                {
                    if (gf.Transform != null)
                    {
                        Point2DType offset = gf.Transform.Offset;
                        Extents extents = gf.Transform.Extents;
                        int x1 = int.Parse(gf.Transform.Offset.X.ToString());
                        int y1 = int.Parse(gf.Transform.Offset.Y.ToString());
                        int x2 = x1 + int.Parse(extents.Cx.ToString());
                        int y2 = y1 + int.Parse(extents.Cy.ToString());
                        if (x1 >= tlx && y1 >= tly && x2 <= brx && y2 <= bry)
                        {
                            smartArtGraphicFrames.Add(gf);
                        }
                    }
                    else
                    {
                        smartArtGraphicFrames.Add(gf);
                    }
                }
            }

            // smartArtOrder is 1-based among the qualifying SmartArt frames.
            if (smartArtGraphicFrames.Count >= smartArtOrder)
            {
                return smartArtGraphicFrames.ElementAt(smartArtOrder - 1);
            }

            return null;
        }
        
        /// <summary>
        /// 转换超链接
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="openXmlPart"></param>
        /// <param name="element"></param>
        /// <param name="linkType"></param>
        /// <param name="linkOrder"></param>
        /// <returns></returns>
        public static string GetHyperlink(ref PresentationDocument doc, OpenXmlPart openXmlPart,
            OpenXmlElement element, string linkType, int linkOrder = 1)
        {
            // The result is a type prefix followed by the resolved target, such as
            // "HyperlinkOnClick_slide3.xml" for a jump to another slide, and "" when there is no
            // link at linkOrder.
            string text = "";
            List<OpenXmlElement> links = new List<OpenXmlElement>();
            if (linkType.Length > 0)
            {
                // linkType is matched against the end of the full type name, so "HyperlinkOnClick"
                // selects click links only; an empty linkType takes all three kinds below, in
                // document order.
                links = element.Descendants<OpenXmlElement>().Where(e => e.GetType().ToString().EndsWith(linkType))
                    .ToList();
            }
            else
            {
                links = element.Descendants<OpenXmlElement>().Where(e =>
                    e.GetType().ToString().EndsWith("HyperlinkOnClick") ||
                    e.GetType().ToString().EndsWith("HyperlinkOnHover") ||
                    e.GetType().ToString().EndsWith("HyperlinkOnMouseHover")).ToList();
            }

            // linkOrder is 1-based within the filtered list, counted across the whole element.
            if (links.Count() >= linkOrder)
            {
                OpenXmlElement link = links.ElementAt(linkOrder - 1);

                // The prefix records which kind of link was found, so a click link and a hover
                // link to the same target give different strings.
                if (link.GetType().ToString().EndsWith("HyperlinkOnClick"))
                {
                    text += "HyperlinkOnClick_";
                }
                else if (link.GetType().ToString().EndsWith("HyperlinkOnHover"))
                {
                    text += "HyperlinkOnHover_";
                }
                else if (link.GetType().ToString().EndsWith("HyperlinkOnMouseHover"))
                {
                    text += "HyperlinkOnMouseHover_";
                }

                string action = "";
                // The action attribute is found by local name; a link without one is an ordinary
                // hyperlink and is handled by the final branch.
                foreach (OpenXmlAttribute atr in link.GetAttributes())
                {
                    if (atr.LocalName.Equals("action"))
                    {
                        action = atr.Value.ToString();
                        break;
                    }
                }

                // An action present but naming none of the four cases below leaves only the type
                // prefix in the result.
                if (action.Length > 0)
                {
                    // 链接到下一步跳转到最后一次访问过的幻灯片
                    if (action.Contains("hlinkshowjump"))
                    {
                        text += action.Split('?').Last();
                    }

                    // 链接到同一演示文稿中的某个页面，包括DOH页
                    else if (action.Contains("hlinksldjump"))
                    {
                        // The relationship id points to a part related to openXmlPart, so the
                        // caller must pass the part that owns the link, such as the slide part
                        // holding the shape.
                        string rId = link.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships").Value;
                        OpenXmlPart slide = openXmlPart.GetPartById(rId);
                        // Only the file name of the target part's URI is kept:
                        // "/ppt/slides/slide3.xml" gives "slide3.xml".
                        text += slide.Uri.ToString().Split('/').Last();
                    }

                    // 链接到计算机上或Internet上的文件（链接到其他文件）
                    else if (action.Contains("hlinkfile"))
                    {
                        // 获取link对应的HyperlinkRelationship
                        string rId = link.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships").Value;
                        // File targets are hyperlink relationships rather than parts, so they are
                        // looked up among openXmlPart's hyperlink relationships and only the last
                        // URI segment is kept.
                        foreach (HyperlinkRelationship r in openXmlPart.HyperlinkRelationships)
                        {
                            if (r.Id.ToString() == rId)
                            {
                                text += (r as ReferenceRelationship).Uri.ToString().Split('/').Last();
                            }
                        }
                    }

                    // 链接到幻灯片的命名子集，该子集可以是同一演示文稿或另一个演示文稿中的选定页
                    else if (action.Contains("customshow"))
                    {
                        // 获取link对应的rel:Id
                        string id = Regex.Replace(action, "[^0-9]", "");
                        if (doc.PresentationPart.Presentation.CustomShowList != null)
                        {
                            IEnumerable<CustomShow> customShowList =
                                doc.PresentationPart.Presentation.CustomShowList.Elements<CustomShow>();
                            if (customShowList.Any())
                            {
                                CustomShow customShow = customShowList.Where(cs => cs.Id.ToString() == id).FirstOrDefault();
                                if (customShow != null)
                                {
                                    text += customShow.Name.ToString();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // 获取link对应的rel:Id
                    string id = link.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships").Value;
                    // Plain hyperlinks keep the full target URI rather than just its last segment;
                    // an id with no matching relationship appends nothing.
                    HyperlinkRelationship hr = openXmlPart.HyperlinkRelationships.Where(hrs => hrs.Id.ToString() == id).FirstOrDefault();
                    if (hr != null)
                    {
                        text += (hr as ReferenceRelationship).Uri.ToString();
                    }
                }
            }

            return text;
        }

        /// <summary>
        /// 当前节点不递归获取OpenXmlElement属性到values，以!childName开始
        /// </summary>
        /// <param name="element"></param>
        /// <param name="childName"></param>
        /// <param name="values"></param>
        public static void GetCurrentElementAttributes(OpenXmlElement element, string childName, ref JObject values)
        {
            // Flattens one element without descending into it: the element's text under childName,
            // and each attribute under childName plus "_" plus the attribute's local name; prefix
            // "2_cTn" with id="7" gives "2_cTn_id" = "7".
            if (element != null)
            {
                if (values[childName + "_" + element.LocalName] == null)
                {
                    values.Add(childName, element.InnerText);
                }

                // 获取属性
                if (element.HasAttributes)
                {
                    foreach (OpenXmlAttribute attribute in element.GetAttributes())
                    {
                        // When an attribute key is already taken, the attribute's position in the
                        // element's attribute list is appended, so a clash on the first attribute
                        // "id" writes "2_cTn_id0".
                        if (values[childName + "_" + attribute.LocalName] == null)
                        {
                            values.Add(childName + "_" + attribute.LocalName, attribute.Value);
                        }
                        else
                        {
                            values.Add(
                                childName + "_" + attribute.LocalName + element.GetAttributes().IndexOf(attribute),
                                attribute.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 递归获取OpenXmlElement属性到values，以!childName开始
        /// </summary>
        /// <param name="element"></param>
        /// <param name="elementName"></param>
        /// <param name="values"></param>
        public static void GetAllAttributes(OpenXmlElement element, string elementName, ref JObject values)
        {
            if (element != null)
            {
                // The element's text goes under its own key only once; a value already there, for
                // example from an earlier call with the same prefix, is kept.
                if (values[elementName] == null)
                {
                    values.Add(elementName, element.InnerText);
                }

                // 获取属性
                if (element.HasAttributes)
                {
                    foreach (OpenXmlAttribute attribute in element.GetAttributes())
                    {
                        // Attribute keys clashing with an existing entry get the attribute's
                        // position appended, as in GetCurrentElementAttributes.
                        if (values[elementName + "_" + attribute.LocalName] == null)
                        {
                            values.Add(elementName + "_" + attribute.LocalName, attribute.Value);
                        }
                        else
                        {
                            values.Add(elementName + "_" + attribute.LocalName + element.GetAttributes().IndexOf(attribute),
                                attribute.Value);
                        }
                    }
                }

                // 获取子节点
                if (element.HasChildren)
                {
                    foreach (OpenXmlElement child in element.ChildElements)
                    {
                        // Siblings of the same type are gathered so that each gets its index among
                        // them; paragraphs (p) and runs (r) always carry an index, even when
                        // alone, so a paragraph's keys are the same whether it stands alone or is
                        // the first of several.
                        List<OpenXmlElement> sameChilds = element.ChildElements
                            .Where(ele => ele.GetType() == child.GetType()).ToList();
                        // 如果sameChilds.Count>1，则添加序号
                        if (sameChilds.Count > 1 || child.LocalName == "p" || child.LocalName == "r")
                        {
                            // For example, prefix "sp" with two paragraphs gives "sp_p0" and
                            // "sp_p1"; the rPr of the first run in the first paragraph is
                            // "sp_p0_r0_rPr", and its lang attribute "sp_p0_r0_rPr_lang".
                            GetAllAttributes(child, elementName + "_" + child.LocalName + sameChilds.IndexOf(child),
                                ref values);
                        }
                        else
                        {
                            GetAllAttributes(child, elementName + "_" + child.LocalName, ref values);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 递归获取OpenXmlElement子节点到values，以!childName开始
        /// </summary>
        /// <param name="element"></param>
        /// <param name="childName"></param>
        /// <param name="values"></param>
        public static void GetChildAttributes(OpenXmlElement element, string childName, ref JObject values)
        {
            if (element != null)
            {
                // Records only the element's children and deeper nodes, joining local names with
                // "_" but without sibling indexes, so same-named siblings share a key: the first
                // sibling's text wins, and a later sibling's clashing attribute gets its attribute
                // position appended.
                foreach (OpenXmlElement child in element.ChildElements)
                {
                    if (values[childName + "_" + child.LocalName] == null)
                    {
                        values.Add(childName + "_" + child.LocalName, child.InnerText);
                    }

                    // 获取属性
                    if (child.HasAttributes)
                    {
                        foreach (OpenXmlAttribute attribute in child.GetAttributes())
                        {
                            if (values[childName + "_" + child.LocalName + "_" + attribute.LocalName] == null)
                            {
                                values.Add(childName + "_" + child.LocalName + "_" + attribute.LocalName,
                                    attribute.Value);
                            }
                            else
                            {
                                values.Add(
                                    childName + "_" + child.LocalName + "_" + attribute.LocalName +
                                    child.GetAttributes().IndexOf(attribute),
                                    attribute.Value);
                            }
                        }
                    }

                    // 获取子节点
                    if (child.HasChildren)
                    {
                        // Recursion extends the prefix by the child's local name, so a grandchild
                        // attribute lands under childName_child_grandchild_attribute.
                        GetChildAttributes(child, childName + "_" + child.LocalName, ref values);
                    }
                }
            }
        }

        /// <summary>
        /// 递归获取指定OpenXmlElement子节点属性到values，以!childName开始
        /// </summary>
        /// <param name="element"></param>
        /// <param name="ele_list"></param>
        /// <param name="values"></param>
        /// <param name="ele_level">元素级别，最上级级别为1</param>
        /// <param name="parent_ele">元素的父节点字符串，用_拼接</param>
        public static void GetChildAttributes(OpenXmlElement element, List<string> ele_list, ref JObject values,
            int ele_level = 1, string parent_ele = "")
        {
            // 获取属性
            if (element.HasAttributes)
            {
                foreach (OpenXmlAttribute attribute in element.GetAttributes())
                {
                    string key;
                    // The top element's own attributes are keyed with its name, but from its
                    // children down, the path leaves the top element's name out.
                    if (parent_ele == "")
                    {
                        key = element.LocalName + "_" + attribute.LocalName;
                    }
                    else
                    {
                        key = parent_ele + "_" + element.LocalName + "_" + attribute.LocalName;
                    }

                    // Only keys listed in ele_list are written, through the indexer, so a later
                    // node producing the same key overwrites an earlier one, and an empty list
                    // records nothing.
                    if (ele_list.Any() && ele_list.Contains(key))
                    {
                        values[key] = attribute.Value;
                    }
                }
            }

            // 获取子节点
            if (element.HasChildren)
            {
                // 大于1级才更新父节点列表
                if (ele_level > 1)
                {
                    // Starting at spPr at level 1, a child xfrm's rot attribute is keyed
                    // "xfrm_rot", and its grandchild off's x attribute becomes "xfrm_off_x".
                    if (parent_ele == "")
                    {
                        parent_ele += element.LocalName;
                    }
                    else
                    {
                        parent_ele = parent_ele + "_" + element.LocalName;
                    }
                }

                // parent_ele and ele_level are local copies, so extending them here affects only
                // this node's children and not its siblings.
                ele_level++;
                foreach (OpenXmlElement child in element.ChildElements)
                {
                    GetChildAttributes(child, ele_list, ref values, ele_level, parent_ele);
                }
            }
        }

        /// <summary>
        /// TimingProperties
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <returns></returns>
        public static Timing GetTiming(ref PresentationDocument doc, int slideOrder)
        {
            // Starts with an empty Timing so that callers get an object to read even when the
            // slide is missing or has no timing element.
            Timing timing = new Timing();
            SlidePart slidePart = GetSlidePart(ref doc, slideOrder);
            if (slidePart != null && slidePart.Slide.Timing != null)
            {
                timing = slidePart.Slide.Timing;
            }

            return timing;
        }

        /// <summary>
        /// TimingProperties
        /// </summary>
        /// <param name="slideLayout"></param>
        /// <returns></returns>
        public static Timing GetTimingInFormat(SlideLayout slideLayout)
        {
            // Same empty-Timing fallback as GetTiming, for a layout that is null or has no timing.
            Timing timing = new Timing();
            if (slideLayout?.Timing != null)
            {
                return slideLayout.Timing;
            }

            return timing;
        }
        
        /// <summary>
        /// 动画对象全属性
        /// </summary>
        /// <param name="timing"></param>
        /// <param name="sequenceTimeNodeOrder"></param>
        /// <param name="parallelTimeNodeOrders"></param>
        /// <param name="shapeId"></param>
        /// <param name="withBackgroundAnimations"></param>
        /// <returns></returns>
        public static JObject GetAnimationAttributes(Timing timing, int sequenceTimeNodeOrder,
            List<int> parallelTimeNodeOrders, string shapeId, bool withBackgroundAnimations = true)
        {
            JObject _outputValues = new JObject();
            BuildList buildList = timing.BuildList;
            // Sequence nodes are numbered in document order across the whole timing tree, 1-based
            // through sequenceTimeNodeOrder; an order beyond their count leaves the node list
            // empty and par_cnt 0.
            IEnumerable<SequenceTimeNode> sequenceTimeNodes = timing.Descendants<SequenceTimeNode>();
            List<ParallelTimeNode> parallelTimeNodes = new List<ParallelTimeNode>();
            if (sequenceTimeNodes.Count() >= sequenceTimeNodeOrder)
            {
                foreach (ParallelTimeNode parallelTimeNode in sequenceTimeNodes.ElementAt(sequenceTimeNodeOrder - 1)
                             .Descendants<ParallelTimeNode>())
                {
                    // Keeps only innermost par nodes, those with no par below them; a par that
                    // only groups others is skipped, while its leaves are kept.
                    if (!parallelTimeNode.Descendants<ParallelTimeNode>().Any())
                    {
                        // With withBackgroundAnimations false, leaves containing a
                        // background-animation element are dropped, so they neither count in
                        // par_cnt nor shift later positions.
                        if (withBackgroundAnimations)
                        {
                            parallelTimeNodes.Add(parallelTimeNode);
                        }
                        else if (!parallelTimeNode.Descendants<BackgroundAnimation>().Any())
                        {
                            parallelTimeNodes.Add(parallelTimeNode);
                        }
                    }
                }
            }

            // par_cnt counts every collected leaf, whatever shape it targets.
            _outputValues.Add("par_cnt", parallelTimeNodes.Count);

            if (parallelTimeNodeOrders != null)
            {
                foreach (int paraOrder in parallelTimeNodeOrders)
                {
                    JObject animationAttributes = new JObject();
                    // paraOrder may be negative to count from the end, mapped as in GetSlidePart:
                    // with 4 leaves, 1 gives (4 + 1) % 5 = 0 and -1 gives 3 % 5 = 3.
                    if (parallelTimeNodes.Count >= Math.Abs(paraOrder))
                    {
                        int paraOrder_ = (parallelTimeNodes.Count() + paraOrder) % (parallelTimeNodes.Count() + 1);
                        ParallelTimeNode para = parallelTimeNodes.ElementAt(paraOrder_);
                        // 查看shapeId
                        ChildTimeNodeList childTimeNodeListAttributes = para?.Descendants<ChildTimeNodeList>().LastOrDefault();
                        if (childTimeNodeListAttributes != null)
                        {
                            // 如果存在该shape动画
                            ShapeTarget shapeTarget = childTimeNodeListAttributes.Descendants<ShapeTarget>().FirstOrDefault();
                            if (shapeTarget != null && shapeTarget.ShapeId.ToString() == shapeId)
                            {
                                // 获取对应shape的build,bldLvl
                                CommonTimeNode commonTimeNode = para.CommonTimeNode;
                                if (commonTimeNode != null)
                                {
                                    // Build settings live in the timing's build list and are tied
                                    // to this effect by shape id together with the group id of its
                                    // common time node.
                                    BuildParagraph buildParagraph = buildList?.Elements<BuildParagraph>()
                                        .Where(bp =>
                                            (string)bp.ShapeId == shapeId &&
                                            bp.GroupId == commonTimeNode.GroupId)
                                        .FirstOrDefault();
                                    if (buildParagraph?.Build != null)
                                    {
                                        // Keys keep paraOrder exactly as given, so -1 yields
                                        // "-1_bldP_bld", and the answer map must use the same form
                                        // for keys to line up.
                                        animationAttributes[paraOrder + "_bldP_bld"] =
                                            buildParagraph.Build.ToString();
                                    }

                                    if (buildParagraph?.BuildLevel != null)
                                    {
                                        animationAttributes[paraOrder + "_bldP_bldLvl"] =
                                            buildParagraph.BuildLevel.ToString();
                                    }

                                    BuildGraphics buildGraphics = buildList?.Elements<BuildGraphics>()
                                        .Where(bg =>
                                            (string)bg.ShapeId == shapeId &&
                                            bg.GroupId == commonTimeNode.GroupId)
                                        .FirstOrDefault();
                                    if (buildGraphics != null)
                                    {
                                        // Graphic-build settings are flattened below their own
                                        // prefix with GetChildAttributes, which skips the
                                        // element's own attributes.
                                        GetChildAttributes(buildGraphics,
                                            paraOrder + "_" + buildGraphics.LocalName,
                                            ref animationAttributes);
                                    }

                                    // The common time node contributes its text and own attributes
                                    // only; its start, end and iterate lists are flattened
                                    // recursively below.
                                    GetCurrentElementAttributes(commonTimeNode,
                                        paraOrder + "_" + commonTimeNode.LocalName,
                                        ref animationAttributes);

                                    if (commonTimeNode.StartConditionList != null)
                                    {
                                        GetAllAttributes(commonTimeNode.StartConditionList,
                                            paraOrder + "_" + commonTimeNode.StartConditionList.LocalName,
                                            ref animationAttributes);
                                    }

                                    if (commonTimeNode.EndConditionList != null)
                                    {
                                        GetAllAttributes(commonTimeNode.EndConditionList,
                                            paraOrder + "_" + commonTimeNode.EndConditionList.LocalName,
                                            ref animationAttributes);
                                    }

                                    if (commonTimeNode.Iterate != null)
                                    {
                                        GetAllAttributes(commonTimeNode.Iterate,
                                            paraOrder + "_" + commonTimeNode.Iterate.LocalName,
                                            ref animationAttributes);
                                    }
                                }

                                // The whole child list is flattened under the bare order number,
                                // which brings in the effect's behaviours and, for motion effects,
                                // keys containing "animMotion_path".
                                GetAllAttributes(childTimeNodeListAttributes, paraOrder.ToString(),
                                    ref animationAttributes);
                            }
                        }


                        // Sub-time-node options are recorded whenever present, even when the
                        // effect targets another shape, since this step sits outside the shape
                        // check.
                        SubTimeNodeList subTimeNodeListOptions =
                            para.Descendants<SubTimeNodeList>().LastOrDefault();
                        if (subTimeNodeListOptions != null)
                        {
                            GetAllAttributes(subTimeNodeListOptions,
                                paraOrder + "_" + subTimeNodeListOptions.LocalName,
                                ref animationAttributes);
                        }
                    }

                    foreach (KeyValuePair<string, JToken> property in animationAttributes)
                    {
                        // Motion-path strings keep only capital letters other than E, which drops
                        // coordinates: "M 0 0 L 0.25 0.1 E" becomes "ML", so paths compare by
                        // their sequence of commands.
                        if (property.Key.ToString().Contains("animMotion_path"))
                        {
                            // 只保留字母
                            string content = property.Value.ToString();
                            content = Regex.Replace(content, "[^ABCDF-Z]", "");
                            _outputValues.Add(property.Key, content);
                        }
                        else
                        {
                            // JObject.Add throws on a key that is already present, so listing the
                            // same order twice in parallelTimeNodeOrders raises an exception.
                            _outputValues.Add(property.Key, property.Value);
                        }
                    }
                }
            }
            else
            {
                // Without explicit orders every collected leaf is examined, and keys use its
                // 1-based position in the collected list.
                foreach (ParallelTimeNode para in parallelTimeNodes)
                {
                    JObject animationAttributes = new JObject();
                    // 查看shapeId
                    ChildTimeNodeList childTimeNodeListAttributes = para.Descendants<ChildTimeNodeList>().LastOrDefault();
                    if (childTimeNodeListAttributes != null)
                    {
                        // 如果存在该shape动画
                        ShapeTarget shapeTarget = childTimeNodeListAttributes.Descendants<ShapeTarget>().FirstOrDefault();
                        if (shapeTarget != null && shapeTarget.ShapeId.ToString() == shapeId)
                        {
                            //获取对应shape的build，bldLvl
                            if (para.CommonTimeNode != null)
                            {
                                CommonTimeNode commonTimeNode = para.CommonTimeNode;
                                if (commonTimeNode != null)
                                {
                                    BuildParagraph buildParagraph = buildList?.Elements<BuildParagraph>()
                                        .Where(bp =>
                                            (string)bp.ShapeId == shapeId &&
                                            bp.GroupId == commonTimeNode.GroupId)
                                        .FirstOrDefault();
                                    if (buildParagraph?.Build != null)
                                    {
                                        // IndexOf gives this par's position in the collected list,
                                        // and adding 1 makes the prefix 1-based, matching the
                                        // explicit-order branch for positive orders.
                                        animationAttributes[(parallelTimeNodes.IndexOf(para) + 1) +
                                                            "_bldP_bld"] =
                                            buildParagraph.Build.ToString();
                                    }

                                    if (buildParagraph?.BuildLevel != null)
                                    {
                                        animationAttributes[(parallelTimeNodes.IndexOf(para) + 1) +
                                                            "_bldP_bldLvl"] = buildParagraph
                                            .BuildLevel.ToString();
                                    }

                                    BuildGraphics buildGraphics = buildList?.Elements<BuildGraphics>()
                                        .Where(bg =>
                                            (string)bg.ShapeId == shapeId &&
                                            bg.GroupId == commonTimeNode.GroupId)
                                        .FirstOrDefault();
                                    if (buildGraphics != null)
                                    {
                                        GetChildAttributes(buildGraphics,
                                            (parallelTimeNodes.IndexOf(para) + 1) + "_" +
                                            buildGraphics.LocalName,
                                            ref animationAttributes);
                                    }

                                    GetCurrentElementAttributes(commonTimeNode,
                                        (parallelTimeNodes.IndexOf(para) + 1) + "_" +
                                        commonTimeNode.LocalName,
                                        ref animationAttributes);
                                    if (commonTimeNode.StartConditionList != null)
                                    {
                                        GetAllAttributes(commonTimeNode.StartConditionList,
                                            (parallelTimeNodes.IndexOf(para) + 1) + "_" +
                                            commonTimeNode.StartConditionList.LocalName,
                                            ref animationAttributes);
                                    }

                                    if (commonTimeNode.EndConditionList != null)
                                    {
                                        GetAllAttributes(commonTimeNode.EndConditionList,
                                            (parallelTimeNodes.IndexOf(para) + 1) + "_" +
                                            commonTimeNode.EndConditionList.LocalName, ref animationAttributes);
                                    }

                                    if (commonTimeNode.Iterate != null)
                                    {
                                        GetAllAttributes(commonTimeNode.Iterate,
                                            (parallelTimeNodes.IndexOf(para) + 1) + "_" +
                                            commonTimeNode.Iterate.LocalName, ref animationAttributes);
                                    }
                                }
                            }

                            GetAllAttributes(childTimeNodeListAttributes,
                                (parallelTimeNodes.IndexOf(para) + 1).ToString(), ref animationAttributes);
                        }
                    }

                    // As in the explicit-order branch, sub-time-node options are taken even when
                    // the effect belongs to another shape.
                    SubTimeNodeList subTimeNodeListOptions = para.Descendants<SubTimeNodeList>().LastOrDefault();
                    if (subTimeNodeListOptions != null)
                    {
                        GetAllAttributes(subTimeNodeListOptions,
                            (parallelTimeNodes.IndexOf(para) + 1) + "_" + subTimeNodeListOptions.LocalName,
                            ref animationAttributes);
                    }

                    foreach (KeyValuePair<string, JToken> property in animationAttributes)
                    {
                        if (property.Key.ToString().Contains("animMotion_path"))
                        {
                            // 只保留字母
                            string content = property.Value.ToString();
                            content = Regex.Replace(content, "[^ABCDF-Z]", "");
                            _outputValues.Add(property.Key, content);
                        }
                        else
                        {
                            _outputValues.Add(property.Key, property.Value);
                        }
                    }
                }
            }

            return _outputValues;
        }

        /// <summary>
        /// 动画对象全属性 r-r
        /// </summary>
        /// <param name="timing"></param>
        /// <param name="sequenceTimeNodeOrder"></param>
        /// <param name="animationOrders"></param>
        /// <param name="shapeId"></param>
        /// <param name="withBackgroundAnimations"></param>
        /// <returns></returns>
        public static JObject GetAnimationAttributesR(Timing timing, int sequenceTimeNodeOrder,
            List<int> animationOrders, string shapeId, bool withBackgroundAnimations = true)
        {
            JObject _outputValues = new JObject();
            BuildList buildList = timing.BuildList;
            IEnumerable<SequenceTimeNode> sequenceTimeNodes = timing.Descendants<SequenceTimeNode>();
            List<ParallelTimeNode> parallelTimeNodes = new List<ParallelTimeNode>();
            if (sequenceTimeNodes.Count() >= sequenceTimeNodeOrder)
            {
                foreach (ParallelTimeNode parallelTimeNode in sequenceTimeNodes.ElementAt(sequenceTimeNodeOrder - 1)
                             .Descendants<ParallelTimeNode>())
                {
                    if (!parallelTimeNode.Descendants<ParallelTimeNode>().Any())
                    {
                        if (withBackgroundAnimations)
                        {
                            parallelTimeNodes.Add(parallelTimeNode);
                        }
                        else if (!parallelTimeNode.Descendants<BackgroundAnimation>().Any())
                        {
                            parallelTimeNodes.Add(parallelTimeNode);
                        }
                    }
                }
            }

            // Unlike GetAnimationAttributes, only leaves whose first shape target is shapeId are
            // kept, so positions and par_cnt count this shape's effects alone: order 2 means the
            // shape's second effect, not the slide's second.
            List<ParallelTimeNode> _parallelTimeNodes = new List<ParallelTimeNode>();
            foreach (ParallelTimeNode para in parallelTimeNodes)
            {
                ChildTimeNodeList childTimeNodeListAttributes = para.Descendants<ChildTimeNodeList>().LastOrDefault();
                if (childTimeNodeListAttributes != null)
                {
                    // 如果存在该shape动画
                    ShapeTarget shapeTarget =
                        childTimeNodeListAttributes.Descendants<ShapeTarget>().FirstOrDefault();
                    if (shapeTarget != null && shapeTarget.ShapeId.ToString() == shapeId)
                    {
                        _parallelTimeNodes.Add(para);
                    }
                }
            }

            // par_cnt here is the number of effects found on this shape.
            _outputValues.Add("par_cnt", _parallelTimeNodes.Count);

            if (animationOrders != null)
            {
                foreach (int paraOrder in animationOrders)
                {
                    JObject animationAttributes = new JObject();
                    if (_parallelTimeNodes.Count >= Math.Abs(paraOrder))
                    {
                        // Negative orders count back from the shape's last effect: with 3 effects,
                        // -1 gives (3 - 1) % 4 = 2.
                        int paraOrder_ = (_parallelTimeNodes.Count() + paraOrder) % (_parallelTimeNodes.Count() + 1);
                        ParallelTimeNode para = _parallelTimeNodes.ElementAt(paraOrder_);
                        // 查看shapeId
                        ChildTimeNodeList childTimeNodeListAttributes =
                            para.Descendants<ChildTimeNodeList>().LastOrDefault();
                        if (childTimeNodeListAttributes != null)
                        {
                            // 如果存在该shape动画
                            ShapeTarget shapeTarget =
                                childTimeNodeListAttributes.Descendants<ShapeTarget>().FirstOrDefault();
                            if (shapeTarget != null && shapeTarget.ShapeId.ToString() == shapeId)
                            {
                                // 获取对应shape的build,bldLvl
                                CommonTimeNode commonTimeNode = para.CommonTimeNode;
                                if (commonTimeNode != null)
                                {
                                    BuildParagraph buildParagraph = buildList?.Elements<BuildParagraph>()
                                        .Where(bp =>
                                            (string)bp.ShapeId == shapeId &&
                                            bp.GroupId == commonTimeNode.GroupId)
                                        .FirstOrDefault();
                                    if (buildParagraph?.Build != null)
                                    {
                                        animationAttributes[paraOrder + "_bldP_bld"] =
                                            buildParagraph.Build.ToString();
                                    }

                                    if (buildParagraph?.BuildLevel != null)
                                    {
                                        animationAttributes[paraOrder + "_bldP_bldLvl"] =
                                            buildParagraph.BuildLevel.ToString();
                                    }

                                    BuildGraphics buildGraphics = buildList?.Elements<BuildGraphics>()
                                        .Where(bg =>
                                            (string)bg.ShapeId == shapeId &&
                                            bg.GroupId == commonTimeNode.GroupId)
                                        .FirstOrDefault();
                                    if (buildGraphics != null)
                                    {
                                        GetChildAttributes(buildGraphics,
                                            paraOrder + "_" + buildGraphics.LocalName,
                                            ref animationAttributes);
                                    }

                                    GetCurrentElementAttributes(commonTimeNode,
                                        paraOrder + "_" + commonTimeNode.LocalName, ref animationAttributes);
                                    if (commonTimeNode.StartConditionList != null)
                                    {
                                        GetAllAttributes(commonTimeNode.StartConditionList,
                                            paraOrder + "_" + commonTimeNode.StartConditionList.LocalName,
                                            ref animationAttributes);
                                    }

                                    if (commonTimeNode.EndConditionList != null)
                                    {
                                        GetAllAttributes(commonTimeNode.EndConditionList,
                                            paraOrder + "_" + commonTimeNode.EndConditionList.LocalName,
                                            ref animationAttributes);
                                    }

                                    if (commonTimeNode.Iterate != null)
                                    {
                                        GetAllAttributes(commonTimeNode.Iterate,
                                            paraOrder + "_" + commonTimeNode.Iterate.LocalName,
                                            ref animationAttributes);
                                    }
                                }

                                // Flattens the effect's child list under the order number as
                                // given, exactly as in GetAnimationAttributes.
                                GetAllAttributes(childTimeNodeListAttributes, paraOrder.ToString(),
                                    ref animationAttributes);
                            }
                        }


                        SubTimeNodeList subTimeNodeListOptions =
                            para.Descendants<SubTimeNodeList>().LastOrDefault();
                        if (subTimeNodeListOptions != null)
                        {
                            GetAllAttributes(subTimeNodeListOptions,
                                paraOrder + "_" + subTimeNodeListOptions.LocalName,
                                ref animationAttributes);
                        }
                    }

                    foreach (KeyValuePair<string, JToken> property in animationAttributes)
                    {
                        if (property.Key.ToString().Contains("animMotion_path"))
                        {
                            // 只保留字母
                            string content = property.Value.ToString();
                            content = Regex.Replace(content, "[^ABCDF-Z]", "");
                            _outputValues.Add(property.Key, content);
                        }
                        else
                        {
                            _outputValues.Add(property.Key, property.Value);
                        }
                    }
                }
            }
            else
            {
                // Keys use the effect's 1-based position among this shape's effects rather than
                // among all effects in the sequence.
                foreach (ParallelTimeNode para in _parallelTimeNodes)
                {
                    JObject animationAttributes = new JObject();
                    // 查看shapeId
                    ChildTimeNodeList childTimeNodeListAttributes = para.Descendants<ChildTimeNodeList>().LastOrDefault();
                    if (childTimeNodeListAttributes != null)
                    {
                        // 如果存在该shape动画
                        ShapeTarget shapeTarget = childTimeNodeListAttributes.Descendants<ShapeTarget>().FirstOrDefault();
                        if (shapeTarget != null && shapeTarget.ShapeId.ToString() == shapeId)
                        {
                            //获取对应shape的build，bldLvl
                            if (para.CommonTimeNode != null)
                            {
                                CommonTimeNode commonTimeNode = para.CommonTimeNode;
                                if (commonTimeNode != null)
                                {
                                    BuildParagraph buildParagraph = buildList?.Elements<BuildParagraph>()
                                        .Where(bp =>
                                            (string)bp.ShapeId == shapeId &&
                                            bp.GroupId == commonTimeNode.GroupId)
                                        .FirstOrDefault();
                                    if (buildParagraph?.Build != null)
                                    {
                                        animationAttributes[(_parallelTimeNodes.IndexOf(para) + 1) + "_bldP_bld"] =
                                            buildParagraph.Build.ToString();
                                    }

                                    if (buildParagraph?.BuildLevel != null)
                                    {
                                        animationAttributes[(_parallelTimeNodes.IndexOf(para) + 1) + "_bldP_bldLvl"] =
                                            buildParagraph.BuildLevel.ToString();
                                    }

                                    BuildGraphics buildGraphics = buildList?.Elements<BuildGraphics>()
                                        .Where(bg =>
                                            (string)bg.ShapeId == shapeId &&
                                            bg.GroupId == commonTimeNode.GroupId)
                                        .FirstOrDefault();
                                    if (buildGraphics != null)
                                    {
                                        GetChildAttributes(buildGraphics,
                                            (_parallelTimeNodes.IndexOf(para) + 1) + "_" + buildGraphics.LocalName,
                                            ref animationAttributes);
                                    }

                                    GetCurrentElementAttributes(commonTimeNode,
                                        (_parallelTimeNodes.IndexOf(para) + 1) + "_" + commonTimeNode.LocalName,
                                        ref animationAttributes);
                                    if (commonTimeNode.StartConditionList != null)
                                    {
                                        GetAllAttributes(commonTimeNode.StartConditionList,
                                            (_parallelTimeNodes.IndexOf(para) + 1) + "_" +
                                            commonTimeNode.StartConditionList.LocalName,
                                            ref animationAttributes);
                                    }

                                    if (commonTimeNode.EndConditionList != null)
                                    {
                                        GetAllAttributes(commonTimeNode.EndConditionList,
                                            (_parallelTimeNodes.IndexOf(para) + 1) + "_" +
                                            commonTimeNode.EndConditionList.LocalName, ref animationAttributes);
                                    }

                                    if (commonTimeNode.Iterate != null)
                                    {
                                        GetAllAttributes(commonTimeNode.Iterate,
                                            (_parallelTimeNodes.IndexOf(para) + 1) + "_" +
                                            commonTimeNode.Iterate.LocalName, ref animationAttributes);
                                    }
                                }
                            }

                            GetAllAttributes(childTimeNodeListAttributes,
                                (_parallelTimeNodes.IndexOf(para) + 1).ToString(), ref animationAttributes);
                        }
                    }

                    SubTimeNodeList subTimeNodeListOptions = para.Descendants<SubTimeNodeList>().LastOrDefault();
                    if (subTimeNodeListOptions != null)
                    {
                        GetAllAttributes(subTimeNodeListOptions,
                            (_parallelTimeNodes.IndexOf(para) + 1) + "_" + subTimeNodeListOptions.LocalName,
                            ref animationAttributes);
                    }

                    foreach (KeyValuePair<string, JToken> property in animationAttributes)
                    {
                        if (property.Key.ToString().Contains("animMotion_path"))
                        {
                            // 只保留字母
                            string content = property.Value.ToString();
                            content = Regex.Replace(content, "[^ABCDF-Z]", "");
                            _outputValues.Add(property.Key, content);
                        }
                        else
                        {
                            _outputValues.Add(property.Key, property.Value);
                        }
                    }
                }
            }

            return _outputValues;
        }

        /// <summary>
        /// 获取幻灯片背景部分属性，存储在values中
        /// </summary>
        /// <param name="background"></param>
        /// <param name="openXmlPart">传入ref doc.PresentationPart和ref slide2Part，统一获取slide和layout的背景，layout可能会使用主题变体特有的背景</param>
        /// <param name="values"></param>
        public static void GetBackgroundProperties(Background background, OpenXmlPart openXmlPart,
            ref JObject values)
        {
            // Each fill kind is flattened under a fixed prefix such as "bg_bgPr_solidFill", so a
            // slide background and a layout background give the same keys and can be compared
            // directly; only the first element of each kind is read.
            if (background.BackgroundProperties?.Elements<SolidFill>().Any() == true)
            {
                GetAllAttributes(background.BackgroundProperties.Elements<SolidFill>().First(), "bg_bgPr_solidFill",
                    ref values);
            }

            if (background.BackgroundProperties?.Elements<EffectList>().Any() == true)
            {
                GetAllAttributes(background.BackgroundProperties.Elements<EffectList>().First(), "bg_bgPr_effectLst",
                    ref values);
            }

            if (background.BackgroundProperties?.Elements<PatternFill>().Any() == true)
            {
                GetAllAttributes(background.BackgroundProperties.Elements<PatternFill>().First(), "bg_bgPr_pattFill",
                    ref values);
            }

            // The gradient element itself is not flattened; its path shape, tile rectangle and
            // stops each go under their own prefixes.
            if (background.BackgroundProperties?.Elements<GradientFill>().Any() == true)
            {
                GradientFill gradientFill = background.BackgroundProperties.Elements<GradientFill>().First();
                if (gradientFill.Elements<PathGradientFill>().Any())
                {
                    GetAllAttributes(gradientFill.Elements<PathGradientFill>().First(), "bg_bgPr_gradFill_path",
                        ref values);
                }

                if (gradientFill.Elements<TileRectangle>().Any())
                {
                    GetAllAttributes(gradientFill.Elements<TileRectangle>().First(), "bg_bgPr_gradFill_tileRect",
                        ref values);
                }

                if (gradientFill.GradientStopList?.Elements<GradientStop>().Any() == true)
                {
                    List<GradientStop> gsList =
                        gradientFill.GradientStopList.Elements<GradientStop>().ToList();
                    // 按照position从小到大排序
                    for (int i = 0; i < gsList.Count - 1; i++)
                    {
                        // Sorts stops by position so that gs0 is always the lowest stop, whatever
                        // order the file lists them in: positions 100000, 0, 50000 become 0,
                        // 100000, 50000 after i = 0 and 0, 50000, 100000 after i = 1.
                        int position = int.Parse(gsList[i].Position.ToString());
                        for (int j = i; j < gsList.Count; j++)
                        {
                            if (int.Parse(gsList[j].Position.ToString()) < position)
                            {
                                GradientStop temp = gsList[i];
                                gsList[i] = gsList[j];
                                gsList[j] = temp;
                                position = int.Parse(gsList[i].Position.ToString());
                            }
                        }
                    }

                    // 获取排序后的属性
                    for (int i = 0; i < gsList.Count; i++)
                    {
                        // Keys run "bg_bgPr_gradFill_gsLst_gs0", "..._gs1" and so on in ascending
                        // position, so two gradients with the same stops compare equal even if
                        // stored in different order.
                        GetAllAttributes(gsList[i], "bg_bgPr_gradFill_gsLst_gs" + i, ref values);
                    }
                }
            }

            // 如果是图片背景，就获取blipFill属性，并获取详细属性到values，并存储图片的Hash值
            if (background.Descendants<BlipFill>().Any())
            {
                // The first blip fill anywhere under the background is flattened with prefix
                // "bg_bgPr", and its embedded image is fingerprinted below.
                BlipFill blipFill = background.Descendants<BlipFill>().First();
                GetAllAttributes(blipFill, "bg_bgPr", ref values);

                // 计算图片的Hash值
                string embedId = blipFill.Blip?.Embed?.ToString();
                if (embedId != null && embedId.Length > 0)
                {
                    // The embed id is a relationship of openXmlPart, so the part passed in must
                    // own the background; the hash is stored under "image_hash", which
                    // CompareImage recognises.
                    string hashAnswer = GetImageHash((ImagePart)openXmlPart.GetPartById(embedId));
                    values["image_hash"] = hashAnswer;
                }
            }
        }

        /// <summary>
        /// 检查比对结果字典data中是否全部为true
        /// </summary>
        /// <param name="data"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool CheckResult(JObject data, out string key)
        {
            // Expects a "result" entry, such as a map from CompareEqual; a result with no entries
            // counts as a failure and reports key "".
            if (data["result"].HasValues)
            {
                foreach (KeyValuePair<string, JToken> property in data["result"].ToObject<JObject>())
                {
                    // Stops at the first false entry and reports its key, so the caller can tell
                    // which attribute failed; every value must convert to bool.
                    if (!(bool)property.Value)
                    {
                        key = property.Key;
                        return false;
                    }
                }

                key = "";
                return true;
            }
            else
            {
                key = "";
                return false;
            }
        }

        /// <summary>
        /// 根据max_score和user_score给出对错
        /// </summary>
        /// <param name="totalScore"></param>
        /// <param name="userScore"></param>
        /// <returns></returns>
        public static string GetScoreStatus(double totalScore, double userScore)
        {
            // Tested in this order: 0 is Wrong even when totalScore is also 0, a score strictly
            // between 0 and totalScore is Halfcorrect, an exact match is Correct, and anything
            // else, negative or above the total, is Wrong. With totalScore 10: 0 gives Wrong, 4
            // Halfcorrect, 10 Correct, 12 Wrong.
            if (userScore == 0)
            {
                return "Wrong";
            }
            else if (userScore > 0 && userScore < totalScore)
            {
                return "Halfcorrect";
            }
            else if (userScore == totalScore)
            {
                return "Correct";
            }
            else
            {
                return "Wrong";
            }
        }

        /// <summary>
        /// PackData
        /// </summary>
        /// <param name="sourceJObject"></param>
        /// <param name="description"></param>
        /// <param name="solution"></param>
        /// <param name="user_score"></param>
        /// <param name="total_score"></param>
        /// <param name="wrong_info"></param>
        /// <returns></returns>
        public static JObject PackData(JObject sourceJObject, string description, string solution, double user_score,
            double total_score, JArray wrong_info)
        {
            // Adds the six fields to sourceJObject itself and returns the same object; JObject.Add
            // throws if any of these keys already exists, so a source object can be packed only
            // once.
            var status = GetScoreStatus(total_score, user_score);
            sourceJObject.Add("description", description);
            sourceJObject.Add("solution", solution);
            sourceJObject.Add("user_score", user_score);
            sourceJObject.Add("total_score", total_score);
            sourceJObject.Add("status", status);
            sourceJObject.Add("wrong_info", wrong_info);
            return sourceJObject;
        }

        /// <summary>
        /// 得到指定序号的幻灯片
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <returns></returns>
        public static Slide GetSlide(ref PresentationDocument doc, int slideOrder)
        {
            // slideOrder follows GetSlidePart, including negative values; any slide order it
            // rejects gives null.
            var slidePart = GetSlidePart(ref doc, slideOrder);
            if (slidePart == null)
            {
                return null;
            }

            return slidePart.Slide;
        }

        /// <summary>
        /// 得到第一个包含文本的幻灯片
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="text"></param>
        /// <param name="slideOrder"></param>
        /// <returns></returns>
        public static Slide GetSlide(ref PresentationDocument doc, string text, int slideOrder = 1)
        {
            IEnumerable<SlideId> slideIds = new List<SlideId>();
            Slide slide = null;
            if (doc.PresentationPart.Presentation.SlideIdList != null)
            {
                slideIds = doc.PresentationPart.Presentation.SlideIdList.Elements<SlideId>();
            }

            // Returns the first slide, in slide-list order, whose text contains text; "" matches
            // the first slide, and no match gives null.
            foreach (SlideId slideId in slideIds)
            {
                SlidePart slidePart = (SlidePart)doc.PresentationPart.GetPartById(slideId.RelationshipId);
                if (slidePart.Slide.InnerText.Contains(text))
                {
                    slide = slidePart.Slide;
                    break;
                }
            }

            return slide;
        }

        /// <summary>
        /// 检查比对结果字典data中是否有true
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool CheckResult(JObject data)
        {
            // True as soon as any entry is true, and false for an empty result; unlike the
            // overload with an out key, a single success is enough.
            foreach (KeyValuePair<string, JToken> property in data["result"].ToObject<JObject>())
            {
                if ((bool)property.Value)
                {
                    return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// 检查比对结果字典data中是否有false
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool CheckFalse(JObject data)
        {
            // True when no entry is false, which includes an empty result, whereas CheckResult
            // with an out key fails on an empty result.
            foreach (KeyValuePair<string, JToken> property in data["result"].ToObject<JObject>())
            {
                if (!(bool)property.Value)
                {
                    return false;
                }
            }

            return true;
        }
        
        /// <summary>
        /// 得到图片哈希（接受ImagePart作为参数）
        /// </summary>
        /// <param name="imagePart"></param>
        /// <returns></returns>
        public static string GetImageHash(ImagePart imagePart)
        {
            // Produces the same 64-character average hash as the file-path overload, read from a
            // package part; image parts of other formats go straight to System.Drawing.
            Image img = null;
            // wdp图片需先用WmpBitmapDecoder转换为bmp，该解码器只适用于windows系统
            if (imagePart.Uri.ToString().EndsWith(".wdp"))
            {
                img = GetWdpImage(imagePart);
            }
            else
            {
                // The part's stream is decoded directly; GetImageHash with a path is the variant
                // for images on disk.
                img = Image.FromStream(imagePart.GetStream());
            }
            // The thumbnail is 8×8, so grayValue has 64 entries, filled column by column with the
            // same grey weights as the path overload.
            Image thumb = img.GetThumbnailImage(8, 8, () => false, IntPtr.Zero);
            Bitmap bitmap = new Bitmap(thumb);

            byte[] grayValue = new byte[thumb.Width * thumb.Height];
            for (int x = 0; x < thumb.Width; x++)
            {
                for (int y = 0; y < thumb.Height; y++)
                {
                    Color color = bitmap.GetPixel(x, y);
                    byte grayColor = (byte)((color.R * 30 + color.G * 59 + color.B * 11) / 100);
                    grayValue[x * thumb.Width + y] = grayColor;
                }
            }

            byte avgValue = 0;
            int sum = 0;
            for (int i = 0; i < grayValue.Length; i++)
            {
                sum += grayValue[i];
            }

            // The mean is taken once after summing, by integer division: a sum of 8000 over 64
            // values gives 125, and every value below 125 becomes '0'.
            avgValue = Convert.ToByte(sum / grayValue.Length);

            char[] bits = new char[grayValue.Length];
            for (int i = 0; i < grayValue.Length; i++)
            {
                if (grayValue[i] < avgValue)
                {
                    bits[i] = '0';
                }
                else
                {
                    bits[i] = '1';
                }
            }

            // The string is compared by CompareImage (up to 24 differences) and ImageSimilar (up
            // to 12).
            return new string(bits);
        }

        /// <summary>
        /// wdp图片转为Image。WPF exists only on Windows; this sits outside GetImageHash so that
        /// runtimes without WPF (Mono) can still compile GetImageHash and hash the other formats.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Image GetWdpImage(ImagePart imagePart)
        {
            // Decodes the JPEG XR (.wdp) stream and keeps its first frame, preserving the stored
            // pixel format.
            WmpBitmapDecoder decoder = new WmpBitmapDecoder(imagePart.GetStream(), BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default);
            System.Windows.Media.Imaging.BitmapFrame frame = decoder.Frames.FirstOrDefault();
            BitmapSource bitmapSource = frame;
            System.IO.Stream file = new MemoryStream();
            // Re-encodes that frame as a BMP into memory so that Image.FromStream can load it as
            // an ordinary System.Drawing image.
            BmpBitmapEncoder encoder = new BmpBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmapSource));
            encoder.Save(file);
            // Rewinds before loading; the memory stream is left open, because Image.FromStream
            // needs its stream for the life of the image.
            file.Position = 0;
            return Image.FromStream(file);
        }

        /// <summary>
        /// 得到node属性集合
        /// </summary>
        /// <param name="diagramDataPart"></param>
        /// <param name="points"></param>
        /// <param name="connections"></param>
        /// <param name="srcId"></param>
        /// <param name="destId"></param>
        /// <param name="nodeLayer"></param>
        /// <param name="values"></param>
        public static void GetNodeData(ref DiagramDataPart diagramDataPart, ref List<Point> points,
            ref List<Connection> connections, string srcId, string destId, string nodeLayer, ref JObject values)
        {
            // Each call handles one destination point of the SmartArt data model; a point with
            // ModelId destId must exist, since First throws otherwise.
            Point destPoint = points.Where(pt => (string)pt.ModelId == destId).First();
            // 标题-目标点文本
            if (destPoint.Type != null)
            {
                // Text goes under nodeLayer, with the point type appended when the point has one:
                // layer "n_0" and a point of type "pres" give "n_0_pres".
                values[nodeLayer + "_" + destPoint.Type] = destPoint.InnerText;
            }
            else
            {
                values[nodeLayer] = destPoint.InnerText;
            }

            // 标题-目标节点图片hash值
            if (destPoint.Descendants<Blip>().Any())
            {
                // Only the first blip under the point is hashed; its embed id is resolved on the
                // diagram data part, which owns the image relationships.
                string destEmbedId = destPoint.Descendants<Blip>().First().Embed?.ToString();
                if (destEmbedId != null)
                {
                    ImagePart destImagePart = diagramDataPart.GetPartById(destEmbedId) as ImagePart;
                    values[nodeLayer + "_image_hash"] = GetImageHash(destImagePart);
                }
            }

            // connections中SourceId！="" DestinationId!=""，用于查找兄弟节点和节点包
            Connection connection = connections.Where(cxn => (string)cxn.SourceId == srcId && (string)cxn.DestinationId == destId).FirstOrDefault();
            // The connection from srcId to destId names the parent-transition and
            // sibling-transition points; when it is missing, both ids are null and the two hashes
            // below are skipped.
            string parTransId = connection?.ParentTransitionId?.ToString();
            string sibTransId = connection?.SiblingTransitionId?.ToString();
            // 节点包-图片hash值  节点包对应点的形状为图片或者图片填充
            if (parTransId != null)
            {
                // The parent-transition point's picture fill is hashed under nodeLayer +
                // "_par_image_hash"; the point must exist in points.
                BlipFill blipFill = points.Where(pt => (string)pt.ModelId == parTransId).First().ShapeProperties
                    .Elements<BlipFill>().FirstOrDefault();
                if (blipFill?.Blip?.Embed != null)
                {
                    string parEmbedId = blipFill.Blip.Embed.ToString();
                    ImagePart parImagePart = diagramDataPart.GetPartById(parEmbedId) as ImagePart;
                    values[nodeLayer + "_par_image_hash"] = GetImageHash(parImagePart);
                }
            }

            // 兄弟节点-图片hash值  兄弟节点对应点的形状为图片或者图片填充
            if (sibTransId != null)
            {
                // The sibling-transition point is handled the same way, its hash stored under
                // nodeLayer + "_sib_image_hash".
                BlipFill blipFill = points.Where(pt => (string)pt.ModelId == sibTransId).First().ShapeProperties
                    .Elements<BlipFill>().FirstOrDefault();
                if (blipFill?.Blip?.Embed != null)
                {
                    string sibEmbedId = blipFill.Blip.Embed.ToString();
                    ImagePart sibImagePart = diagramDataPart.GetPartById(sibEmbedId) as ImagePart;
                    values[nodeLayer + "_sib_image_hash"] = GetImageHash(sibImagePart);
                }
            }

            // Recurses into every connection leaving this point and extends the layer with that
            // connection's source position: from "n", children at positions 0 and 1 become "n_0"
            // and "n_1", and a child at 0 under the second becomes "n_1_0".
            IEnumerable<Connection> nextConnections = connections.Where(cxn => (string)cxn.SourceId == destId);
            foreach (Connection nextCxn in nextConnections)
            {
                GetNodeData(ref diagramDataPart, ref points, ref connections,
                    (string)nextCxn.SourceId, (string)nextCxn.DestinationId,
                    nodeLayer + "_" + (string)nextCxn.SourcePosition, ref values);
            }
        }

        public static void Log(Object message)
        {
            // Appends one line to ppt.log in the process's current working directory, creating the
            // file on first use.
            File.AppendAllText("./ppt.log", message.ToString() + "\n");
        }

        /// <summary>
        /// 方向
        /// </summary>
        public enum Direction
        {
            CORRECT,
            REVERSE
        }
    }
}
