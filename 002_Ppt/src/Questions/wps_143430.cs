/*
 * Grades a submitted presentation against an answer presentation and returns the outcome as a JSON
 * report. Check opens both files through Common.OpenDoc, then runs 46 score points in a fixed
 * order, each inside its own try block. Each point builds a ScorePoint from a CheckPrs comparison
 * of the two documents, appends its result to data, adds its user score to totalScore and copies
 * its messages into wrongInfo. Points that need custom extraction first assign a lambda to one
 * shared getProperties variable and hand it to CheckOpenXmlElementProperties. Finally the
 * documents are closed in reverse order of opening and the collected arrays and score are packed
 * into results.
 */
using System.Linq;

namespace Ppt.Questions{
	/// <summary>
	/// Check fills the report state in these instance fields and never resets it, so each instance
	/// serves a single Check call. A second call would append to the same arrays and totalScore,
	/// and results.Add would throw on the existing "Score" key, because JObject.Add rejects a
	/// property name that is already present.
	/// </summary>
	internal class wps_143430{
		/// <summary>
		/// Top-level report object. Nothing is written into it until every score point has run, at
		/// the very end of Check.
		/// </summary>
		private Newtonsoft.Json.Linq.JObject results = new Newtonsoft.Json.Linq.JObject();
		/// <summary>
		/// Receives one entry per score point whose block finished without throwing. Its length
		/// becomes the report's Count, so a point that throws lowers Count as well as the score.
		/// </summary>
		private Newtonsoft.Json.Linq.JArray data = new Newtonsoft.Json.Linq.JArray();
		/// <summary>
		/// Collects every message yielded by Common.OpenDoc for either file. It is emitted under
		/// OpenDocErrors only when it holds at least one entry.
		/// </summary>
		private Newtonsoft.Json.Linq.JArray openDocErrors = new Newtonsoft.Json.Linq.JArray();
		/// <summary>
		/// Gathers the strings returned by each point's getWrongInfo, and also the exception text
		/// written by every catch block, which is prefixed with the point id.
		/// </summary>
		private Newtonsoft.Json.Linq.JArray wrongInfo = new Newtonsoft.Json.Linq.JArray();
		/// <summary>
		/// Running sum of getUserScore over the points that completed. It is a double, so adding
		/// fractions such as 0.3 and 0.2 is not exact in binary floating point.
		/// </summary>
		private double totalScore = 0;

		/// <summary>
		/// Both constants hold the same file name. Each is passed to OpenDoc as the second
		/// argument, next to the path of the document it belongs to.
		/// </summary>
		private const string user_file="WPP.pptx";
		private const string answer_file="WPP.pptx";

		/// <summary>
		/// OpenDoc assigns these through ref; null means the file did not open. Both are set back
		/// to null after Close.
		/// </summary>
		DocumentFormat.OpenXml.Packaging.PresentationDocument user_doc=null;
		DocumentFormat.OpenXml.Packaging.PresentationDocument answer_doc=null;
		
		/// <summary>
		/// Returns the same fixed string on every call, with no dependence on any state.
		/// </summary>
		public string Availability(){
			return "available";
		}
		
		/// <summary>
		/// Returns the filled results object. If either file fails to open, no score point runs and
		/// the report carries Score 0, Count 0 and Style, plus OpenDocErrors when OpenDoc produced
		/// messages.
		/// </summary>
		public Newtonsoft.Json.Linq.JObject Check(string user_file_path, string source_file_path, string answer_file_path){
			
			//打开文件
			foreach(string errorMsg in Common.OpenDoc(user_file_path,user_file, ref user_doc)){openDocErrors.Add(errorMsg);}
			// The answer file is opened only after the user file has opened, so a failure on the
			// user side never produces answer-side messages.
			if(user_doc!=null){
			foreach(string errorMsg in Common.OpenDoc(answer_file_path,answer_file, ref answer_doc)){openDocErrors.Add(errorMsg);}
			// Every score point sits inside both null checks, so each of them can rely on both
			// documents being open.
			if(answer_doc!=null){
			// One variable is reused by every custom extractor below. Each new lambda replaces the
			// previous one just before its try block. The lambdas read only their doc parameter
			// and literals, so the only ordering rule is assignment before use. Each lambda spells
			// out its parameter type because a C# lambda with a ref parameter cannot infer it.
			GetPrs.GetPropertiesDelegate getProperties;

			//评分点1.1.1
			try{
			// Shows the pattern every block follows: a CheckPrs call takes both documents by ref,
			// then the ScorePoint gets its texts and weight, and then getResult, getUserScore and
			// getWrongInfo are read in that order. Here CheckTheme compares against the target
			// theme name in Equal mode.
			ScorePoint sp1_1_1=new ScorePoint("1.1.1",CheckPrs.CheckTheme(ref user_doc,ref answer_doc,"世界海洋日",CheckPrs.CheckMode.Equal));
			sp1_1_1.setDescription("WPP.pptx中，幻灯片母版的名称“Office主题”应重命名为“世界海洋日”");
			sp1_1_1.setSolution("");
			// Weights range from 0.2 to 1 across the points. The values set in this method add up
			// to 20.
			sp1_1_1.setTotalScore(0.5);
			sp1_1_1.setWrongInfoTemplet("当前幻灯片母版的名称“Office主题”未重命名为“世界海洋日”");
			// All 46 points use this same marking mode, so points differ only in their checks,
			// texts and weights.
			sp1_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp1_1_1.getResult());
			totalScore+=sp1_1_1.getUserScore();
			foreach(string errorMsg in sp1_1_1.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				// If anything in the try throws, including the CheckPrs call or the ScorePoint
				// constructor, the rest of that block is skipped. The point then adds no data
				// entry and no score, and only this message records it.
				wrongInfo.Add("评分点1.1.1异常!("+ex.Message+")");
			}		

			//评分点1.2.1
			try{
			// Compares the background of the layout named in the fifth argument. Only the
			// image_hash key is requested, so nothing else about the background affects this
			// point.
			ScorePoint sp1_2_1=new ScorePoint("1.2.1",CheckPrs.CheckBackgroundPropertiesInFormat(ref user_doc,ref answer_doc,null, "标题幻灯片",new System.Collections.Generic.List<string>(){"image_hash"},CheckPrs.CheckMode.Equal));
			sp1_2_1.setDescription("WPP.pptx中，应将“标题页.jpg”图片设置为“标题幻灯片”版式的背景图片");
			sp1_2_1.setSolution("");
			sp1_2_1.setTotalScore(0.5);
			sp1_2_1.setWrongInfoTemplet("当前未将“标题页.jpg”图片设置为“标题幻灯片”版式的背景图片");
			sp1_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp1_2_1.getResult());
			totalScore+=sp1_2_1.getUserScore();
			foreach(string errorMsg in sp1_2_1.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点1.2.1异常!("+ex.Message+")");
			}		

			//评分点1.2.2
			try{
			// Uses the same background comparison as 1.2.1 but on the section-header layout name.
			// The two points score separately.
			ScorePoint sp1_2_2=new ScorePoint("1.2.2",CheckPrs.CheckBackgroundPropertiesInFormat(ref user_doc,ref answer_doc,null, "节标题",new System.Collections.Generic.List<string>(){"image_hash"},CheckPrs.CheckMode.Equal));
			sp1_2_2.setDescription("WPP.pptx中，应将“章节页.jpg”作为“节标题”版式的背景图片");
			sp1_2_2.setSolution("");
			sp1_2_2.setTotalScore(0.5);
			sp1_2_2.setWrongInfoTemplet("当前未将“章节页.jpg”作为“节标题”版式的背景图片");
			sp1_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp1_2_2.getResult());
			totalScore+=sp1_2_2.getUserScore();
			foreach(string errorMsg in sp1_2_2.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点1.2.2异常!("+ex.Message+")");
			}		

			//评分点1.3.1
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				Newtonsoft.Json.Linq.JObject props=new Newtonsoft.Json.Linq.JObject();
				// The title placeholder is looked up under two candidate names and the subtitle
				// under one. Both lookups request the latin and ea typeface paths under the first
				// list level's default run properties.
				Newtonsoft.Json.Linq.JObject shapeProps=GetPrs.GetShapePropertiesInSlideLayout(ref doc,null,"标题幻灯片","","ctrTitle",new System.Collections.Generic.List<string>(){"标题","Title"},1,new System.Collections.Generic.List<string>(){"sp_txBody_lstStyle_lvl1pPr_defRPr_latin_typeface","sp_txBody_lstStyle_lvl1pPr_defRPr_ea_typeface"});
				// JObject's string indexer returns null for a name that is absent, and that is
				// what these guards test. Example: a returned
				// sp_txBody_lstStyle_lvl1pPr_defRPr_latin_typeface value is stored as
				// ctrTitle_latin_typeface.
				if(shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_latin_typeface"]!=null){props.Add("ctrTitle_latin_typeface",shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_latin_typeface"]);}
				if(shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_ea_typeface"]!=null){props.Add("ctrTitle_ea_typeface",shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_ea_typeface"]);}
				// shapeProps is overwritten with the subtitle lookup. The earlier values are
				// already copied into props under ctrTitle_ keys, and the subTitle_ prefix keeps
				// the two sets from clashing.
				shapeProps=GetPrs.GetShapePropertiesInSlideLayout(ref doc,null,"标题幻灯片","","subTitle",new System.Collections.Generic.List<string>(){"副标题"},1,new System.Collections.Generic.List<string>(){"sp_txBody_lstStyle_lvl1pPr_defRPr_latin_typeface","sp_txBody_lstStyle_lvl1pPr_defRPr_ea_typeface"});
				if(shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_latin_typeface"]!=null){props.Add("subTitle_latin_typeface",shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_latin_typeface"]);}
				if(shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_ea_typeface"]!=null){props.Add("subTitle_ea_typeface",shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_ea_typeface"]);}
				return props;
			};
			try{
			// The same extractor object goes in together with both documents, so user and answer
			// values come from identical code. An exception thrown by the lambda while it runs
			// inside this call is caught by this block's catch.
			ScorePoint sp1_3_1=new ScorePoint("1.3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp1_3_1.setDescription("WPP.pptx中，“标题幻灯片”版式的标题和副标题占位符的中文字体应设置为“华文中宋”、西文字体设置为“Calibri”");
			sp1_3_1.setSolution("");
			sp1_3_1.setTotalScore(0.5);
			sp1_3_1.setWrongInfoTemplet("当前“标题幻灯片”版式的标题和副标题占位符的中文字体未设置为“华文中宋”、或者西文字体设置为“Calibri”");
			sp1_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp1_3_1.getResult());
			totalScore+=sp1_3_1.getUserScore();
			foreach(string errorMsg in sp1_3_1.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点1.3.1异常!("+ex.Message+")");
			}		

			//评分点1.3.2
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				Newtonsoft.Json.Linq.JObject props=new Newtonsoft.Json.Linq.JObject();
				// Requests the scheme colour value and its lumMod child for the text fill of the
				// title's first list level.
				Newtonsoft.Json.Linq.JObject shapeProps=GetPrs.GetShapePropertiesInSlideLayout(ref doc,null,"标题幻灯片","","ctrTitle",new System.Collections.Generic.List<string>(){"标题","Title"},1,new System.Collections.Generic.List<string>(){"sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_val","sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_lumMod_val"});
				if(shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_val"]!=null){props.Add("ctrTitle_schemeClr_val",shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_val"]);}
				// Unlike the colour value, a missing lumMod is still written, as an empty string.
				// Example: a plain scheme colour with no luminance modulation yields
				// ctrTitle_schemeClr_lumMod_val = "" rather than no key.
				if(shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_lumMod_val"]!=null){props.Add("ctrTitle_schemeClr_lumMod_val",shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_lumMod_val"]);}
				else{props.Add("ctrTitle_schemeClr_lumMod_val","");}
				// Repeats the colour lookup for the subtitle with the same empty-string fallback
				// for lumMod, so both placeholders always contribute a lumMod key.
				shapeProps=GetPrs.GetShapePropertiesInSlideLayout(ref doc,null,"标题幻灯片","","subTitle",new System.Collections.Generic.List<string>(){"副标题"},1,new System.Collections.Generic.List<string>(){"sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_val","sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_lumMod_val"});
				if(shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_val"]!=null){props.Add("subTitle_schemeClr_val",shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_val"]);}
				if(shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_lumMod_val"]!=null){props.Add("subTitle_schemeClr_lumMod_val",shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_lumMod_val"]);}
				else{props.Add("subTitle_schemeClr_lumMod_val","");}
				return props;
			};
			try{
			// Weighted 0.3, less than the typeface point before it. It uses the same Equal
			// comparison of the extracted objects.
			ScorePoint sp1_3_2=new ScorePoint("1.3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp1_3_2.setDescription("WPP.pptx中，“标题幻灯片”版式的标题和副标题占位符的文字颜色应设置为主题色“白色，背景1”");
			sp1_3_2.setSolution("");
			sp1_3_2.setTotalScore(0.3);
			sp1_3_2.setWrongInfoTemplet("当前“标题幻灯片”版式的标题和副标题占位符的文字颜色未设置为主题色“白色，背景1”");
			sp1_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp1_3_2.getResult());
			totalScore+=sp1_3_2.getUserScore();
			foreach(string errorMsg in sp1_3_2.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点1.3.2异常!("+ex.Message+")");
			}		

			//评分点1.3.3
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				Newtonsoft.Json.Linq.JObject props=new Newtonsoft.Json.Linq.JObject();
				// Copies every property the lookup returns, with no null guard, and cuts the
				// shared path prefix out of each key. Example:
				// sp_txBody_lstStyle_lvl1pPr_defRPr_effectLst_glow_rad becomes
				// ctrTitle_effectLst_glow_rad.
				foreach(System.Collections.Generic.KeyValuePair<string,Newtonsoft.Json.Linq.JToken> prop in GetPrs.GetShapePropertiesInSlideLayout(ref doc,null,"标题幻灯片","","ctrTitle",new System.Collections.Generic.List<string>(){"标题","Title"},1,new System.Collections.Generic.List<string>(){"sp_txBody_lstStyle_lvl1pPr_defRPr_effectLst_glow_rad","sp_txBody_lstStyle_lvl1pPr_defRPr_effectLst_glow_schemeClr_val","sp_txBody_lstStyle_lvl1pPr_defRPr_effectLst_glow_schemeClr_satMod_val","sp_txBody_lstStyle_lvl1pPr_defRPr_effectLst_glow_schemeClr_alpha_val"})){
					props.Add("ctrTitle"+prop.Key.Replace("sp_txBody_lstStyle_lvl1pPr_defRPr",""),prop.Value);
				}
				// The subtitle keys get their own prefix, so the second loop never collides with
				// the first. JObject.Add would throw only if one lookup returned two names that
				// shrink to the same key.
				foreach(System.Collections.Generic.KeyValuePair<string,Newtonsoft.Json.Linq.JToken> prop in GetPrs.GetShapePropertiesInSlideLayout(ref doc,null,"标题幻灯片","","subTitle",new System.Collections.Generic.List<string>(){"副标题"},1,new System.Collections.Generic.List<string>(){"sp_txBody_lstStyle_lvl1pPr_defRPr_effectLst_glow_rad","sp_txBody_lstStyle_lvl1pPr_defRPr_effectLst_glow_schemeClr_val","sp_txBody_lstStyle_lvl1pPr_defRPr_effectLst_glow_schemeClr_satMod_val","sp_txBody_lstStyle_lvl1pPr_defRPr_effectLst_glow_schemeClr_alpha_val"})){
					props.Add("subTitle"+prop.Key.Replace("sp_txBody_lstStyle_lvl1pPr_defRPr",""),prop.Value);
				}
				return props;
			};
			try{
			// Compares the four glow properties (radius, scheme colour, satMod and alpha) for both
			// placeholders as one object.
			ScorePoint sp1_3_3=new ScorePoint("1.3.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp1_3_3.setDescription("WPP.pptx中，“标题幻灯片”版式的标题和副标题占位符的文本效果应设置“发光”为“矢车菊蓝，5pt发光，着色2”");
			sp1_3_3.setSolution("");
			sp1_3_3.setTotalScore(0.5);
			sp1_3_3.setWrongInfoTemplet("当前“标题幻灯片”版式的标题和副标题占位符的文本效果未设置“发光”为“矢车菊蓝，5pt发光，着色2”");
			sp1_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp1_3_3.getResult());
			totalScore+=sp1_3_3.getUserScore();
			foreach(string errorMsg in sp1_3_3.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点1.3.3异常!("+ex.Message+")");
			}		

			//评分点1.3.4
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				Newtonsoft.Json.Linq.JObject props=new Newtonsoft.Json.Linq.JObject();
				// Switches to the section-header layout. Placeholder types are title and body, and
				// the keys are prefixed title_ and body_ accordingly.
				Newtonsoft.Json.Linq.JObject shapeProps=GetPrs.GetShapePropertiesInSlideLayout(ref doc,null,"节标题","","title",new System.Collections.Generic.List<string>(){"标题"},1,new System.Collections.Generic.List<string>(){"sp_txBody_lstStyle_lvl1pPr_defRPr_latin_typeface","sp_txBody_lstStyle_lvl1pPr_defRPr_ea_typeface"});
				if(shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_latin_typeface"]!=null){props.Add("title_latin_typeface",shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_latin_typeface"]);}
				if(shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_ea_typeface"]!=null){props.Add("title_ea_typeface",shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_ea_typeface"]);}
				shapeProps=GetPrs.GetShapePropertiesInSlideLayout(ref doc,null,"节标题","","body",new System.Collections.Generic.List<string>(){"文本"},1,new System.Collections.Generic.List<string>(){"sp_txBody_lstStyle_lvl1pPr_defRPr_latin_typeface","sp_txBody_lstStyle_lvl1pPr_defRPr_ea_typeface"});
				if(shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_latin_typeface"]!=null){props.Add("body_latin_typeface",shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_latin_typeface"]);}
				if(shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_ea_typeface"]!=null){props.Add("body_ea_typeface",shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_ea_typeface"]);}
				return props;
			};
			try{
			// Mirrors 1.3.1 on the other layout: typefaces are present or absent keys, with no
			// empty-string fallback.
			ScorePoint sp1_3_4=new ScorePoint("1.3.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp1_3_4.setDescription("WPP.pptx中，“节标题”版式的标题和文本占位符的中文字体应设置为“华文中宋”、西文字体设置为“Calibri”");
			sp1_3_4.setSolution("");
			sp1_3_4.setTotalScore(0.5);
			sp1_3_4.setWrongInfoTemplet("当前“节标题”版式的标题和文本占位符的中文字体未设置为“华文中宋”、西文字体设置为“Calibri”");
			sp1_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp1_3_4.getResult());
			totalScore+=sp1_3_4.getUserScore();
			foreach(string errorMsg in sp1_3_4.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点1.3.4异常!("+ex.Message+")");
			}		

			//评分点1.3.5
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				Newtonsoft.Json.Linq.JObject props=new Newtonsoft.Json.Linq.JObject();
				// Same colour extraction as 1.3.2, keyed title_ and body_. A missing lumMod again
				// becomes an empty string so both documents always carry that key.
				Newtonsoft.Json.Linq.JObject shapeProps=GetPrs.GetShapePropertiesInSlideLayout(ref doc,null,"节标题","","title",new System.Collections.Generic.List<string>(){"标题"},1,new System.Collections.Generic.List<string>(){"sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_val","sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_lumMod_val"});
				if(shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_val"]!=null){props.Add("title_schemeClr_val",shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_val"]);}
				if(shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_lumMod_val"]!=null){props.Add("title_schemeClr_lumMod_val",shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_lumMod_val"]);}
				else{props.Add("title_schemeClr_lumMod_val","");}
				shapeProps=GetPrs.GetShapePropertiesInSlideLayout(ref doc,null,"节标题","","body",new System.Collections.Generic.List<string>(){"文本"},1,new System.Collections.Generic.List<string>(){"sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_val","sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_lumMod_val"});
				if(shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_val"]!=null){props.Add("body_schemeClr_val",shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_val"]);}
				if(shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_lumMod_val"]!=null){props.Add("body_schemeClr_lumMod_val",shapeProps["sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_schemeClr_lumMod_val"]);}
				else{props.Add("body_schemeClr_lumMod_val","");}
				return props;
			};
			try{
			// Weighted 0.3, matching the colour point of the title-slide layout.
			ScorePoint sp1_3_5=new ScorePoint("1.3.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp1_3_5.setDescription("WPP.pptx中，“节标题”版式的标题和文本占位符的文字颜色应设置为主题色“白色，背景1”");
			sp1_3_5.setSolution("");
			sp1_3_5.setTotalScore(0.3);
			sp1_3_5.setWrongInfoTemplet("当前“节标题”版式的标题和文本占位符的文字颜色未设置为主题色“白色，背景1”");
			sp1_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp1_3_5.getResult());
			totalScore+=sp1_3_5.getUserScore();
			foreach(string errorMsg in sp1_3_5.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点1.3.5异常!("+ex.Message+")");
			}		

			//评分点1.3.6
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				Newtonsoft.Json.Linq.JObject props=new Newtonsoft.Json.Linq.JObject();
				// Same prefix-stripping copy as 1.3.3. Example: the body's alpha path becomes
				// body_effectLst_glow_schemeClr_alpha_val.
				foreach(System.Collections.Generic.KeyValuePair<string,Newtonsoft.Json.Linq.JToken> prop in GetPrs.GetShapePropertiesInSlideLayout(ref doc,null,"节标题","","title",new System.Collections.Generic.List<string>(){"标题"},1,new System.Collections.Generic.List<string>(){"sp_txBody_lstStyle_lvl1pPr_defRPr_effectLst_glow_rad","sp_txBody_lstStyle_lvl1pPr_defRPr_effectLst_glow_schemeClr_val","sp_txBody_lstStyle_lvl1pPr_defRPr_effectLst_glow_schemeClr_satMod_val","sp_txBody_lstStyle_lvl1pPr_defRPr_effectLst_glow_schemeClr_alpha_val"})){
					props.Add("title"+prop.Key.Replace("sp_txBody_lstStyle_lvl1pPr_defRPr",""),prop.Value);
				}
				foreach(System.Collections.Generic.KeyValuePair<string,Newtonsoft.Json.Linq.JToken> prop in GetPrs.GetShapePropertiesInSlideLayout(ref doc,null,"节标题","","body",new System.Collections.Generic.List<string>(){"文本"},1,new System.Collections.Generic.List<string>(){"sp_txBody_lstStyle_lvl1pPr_defRPr_effectLst_glow_rad","sp_txBody_lstStyle_lvl1pPr_defRPr_effectLst_glow_schemeClr_val","sp_txBody_lstStyle_lvl1pPr_defRPr_effectLst_glow_schemeClr_satMod_val","sp_txBody_lstStyle_lvl1pPr_defRPr_effectLst_glow_schemeClr_alpha_val"})){
					props.Add("body"+prop.Key.Replace("sp_txBody_lstStyle_lvl1pPr_defRPr",""),prop.Value);
				}
				return props;
			};
			try{
			// Scores the glow settings of the section-header placeholders at 0.5, the same weight
			// as 1.3.3.
			ScorePoint sp1_3_6=new ScorePoint("1.3.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp1_3_6.setDescription("WPP.pptx中，“节标题”版式的标题和文本占位符的文本效果应设置“发光”为“矢车菊蓝，5pt发光，着色2”");
			sp1_3_6.setSolution("");
			sp1_3_6.setTotalScore(0.5);
			sp1_3_6.setWrongInfoTemplet("当前“节标题”版式的标题和文本占位符的文本效果未设置“发光”为“矢车菊蓝，5pt发光，着色2”");
			sp1_3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp1_3_6.getResult());
			totalScore+=sp1_3_6.getUserScore();
			foreach(string errorMsg in sp1_3_6.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点1.3.6异常!("+ex.Message+")");
			}		

			//评分点2.1
			try{
			// The slide list and the key list pair one to one, as 2 with 2_sp and so on up to 11
			// with 11_sp. Slides 1, 3, 6 and 8 are not examined for the date placeholder.
			ScorePoint sp2_1=new ScorePoint("2.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc,ref answer_doc,new System.Collections.Generic.List<int>(){2,4,5,7,9,10,11}, "", "dt",new System.Collections.Generic.List<string>(){"日期"},1,new System.Collections.Generic.List<string>(){"2_sp","4_sp","5_sp","7_sp","9_sp","10_sp","11_sp"},CheckPrs.CheckMode.Equal));
			sp2_1.setDescription("WPP.pptx中，除标题幻灯片外的幻灯片应设置在左下角显示固定日期“2021年6月8日”");
			sp2_1.setSolution("");
			sp2_1.setTotalScore(0.8);
			sp2_1.setWrongInfoTemplet("当前除标题幻灯片外的幻灯片未设置在左下角显示固定日期“2021年6月8日”");
			sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp2_1.getResult());
			totalScore+=sp2_1.getUserScore();
			foreach(string errorMsg in sp2_1.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点2.1异常!("+ex.Message+")");
			}		

			//评分点2.2
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				// Reads the slide-number placeholder on the same seven slides and under the same
				// key scheme as 2.1.
				Newtonsoft.Json.Linq.JObject props=GetPrs.GetShapeProperties(ref doc,new System.Collections.Generic.List<int>(){2,4,5,7,9,10,11},"","sldNum",new System.Collections.Generic.List<string>(){"编号"},1,new System.Collections.Generic.List<string>(){"2_sp","4_sp","5_sp","7_sp","9_sp","10_sp","11_sp"});
				foreach(System.Collections.Generic.KeyValuePair<string,Newtonsoft.Json.Linq.JToken> prop in props){
					// Every value whose text is not "False" is blanked, so the comparison only
					// separates "False" from anything else. A boolean false JValue prints as
					// "False" and is kept. Example: {"2_sp": {...}, "4_sp": false} becomes
					// {"2_sp": "", "4_sp": false}.
					if(prop.Value.ToString()!="False"){props[prop.Key]="";}
				}
				return props;
			};
			try{
			// The blanking in the lambda means differing placeholder contents on either side do
			// not by themselves change this point's outcome.
			ScorePoint sp2_2=new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp2_2.setDescription("WPP.pptx中，除标题幻灯片外的幻灯片应设置在右下角显示幻灯片编号");
			sp2_2.setSolution("");
			sp2_2.setTotalScore(0.8);
			sp2_2.setWrongInfoTemplet("当前除标题幻灯片外的幻灯片未设置在右下角显示幻灯片编号");
			sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp2_2.getResult());
			totalScore+=sp2_2.getUserScore();
			foreach(string errorMsg in sp2_2.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点2.2异常!("+ex.Message+")");
			}		

			//评分点3.1
			try{
			// Checks the layout of slides 3, 6 and 8 with the flag false. This is the only templet
			// with {key} and {userValue} placeholders. This block adds its result and score but
			// copies nothing into wrongInfo.
			ScorePoint sp3_1=new ScorePoint("3.1", CheckPrs.CheckSlideLayout(ref user_doc,ref answer_doc,new System.Collections.Generic.List<int>(){3,6,8}, false,CheckPrs.CheckMode.Equal));
			sp3_1.setDescription("WPP.pptx中，第3、6、8页幻灯片的版式应更改为“节标题”");
			sp3_1.setSolution("");
			sp3_1.setTotalScore(1);
			sp3_1.setWrongInfoTemplet("当前第{key}页幻灯片的版式为“{userValue}”");
			sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp3_1.getResult());
			totalScore+=sp3_1.getUserScore();
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点3.1异常!("+ex.Message+")");
			}		

			//评分点4.1
			try{
			// Locates the picture animation on slide 5 through the numeric arguments as given.
			// Every key starts with 1_, matching the single index in the list, and covers two anim
			// entries' time-value strings plus the animEffect's transition, filter and prLst.
			ScorePoint sp4_1=new ScorePoint("4.1", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc,ref answer_doc, 5,0,-360000,12552000,7218000,1,1, new System.Collections.Generic.List<int>(){1},new System.Collections.Generic.List<string>(){"1_anim0_tavLst_tav0_val_strVal_val","1_anim0_tavLst_tav1_val_strVal_val","1_anim1_tavLst_tav0_val_strVal_val","1_anim1_tavLst_tav1_val_strVal_val","1_animEffect_transition","1_animEffect_filter","1_animEffect_prLst"},CheckPrs.CheckMode.Equal));
			sp4_1.setDescription("WPP.pptx中，第5页幻灯片中左侧图片和右侧文字内容应添加“进入-温和型”中的“渐入”动画效果");
			sp4_1.setSolution("");
			sp4_1.setTotalScore(0.8);
			sp4_1.setWrongInfoTemplet("当前左侧图片和右侧文字内容未添加“进入-温和型”中的“渐入”动画效果");
			sp4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp4_1.getResult());
			totalScore+=sp4_1.getUserScore();
			foreach(string errorMsg in sp4_1.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点4.1异常!("+ex.Message+")");
			}		

			//评分点4.2
			try{
			// Finds the shape named 内容 on slide 5. Index 2 in the list matches the 2_ prefix of
			// the only key, the timing node type.
			ScorePoint sp4_2=new ScorePoint("4.2", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc,ref answer_doc, 5,"","",new System.Collections.Generic.List<string>(){"内容"}, 1,1,  new System.Collections.Generic.List<int>(){2},new System.Collections.Generic.List<string>(){"2_cTn_nodeType"},CheckPrs.CheckMode.Equal));
			sp4_2.setDescription("WPP.pptx中，第5页幻灯片中右侧文字内容的动画开始应设置为“之后”");
			sp4_2.setSolution("");
			sp4_2.setTotalScore(0.5);
			sp4_2.setWrongInfoTemplet("当前右侧文字内容的动画开始未设置为“之后”");
			sp4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp4_2.getResult());
			totalScore+=sp4_2.getUserScore();
			foreach(string errorMsg in sp4_2.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点4.2异常!("+ex.Message+")");
			}		

			//评分点4.3
			try{
			// Uses the same locator as 4.2 but names the start-condition delay. The two points
			// pass or fail independently.
			ScorePoint sp4_3=new ScorePoint("4.3", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc,ref answer_doc, 5,"","",new System.Collections.Generic.List<string>(){"内容"}, 1,1,  new System.Collections.Generic.List<int>(){2},new System.Collections.Generic.List<string>(){"2_stCondLst_cond_delay"},CheckPrs.CheckMode.Equal));
			sp4_3.setDescription("WPP.pptx中，第5页幻灯片中右侧文字内容的动画延迟时间设置为“1秒”");
			sp4_3.setSolution("");
			sp4_3.setTotalScore(0.5);
			sp4_3.setWrongInfoTemplet("当前右侧文字内容的动画延迟时间未设置为“1秒”");
			sp4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp4_3.getResult());
			totalScore+=sp4_3.getUserScore();
			foreach(string errorMsg in sp4_3.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点4.3异常!("+ex.Message+")");
			}		

			//评分点5.1
			try{
			// Cell keys run from 2 to 14 in the first index and 1 or 2 in the second, giving 13 ×
			// 2 = 26 keys. The header cells with first index 1 are left to 5.2.
			ScorePoint sp5_1=new ScorePoint("5.1", CheckPrs.CheckTableCellProperties(ref user_doc,ref answer_doc, 7,  1,2,1,14,2,new System.Collections.Generic.List<string>(){"2_1tc", "2_2tc", "3_1tc", "3_2tc", "4_1tc", "4_2tc", "5_1tc", "5_2tc", "6_1tc", "6_2tc", "7_1tc", "7_2tc", "8_1tc", "8_2tc", "9_1tc", "9_2tc", "10_1tc", "10_2tc", "11_1tc", "11_2tc", "12_1tc", "12_2tc", "13_1tc", "13_2tc", "14_1tc", "14_2tc"},CheckPrs.CheckMode.Equal));
			sp5_1.setDescription("WPP.pptx中，第7页幻灯片中的文本内容应转换为一个2列13行的表格");
			sp5_1.setSolution("");
			sp5_1.setTotalScore(0.7);
			sp5_1.setWrongInfoTemplet("当前文本内容未转换为一个2列13行的表格，或者表格的内容不正确");
			sp5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp5_1.getResult());
			totalScore+=sp5_1.getUserScore();
			foreach(string errorMsg in sp5_1.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点5.1异常!("+ex.Message+")");
			}		

			//评分点5.2
			try{
			// Same slide and call as 5.1, narrowed to the two cells whose first index is 1.
			ScorePoint sp5_2=new ScorePoint("5.2", CheckPrs.CheckTableCellProperties(ref user_doc,ref answer_doc, 7,  1,1,1,1,2,new System.Collections.Generic.List<string>(){"1_1tc", "1_2tc"},CheckPrs.CheckMode.Equal));
			sp5_2.setDescription("WPP.pptx中，第7页幻灯片中表格的标题应分别为“年份”和“主题”");
			sp5_2.setSolution("");
			sp5_2.setTotalScore(0.2);
			sp5_2.setWrongInfoTemplet("当前表格的标题未设置为“年份”和“主题”");
			sp5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp5_2.getResult());
			totalScore+=sp5_2.getUserScore();
			foreach(string errorMsg in sp5_2.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点5.2异常!("+ex.Message+")");
			}		

			//评分点5.3
			try{
			// Asks for the body placeholder named 内容 on slide 7 under key 7_sp and compares it in
			// Equal mode, so the user file must match the answer file's state for that
			// placeholder.
			ScorePoint sp5_3=new ScorePoint("5.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc,ref answer_doc,new System.Collections.Generic.List<int>(){7}, "", "body",new System.Collections.Generic.List<string>(){"内容"},1,new System.Collections.Generic.List<string>(){"7_sp"},CheckPrs.CheckMode.Equal));
			sp5_3.setDescription("WPP.pptx中，第7页幻灯片中应删除原本显示文本的内容占位符");
			sp5_3.setSolution("");
			sp5_3.setTotalScore(0.2);
			sp5_3.setWrongInfoTemplet("当前未删除原本显示文本的内容占位符");
			sp5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp5_3.getResult());
			totalScore+=sp5_3.getUserScore();
			foreach(string errorMsg in sp5_3.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点5.3异常!("+ex.Message+")");
			}		

			//评分点5.4
			try{
			// The 13 keys use first indexes 1 to 13, and the second index alternates 1, 2, 1, 2…,
			// so 1_1, 2_2, 3_1, 4_2. Only paragraph 0's algn is named, so later paragraphs in a
			// cell are not compared.
			ScorePoint sp5_4=new ScorePoint("5.4", CheckPrs.CheckTableCellProperties(ref user_doc,ref answer_doc, 7,  1,1,1,13,2,new System.Collections.Generic.List<string>(){"1_1tc_txBody_p0_pPr_algn", "2_2tc_txBody_p0_pPr_algn", "3_1tc_txBody_p0_pPr_algn", "4_2tc_txBody_p0_pPr_algn", "5_1tc_txBody_p0_pPr_algn", "6_2tc_txBody_p0_pPr_algn", "7_1tc_txBody_p0_pPr_algn", "8_2tc_txBody_p0_pPr_algn", "9_1tc_txBody_p0_pPr_algn", "10_2tc_txBody_p0_pPr_algn", "11_1tc_txBody_p0_pPr_algn", "12_2tc_txBody_p0_pPr_algn", "13_1tc_txBody_p0_pPr_algn"},CheckPrs.CheckMode.Equal));
			sp5_4.setDescription("WPP.pptx中，第7页幻灯片中表格中的所有内容应设置“居中对齐”且不换行显示");
			sp5_4.setSolution("");
			sp5_4.setTotalScore(0.3);
			sp5_4.setWrongInfoTemplet("当前表格中的所有内容未设置“居中对齐”且不换行显示");
			sp5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp5_4.getResult());
			totalScore+=sp5_4.getUserScore();
			foreach(string errorMsg in sp5_4.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点5.4异常!("+ex.Message+")");
			}		

			//评分点5.5
			try{
			// Of all table properties, only tblPr_tableStyleId is requested, so the style id alone
			// decides this point.
			ScorePoint sp5_5=new ScorePoint("5.5", CheckPrs.CheckTablePropertiesInSlide(ref user_doc,ref answer_doc, 7,"",0,0,12192000,6858000,1,new System.Collections.Generic.List<string>(){"tblPr_tableStyleId"},CheckPrs.CheckMode.Equal));
			sp5_5.setDescription("WPP.pptx中，第7页幻灯片中表格应设置“浅色样式3强调2”的表格样式");
			sp5_5.setSolution("");
			sp5_5.setTotalScore(0.4);
			sp5_5.setWrongInfoTemplet("当前表格未设置“浅色样式3强调2”的表格样式");
			sp5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp5_5.getResult());
			totalScore+=sp5_5.getUserScore();
			foreach(string errorMsg in sp5_5.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点5.5异常!("+ex.Message+")");
			}		

			//评分点5.6
			try{
			// Three fill keys (val, lumMod, lumOff) for each of the two cells with first index 1,
			// six keys in all.
			ScorePoint sp5_6=new ScorePoint("5.6", CheckPrs.CheckTableCellProperties(ref user_doc,ref answer_doc, 7,  1,1,1,1,2,new System.Collections.Generic.List<string>(){"1_1tc_tcPr_solidFill_schemeClr_val", "1_1tc_tcPr_solidFill_schemeClr_lumMod_val", "1_1tc_tcPr_solidFill_schemeClr_lumOff_val", "1_2tc_tcPr_solidFill_schemeClr_val", "1_2tc_tcPr_solidFill_schemeClr_lumMod_val", "1_2tc_tcPr_solidFill_schemeClr_lumOff_val"},CheckPrs.CheckMode.Equal));
			sp5_6.setDescription("WPP.pptx中，第7页幻灯片中表格的标题行的填充颜色应设置为主题色“矢车菊蓝，着色2，浅色40%”");
			sp5_6.setSolution("");
			sp5_6.setTotalScore(0.2);
			sp5_6.setWrongInfoTemplet("当前表格中的标题行的填充颜色未设置为主题色“矢车菊蓝，着色2，浅色40%”");
			sp5_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp5_6.getResult());
			totalScore+=sp5_6.getUserScore();
			foreach(string errorMsg in sp5_6.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点5.6异常!("+ex.Message+")");
			}		

			//评分点6.1
			try{
			// Targets the picture on slide 10 and reads its cNvPr name and the hlinkClick action,
			// not the media itself.
			ScorePoint sp6_1=new ScorePoint("6.1", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc,ref answer_doc, 10, 0,0,12192000,6858000,new System.Collections.Generic.List<string>(){"pic_nvPicPr_cNvPr_name","pic_nvPicPr_cNvPr_hlinkClick_action"},CheckPrs.CheckMode.Equal));
			sp6_1.setDescription("WPP.pptx中，应在第10页幻灯片中通过内容占位符插入一个嵌入视频“海底世界.mp4”");
			sp6_1.setSolution("");
			sp6_1.setTotalScore(1);
			sp6_1.setWrongInfoTemplet("当前未通过内容占位符插入一个嵌入视频“海底世界.mp4”");
			sp6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp6_1.getResult());
			totalScore+=sp6_1.getUserScore();
			foreach(string errorMsg in sp6_1.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点6.1异常!("+ex.Message+")");
			}		

			//评分点6.2
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				Newtonsoft.Json.Linq.JObject props=new Newtonsoft.Json.Linq.JObject();
				// Fetches slide 10's part directly. If it comes back null, the Slide access throws
				// and this point's catch records it.
				DocumentFormat.OpenXml.Packaging.SlidePart slidePart=Common.GetSlidePart(ref doc,10);
				if(slidePart.Slide.Descendants<DocumentFormat.OpenXml.Presentation.Video>().Any()){
					// Any() and First() each walk the descendants, and First() is reached only
					// after Any() confirmed a match. Only the first video element on the slide is
					// inspected.
					DocumentFormat.OpenXml.Presentation.Video video=slidePart.Slide.Descendants<DocumentFormat.OpenXml.Presentation.Video>().First();
					Newtonsoft.Json.Linq.JObject attributes=new Newtonsoft.Json.Linq.JObject();
					// GetAllAttributes fills attributes from the video element with an empty
					// prefix. Only _fullScrn is kept, converted to a string. Without a video or
					// without that attribute, props stays empty.
					Common.GetAllAttributes(video,"",ref attributes);
					if(attributes["_fullScrn"]!=null){props.Add("_fullScrn",attributes["_fullScrn"].ToString());}
				}
				return props;
			};
			try{
			// An empty object on one side and a _fullScrn entry on the other differ, so the
			// attribute's presence matters as well as its value.
			ScorePoint sp6_2=new ScorePoint("6.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp6_2.setDescription("WPP.pptx中，第10页幻灯片中的视频应设置为放映时全屏播放");
			sp6_2.setSolution("");
			sp6_2.setTotalScore(0.3);
			sp6_2.setWrongInfoTemplet("当前视频未设置放映时全屏播放");
			sp6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp6_2.getResult());
			totalScore+=sp6_2.getUserScore();
			foreach(string errorMsg in sp6_2.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点6.2异常!("+ex.Message+")");
			}		

			//评分点6.3
			try{
			// Same picture locator as 6.1, this time comparing image_hash of the preview picture.
			ScorePoint sp6_3=new ScorePoint("6.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc,ref answer_doc, 10, 0,0,12192000,6858000,new System.Collections.Generic.List<string>(){"image_hash"},CheckPrs.CheckMode.Equal));
			sp6_3.setDescription("WPP.pptx中，应将“视频.jpg”作为第10页幻灯片中视频的预览图片");
			sp6_3.setSolution("");
			sp6_3.setTotalScore(0.5);
			sp6_3.setWrongInfoTemplet("当前未将“视频.jpg”作为第10页幻灯片中视频的预览图片");
			sp6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp6_3.getResult());
			totalScore+=sp6_3.getUserScore();
			foreach(string errorMsg in sp6_3.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点6.3异常!("+ex.Message+")");
			}		

			//评分点7.1
			try{
			// Checks that a show with this name exists, in Has mode. Its membership is scored
			// separately by 7.2.
			ScorePoint sp7_1=new ScorePoint("7.1", CheckPrs.CheckCustomShow(ref user_doc,ref answer_doc,"Part1设立起源",CheckPrs.CheckMode.Has));
			sp7_1.setDescription("WPP.pptx中，应新建一个自定义放映方案，名称为“Part1设立起源”");
			sp7_1.setSolution("");
			sp7_1.setTotalScore(0.5);
			sp7_1.setWrongInfoTemplet("当前未新建一个自定义放映方案，名称为“Part1设立起源”");
			sp7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp7_1.getResult());
			totalScore+=sp7_1.getUserScore();
			foreach(string errorMsg in sp7_1.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点7.1异常!("+ex.Message+")");
			}		

			//评分点7.2
			try{
			// Same show name in Equal mode. According to the description, this covers the slides
			// the show contains.
			ScorePoint sp7_2=new ScorePoint("7.2", CheckPrs.CheckCustomShow(ref user_doc,ref answer_doc,"Part1设立起源",CheckPrs.CheckMode.Equal));
			sp7_2.setDescription("WPP.pptx中，“Part1设立起源”自定义放映方案，应包含第3、4、5张幻灯片");
			sp7_2.setSolution("");
			sp7_2.setTotalScore(0.5);
			sp7_2.setWrongInfoTemplet("当前“Part1设立起源”自定义放映方案，未包含第3、4、5张幻灯片");
			sp7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp7_2.getResult());
			totalScore+=sp7_2.getUserScore();
			foreach(string errorMsg in sp7_2.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点7.2异常!("+ex.Message+")");
			}		

			//评分点7.3
			try{
			// Existence check for the second custom show, paired with 7.4 like 7.1 with 7.2.
			ScorePoint sp7_3=new ScorePoint("7.3", CheckPrs.CheckCustomShow(ref user_doc,ref answer_doc,"Part2历年主题",CheckPrs.CheckMode.Has));
			sp7_3.setDescription("WPP.pptx中，应新建一个自定义放映方案，名称为“Part2历年主题”");
			sp7_3.setSolution("");
			sp7_3.setTotalScore(0.5);
			sp7_3.setWrongInfoTemplet("当前未新建一个自定义放映方案，名称为“Part2历年主题”");
			sp7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp7_3.getResult());
			totalScore+=sp7_3.getUserScore();
			foreach(string errorMsg in sp7_3.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点7.3异常!("+ex.Message+")");
			}		

			//评分点7.4
			try{
			// Equal-mode check of the second show, weighted 0.5 like every point in section 7.
			ScorePoint sp7_4=new ScorePoint("7.4", CheckPrs.CheckCustomShow(ref user_doc,ref answer_doc,"Part2历年主题",CheckPrs.CheckMode.Equal));
			sp7_4.setDescription("WPP.pptx中，“Part2历年主题”自定义放映方案，应包含第6、7张幻灯片");
			sp7_4.setSolution("");
			sp7_4.setTotalScore(0.5);
			sp7_4.setWrongInfoTemplet("当前“Part2历年主题”自定义放映方案，未包含第6、7张幻灯片");
			sp7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp7_4.getResult());
			totalScore+=sp7_4.getUserScore();
			foreach(string errorMsg in sp7_4.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点7.4异常!("+ex.Message+")");
			}		

			//评分点7.5
			try{
			// Existence check for the third custom show.
			ScorePoint sp7_5=new ScorePoint("7.5", CheckPrs.CheckCustomShow(ref user_doc,ref answer_doc,"Part3环保知识",CheckPrs.CheckMode.Has));
			sp7_5.setDescription("WPP.pptx中，应新建一个自定义放映方案，名称为“Part3环保知识”");
			sp7_5.setSolution("");
			sp7_5.setTotalScore(0.5);
			sp7_5.setWrongInfoTemplet("当前未新建一个自定义放映方案，名称为“Part3环保知识”");
			sp7_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp7_5.getResult());
			totalScore+=sp7_5.getUserScore();
			foreach(string errorMsg in sp7_5.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点7.5异常!("+ex.Message+")");
			}		

			//评分点7.6
			try{
			// Equal-mode check of the third show. It closes section 7, whose six points total 3.
			ScorePoint sp7_6=new ScorePoint("7.6", CheckPrs.CheckCustomShow(ref user_doc,ref answer_doc,"Part3环保知识",CheckPrs.CheckMode.Equal));
			sp7_6.setDescription("WPP.pptx中，“Part3环保知识”自定义放映方案，应包含第8、9张幻灯片");
			sp7_6.setSolution("");
			sp7_6.setTotalScore(0.5);
			sp7_6.setWrongInfoTemplet("当前“Part3环保知识”自定义放映方案，未包含第8、9张幻灯片");
			sp7_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp7_6.getResult());
			totalScore+=sp7_6.getUserScore();
			foreach(string errorMsg in sp7_6.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点7.6异常!("+ex.Message+")");
			}		

			//评分点8.1.1
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				// Starts from GetHyperlink's result and, when the link also returns after the
				// show, adds an action flag. The shape below is fetched with the same first six
				// arguments as GetHyperlink.
				Newtonsoft.Json.Linq.JObject props=GetPrs.GetHyperlink(ref doc,2,"Part1","",null,1,"");
				DocumentFormat.OpenXml.Presentation.Shape shape=Common.GetShapeInSlide(ref doc,2,"Part1","",null,1);
				// shape?. turns a missing shape into a null paragraph. Only the first paragraph
				// whose text contains "Part1" is searched for a click hyperlink.
				DocumentFormat.OpenXml.Drawing.Paragraph paragraph=shape?.Descendants<DocumentFormat.OpenXml.Drawing.Paragraph>().Where(p=>p.InnerText.Contains("Part1")).FirstOrDefault();
				if(paragraph!=null && paragraph.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().Any()){
					DocumentFormat.OpenXml.Drawing.HyperlinkOnClick hyperlink=paragraph.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().First();
					// A substring test is used, so any action string that contains return=true
					// qualifies, and the stored value is the fixed text. Without a match no action
					// key is added. JObject.Add would throw if GetHyperlink had already returned
					// an action key.
					if(hyperlink.Action!=null && hyperlink.Action.ToString().Contains("return=true")){props.Add("action","return=true");}
				}
				return props;
			};
			try{
			// The extended object is compared in Equal mode, so the return flag must agree between
			// user and answer.
			ScorePoint sp8_1_1=new ScorePoint("8.1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp8_1_1.setDescription("WPP.pptx中，第2页幻灯片中文字内容“Part1 世界主题日的设立起源”应插入超链接，链接到本文档的位置：自定义放映“Part1 设立起源”，并勾选“显示并返回”播放完返回目录");
			sp8_1_1.setSolution("");
			sp8_1_1.setTotalScore(0.5);
			sp8_1_1.setWrongInfoTemplet("当前第2页幻灯片中文字内容“Part1 世界主题日的设立起源”未插入超链接，或者未链接到本文档的位置：自定义放映“Part1 设立起源”，或者未勾选“显示并返回”播放完返回目录");
			sp8_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp8_1_1.getResult());
			totalScore+=sp8_1_1.getUserScore();
			foreach(string errorMsg in sp8_1_1.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点8.1.1异常!("+ex.Message+")");
			}		

			//评分点8.1.2
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				// Same construction as 8.1.1 for the shape and paragraph containing "Part2".
				Newtonsoft.Json.Linq.JObject props=GetPrs.GetHyperlink(ref doc,2,"Part2","",null,1,"");
				DocumentFormat.OpenXml.Presentation.Shape shape=Common.GetShapeInSlide(ref doc,2,"Part2","",null,1);
				DocumentFormat.OpenXml.Drawing.Paragraph paragraph=shape?.Descendants<DocumentFormat.OpenXml.Drawing.Paragraph>().Where(p=>p.InnerText.Contains("Part2")).FirstOrDefault();
				if(paragraph!=null && paragraph.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().Any()){
					DocumentFormat.OpenXml.Drawing.HyperlinkOnClick hyperlink=paragraph.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().First();
					if(hyperlink.Action!=null && hyperlink.Action.ToString().Contains("return=true")){props.Add("action","return=true");}
				}
				return props;
			};
			try{
			ScorePoint sp8_1_2=new ScorePoint("8.1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp8_1_2.setDescription("WPP.pptx中，第2页幻灯片中文字内容“Part2 世界主题日的历年主题”应插入超链接，链接到本文档的位置：自定义放映“Part2 历年主题”，并勾选“显示并返回”播放完返回目录");
			sp8_1_2.setSolution("");
			sp8_1_2.setTotalScore(0.5);
			sp8_1_2.setWrongInfoTemplet("当前第2页幻灯片中文字内容“Part2 世界主题日的历年主题”未插入超链接，或者未链接到本文档的位置：自定义放映“Part2 历年主题”，或者未勾选“显示并返回”播放完返回目录");
			sp8_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp8_1_2.getResult());
			totalScore+=sp8_1_2.getUserScore();
			foreach(string errorMsg in sp8_1_2.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点8.1.2异常!("+ex.Message+")");
			}		

			//评分点8.1.3
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				// Unlike 8.1.1 and 8.1.2, only GetHyperlink's output is returned, with no return
				// flag appended.
				return GetPrs.GetHyperlink(ref doc,2,"Part3","",null,1,"");
			};
			try{
			// The description asks for a link to a slide rather than to a custom show, which is
			// why no return flag is involved.
			ScorePoint sp8_1_3=new ScorePoint("8.1.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp8_1_3.setDescription("WPP.pptx中，第2页幻灯片中文字内容“Part3 世界主题日的环保知识”应插入超链接，链接到第8页幻灯片");
			sp8_1_3.setSolution("");
			sp8_1_3.setTotalScore(0.5);
			sp8_1_3.setWrongInfoTemplet("当前第2页幻灯片中文字内容“Part3 世界主题日的环保知识”未插入超链接，或者未链接到第8页幻灯片");
			sp8_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp8_1_3.getResult());
			totalScore+=sp8_1_3.getUserScore();
			foreach(string errorMsg in sp8_1_3.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点8.1.3异常!("+ex.Message+")");
			}		

			//评分点8.2.1
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				// Produces a single hlinkClr value: the theme's hyperlink RGB as the default,
				// overridden by a colour found under the Part1 shape's click hyperlink.
				Newtonsoft.Json.Linq.JObject props=new Newtonsoft.Json.Linq.JObject();
				DocumentFormat.OpenXml.Drawing.Theme theme=Common.GetTheme(ref doc,"");
				string hlinkClr="";
				DocumentFormat.OpenXml.Drawing.Hyperlink themeHlink=theme.ThemeElements?.ColorScheme?.Hyperlink;
				// Only a hex RGB colour in the theme supplies a default. Any other colour form in
				// the theme leaves hlinkClr as an empty string.
				if(themeHlink.RgbColorModelHex!=null){hlinkClr=themeHlink.RgbColorModelHex.Val.ToString();}
				DocumentFormat.OpenXml.Presentation.Shape shape=Common.GetShapeInSlide(ref doc,2,"Part1","",null,1);
				if(shape!=null && shape.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().Any()){
					// Child elements the SDK has no schema for appear as OpenXmlUnknownElement, so
					// the colour is found by local name. The search covers the first click
					// hyperlink anywhere in the shape, not only the Part1 paragraph.
					foreach(DocumentFormat.OpenXml.OpenXmlUnknownElement element in shape.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().First().Descendants<DocumentFormat.OpenXml.OpenXmlUnknownElement>()){
						if(element.LocalName=="hlinkClr"){
							foreach(DocumentFormat.OpenXml.OpenXmlAttribute attribute in element.GetAttributes()){
								// Each attribute overwrites the previous one, so the last
								// attribute of the last matching element wins. With attribute
								// values a then b, the result is b.
								hlinkClr=attribute.Value;
							}
						}
					}
				}
				// The key is always written, even as an empty string, so both documents always
				// yield exactly one hlinkClr entry.
				props.Add("hlinkClr",hlinkClr);
				return props;
			};
			try{
			// Weighted 0.2 like every point in 8.2. The nine of them total 1.8.
			ScorePoint sp8_2_1=new ScorePoint("8.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp8_2_1.setDescription("WPP.pptx中，第2页幻灯片中文字内容“Part1 世界主题日的设立起源”的超链接颜色应设置为主题色“白色，背景1”");
			sp8_2_1.setSolution("");
			sp8_2_1.setTotalScore(0.2);
			sp8_2_1.setWrongInfoTemplet("当前第2页幻灯片中文字内容“Part1 世界主题日的设立起源”的超链接颜色未设置为主题色“白色，背景1”");
			sp8_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp8_2_1.getResult());
			totalScore+=sp8_2_1.getUserScore();
			foreach(string errorMsg in sp8_2_1.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点8.2.1异常!("+ex.Message+")");
			}		

			//评分点8.2.2
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				Newtonsoft.Json.Linq.JObject props=new Newtonsoft.Json.Linq.JObject();
				// Same default-then-override scheme for the followed-hyperlink colour. Here every
				// step on the theme path uses ?., so a missing theme simply leaves an empty
				// default.
				DocumentFormat.OpenXml.Drawing.Theme theme=Common.GetTheme(ref doc,"");
				string folHlinkClr="";
				DocumentFormat.OpenXml.Drawing.FollowedHyperlinkColor themeFolHlink=theme?.ThemeElements?.ColorScheme?.FollowedHyperlinkColor;
				// The inner ?. repeats the guard already passed in the condition, and the Val text
				// becomes the default.
				if(themeFolHlink?.RgbColorModelHex!=null){folHlinkClr=themeFolHlink?.RgbColorModelHex?.Val.ToString();}
				DocumentFormat.OpenXml.Presentation.Shape shape=Common.GetShapeInSlide(ref doc,2,"Part1","",null,1);
				if(shape!=null && shape.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().Any()){
					// The override looks for folHlinkClr under the first click hyperlink, with the
					// same last-attribute-wins rule as hlinkClr.
					foreach(DocumentFormat.OpenXml.OpenXmlUnknownElement element in shape.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().First().Descendants<DocumentFormat.OpenXml.OpenXmlUnknownElement>()){
						if(element.LocalName=="folHlinkClr"){
							foreach(DocumentFormat.OpenXml.OpenXmlAttribute attribute in element.GetAttributes()){
								folHlinkClr=attribute.Value;
							}
						}
					}
				}
				props.Add("folHlinkClr",folHlinkClr);
				return props;
			};
			try{
			// The outcome depends only on the single folHlinkClr string produced above.
			ScorePoint sp8_2_2=new ScorePoint("8.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp8_2_2.setDescription("WPP.pptx中，第2页幻灯片中文字内容“Part1 世界主题日的设立起源”的“已访问超链接颜色”应设置为主题色“暗石板灰，文本2，浅色90%”");
			sp8_2_2.setSolution("");
			sp8_2_2.setTotalScore(0.2);
			sp8_2_2.setWrongInfoTemplet("当前第2页幻灯片中文字内容“Part1 世界主题日的设立起源”的“已访问超链接颜色”未设置为主题色“暗石板灰，文本2，浅色90%”");
			sp8_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp8_2_2.getResult());
			totalScore+=sp8_2_2.getUserScore();
			foreach(string errorMsg in sp8_2_2.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点8.2.2异常!("+ex.Message+")");
			}		

			//评分点8.2.3
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				Newtonsoft.Json.Linq.JObject props=new Newtonsoft.Json.Linq.JObject();
				// hlinkUnderline ends in one of three states: an empty string by default, "0" from
				// the theme, or a value taken from the shape, which takes precedence.
				DocumentFormat.OpenXml.Drawing.Theme theme=Common.GetTheme(ref doc,"");
				string hlinkUnderline="";
				if(theme!=null){
					foreach(DocumentFormat.OpenXml.OpenXmlUnknownElement element in theme.Descendants<DocumentFormat.OpenXml.OpenXmlUnknownElement>()){
						// In the theme, only an hlinkScheme element whose underline attribute
						// equals exactly "false" sets "0". Any other value, including "true",
						// leaves the empty default.
						if(element.LocalName=="hlinkScheme"){
							foreach(DocumentFormat.OpenXml.OpenXmlAttribute attribute in element.GetAttributes()){
								if(attribute.LocalName=="underline" && attribute.Value=="false"){hlinkUnderline="0";}
							}
						}
					}
				}
				DocumentFormat.OpenXml.Presentation.Shape shape=Common.GetShapeInSlide(ref doc,2,"Part1","",null,1);
				if(shape!=null && shape.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().Any()){
					foreach(DocumentFormat.OpenXml.OpenXmlUnknownElement element in shape.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().First().Descendants<DocumentFormat.OpenXml.OpenXmlUnknownElement>()){
						// Every attribute of a matching hlinkUnderline element overwrites the
						// result, whatever its name, so this replaces the theme-derived value.
						if(element.LocalName=="hlinkUnderline"){
							foreach(DocumentFormat.OpenXml.OpenXmlAttribute attribute in element.GetAttributes()){
								hlinkUnderline=attribute.Value;
							}
						}
					}
				}
				props.Add("hlinkUnderline",hlinkUnderline);
				return props;
			};
			try{
			// The single hlinkUnderline string on each side decides the point.
			ScorePoint sp8_2_3=new ScorePoint("8.2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp8_2_3.setDescription("WPP.pptx中，第2页幻灯片中文字内容“Part1 世界主题日的设立起源”应设置“链接无下划线”");
			sp8_2_3.setSolution("");
			sp8_2_3.setTotalScore(0.2);
			sp8_2_3.setWrongInfoTemplet("当前第2页幻灯片中文字内容“Part1 世界主题日的设立起源”未设置“链接无下划线”");
			sp8_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp8_2_3.getResult());
			totalScore+=sp8_2_3.getUserScore();
			foreach(string errorMsg in sp8_2_3.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点8.2.3异常!("+ex.Message+")");
			}		

			//评分点8.2.4
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				Newtonsoft.Json.Linq.JObject props=new Newtonsoft.Json.Linq.JObject();
				DocumentFormat.OpenXml.Drawing.Theme theme=Common.GetTheme(ref doc,"");
				string hlinkClr="";
				// Repeats 8.2.1 for the shape found by "Part2", with the same theme default and
				// override order.
				DocumentFormat.OpenXml.Drawing.Hyperlink themeHlink=theme.ThemeElements?.ColorScheme?.Hyperlink;
				if(themeHlink.RgbColorModelHex!=null){hlinkClr=themeHlink.RgbColorModelHex.Val.ToString();}
				DocumentFormat.OpenXml.Presentation.Shape shape=Common.GetShapeInSlide(ref doc,2,"Part2","",null,1);
				if(shape!=null && shape.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().Any()){
					foreach(DocumentFormat.OpenXml.OpenXmlUnknownElement element in shape.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().First().Descendants<DocumentFormat.OpenXml.OpenXmlUnknownElement>()){
						if(element.LocalName=="hlinkClr"){
							foreach(DocumentFormat.OpenXml.OpenXmlAttribute attribute in element.GetAttributes()){
								hlinkClr=attribute.Value;
							}
						}
					}
				}
				props.Add("hlinkClr",hlinkClr);
				return props;
			};
			try{
			// Compares the Part2 hyperlink colour, weight 0.2.
			ScorePoint sp8_2_4=new ScorePoint("8.2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp8_2_4.setDescription("WPP.pptx中，第2页幻灯片中文字内容“Part2 世界主题日的历年主题”的超链接颜色应设置为主题色“白色，背景1”");
			sp8_2_4.setSolution("");
			sp8_2_4.setTotalScore(0.2);
			sp8_2_4.setWrongInfoTemplet("当前第2页幻灯片中文字内容“Part2 世界主题日的历年主题”的超链接颜色未设置为主题色“白色，背景1”");
			sp8_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp8_2_4.getResult());
			totalScore+=sp8_2_4.getUserScore();
			foreach(string errorMsg in sp8_2_4.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点8.2.4异常!("+ex.Message+")");
			}		

			//评分点8.2.5
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				Newtonsoft.Json.Linq.JObject props=new Newtonsoft.Json.Linq.JObject();
				DocumentFormat.OpenXml.Drawing.Theme theme=Common.GetTheme(ref doc,"");
				string folHlinkClr="";
				// Repeats 8.2.2 for the Part2 shape.
				DocumentFormat.OpenXml.Drawing.FollowedHyperlinkColor themeFolHlink=theme?.ThemeElements?.ColorScheme?.FollowedHyperlinkColor;
				if(themeFolHlink?.RgbColorModelHex!=null){folHlinkClr=themeFolHlink?.RgbColorModelHex?.Val.ToString();}
				DocumentFormat.OpenXml.Presentation.Shape shape=Common.GetShapeInSlide(ref doc,2,"Part2","",null,1);
				if(shape!=null && shape.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().Any()){
					foreach(DocumentFormat.OpenXml.OpenXmlUnknownElement element in shape.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().First().Descendants<DocumentFormat.OpenXml.OpenXmlUnknownElement>()){
						if(element.LocalName=="folHlinkClr"){
							foreach(DocumentFormat.OpenXml.OpenXmlAttribute attribute in element.GetAttributes()){
								folHlinkClr=attribute.Value;
							}
						}
					}
				}
				props.Add("folHlinkClr",folHlinkClr);
				return props;
			};
			try{
			// Compares the Part2 followed-link colour.
			ScorePoint sp8_2_5=new ScorePoint("8.2.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp8_2_5.setDescription("WPP.pptx中，第2页幻灯片中文字内容“Part2 世界主题日的历年主题”的“已访问超链接颜色”应设置为主题色“暗石板灰，文本2，浅色90%”");
			sp8_2_5.setSolution("");
			sp8_2_5.setTotalScore(0.2);
			sp8_2_5.setWrongInfoTemplet("当前第2页幻灯片中文字内容“Part2 世界主题日的历年主题”的“已访问超链接颜色”未设置为主题色“暗石板灰，文本2，浅色90%”");
			sp8_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp8_2_5.getResult());
			totalScore+=sp8_2_5.getUserScore();
			foreach(string errorMsg in sp8_2_5.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点8.2.5异常!("+ex.Message+")");
			}		

			//评分点8.2.6
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				Newtonsoft.Json.Linq.JObject props=new Newtonsoft.Json.Linq.JObject();
				// Repeats 8.2.3 for the Part2 shape, with the same three possible results.
				DocumentFormat.OpenXml.Drawing.Theme theme=Common.GetTheme(ref doc,"");
				string hlinkUnderline="";
				if(theme!=null){
					foreach(DocumentFormat.OpenXml.OpenXmlUnknownElement element in theme.Descendants<DocumentFormat.OpenXml.OpenXmlUnknownElement>()){
						if(element.LocalName=="hlinkScheme"){
							foreach(DocumentFormat.OpenXml.OpenXmlAttribute attribute in element.GetAttributes()){
								if(attribute.LocalName=="underline" && attribute.Value=="false"){hlinkUnderline="0";}
							}
						}
					}
				}
				DocumentFormat.OpenXml.Presentation.Shape shape=Common.GetShapeInSlide(ref doc,2,"Part2","",null,1);
				if(shape!=null && shape.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().Any()){
					foreach(DocumentFormat.OpenXml.OpenXmlUnknownElement element in shape.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().First().Descendants<DocumentFormat.OpenXml.OpenXmlUnknownElement>()){
						if(element.LocalName=="hlinkUnderline"){
							foreach(DocumentFormat.OpenXml.OpenXmlAttribute attribute in element.GetAttributes()){
								hlinkUnderline=attribute.Value;
							}
						}
					}
				}
				props.Add("hlinkUnderline",hlinkUnderline);
				return props;
			};
			try{
			// Compares the Part2 underline state.
			ScorePoint sp8_2_6=new ScorePoint("8.2.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp8_2_6.setDescription("WPP.pptx中，第2页幻灯片中文字内容“Part2 世界主题日的历年主题”应设置“链接无下划线”");
			sp8_2_6.setSolution("");
			sp8_2_6.setTotalScore(0.2);
			sp8_2_6.setWrongInfoTemplet("当前第2页幻灯片中文字内容“Part2 世界主题日的历年主题”未设置“链接无下划线”");
			sp8_2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp8_2_6.getResult());
			totalScore+=sp8_2_6.getUserScore();
			foreach(string errorMsg in sp8_2_6.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点8.2.6异常!("+ex.Message+")");
			}		

			//评分点8.2.7
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				Newtonsoft.Json.Linq.JObject props=new Newtonsoft.Json.Linq.JObject();
				DocumentFormat.OpenXml.Drawing.Theme theme=Common.GetTheme(ref doc,"");
				string hlinkClr="";
				// Repeats 8.2.1 for the shape found by "Part3".
				DocumentFormat.OpenXml.Drawing.Hyperlink themeHlink=theme.ThemeElements?.ColorScheme?.Hyperlink;
				if(themeHlink.RgbColorModelHex!=null){hlinkClr=themeHlink.RgbColorModelHex.Val.ToString();}
				DocumentFormat.OpenXml.Presentation.Shape shape=Common.GetShapeInSlide(ref doc,2,"Part3","",null,1);
				if(shape!=null && shape.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().Any()){
					foreach(DocumentFormat.OpenXml.OpenXmlUnknownElement element in shape.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().First().Descendants<DocumentFormat.OpenXml.OpenXmlUnknownElement>()){
						if(element.LocalName=="hlinkClr"){
							foreach(DocumentFormat.OpenXml.OpenXmlAttribute attribute in element.GetAttributes()){
								hlinkClr=attribute.Value;
							}
						}
					}
				}
				props.Add("hlinkClr",hlinkClr);
				return props;
			};
			try{
			// Compares the Part3 hyperlink colour.
			ScorePoint sp8_2_7=new ScorePoint("8.2.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp8_2_7.setDescription("WPP.pptx中，第2页幻灯片中文字内容“Part3 世界主题日的环保知识”的超链接颜色应设置为主题色“白色，背景1”");
			sp8_2_7.setSolution("");
			sp8_2_7.setTotalScore(0.2);
			sp8_2_7.setWrongInfoTemplet("当前第2页幻灯片中文字内容“Part3 世界主题日的环保知识”的超链接颜色未设置为主题色“白色，背景1”");
			sp8_2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp8_2_7.getResult());
			totalScore+=sp8_2_7.getUserScore();
			foreach(string errorMsg in sp8_2_7.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点8.2.7异常!("+ex.Message+")");
			}		

			//评分点8.2.8
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				Newtonsoft.Json.Linq.JObject props=new Newtonsoft.Json.Linq.JObject();
				DocumentFormat.OpenXml.Drawing.Theme theme=Common.GetTheme(ref doc,"");
				string folHlinkClr="";
				// Repeats 8.2.2 for the Part3 shape.
				DocumentFormat.OpenXml.Drawing.FollowedHyperlinkColor themeFolHlink=theme?.ThemeElements?.ColorScheme?.FollowedHyperlinkColor;
				if(themeFolHlink?.RgbColorModelHex!=null){folHlinkClr=themeFolHlink?.RgbColorModelHex?.Val.ToString();}
				DocumentFormat.OpenXml.Presentation.Shape shape=Common.GetShapeInSlide(ref doc,2,"Part3","",null,1);
				if(shape!=null && shape.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().Any()){
					foreach(DocumentFormat.OpenXml.OpenXmlUnknownElement element in shape.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().First().Descendants<DocumentFormat.OpenXml.OpenXmlUnknownElement>()){
						if(element.LocalName=="folHlinkClr"){
							foreach(DocumentFormat.OpenXml.OpenXmlAttribute attribute in element.GetAttributes()){
								folHlinkClr=attribute.Value;
							}
						}
					}
				}
				props.Add("folHlinkClr",folHlinkClr);
				return props;
			};
			try{
			// Compares the Part3 followed-link colour.
			ScorePoint sp8_2_8=new ScorePoint("8.2.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp8_2_8.setDescription("WPP.pptx中，第2页幻灯片中文字内容“Part3 世界主题日的环保知识”的“已访问超链接颜色”应设置为主题色“暗石板灰，文本2，浅色90%”");
			sp8_2_8.setSolution("");
			sp8_2_8.setTotalScore(0.2);
			sp8_2_8.setWrongInfoTemplet("当前第2页幻灯片中文字内容“Part3 世界主题日的环保知识”的“已访问超链接颜色”未设置为主题色“暗石板灰，文本2，浅色90%”");
			sp8_2_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp8_2_8.getResult());
			totalScore+=sp8_2_8.getUserScore();
			foreach(string errorMsg in sp8_2_8.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点8.2.8异常!("+ex.Message+")");
			}		

			//评分点8.2.9
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				Newtonsoft.Json.Linq.JObject props=new Newtonsoft.Json.Linq.JObject();
				// Repeats 8.2.3 for the Part3 shape.
				DocumentFormat.OpenXml.Drawing.Theme theme=Common.GetTheme(ref doc,"");
				string hlinkUnderline="";
				if(theme!=null){
					foreach(DocumentFormat.OpenXml.OpenXmlUnknownElement element in theme.Descendants<DocumentFormat.OpenXml.OpenXmlUnknownElement>()){
						if(element.LocalName=="hlinkScheme"){
							foreach(DocumentFormat.OpenXml.OpenXmlAttribute attribute in element.GetAttributes()){
								if(attribute.LocalName=="underline" && attribute.Value=="false"){hlinkUnderline="0";}
							}
						}
					}
				}
				DocumentFormat.OpenXml.Presentation.Shape shape=Common.GetShapeInSlide(ref doc,2,"Part3","",null,1);
				if(shape!=null && shape.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().Any()){
					foreach(DocumentFormat.OpenXml.OpenXmlUnknownElement element in shape.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().First().Descendants<DocumentFormat.OpenXml.OpenXmlUnknownElement>()){
						if(element.LocalName=="hlinkUnderline"){
							foreach(DocumentFormat.OpenXml.OpenXmlAttribute attribute in element.GetAttributes()){
								hlinkUnderline=attribute.Value;
							}
						}
					}
				}
				props.Add("hlinkUnderline",hlinkUnderline);
				return props;
			};
			try{
			// Last point of section 8, comparing the Part3 underline state.
			ScorePoint sp8_2_9=new ScorePoint("8.2.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp8_2_9.setDescription("WPP.pptx中，第2页幻灯片中文字内容“Part3 世界主题日的环保知识”应设置“链接无下划线”");
			sp8_2_9.setSolution("");
			sp8_2_9.setTotalScore(0.2);
			sp8_2_9.setWrongInfoTemplet("当前第2页幻灯片中文字内容“Part3 世界主题日的环保知识”未设置“链接无下划线”");
			sp8_2_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp8_2_9.getResult());
			totalScore+=sp8_2_9.getUserScore();
			foreach(string errorMsg in sp8_2_9.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点8.2.9异常!("+ex.Message+")");
			}		

			//评分点9.1
			getProperties=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)=>{
				Newtonsoft.Json.Linq.JObject props=new Newtonsoft.Json.Linq.JObject();
				// Only these five local names count. They are compared against the first child of
				// a slide's transition element.
				System.Collections.Generic.List<string> shapeTransitions=new System.Collections.Generic.List<string>(){"wedge","zoom","circle","diamond","plus"};
				// Covers slides 3 through 11 inclusive, nine slides. Slides 1 and 2 are not looked
				// at.
				for(int i=3;i<=11;i++){
					DocumentFormat.OpenXml.Presentation.Slide slide=Common.GetSlide(ref doc,i);
					if(slide!=null){
						// Only the first transition element in the slide is used, and HasChildren
						// guards FirstChild, so an empty transition adds nothing.
						DocumentFormat.OpenXml.Presentation.Transition transition=slide.Descendants<DocumentFormat.OpenXml.Presentation.Transition>().FirstOrDefault();
						if(transition!=null && transition.HasChildren){
							string effect=transition.FirstChild.LocalName;
							// Example: a slide 5 transition whose first child is circle adds "5":
							// true. A slide whose first child is any other name adds no key at
							// all.
							if(shapeTransitions.Contains(effect)){props.Add(i.ToString(),true);}
						}
					}
				}
				return props;
			};
			try{
			// The resulting object lists only matching slide numbers, so it equals the answer's
			// object only when the same set of slides match.
			ScorePoint sp9_1=new ScorePoint("9.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,getProperties,null, CheckPrs.CheckMode.Equal));
			sp9_1.setDescription("WPP.pptx中，第3-11页幻灯片的切换效果应设置“形状”");
			sp9_1.setSolution("");
			sp9_1.setTotalScore(0.5);
			sp9_1.setWrongInfoTemplet("当前第3-11页幻灯片的切换效果未设置未为“形状”");
			sp9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp9_1.getResult());
			totalScore+=sp9_1.getUserScore();
			foreach(string errorMsg in sp9_1.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点9.1异常!("+ex.Message+")");
			}		

			//评分点9.2
			try{
			// Slides 3 to 11 pair with the keys "3" to "11", one key per slide.
			ScorePoint sp9_2=new ScorePoint("9.2", CheckPrs.CheckTransitionProperties(ref user_doc,ref answer_doc,new System.Collections.Generic.List<int>(){3,4,5,6,7,8,9,10,11}, new System.Collections.Generic.List<string>(){"3","4","5","6","7","8","9","10","11"},CheckPrs.CheckMode.Equal));
			sp9_2.setDescription("WPP.pptx中，第3-11页幻灯片的切换效果的效果选项应设置为“圆形");
			sp9_2.setSolution("");
			sp9_2.setTotalScore(0.3);
			sp9_2.setWrongInfoTemplet("当前第3-11页幻灯片的切换效果的效果选项未设置为“圆形");
			sp9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp9_2.getResult());
			totalScore+=sp9_2.getUserScore();
			foreach(string errorMsg in sp9_2.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点9.2异常!("+ex.Message+")");
			}		

			//评分点9.3
			try{
			// The keys follow the pattern N_transition_spd for N from 3 to 11.
			ScorePoint sp9_3=new ScorePoint("9.3", CheckPrs.CheckTransitionProperties(ref user_doc,ref answer_doc,new System.Collections.Generic.List<int>(){1,2,3,4,5,6,7,8,9,10,11}, new System.Collections.Generic.List<string>(){"3_transition_spd","4_transition_spd","5_transition_spd","6_transition_spd","7_transition_spd","8_transition_spd","9_transition_spd","10_transition_spd","11_transition_spd"},CheckPrs.CheckMode.Equal));
			sp9_3.setDescription("WPP.pptx中，第3-11页幻灯片的切换效果的速度应设置为“1秒”");
			sp9_3.setSolution("");
			sp9_3.setTotalScore(0.3);
			sp9_3.setWrongInfoTemplet("当前第3-11页幻灯片的切换效果的速度未设置为“1秒”");
			sp9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp9_3.getResult());
			totalScore+=sp9_3.getUserScore();
			foreach(string errorMsg in sp9_3.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点9.3异常!("+ex.Message+")");
			}		

			//评分点9.4
			try{
			// Passes the slide range 3 to 11 and the value 0 as given.
			ScorePoint sp9_4=new ScorePoint("9.4", CheckPrs.CheckAutoSwitchTime(ref user_doc,ref answer_doc,3,11,0,CheckPrs.CheckMode.Equal));
			sp9_4.setDescription("WPP.pptx中，第3-11页幻灯片的切换效果的自动换片时间应设置为“10秒”");
			sp9_4.setSolution("");
			sp9_4.setTotalScore(0.3);
			sp9_4.setWrongInfoTemplet("当前第3-11页幻灯片的切换效果的自动换片时间未设置为“10秒”");
			sp9_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
			data.Add(sp9_4.getResult());
			totalScore+=sp9_4.getUserScore();
			foreach(string errorMsg in sp9_4.getWrongInfo()){
				wrongInfo.Add(errorMsg);
			}
			}	
			catch(System.Exception ex){
				wrongInfo.Add("评分点9.4异常!("+ex.Message+")");
			}		

			// The answer document is closed first. Setting the field to null afterwards marks it
			// as no longer open.
			answer_doc.Close();
			answer_doc=null;
			}//if(answerfile)
			// This runs whether or not the answer file opened, because it sits outside the
			// answer's null check.
			user_doc.Close();
			user_doc=null;
			}//if(userfile)

			// data is added only when at least one point completed, and the two message arrays
			// only when non-empty, so readers of the report must allow these keys to be absent.
			if(data.HasValues){results.Add("data", data);}
			if(openDocErrors.Any()){results.Add("OpenDocErrors", openDocErrors);}
			if(wrongInfo.Any()){results.Add("WrongInfo", wrongInfo);}
			// Weights per section add up to 4.1, 1.6, 1, 1.8, 2, 1.8, 3, 1.5, 1.8 and 1.4, a total
			// of 20.
			results.Add("Score", totalScore);
			// With all 46 points completed this is 46. Each point whose block threw lowers it by
			// one.
			results.Add("Count", data.Count);
			// Written unconditionally as a fixed value, like Score and Count.
			results.Add("Style", "Table");
			return results;
		}//Check
	}//wps_143430
}
