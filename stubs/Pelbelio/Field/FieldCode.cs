// Part of the Pelbelio.Doc stand-in (see stubs/Pelbelio/Document.cs): one field of a paragraph.
namespace Pelbelio.Doc.Field
{
    public class FieldCode
    {
        internal FieldCode(string code)
        {
            Code = code;
        }

        /// <summary>
        /// The field's instruction, e.g. "MERGEFIELD 姓名" or "SEQ 图 \* ARABIC \s 1"; the codes of
        /// nested fields stand inside it where they are ({ IF { MERGEFIELD 性别 } = "男" ... }
        /// gives "IF MERGEFIELD 性别 = "男" ...").
        /// </summary>
        public string Code { get; }
    }
}
