// Stand-in for PerpetuumSoft Report Sharp-Shooter (PerpetuumSoft.Reporting), written for this project.
// A rendered document: pages of plain text lines.
using System.Collections;
using System.Collections.Generic;

namespace PerpetuumSoft.Reporting.DOM
{
    public class Page
    {
        internal readonly List<string> Lines;
        internal Page(IEnumerable<string> lines) { Lines = new List<string>(lines); }
    }

    public class PageCollection : CollectionBase
    {
        public void Add(Page page) { List.Add(page); }
    }

    public class Document
    {
        public PageCollection Pages { get; } = new PageCollection();
    }
}
