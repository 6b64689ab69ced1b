// Part of the Pelbelio.Doc stand-in (see stubs/Pelbelio/Document.cs): the fields of a paragraph.
using System.Collections;
using System.Collections.Generic;
using Pelbelio.Doc.Field;

namespace Pelbelio.Doc.Collections
{
    public class FieldCodeCollection : IEnumerable<FieldCode>
    {
        private readonly List<FieldCode> items;

        internal FieldCodeCollection(List<FieldCode> items)
        {
            this.items = items;
        }

        public int Count => items.Count;

        public IEnumerator<FieldCode> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
