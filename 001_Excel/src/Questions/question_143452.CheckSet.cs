/*
 * Gives each grading point a name bound to a method that reads the answer workbook, so Check can
 * reach every point through one static table. When CheckSet is first used, its initializer creates
 * one question_143452 and one Checks, then binds every later field as a GetPrs.Func delegate to an
 * instance method of one of them. Field names follow Point_SheetN, with an extra suffix where one
 * sheet has several points of the same kind. Moving a point to another method only means changing
 * its binding here.
 */
namespace Excel.Questions
{
    partial class question_143452
    {
        /// <summary>
        /// The check methods of the other question_143452 files under the names that Check uses
        /// (2.1.x Formula1 = columns B:C, 2.4.x Formula2 = column P, 2.5.x Formula3 = column O,
        /// 2.6.x Formula4 = column Q, then the chart, statistics and pivot table points). The
        /// methods keep no state, so one shared instance of the class and one of Checks serve them all.
        /// </summary>
        private static class CheckSet
        {
            /// <summary>
            /// Static field initializers run in textual order, so q and h must stay above the
            /// delegate fields. Binding a delegate while q or h is still null would fail and leave
            /// CheckSet unusable.
            /// </summary>
            private static readonly question_143452 q = new question_143452();
            /// <summary>
            /// If the constructor of question_143452 or of Checks throws, type initialization
            /// fails, and every later access to any CheckSet field raises
            /// TypeInitializationException.
            /// </summary>
            private static readonly Checks h = new Checks();

            /// <summary>
            /// Each Formula1 field binds the month check for one sheet, from Sheet1 with January to
            /// Sheet12 with December. CheckSet is nested in question_143452, so it can bind these
            /// methods even if they are private.
            /// </summary>
            internal static readonly GetPrs.Func Formula1_Sheet1 = q.CheckJanuaryFormulas;
            internal static readonly GetPrs.Func Formula1_Sheet2 = q.CheckFebruaryFormulas;
            internal static readonly GetPrs.Func Formula1_Sheet3 = q.CheckMarchFormulas;
            internal static readonly GetPrs.Func Formula1_Sheet4 = q.CheckAprilFormulas;
            internal static readonly GetPrs.Func Formula1_Sheet5 = q.CheckMayFormulas;
            internal static readonly GetPrs.Func Formula1_Sheet6 = q.CheckJuneFormulas;
            internal static readonly GetPrs.Func Formula1_Sheet7 = q.CheckJulyFormulas;
            internal static readonly GetPrs.Func Formula1_Sheet8 = q.CheckAugustFormulas;
            internal static readonly GetPrs.Func Formula1_Sheet9 = q.CheckSeptemberFormulas;
            internal static readonly GetPrs.Func Formula1_Sheet10 = q.CheckOctoberFormulas;
            internal static readonly GetPrs.Func Formula1_Sheet11 = q.CheckNovemberFormulas;
            internal static readonly GetPrs.Func Formula1_Sheet12 = q.CheckDecemberFormulas;
            /// <summary>
            /// Sheet9 is the only sheet with a table-style point.
            /// </summary>
            internal static readonly GetPrs.Func TableStyle_Sheet9 = q.CheckSeptemberTableStyle;
            /// <summary>
            /// The AllStyle fields follow the same sheet-to-month order as Formula1, and all of
            /// them are bound on q.
            /// </summary>
            internal static readonly GetPrs.Func AllStyle_Sheet1 = q.CheckJanuaryFormat;
            internal static readonly GetPrs.Func AllStyle_Sheet2 = q.CheckFebruaryFormat;
            internal static readonly GetPrs.Func AllStyle_Sheet3 = q.CheckMarchFormat;
            internal static readonly GetPrs.Func AllStyle_Sheet4 = q.CheckAprilFormat;
            internal static readonly GetPrs.Func AllStyle_Sheet5 = q.CheckMayFormat;
            internal static readonly GetPrs.Func AllStyle_Sheet6 = q.CheckJuneFormat;
            internal static readonly GetPrs.Func AllStyle_Sheet7 = q.CheckJulyFormat;
            internal static readonly GetPrs.Func AllStyle_Sheet8 = q.CheckAugustFormat;
            internal static readonly GetPrs.Func AllStyle_Sheet9 = q.CheckSeptemberFormat;
            internal static readonly GetPrs.Func AllStyle_Sheet10 = q.CheckOctoberFormat;
            internal static readonly GetPrs.Func AllStyle_Sheet11 = q.CheckNovemberFormat;
            internal static readonly GetPrs.Func AllStyle_Sheet12 = q.CheckDecemberFormat;
            /// <summary>
            /// Formula2 for Sheet1 is bound on q, while Sheet2 to Sheet12 are bound on h.
            /// </summary>
            internal static readonly GetPrs.Func Formula2_Sheet1 = q.CheckJanuaryTotalFormulas;
            internal static readonly GetPrs.Func Formula2_Sheet2 = h.CollectColumnPFebruary;
            internal static readonly GetPrs.Func Formula2_Sheet3 = h.CollectColumnPMarch;
            internal static readonly GetPrs.Func Formula2_Sheet4 = h.CollectColumnPApril;
            internal static readonly GetPrs.Func Formula2_Sheet5 = h.CollectColumnPMay;
            internal static readonly GetPrs.Func Formula2_Sheet6 = h.CollectColumnPJune;
            internal static readonly GetPrs.Func Formula2_Sheet7 = h.CollectColumnPJuly;
            internal static readonly GetPrs.Func Formula2_Sheet8 = h.CollectColumnPAugust;
            /// <summary>
            /// Sheet9 binds a Mark method where the other months bind Collect methods. The same
            /// split holds for Formula3 and Formula4.
            /// </summary>
            internal static readonly GetPrs.Func Formula2_Sheet9 = h.MarkColumnPSeptember;
            internal static readonly GetPrs.Func Formula2_Sheet10 = h.CollectColumnPOctober;
            internal static readonly GetPrs.Func Formula2_Sheet11 = h.CollectColumnPNovember;
            internal static readonly GetPrs.Func Formula2_Sheet12 = h.CollectColumnPDecember;
            /// <summary>
            /// Formula3 is bound on h for all twelve sheets.
            /// </summary>
            internal static readonly GetPrs.Func Formula3_Sheet1 = h.CollectColumnOJanuary;
            internal static readonly GetPrs.Func Formula3_Sheet2 = h.CollectColumnOFebruary;
            internal static readonly GetPrs.Func Formula3_Sheet3 = h.CollectColumnOMarch;
            internal static readonly GetPrs.Func Formula3_Sheet4 = h.CollectColumnOApril;
            internal static readonly GetPrs.Func Formula3_Sheet5 = h.CollectColumnOMay;
            internal static readonly GetPrs.Func Formula3_Sheet6 = h.CollectColumnOJune;
            internal static readonly GetPrs.Func Formula3_Sheet7 = h.CollectColumnOJuly;
            internal static readonly GetPrs.Func Formula3_Sheet8 = h.CollectColumnOAugust;
            internal static readonly GetPrs.Func Formula3_Sheet9 = h.MarkColumnOSeptember;
            internal static readonly GetPrs.Func Formula3_Sheet10 = h.CollectColumnOOctober;
            internal static readonly GetPrs.Func Formula3_Sheet11 = h.CollectColumnONovember;
            internal static readonly GetPrs.Func Formula3_Sheet12 = h.CollectColumnODecember;
            /// <summary>
            /// Formula4 is likewise bound on h for all twelve sheets.
            /// </summary>
            internal static readonly GetPrs.Func Formula4_Sheet1 = h.CollectColumnQJanuary;
            internal static readonly GetPrs.Func Formula4_Sheet2 = h.CollectColumnQFebruary;
            internal static readonly GetPrs.Func Formula4_Sheet3 = h.CollectColumnQMarch;
            internal static readonly GetPrs.Func Formula4_Sheet4 = h.CollectColumnQApril;
            internal static readonly GetPrs.Func Formula4_Sheet5 = h.CollectColumnQMay;
            internal static readonly GetPrs.Func Formula4_Sheet6 = h.CollectColumnQJune;
            internal static readonly GetPrs.Func Formula4_Sheet7 = h.CollectColumnQJuly;
            internal static readonly GetPrs.Func Formula4_Sheet8 = h.CollectColumnQAugust;
            internal static readonly GetPrs.Func Formula4_Sheet9 = h.MarkColumnQSeptember;
            internal static readonly GetPrs.Func Formula4_Sheet10 = h.CollectColumnQOctober;
            internal static readonly GetPrs.Func Formula4_Sheet11 = h.CollectColumnQNovember;
            internal static readonly GetPrs.Func Formula4_Sheet12 = h.CollectColumnQDecember;
            /// <summary>
            /// The two combo-plot points sit on Sheet6 and Sheet5, and both use h.
            /// </summary>
            internal static readonly GetPrs.Func ComboPlot_Sheet6 = h.CheckLineChartOnRightAxis;
            internal static readonly GetPrs.Func ComboPlot_Sheet5 = h.CheckBarChartOnLeftAxis;
            /// <summary>
            /// The Sheet5 chart style is bound on h, while the two Sheet5 axis points that follow
            /// are bound on q.
            /// </summary>
            internal static readonly GetPrs.Func Style_Sheet5 = h.CheckChartStyle;
            internal static readonly GetPrs.Func AllStyle_Sheet5_leftaxis = q.CheckLeftAxisNumberFormat;
            internal static readonly GetPrs.Func AllStyle_Sheet5_rightaxis = q.CollectRightAxisScaling;
            /// <summary>
            /// The Sheet9 statistics point is bound on q.
            /// </summary>
            internal static readonly GetPrs.Func Statistics_Sheet9 = q.CollectSeptemberStatistics;
            /// <summary>
            /// The Sheet13 points are grouped by pivot table. All fields of the A6 group are bound
            /// on q.
            /// </summary>
            internal static readonly GetPrs.Func PivotTable1Info_Sheet13 = q.CollectPivotTableA6Source;
            internal static readonly GetPrs.Func PivotTable1RowCol_Sheet13 = q.CollectPivotTableA6Fields;
            internal static readonly GetPrs.Func FieldList_Sheet13_A6 = q.CollectPivotTableA6CellA6;
            internal static readonly GetPrs.Func FieldList_Sheet13_A7 = q.CollectPivotTableA6CellA7;
            internal static readonly GetPrs.Func FieldList_Sheet13_B6 = q.CollectPivotTableA6CellB6;
            internal static readonly GetPrs.Func FieldList_Sheet13_sum = q.CollectPivotTableA6SubTotal;
            /// <summary>
            /// All fields of the H6 group are bound on q as well.
            /// </summary>
            internal static readonly GetPrs.Func PivotTable2Info_Sheet13 = q.CollectPivotTableH6Source;
            internal static readonly GetPrs.Func PivotTable2RowCol_Sheet13 = q.CollectPivotTableH6Fields;
            internal static readonly GetPrs.Func PivotTable2Row_Sheet13 = q.CollectPivotTableH6Rows;
            internal static readonly GetPrs.Func PivotTable2Value_Sheet13 = q.CollectPivotTableH6SubTotal;
            internal static readonly GetPrs.Func FieldList_Sheet13_H4 = q.CollectPivotTableH6CellH4;
            internal static readonly GetPrs.Func FieldList_Sheet13_H6 = q.CollectPivotTableH6CellH6;
            internal static readonly GetPrs.Func FieldList_Sheet13_I6 = q.CollectPivotTableH6CellI6;
            internal static readonly GetPrs.Func FieldList_Sheet13_J6 = q.CollectPivotTableH6CellJ6;
            /// <summary>
            /// The L6 group is split: its source, fields and column-item points are bound on q, and
            /// its subtotal and cell points on h.
            /// </summary>
            internal static readonly GetPrs.Func PivotTable3Info_Sheet13 = q.CollectPivotTableL6Source;
            internal static readonly GetPrs.Func PivotTable3RowCol_Sheet13 = q.CollectPivotTableL6Fields;
            internal static readonly GetPrs.Func PivotTable3Row_Sheet13 = q.CollectPivotTableL6ColumnItems;
            internal static readonly GetPrs.Func PivotTable3Value_Sheet13 = h.CollectPivotTableL6SubTotal;
            internal static readonly GetPrs.Func FieldList_Sheet13_L6 = h.CollectPivotTableL6CellL6;
            internal static readonly GetPrs.Func FieldList_Sheet13_L7 = h.CollectPivotTableL6CellL7;
            internal static readonly GetPrs.Func FieldList_Sheet13_N6 = h.CheckPivotTableL6CellN6;
            /// <summary>
            /// The three DataField points, one for each Sheet13 pivot table, all bind Mark methods
            /// of h.
            /// </summary>
            internal static readonly GetPrs.Func DataField_Sheet13_A6 = h.MarkNumberFormatB8ToF23;
            internal static readonly GetPrs.Func DataField_Sheet13_H6 = h.MarkNumberFormatJ7ToJ86;
            internal static readonly GetPrs.Func DataField_Sheet13_L6 = h.MarkNumberFormatM8ToO10;
        }
    }
}
