/*
 * Reports slide transition settings and checks whether a chosen slide master offers given layouts,
 * both as flat JObjects. GetTransitionProperties takes the first transition element on each slide
 * and copies its attributes through Common.GetCurrentElementAttributes. It then records the
 * effect's class name and direction, and walks every attribute when the SDK has no type for the
 * effect. GetHasFormat picks one master by theme name and maps each requested layout name to the
 * first matching layout's full name, or to false.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json.Linq;

namespace Ppt
{
    public partial class GetPrs
    {
        /********************************************************************
        * 函数名称：GetTransitionProperties
        * 函数功能：获取指定幻灯片的切换属性
        * 开发时间：2017/08/21
        * 参数说明：
        * <param name="doc">PPT文件对象</param>
        * <param name="slideOrders">幻灯片编号列表</param>
        *
        * 返回值：
        *      a_dir: left ; p_fadeOnly : p_through
        ********************************************************************/
        public static JObject GetTransitionProperties(ref PresentationDocument doc, List<int> slideOrders)
        {
            var properties = new JObject();
            foreach (var slideOrder in slideOrders)
            {
                var slideObj = Common.GetSlide(ref doc, slideOrder);
                // Slides that cannot be resolved or have no transition element contribute no keys.
                var trans = slideObj?.Descendants<Transition>().FirstOrDefault();
                if (trans != null)
                {
                    // The transition element's own attributes are stored under the prefix
                    // "<slideOrder>_transition".
                    Common.GetCurrentElementAttributes(trans, slideOrder + "_" + trans.LocalName, ref properties);

                    if (trans.HasChildren == true)
                    {
                        //  1.1 取得切换效果
                        var child = trans.FirstChild;
                        // The effect name is the last segment of the CLR type name, not the XML
                        // tag. The bare "<slideOrder>" key therefore holds an SDK class name, or
                        // OpenXmlUnknownElement for effects the SDK does not model.
                        var items = child.GetType().ToString().Split('.');
                        var eleName = items.Last();

                        properties.Add(slideOrder.ToString(), eleName);
                        if (child.HasAttributes == true)
                        {
                            var attrList = child.GetAttributes();

                            foreach (OpenXmlAttribute attr in attrList)
                            {
                                // Only dir is kept from a known effect's attributes.
                                if (attr.LocalName == "dir")
                                {
                                    properties.Add(slideOrder + "_" + attr.LocalName, attr.Value);
                                }
                            }
                        }

                        if (child.GetType().ToString().EndsWith("OpenXmlUnknownElement"))
                        {
                            // The reader visits the unknown element and everything beneath it.
                            // Each attribute is set by indexer as
                            // "<slideOrder>_<element>_<attribute>", so a later element with the
                            // same name and attribute overwrites an earlier one.
                            var reader = OpenXmlReader.Create(child);
                            while (reader.Read())
                            {
                                foreach (OpenXmlAttribute attr in reader.Attributes)
                                {
                                    properties[slideOrder + "_" + reader.LocalName + "_" + attr.LocalName] = attr.Value;
                                }
                            }

                            reader.Close();
                        }

                        // 无方向属性
                        if (properties[slideOrder + "_dir"] == null)
                        {
                            // Guarantees a "<slideOrder>_dir" key, "" when no direction was found,
                            // whenever the transition has a child. The unknown-element walk stores
                            // dir under a longer key and never fills this one.
                            properties.Add(slideOrder + "_dir", "");
                        }
                    }
                }
            }
            return properties;
        }

        /********************************************************************
        * 函数名称：GetHasFormat
        * 函数功能：校验指定版式是否存在
        * 开发时间：2017/08/21
        * 参数说明：
        * <param name="doc">PPT文件对象</param>
        * <param name="themeName">指定母版名称</param>
        * <param name="formatNames">需要校验的版的数组</param>
        * <param name="checkCount">是否校验可用版式的数量</param>
        *
        * 返回值：
        *      返回版式的布尔值
        ********************************************************************/
        public static JObject GetHasFormat(ref PresentationDocument doc, string themeName, List<string> formatNames, bool checkCount)
        {
            var numbers = new JObject();

            SlideMasterPart sMP = null;

            // With an empty themeName every master qualifies; otherwise the theme name must
            // contain themeName as a case-sensitive substring.
            var query = doc.PresentationPart.SlideMasterParts as IEnumerable<SlideMasterPart>;
            if (themeName.Length > 0)
            {
                query = query.Where(master => master.ThemePart.Theme.Name.ToString().Contains(themeName));
            }

            if (query.Any())
            {
                // When several masters qualify, the last one in part order is used.
                sMP = query.Last();
            }
            // Without a qualifying master the result stays empty, with no formatCount even when
            // checkCount is set.
            if (sMP != null)
            {
                var sLPList = sMP.SlideLayoutParts;
                if (checkCount)
                {
                    numbers.Add("formatCount", sLPList.Count());
                }

                foreach (string formatName in formatNames)
                {
                    foreach (var sLP in sLPList)
                    {
                        // Matching is by substring, so "Title" also matches a layout named "Title
                        // and Content", and "" matches the first layout.
                        if (sLP.SlideLayout.CommonSlideData.Name.ToString().Contains(formatName))
                        {
                            numbers.Add(formatName, sLP.SlideLayout.CommonSlideData.Name.ToString());
                            break;
                        }
                    }

                    // A name already present is not added again. A repeated formatName that
                    // matches a layout makes the inner Add throw.
                    if (numbers[formatName] == null)
                    {
                        numbers.Add(formatName, false);
                    }
                }
            }
            return numbers;
        }
    }
}
