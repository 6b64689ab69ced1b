/*
 * Compares a sheet's tab image between the two workbooks by counting character differences in the
 * text GetPrs.GetTabImage returns, so small mismatches are tolerated.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Excel
{
    public partial class CheckPrs
    {
        public static JObject CheckTabImage(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_image = GetPrs.GetTabImage(ref user_doc, sheetName);
            JObject ref_image = GetPrs.GetTabImage(ref ref_doc, sheetName);

            JObject res = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (KeyValuePair<string, JToken> kvp in ref_image)
                    {
                        // Values of different lengths fail outright, and so does a missing user
                        // property. Equal-length values are compared position by position, with t
                        // counting the differing characters.
                        if (user_image[kvp.Key] != null && ref_image[kvp.Key].ToString().Length == user_image[kvp.Key].ToString().Length)
                        {
                            int t = 0;
                            for (int k = 0; k < user_image[kvp.Key].ToString().Length; k++)
                            {
                                if (user_image[kvp.Key].ToString()[k] != ref_image[kvp.Key].ToString()[k])
                                    t++;
                            }

                            // Fewer than 15 differences pass: 14 mismatched characters in two
                            // 1000-character strings give true, while 15 give false.
                            if (t < 15)
                            {
                                // The result key is always "image", whatever the reference
                                // property is called. Because JObject.Add rejects a repeated name,
                                // this completes only when the reference reading holds one
                                // property.
                                res.Add("image", true);
                            }
                            else
                            {
                                res.Add("image", false);
                            }
                        }
                        else
                        {
                            res.Add("image", false);
                        }
                    }
                    break;
            }

            result.Add("property", "image");
            result.Add("user", user_image);
            result.Add("reference", ref_image);
            result.Add("result", res);
            return result;
        }
    }
}
