/*
 * Wraps any Open XML element, possibly null, behind read-only queries that never dereference a
 * missing node. Every member checks for a null element first and returns an empty string, false,
 * an empty list or another wrapper around null. Because lookups return wrappers rather than raw
 * elements, callers can chain them, as in Element("xfrm").Element("ext").Value("cx"), and a
 * missing step just flows through to an empty result. Name-based lookups compare local names, so
 * namespace prefixes are ignored. Searches cover all descendants, not only direct children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Word.Utils
{
    /// <summary>
    /// 只读的 OpenXmlElement 的封装类，只用于获取属性
    /// </summary>
    public class MyOpenXmlElement
    {
        /// <summary>
        /// The wrapped element, which may be null. It is protected and settable so that a subclass
        /// can assign an element whose type its base constructor does not accept.
        /// </summary>
        protected OpenXmlElement element_ { get; set; }

        public MyOpenXmlElement(OpenXmlElement element)
        {
            element_ = element;
        }

        public string InnerText
        {
            get
            {
                if (element_ == null)
                {
                    return "";
                }
                return element_.InnerText;
            }
        }

        public OpenXmlElement OpenXmlElement
        {
            get { return element_; }
        }

        public bool HasChildren
        {
            get { return element_ != null && element_.HasChildren; }
        }

        public bool HasAttributes
        {
            get { return element_ != null && element_.HasAttributes; }
        }

        /// <summary>
        /// Wraps the first child whatever its type, not a child of a chosen type. If there is none,
        /// the result is a wrapper around null.
        /// </summary>
        public MyOpenXmlElement FirstChild
        {
            get
            {
                if(element_ == null)
                {
                    return new MyOpenXmlElement(null);
                }
                return new MyOpenXmlElement(element_.FirstChild);
            }
        }

        public bool isNull()
        {
            return element_ == null;
        }

        /// <summary>
        /// 当前元素下是否含有类型为T的元素
        /// </summary>
        public bool HasElement<T>() where T : OpenXmlElement
        {
            if (element_ == null)
            {
                return false;
            }
            // Descendants excludes the element itself, so a match must come from somewhere below
            // it; the whole subtree is enumerated to count matches.
            return element_.Descendants<T>().Count() > 0;
        }

        public bool HasElement(string elem_name)
        {
            if (element_ == null)
            {
                return false;
            }
            // Compares only LocalName, so the same local name under any namespace prefix matches;
            // the scan stops at the first hit.
            foreach (var item in element_.Descendants())
            {
                if (item.LocalName == elem_name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 检测当前元素是否含有对应的样式
        /// </summary>
        public bool HasStyle(string style_name)
        {
            if(element_ == null)
            {
                return false;
            }
            // The element's own style attribute is parsed for just the requested name. The result
            // is true only when the helper put a value into jo, so an absent or empty style
            // attribute skips parsing and gives false.
            JObject jo = new JObject();
            string p = Value("style");
            if (p != "")
            {
                Common.GetStylesFromString("style", p, new List<string> { style_name }, ref jo);
            }

            return jo.HasValues;
        }

        public MyOpenXmlElement FirstElement<T>() where T : OpenXmlElement
        {
            if (element_ == null)
            {
                return new MyOpenXmlElement(null);
            }
            return new MyOpenXmlElement(element_.Descendants<T>().FirstOrDefault());
        }

        public MyOpenXmlElement FirstElement(string elem_name)
        {
            if (element_ == null)
            {
                return new MyOpenXmlElement(null);
            }
            foreach (var item in element_.Descendants())
            {
                if (item.LocalName == elem_name)
                {
                    return new MyOpenXmlElement(item);
                }
            }

            return new MyOpenXmlElement(null);
        }

        /// <summary>
        /// Gathers all descendants of type T in document order and picks one through
        /// Common.ElementAt with the given index, which defaults to 1.
        /// </summary>
        public MyOpenXmlElement Element<T>(int index = 1) where T:OpenXmlElement
        {
            if (element_ == null)
            {
                return new MyOpenXmlElement(null);
            }
            var elements = element_.Descendants<T>();
            return new MyOpenXmlElement(Common.ElementAt(ref elements,index));
        }

        public MyOpenXmlElement Element(string elem_name,int index = 1)
        {
            if (element_ == null)
            {
                return new MyOpenXmlElement(null);
            }
            // Matches are first collected into a list in document order so Common.ElementAt can
            // choose among them by index, just as Element<T> does.
            List<OpenXmlElement> elements = new List<OpenXmlElement>();
            foreach (var item in element_.Descendants())
            {
                if (item.LocalName == elem_name)
                {
                    elements.Add(item);
                }
            }

            return new MyOpenXmlElement(Common.ElementAt(ref elements, index));
        }

        /// <summary>
        /// 用于获取对应的样式的值，如 GetStyle("style_width")
        /// </summary>
        public string GetStyle(string style_name)
        {
            if(element_ == null)
            {
                return "";
            }
            JObject jo = new JObject();
            string p = Value("style");
            if (p != "")
            {
                // The key passed in is also the key read back from jo below, so the name must be
                // given in the form the parser produces, such as "style_width".
                Common.GetStylesFromString("style", p, new List<string> { style_name }, ref jo);
            }
            if (!jo.HasValues)
            {
                return "";
            }

            return jo[style_name].ToString();
        }

        /// <summary>
        /// 用于获取对应的样式的原始值
        /// </summary>
        public string GetRawStyle(string style_name)
        {
            if (element_ == null)
            {
                return "";
            }
            JObject jo = new JObject();
            string p = Value("style");
            if (p != "")
            {
                // Same steps as GetStyle, except parsing goes through
                // Common.GetRawStylesFromString.
                Common.GetRawStylesFromString("style", p, new List<string> { style_name }, ref jo);
            }
            if (!jo.HasValues)
            {
                return "";
            }

            return jo[style_name].ToString();
        }

        public List<MyOpenXmlElement> Elements<T>() where T : OpenXmlElement
        {
            List<MyOpenXmlElement> elements = new List<MyOpenXmlElement>();
            if (element_ == null)
            {
                return elements;
            }
            var items = element_.Descendants<T>();
            foreach (var item in items)
            {
                elements.Add(new MyOpenXmlElement(item));
            }

            return elements;
        }

        public List<MyOpenXmlElement> Elements(string elem_name)
        {
            List<MyOpenXmlElement> elements = new List<MyOpenXmlElement>();
            if (element_ == null)
            {
                return elements;
            }
            foreach (var item in element_.Descendants())
            {
                if (item.LocalName == elem_name)
                {
                    elements.Add(new MyOpenXmlElement(item));
                }
            }

            return elements;
        }

        /// <summary>
        /// Wraps every descendant in document order, excluding the element itself.
        /// </summary>
        public List<MyOpenXmlElement> Elements()
        {
            List<MyOpenXmlElement> elements = new List<MyOpenXmlElement>();
            if (element_ == null)
            {
                return elements;
            }
            foreach (var item in element_.Descendants())
            {
                elements.Add(new MyOpenXmlElement(item));
            }

            return elements;
        }

        public bool HasAttribute(string attr)
        {
            if (element_ == null)
            {
                return false;
            }
            // Attribute names are matched by local name, ignoring any namespace prefix.
            foreach (var attri in element_.GetAttributes())
            {
                if (attri.LocalName == attr)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// With no attribute name, this returns the whole InnerText. Otherwise it returns the first
        /// attribute whose local name matches, or an empty string if none does, so a missing
        /// attribute and an empty one look the same to callers.
        /// </summary>
        public string Value(string attr="")
        {
            if (element_ == null)
            {
                return "";
            }
            if (attr == "")
            {
                return element_.InnerText;
            }
            else
            {
                foreach (var attri in element_.GetAttributes())
                {
                    if (attri.LocalName == attr)
                    {
                        return attri.Value;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Shorthand for Value, so e["w"] gives the same result as e.Value("w").
        /// </summary>
        public string this[string attr]
        {
            get { return Value(attr); }
        }

        /// <summary>
        /// Searches only the main document body, so elements in headers, footers or other parts are
        /// not returned. The ref parameter is only read.
        /// </summary>
        public static List<MyOpenXmlElement> GetAll<T>(ref WordprocessingDocument doc) where T : OpenXmlElement
        {
            List<MyOpenXmlElement> ps = new List<MyOpenXmlElement>();
            foreach (var item in doc.MainDocumentPart.Document.Body.Descendants<T>())
            {
                ps.Add(new MyOpenXmlElement(item));
            }
            return ps;
        }
    }
}
