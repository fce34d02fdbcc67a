// Stand-in for the IDE (a host program, not here): a project's code file (EnvDTE.ProjectItem), the
// document it opens in (EnvDTE.Document) with a text selection that edits the text (EnvDTE.TextSelection),
// and the code model (EnvDTE.FileCodeModel): the namespaces and classes read from the code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using EnvDTE;

namespace Microsoft.VisualStudio.Tools.Applications.DesignTime.Interop
{
    internal class IdeItem : IdeProxy
    {
        private readonly IdeProject m_Project;
        private IdeDocument m_Document;

        public IdeItem(IdeProject project, string fullPath) : base(typeof(ProjectItem))
        {
            m_Project = project;
            FullPath = fullPath;
        }

        public string FullPath { get; private set; }
        public bool IsDirty { get { return m_Document != null && !m_Document.Saved; } }
        public Document Document { get { return m_Document == null ? null : m_Document.As<Document>(); } }

        /// <summary>The code model of the text as it stands: the open document's, else the file's.</summary>
        public FileCodeModel FileCodeModel
        {
            get { return new IdeCodeElement(this, vsCMElement.vsCMElementModule, null, m_Document != null ? m_Document.Text : File.ReadAllText(FullPath)).As<FileCodeModel>(); }
        }

        /// <summary>
        /// The viewKind argument is ignored, and each call returns a new visible window. Visual
        /// Studio instead opens the item in the view that the kind names.
        /// </summary>
        public Window Open(string viewKind)
        {
            if (m_Document == null)
            {
                m_Document = new IdeDocument(m_Project.Ide, File.ReadAllText(FullPath));
                m_Project.Ide.OpenDocuments.Add(m_Document);
            }
            return new IdeWindow { Visible = true }.As<Window>();
        }

        public void Save(string fileName)
        {
            if (m_Document == null) return;
            File.WriteAllText(string.IsNullOrEmpty(fileName) ? FullPath : fileName, m_Document.Text);
            m_Document.Saved = true;
        }
    }

    internal class IdeDocument : IdeProxy
    {
        private readonly IdeDte m_Ide;
        private readonly IdeSelection m_Selection;

        public IdeDocument(IdeDte ide, string text) : base(typeof(Document))
        {
            m_Ide = ide;
            Text = text;
            Saved = true;
            m_Selection = new IdeSelection(this);
        }

        public string Text;
        public bool Saved { get; set; }
        public object Selection { get { return m_Selection.As<TextSelection>(); } }

        public void Activate()
        {
            m_Ide.Active = this;
        }
    }

    /// <summary>The caret (active point) and the anchor, as offsets in the document's text.</summary>
    internal class IdeSelection : IdeProxy
    {
        private const int IndentSize = 4;
        private readonly IdeDocument m_Document;
        private int m_Anchor, m_Active;

        public IdeSelection(IdeDocument document) : base(typeof(TextSelection))
        {
            m_Document = document;
        }

        private string Text { get { return m_Document.Text; } }

        private int LineStart(int offset)
        {
            return offset == 0 ? 0 : Text.LastIndexOf('\n', offset - 1) + 1;
        }

        private int LineEnd(int offset)
        {
            int end = Text.IndexOf('\n', offset);
            end = end < 0 ? Text.Length : end;
            return end > offset && Text[end - 1] == '\r' ? end - 1 : end;
        }

        private void MoveTo(int offset, bool extend)
        {
            m_Active = offset;
            if (!extend) m_Anchor = offset;
        }

        public void SelectAll()
        {
            m_Anchor = 0;
            m_Active = Text.Length;
        }

        /// <summary>Selects the next match from the caret, or from the top with vsFindOptionsFromStart.</summary>
        public bool FindText(string pattern, int vsFindOptionsValue)
        {
            vsFindOptions options = (vsFindOptions)vsFindOptionsValue;
            if ((options & vsFindOptions.vsFindOptionsRegularExpression) == 0)
            {
                pattern = Regex.Escape(pattern);
                if ((options & vsFindOptions.vsFindOptionsWildcards) != 0) pattern = pattern.Replace(@"\*", ".*").Replace(@"\?", ".");
            }
            if ((options & vsFindOptions.vsFindOptionsMatchWholeWord) != 0) pattern = @"\b" + pattern + @"\b";
            Regex regex = new Regex(pattern, (options & vsFindOptions.vsFindOptionsMatchCase) != 0 ? RegexOptions.None : RegexOptions.IgnoreCase);
            // The vsFindOptionsBackwards flag is never read, so the search always runs forward
            // from the later end of the selection. Visual Studio searches backwards when that flag
            // is set.
            Match match = regex.Match(Text, (options & vsFindOptions.vsFindOptionsFromStart) != 0 ? 0 : Math.Max(m_Anchor, m_Active));
            if (!match.Success) return false;
            m_Anchor = match.Index;
            m_Active = match.Index + match.Length;
            return true;
        }

        public void LineDown(bool extend, int count)
        {
            int start = LineStart(m_Active), column = m_Active - start;
            for (int i = 0; i < count && LineEnd(start) < Text.Length; i++)
            {
                start = Text.IndexOf('\n', start) + 1;
            }
            MoveTo(Math.Min(start + column, LineEnd(start)), extend);
        }

        public void StartOfLine(vsStartOfLineOptions where, bool extend)
        {
            int start = LineStart(m_Active);
            if (where == vsStartOfLineOptions.vsStartOfLineOptionsFirstText)
            {
                while (start < LineEnd(start) && char.IsWhiteSpace(Text[start])) start++;
            }
            MoveTo(start, extend);
        }

        /// <summary>Indents each selected line; points at or after a line's start move with its text.</summary>
        public void Indent(int count)
        {
            // Each indent level here is always four spaces. Visual Studio indents by the editor's
            // tab and indent settings for the language.
            string indent = new string(' ', count * IndentSize);
            int first = LineStart(Math.Min(m_Anchor, m_Active)), last = LineStart(Math.Max(m_Anchor, m_Active));
            for (int line = last; line >= first; line = line == 0 ? -1 : LineStart(line - 1))
            {
                m_Document.Text = Text.Insert(line, indent);
                if (m_Anchor >= line) m_Anchor += indent.Length;
                if (m_Active >= line) m_Active += indent.Length;
            }
            m_Document.Saved = false;
        }

        /// <summary>Replaces the selection with the text, then selects it or collapses to its start or end.</summary>
        public void Insert(string text, int vsInsertFlagsCollapseToEndValue)
        {
            // Only the two collapse flags change the outcome here. With vsInsertFlagsInsertAtStart
            // or vsInsertFlagsInsertAtEnd the selection is still replaced, whereas Visual Studio
            // puts the text before or after the selection.
            int start = Math.Min(m_Anchor, m_Active);
            m_Document.Text = Text.Remove(start, Math.Abs(m_Active - m_Anchor)).Insert(start, text);
            m_Document.Saved = false;
            vsInsertFlags flags = (vsInsertFlags)vsInsertFlagsCollapseToEndValue;
            m_Anchor = flags == vsInsertFlags.vsInsertFlagsCollapseToEnd ? start + text.Length : start;
            m_Active = flags == vsInsertFlags.vsInsertFlagsCollapseToStart ? start : start + text.Length;
        }
    }

    /// <summary>A code element read from the code: the file's model (Module), a namespace or a class,
    /// with the elements declared directly in it.</summary>
    internal class IdeCodeElement : IdeProxy
    {
        /// <summary>
        /// Only namespace and class declarations are found. Unlike the Visual Studio code model, no
        /// element stands for a struct, interface, enum, method, property or field, so Members
        /// holds namespaces and classes alone.
        /// </summary>
        private static readonly Regex sm_Declaration = new Regex(@"^\s*(?:(?:public|internal|private|protected|static|sealed|abstract|partial|friend|notinheritable|mustinherit)\s+)*(namespace|class)\s+([\w.]+)|^\s*end\s+(namespace|class)\b|[{}]", RegexOptions.IgnoreCase | RegexOptions.Multiline);
        private readonly IdeItem m_Item;
        private readonly List<IdeCodeElement> m_Members = new List<IdeCodeElement>();

        public IdeCodeElement(IdeItem item, vsCMElement kind, string fullName, string code)
            : base(typeof(CodeElement), kind == vsCMElement.vsCMElementClass ? typeof(CodeClass) : kind == vsCMElement.vsCMElementNamespace ? typeof(CodeNamespace) : typeof(FileCodeModel))
        {
            m_Item = item;
            Kind = kind;
            FullName = fullName;
            if (code != null) Read(code);
        }

        public vsCMElement Kind { get; private set; }
        public string FullName { get; private set; }
        public ProjectItem ProjectItem { get { return m_Item.As<ProjectItem>(); } }
        public CodeElements Members { get { return new IdeList(typeof(CodeElements), m_Members).As<CodeElements>(); } }
        public CodeElements CodeElements { get { return Members; } }

        /// <summary>Nests declarations by braces (C#) or by End Namespace / End Class (VB).</summary>
        private void Read(string code)
        {
            Stack<IdeCodeElement> open = new Stack<IdeCodeElement>();
            IdeCodeElement pending = null, parent = this;
            bool vb = Path.GetExtension(m_Item.FullPath).ToLower() == ".vb";
            foreach (Match match in sm_Declaration.Matches(Regex.Replace(code, (vb ? "'" : "//") + @".*|""[^""\n]*""", "")))
            {
                if (match.Groups[2].Success)
                {
                    bool isClass = match.Groups[1].Value.ToLower() == "class";
                    pending = new IdeCodeElement(m_Item, isClass ? vsCMElement.vsCMElementClass : vsCMElement.vsCMElementNamespace,
                        (parent.FullName == null ? "" : parent.FullName + ".") + match.Groups[2].Value, null);
                    parent.m_Members.Add(pending);
                    if (vb)
                    {
                        open.Push(parent);
                        parent = pending;
                    }
                }
                else if (!vb && match.Value == "{")
                {
                    open.Push(parent);
                    parent = pending ?? parent;
                    pending = null;
                }
                else if (vb == match.Groups[3].Success && open.Count > 0)
                {
                    parent = open.Pop();
                }
            }
        }
    }
}
