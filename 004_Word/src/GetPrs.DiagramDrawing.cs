/*
 * Reads the requested shape-property attributes of one shape in a SmartArt diagram. It takes the
 * first diagram persisted-layout part of the main document part and picks the shape by a 1-based
 * position among the direct shape children of that part's shape tree.
 */
using DocumentFormat.OpenXml.Office.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Wp = DocumentFormat.OpenXml.Wordprocessing;

namespace Word
{
    public partial class GetPrs
    {
        /// <summary>
        /// 获取SmartArt形状属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="shape_index">SmartArt中的形状序号</param>
        /// <param name="ele_list">需要获取的属性名列表</param>
        /// <returns>返回一个JObject对象，是由属性名和属性值组成的键值对集合</returns>
        public static JObject GetDiagramDrawingShapeProperties(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, int shape_index, List<string> ele_list)
        {
            JObject prs_obj = new JObject();
            // Only the first persisted-layout part is examined, so in a document with several
            // SmartArt diagrams, shapes from the later ones can't be reached.
            DocumentFormat.OpenXml.Packaging.DiagramPersistLayoutPart diagram = doc.MainDocumentPart.DiagramPersistLayoutParts.FirstOrDefault();
            if (diagram != null && diagram.Drawing != null && diagram.Drawing.ShapeTree != null)
            {
                IEnumerable<Shape> shapes = diagram.Drawing.ShapeTree.Elements<Shape>();
                // An index past the end returns an empty object; for example, with 3 shapes,
                // shape_index 4 returns here and shape_index 3 picks the last shape.
                if (shapes.Count() < shape_index) return prs_obj;
                // The index is 1-based, so a shape_index below 1 gives a negative position, which
                // ElementAt rejects with an exception.
                Shape shape = shapes.ElementAt(shape_index - 1);
                if (shape.ShapeProperties != null)
                {
                    Common.GetChildAttributes(shape.ShapeProperties, ele_list, ref prs_obj, 1);
                }
            }
            return prs_obj;
        }
    }
}
