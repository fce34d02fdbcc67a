// Stand-in for the IDE (a host program, not here): a macro project (EnvDTE.Project, VSLangProj.VSProject)
// kept in its project file: properties and references are read and written there, and Save writes it.
// Its "VSTAHostAdapter" extender names the host item: the code file whose Compile item has HostItem.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using EnvDTE;
using VSLangProj;

namespace Microsoft.VisualStudio.Tools.Applications.DesignTime.Interop
{
    internal class IdeProject : IdeProxy
    {
        private readonly IdeSolution m_Solution;
        private readonly XDocument m_Xml;
        private readonly XNamespace m_Ns;
        private readonly IdeHostAdapter m_HostAdapter = new IdeHostAdapter();
        public readonly List<IdeItem> Items = new List<IdeItem>();

        public IdeProject(IdeSolution solution, string fileName) : base(typeof(Project))
        {
            m_Solution = solution;
            FileName = fileName;
            m_Xml = XDocument.Load(fileName);
            m_Ns = m_Xml.Root.Name.Namespace;
            // Only Compile items become project items. Unlike Visual Studio, ProjectItems lists no
            // content, resource, folder or other non-compiled entries of the project file.
            foreach (XElement compile in m_Xml.Root.Descendants(m_Ns + "Compile"))
            {
                IdeItem item = new IdeItem(this, Path.Combine(Path.GetDirectoryName(fileName), (string)compile.Attribute("Include")));
                Items.Add(item);
                XElement hostItem = compile.Element(m_Ns + "HostItem");
                if (hostItem != null)
                {
                    m_HostAdapter.Items.Add(new IdeHostItem(item.FullPath, GetProperty("RootNamespace"), hostItem.Value));
                }
            }
        }

        public IdeDte Ide { get { return m_Solution.Ide; } }
        public string FileName { get; private set; }
        public bool IsDirty { get; set; }
        public DTE DTE { get { return Ide.As<DTE>(); } }
        public ProjectItems ProjectItems { get { return new IdeList(typeof(ProjectItems), Items.ToArray()).As<ProjectItems>(); } }
        public Properties Properties { get { return new IdeProperty(this, null).As<Properties>(); } }
        public object Object { get { return new IdeReferences(this).As<VSProject>(); } }

        public object get_Extender(string extenderName)
        {
            return extenderName == "VSTAHostAdapter" ? m_HostAdapter : null;
        }

        public void Save(string fileName)
        {
            if (!string.IsNullOrEmpty(fileName)) FileName = fileName;
            m_Xml.Save(FileName);
            IsDirty = false;
        }

        public void SaveAll()
        {
            foreach (IdeItem item in Items)
            {
                if (item.IsDirty) item.Save("");
            }
            if (IsDirty) Save("");
        }

        public string GetProperty(string name)
        {
            XElement element = m_Xml.Root.Elements(m_Ns + "PropertyGroup").Elements(m_Ns + name).FirstOrDefault();
            return element == null ? string.Empty : element.Value;
        }

        public void SetProperty(string name, string value)
        {
            XElement element = m_Xml.Root.Elements(m_Ns + "PropertyGroup").Elements(m_Ns + name).FirstOrDefault();
            if (element == null)
            {
                m_Xml.Root.Element(m_Ns + "PropertyGroup").Add(element = new XElement(m_Ns + name));
            }
            element.Value = value;
            IsDirty = true;
        }

        public IEnumerable<XElement> References
        {
            get { return m_Xml.Root.Elements(m_Ns + "ItemGroup").Elements(m_Ns + "Reference"); }
        }

        /// <summary>Adds a Reference item named after the assembly file, with the path as its HintPath
        /// when one is given.</summary>
        public XElement AddReference(string path)
        {
            XElement reference = new XElement(m_Ns + "Reference", new XAttribute("Include", Path.GetFileNameWithoutExtension(path)));
            if (Path.GetFileName(path) != path) reference.Add(new XElement(m_Ns + "HintPath", path));
            XElement group = References.Select(r => r.Parent).FirstOrDefault();
            if (group == null) m_Xml.Root.Add(group = new XElement(m_Ns + "ItemGroup"));
            group.Add(reference);
            IsDirty = true;
            return reference;
        }
    }

    /// <summary>The project's Properties and each Property in it, read from and written to the file.</summary>
    internal class IdeProperty : IdeProxy
    {
        private readonly IdeProject m_Project;
        private readonly string m_Name;

        public IdeProperty(IdeProject project, string name) : base(typeof(Properties), typeof(Property))
        {
            m_Project = project;
            m_Name = name;
        }

        public Property Item(object index)
        {
            // Any name is accepted here. A property missing from the file reads as an empty string
            // and is created on first write, whereas Visual Studio throws ArgumentException for a
            // name the project does not have.
            return new IdeProperty(m_Project, (string)index).As<Property>();
        }

        public object Value
        {
            get { return m_Project.GetProperty(m_Name); }
            set { m_Project.SetProperty(m_Name, Convert.ToString(value)); }
        }
    }

    /// <summary>The project's VSProject object and its References.</summary>
    internal class IdeReferences : IdeProxy
    {
        private readonly IdeProject m_Project;

        public IdeReferences(IdeProject project) : base(typeof(VSProject), typeof(References))
        {
            m_Project = project;
        }

        public References References { get { return As<References>(); } }

        public Reference Add(string bstrPath)
        {
            Reference reference = Find(Path.GetFileNameWithoutExtension(bstrPath));
            return reference ?? new IdeReference(m_Project, m_Project.AddReference(bstrPath)).As<Reference>();
        }

        public Reference Find(string bstrIdentity)
        {
            XElement element = m_Project.References.FirstOrDefault(r => string.Equals(((string)r.Attribute("Include")).Split(',')[0], bstrIdentity, StringComparison.OrdinalIgnoreCase));
            return element == null ? null : new IdeReference(m_Project, element).As<Reference>();
        }
    }

    internal class IdeReference : IdeProxy
    {
        private readonly IdeProject m_Project;
        private readonly XElement m_Element;

        public IdeReference(IdeProject project, XElement element) : base(typeof(Reference))
        {
            m_Project = project;
            m_Element = element;
        }

        public void Remove()
        {
            m_Element.Remove();
            m_Project.IsDirty = true;
        }
    }

    /// <summary>The project extender "VSTAHostAdapter": the host items and the debug settings.</summary>
    internal class IdeHostAdapter : IVstaHostAdapter
    {
        public readonly List<IVstaProjectHostItem> Items = new List<IVstaProjectHostItem>();
        public string DebugExe, DebugArgs, DebugDirectory;

        public IVstaProjectHostItem[] ProjectHostItems { get { return Items.ToArray(); } }

        public void SetDebugInfo(string hostExe, string hostArgs, string workingDirectory)
        {
            DebugExe = hostExe;
            DebugArgs = hostArgs;
            DebugDirectory = workingDirectory;
        }
    }

    internal class IdeHostItem : IVstaProjectHostItem
    {
        public IdeHostItem(string codeFilePath, string ns, string hostItemClass)
        {
            CodeFilePath = codeFilePath;
            Namespace = ns;
            HostItemClass = hostItemClass;
        }

        public string CodeFilePath { get; private set; }
        public string Namespace { get; private set; }
        public string HostItemClass { get; private set; }
    }
}
