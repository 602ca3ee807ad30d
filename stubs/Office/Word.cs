// Stand-in for the part of Word's object model (Microsoft.Office.Interop.Word) that QualeNex
// calls, with Word's names. Not Word: a document is its text, one paragraph each ending in "\r",
// with its bookmarks, content controls and custom XML parts; no formatting, no layout, no COM.
// Save writes the stand-in's own .docx, a plain XML file that Documents.Open reads back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    public enum WdUnits
    {
        wdCharacter = 1
    }

    public enum WdContentControlType
    {
        wdContentControlRichText = 0
    }

    public delegate void ApplicationEvents4_DocumentBeforeSaveEventHandler(Document Doc, ref bool SaveAsUI, ref bool Cancel);

    public class Application
    {
        private readonly Documents m_documents;
        private readonly Selection m_selection;

        public event ApplicationEvents4_DocumentBeforeSaveEventHandler DocumentBeforeSave;
        public event Action<Selection> WindowSelectionChange;

        public Application()
        {
            m_documents = new Documents(this);
            m_selection = new Selection(this);
        }

        public Documents Documents => m_documents;
        /// <summary>
        /// This is the last document opened, not the one in the active window. With no document
        /// open it gives null, whereas Word raises an error.
        /// </summary>
        public Document ActiveDocument => m_documents.Count > 0 ? m_documents[m_documents.Count - 1] : null;
        public Selection Selection => m_selection;

        internal bool raiseDocumentBeforeSave(Document p_document)
        {
            bool l_saveAsUI = false;
            bool l_cancel = false;
            // SaveAsUI starts false and is never read back, so a handler that sets it gets no Save
            // As dialog as it would in Word; only Cancel is honoured.
            DocumentBeforeSave?.Invoke(p_document, ref l_saveAsUI, ref l_cancel);
            return !l_cancel;
        }

        internal void raiseWindowSelectionChange() => WindowSelectionChange?.Invoke(m_selection);
    }

    public class Documents : List<Document>
    {
        private readonly Application m_application;

        internal Documents(Application p_application)
        {
            m_application = p_application;
        }

        /// <summary>
        /// Opens the stand-in's .docx, or any other file as plain text, a line a paragraph; the
        /// document becomes the active one with the selection at its start.
        /// </summary>
        public Document Open(string FileName)
        {
            Document l_document = new Document(m_application, FileName);
            if (Path.GetExtension(FileName) == ".docx")
            {
                l_document.load(XElement.Load(FileName));
            }
            else
            {
                l_document.m_text = string.Concat(File.ReadAllLines(FileName).Select(l_line => l_line + "\r"));
            }
            Add(l_document);
            m_application.Selection.SetRange(0, 0);
            return l_document;
        }
    }

    public class Document
    {
        private static readonly Random s_random = new Random();
        private readonly Application m_application;
        internal string m_text = string.Empty;
        internal readonly List<ContentControl> m_contentControls = new List<ContentControl>();
        private readonly Bookmarks m_bookmarks;
        private readonly CustomXMLParts m_customXMLParts = new CustomXMLParts();
        private ContentControl m_lastDeletedContentControl;
        private string m_fullName;

        public event Action<ContentControl> ContentControlOnEnter;
        public event Action<ContentControl, bool> ContentControlAfterAdd;
        public event Action<ContentControl, bool> ContentControlBeforeDelete;

        internal Document(Application p_application, string p_fullName)
        {
            m_application = p_application;
            m_fullName = p_fullName;
            m_bookmarks = new Bookmarks(this);
        }

        public Application Application => m_application;
        public string FullName => m_fullName;
        public Range Content => new Range(this, 0, m_text.Length);
        public Bookmarks Bookmarks => m_bookmarks;
        public ContentControls ContentControls => new ContentControls(this, m_contentControls);
        public CustomXMLParts CustomXMLParts => m_customXMLParts;

        /// <summary>
        /// Undoes the last deletion of a content control: the control comes back as it was.
        /// </summary>
        public bool Undo()
        {
            // Takes no Times argument and reverts only the last content control deletion, one
            // level deep; Word's Undo reverts whatever was done last, as many times as asked.
            ContentControl l_contentControl = m_lastDeletedContentControl;
            if (l_contentControl == null)
            {
                return false;
            }
            m_lastDeletedContentControl = null;
            m_contentControls.Add(l_contentControl);
            ContentControlAfterAdd?.Invoke(l_contentControl, true);
            return true;
        }

        /// <summary>
        /// Raises Word's DocumentBeforeSave, then, unless a handler cancels, writes the text,
        /// bookmarks, content controls and custom XML parts to the stand-in's .docx.
        /// </summary>
        public void SaveAs2(string FileName)
        {
            if (m_application.raiseDocumentBeforeSave(this))
            {
                new XElement("document",
                    m_text.TrimEnd('\r').Split('\r').Select(l_paragraph => new XElement("p", l_paragraph)),
                    m_bookmarks.Select(l_bookmark => new XElement("bookmark", new XAttribute("name", l_bookmark.Name),
                        new XAttribute("start", l_bookmark.m_start), new XAttribute("end", l_bookmark.m_end))),
                    m_contentControls.Select(l_contentControl => new XElement("contentControl", new XAttribute("id", l_contentControl.ID),
                        new XAttribute("tag", l_contentControl.Tag ?? string.Empty),
                        new XAttribute("start", l_contentControl.m_start), new XAttribute("end", l_contentControl.m_end))),
                    m_customXMLParts.Select(l_part => new XElement("part", new XAttribute("id", l_part.Id), l_part.XML))).Save(FileName);
                m_fullName = FileName;
            }
        }

        internal void load(XElement p_document)
        {
            m_text = string.Concat(p_document.Elements("p").Select(l_paragraph => l_paragraph.Value + "\r"));
            foreach (XElement l_bookmark in p_document.Elements("bookmark"))
            {
                m_bookmarks.Add((string)l_bookmark.Attribute("name"), new Range(this, (int)l_bookmark.Attribute("start"), (int)l_bookmark.Attribute("end")));
            }
            foreach (XElement l_element in p_document.Elements("contentControl"))
            {
                ContentControl l_contentControl = new ContentControl(this, (string)l_element.Attribute("id"), (int)l_element.Attribute("start"), (int)l_element.Attribute("end"));
                l_contentControl.Tag = (string)l_element.Attribute("tag");
                m_contentControls.Add(l_contentControl);
            }
            foreach (XElement l_part in p_document.Elements("part"))
            {
                m_customXMLParts.add((string)l_part.Attribute("id"), l_part.Value);
            }
        }

        internal ContentControl addContentControl(Range p_range)
        {
            string l_id;
            do
            {
                // Word's content control IDs are large numbers with no order.
                l_id = s_random.Next(100000000, int.MaxValue).ToString();
            }
            while (m_contentControls.Any(l_contentControl => l_contentControl.ID == l_id));
            ContentControl l_new = new ContentControl(this, l_id, p_range.Start, p_range.End);
            m_contentControls.Add(l_new);
            ContentControlAfterAdd?.Invoke(l_new, false);
            return l_new;
        }

        internal void deleteContentControl(ContentControl p_contentControl)
        {
            ContentControlBeforeDelete?.Invoke(p_contentControl, false);
            m_contentControls.Remove(p_contentControl);
            m_lastDeletedContentControl = p_contentControl;
        }

        internal void raiseContentControlOnEnter(ContentControl p_contentControl) => ContentControlOnEnter?.Invoke(p_contentControl);
    }

    public class Selection
    {
        private readonly Application m_application;
        private int m_start;
        private int m_end;
        private ContentControl m_contentControl;

        internal Selection(Application p_application)
        {
            m_application = p_application;
        }

        public int Start => m_start;
        public int End => m_end;
        public Range Range => new Range(m_application.ActiveDocument, m_start, m_end);
        public Paragraphs Paragraphs => Range.Paragraphs;

        /// <summary>
        /// Moves the selection; moving into a content control raises ContentControlOnEnter.
        /// </summary>
        public void SetRange(int Start, int End)
        {
            m_start = Start;
            m_end = End;
            ContentControl l_contentControl = Range.ParentContentControl;
            bool l_entered = l_contentControl != null && l_contentControl != m_contentControl;
            m_contentControl = l_contentControl;
            m_application.raiseWindowSelectionChange();
            if (l_entered)
            {
                m_application.ActiveDocument.raiseContentControlOnEnter(l_contentControl);
            }
        }
    }

    public class Range
    {
        internal readonly Document m_document;
        private int m_start;
        private int m_end;

        internal Range(Document p_document, int p_start, int p_end)
        {
            m_document = p_document;
            m_start = p_start;
            m_end = p_end;
        }

        /// <summary>
        /// As in Word, moving Start past End moves End with it, and the other way round.
        /// </summary>
        public int Start
        {
            get { return m_start; }
            set { m_start = value; m_end = Math.Max(m_end, value); }
        }

        public int End
        {
            get { return m_end; }
            set { m_end = value; m_start = Math.Min(m_start, value); }
        }

        public string Text
        {
            get { return m_document.m_text.Substring(m_start, m_end - m_start); }
            // Word replaces the range's text on this set; the stub throws NotSupportedException
            // instead.
            set { throw new NotSupportedException("The stand-in's document text is read-only."); }
        }

        public Font Font => new Font();
        public Characters Characters => new Characters(this);

        /// <summary>
        /// The paragraphs the range touches, each with its "\r".
        /// </summary>
        public Paragraphs Paragraphs
        {
            get
            {
                List<Paragraph> l_paragraphs = new List<Paragraph>();
                int l_start = 0;
                while (l_start < m_document.m_text.Length)
                {
                    int l_end = m_document.m_text.IndexOf('\r', l_start) + 1;
                    bool l_touched = m_start == m_end ? l_start <= m_start && m_start < l_end : m_start < l_end && m_end > l_start;
                    if (l_touched || (m_start == m_document.m_text.Length && l_end == m_start))
                    {
                        l_paragraphs.Add(new Paragraph(new Range(m_document, l_start, l_end)));
                    }
                    l_start = l_end;
                }
                return new Paragraphs(l_paragraphs);
            }
        }

        /// <summary>
        /// Words are letters and digits with the spaces after them; any other character is a word
        /// of its own.
        /// </summary>
        public List<Range> Words
        {
            get
            {
                List<Range> l_words = new List<Range>();
                string l_text = m_document.m_text;
                int l_position = m_start;
                while (l_position < m_end)
                {
                    int l_wordEnd = l_position + 1;
                    if (char.IsLetterOrDigit(l_text[l_position]))
                    {
                        while (l_wordEnd < m_end && char.IsLetterOrDigit(l_text[l_wordEnd]))
                        {
                            l_wordEnd++;
                        }
                    }
                    if (char.IsLetterOrDigit(l_text[l_position]) || l_text[l_position] == ' ')
                    {
                        while (l_wordEnd < m_end && l_text[l_wordEnd] == ' ')
                        {
                            l_wordEnd++;
                        }
                    }
                    l_words.Add(new Range(m_document, l_position, l_wordEnd));
                    l_position = l_wordEnd;
                }
                return l_words;
            }
        }

        public ContentControl ParentContentControl => m_document.m_contentControls
            .Where(l_contentControl => l_contentControl.m_start <= m_start && m_end <= l_contentControl.m_end)
            .OrderBy(l_contentControl => l_contentControl.m_end - l_contentControl.m_start)
            .FirstOrDefault();

        /// <summary>
        /// The controls inside the range; a control whose range is exactly this one is around it.
        /// </summary>
        public ContentControls ContentControls => new ContentControls(m_document, m_document.m_contentControls
            .Where(l_contentControl => m_start <= l_contentControl.m_start && l_contentControl.m_end <= m_end
                && (m_start != l_contentControl.m_start || m_end != l_contentControl.m_end))
            .ToList());

        /// <summary>
        /// Only characters: the Count characters after the range, null past the end.
        /// </summary>
        public Range Next(WdUnits Unit, int Count)
        {
            return m_end + Count <= m_document.m_text.Length ? new Range(m_document, m_end + Count - 1, m_end + Count) : null;
        }

        public Range Previous(WdUnits Unit, int Count)
        {
            return m_start - Count >= 0 ? new Range(m_document, m_start - Count, m_start - Count + 1) : null;
        }

        public bool InRange(Range Range)
        {
            return m_start >= Range.m_start && m_end <= Range.m_end;
        }

        public void Select()
        {
            m_document.Application.Selection.SetRange(m_start, m_end);
        }
    }

    public class Font
    {
        /// <summary>
        /// The document's default font: the stand-in has no formatting.
        /// </summary>
        public string Name => "Times New Roman";
    }

    public class Characters
    {
        private readonly Range m_range;

        internal Characters(Range p_range)
        {
            m_range = p_range;
        }

        public Range First => m_range.Start < m_range.End ? new Range(m_range.m_document, m_range.Start, m_range.Start + 1) : null;
        public Range Last => m_range.Start < m_range.End ? new Range(m_range.m_document, m_range.End - 1, m_range.End) : null;
    }

    public class Paragraphs : IEnumerable<Paragraph>
    {
        private readonly List<Paragraph> m_paragraphs;

        internal Paragraphs(List<Paragraph> p_paragraphs)
        {
            m_paragraphs = p_paragraphs;
        }

        public int Count => m_paragraphs.Count;
        public Paragraph First => m_paragraphs.FirstOrDefault();
        public IEnumerator<Paragraph> GetEnumerator() => m_paragraphs.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Paragraph
    {
        private readonly Range m_range;

        internal Paragraph(Range p_range)
        {
            m_range = p_range;
        }

        public Range Range => m_range;
    }

    public class Bookmarks : IEnumerable<Bookmark>
    {
        private readonly Document m_document;
        private readonly List<Bookmark> m_bookmarks = new List<Bookmark>();

        internal Bookmarks(Document p_document)
        {
            m_document = p_document;
        }

        /// <summary>
        /// As in Word, a name already in the document moves that bookmark to the new range.
        /// </summary>
        public Bookmark Add(string Name, Range Range)
        {
            m_bookmarks.RemoveAll(l_old => l_old.Name == Name);
            Bookmark l_bookmark = new Bookmark(m_document, Name, Range.Start, Range.End);
            m_bookmarks.Add(l_bookmark);
            return l_bookmark;
        }

        public bool Exists(string Name) => m_bookmarks.Any(l_bookmark => l_bookmark.Name == Name);
        public Bookmark this[string Name] => m_bookmarks.First(l_bookmark => l_bookmark.Name == Name);
        public IEnumerator<Bookmark> GetEnumerator() => m_bookmarks.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Bookmark
    {
        private readonly Document m_document;
        internal readonly int m_start;
        internal readonly int m_end;

        internal Bookmark(Document p_document, string p_name, int p_start, int p_end)
        {
            m_document = p_document;
            Name = p_name;
            m_start = p_start;
            m_end = p_end;
        }

        public string Name { get; }
        public Range Range => new Range(m_document, m_start, m_end);
    }

    public class ContentControls : IEnumerable<ContentControl>
    {
        private readonly Document m_document;
        private readonly List<ContentControl> m_contentControls;

        internal ContentControls(Document p_document, List<ContentControl> p_contentControls)
        {
            m_document = p_document;
            m_contentControls = p_contentControls;
        }

        public int Count => m_contentControls.Count;

        /// <summary>
        /// Adds a control to the document over the range and raises ContentControlAfterAdd.
        /// </summary>
        public ContentControl Add(WdContentControlType Type, Range Range) => m_document.addContentControl(Range);

        public IEnumerator<ContentControl> GetEnumerator() => m_contentControls.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ContentControl
    {
        private readonly Document m_document;
        internal readonly int m_start;
        internal readonly int m_end;

        internal ContentControl(Document p_document, string p_id, int p_start, int p_end)
        {
            m_document = p_document;
            ID = p_id;
            m_start = p_start;
            m_end = p_end;
        }

        public string ID { get; }
        public string Tag { get; set; }
        public Range Range => new Range(m_document, m_start, m_end);

        /// <summary>
        /// Raises ContentControlBeforeDelete, then removes the control; its text stays.
        /// </summary>
        public void Delete(bool DeleteContents)
        {
            // DeleteContents is ignored; in Word, true also deletes the control's contents.
            m_document.deleteContentControl(this);
        }
    }
}
