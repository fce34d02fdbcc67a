// Stand-in for the IDE (a host program, not here): the IDE object (EnvDTE.DTE) with its main window,
// events, debugger and open documents, and the solution (EnvDTE.Solution / EnvDTE80.Solution2) that
// holds macro projects created from the templates in Templates/ or opened from their project files.
// The user's commands (ExecuteCommand) start a debug session and stop the debugger in a function.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.Tools.Applications.ExternalProcess;

namespace Microsoft.VisualStudio.Tools.Applications.DesignTime.Interop
{
    internal class IdeDte : IdeProxy
    {
        private static readonly Dictionary<string, IdeDte> sm_Ides = new Dictionary<string, IdeDte>();

        private readonly string m_HostId;
        private readonly IdeWindow m_MainWindow = new IdeWindow();
        private readonly IdeDebugger m_Debugger;
        private readonly IdeEvents m_Events = new IdeEvents();
        private readonly IdeSolution m_Solution;
        private readonly List<IdeDocument> m_Documents = new List<IdeDocument>();

        /// <summary>The IDE registered for the host: one per host ID until it quits.</summary>
        public static IdeDte Get(string hostId)
        {
            lock (sm_Ides)
            {
                IdeDte ide;
                if (!sm_Ides.TryGetValue(hostId, out ide))
                {
                    sm_Ides[hostId] = ide = new IdeDte(hostId);
                }
                return ide;
            }
        }

        private IdeDte(string hostId) : base(typeof(DTE), typeof(_DTE))
        {
            m_HostId = hostId;
            m_Debugger = new IdeDebugger(this);
            m_Solution = new IdeSolution(this);
        }

        public IdeEvents EventsSource { get { return m_Events; } }
        public List<IdeDocument> OpenDocuments { get { return m_Documents; } }
        public IdeDocument Active; // the document last activated

        public Events Events { get { return m_Events.As<Events>(); } }
        public Window MainWindow { get { return m_MainWindow.As<Window>(); } }
        public Debugger Debugger { get { return m_Debugger.As<Debugger>(); } }
        public Solution Solution { get { return m_Solution.As<Solution>(); } }
        public Documents Documents { get { return new IdeList(typeof(Documents), m_Documents.ToArray()).As<Documents>(); } }
        public vsIDEMode Mode { get { return m_Debugger.CurrentMode == dbgDebugMode.dbgDesignMode ? vsIDEMode.vsIDEModeDesign : vsIDEMode.vsIDEModeDebug; } }

        /// <summary>The projects selected: those of the solution (the IDE shows no other choice).</summary>
        public object ActiveSolutionProjects
        {
            get { return m_Solution.OpenProjects.ConvertAll(p => (object)p.As<Project>()).ToArray(); }
        }

        /// <summary>The user's commands: Debug.Start debugs the solution's project (no build: its dll is
        /// expected in the output folder); Debug.Break stops the debugger in the named function.</summary>
        public void ExecuteCommand(string commandName, string commandArgs)
        {
            if (commandName == "Debug.Start") m_Debugger.Start(m_Solution.OpenProjects[0]);
            else if (commandName == "Debug.Break") m_Debugger.Break(commandArgs);
            else throw new NotImplementedException(commandName);
        }

        public void Quit()
        {
            m_Solution.Close(false, false);
            lock (sm_Ides)
            {
                sm_Ides.Remove(m_HostId);
            }
        }
    }

    internal class IdeWindow : IdeProxy
    {
        public IdeWindow() : base(typeof(Window))
        {
        }

        public bool Visible { get; set; }
    }

    /// <summary>The debugger, and the frame it stopped in (StackFrame). A debug session runs the host
    /// as VSTA's external process does, here in this process.</summary>
    internal class IdeDebugger : IdeProxy
    {
        private readonly IdeDte m_Ide;
        private readonly List<AddInProcess> m_Processes = new List<AddInProcess>();

        public IdeDebugger(IdeDte ide) : base(typeof(Debugger), typeof(StackFrame))
        {
            m_Ide = ide;
            CurrentMode = dbgDebugMode.dbgDesignMode;
        }

        /// <summary>Design, run or break mode; the IDE's Mode is Debug in both of the last two.</summary>
        public dbgDebugMode CurrentMode { get; private set; }
        public string FunctionName { get; private set; }

        /// <summary>The frame of the function the debugger stopped in; none while running.</summary>
        public StackFrame CurrentStackFrame { get { return FunctionName == null ? null : As<StackFrame>(); } }

        /// <summary>Starts a host process for the project: the host adapter's debug arguments give the
        /// debug host's address and the add-in path, where [$OUTPUT] is the project's output folder.</summary>
        public void Start(IdeProject project)
        {
            string args = ((IdeHostAdapter)project.get_Extender("VSTAHostAdapter")).DebugArgs
                .Replace("[$OUTPUT]", Path.Combine(Path.GetDirectoryName(project.FileName), project.GetProperty("OutputPath")));
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (Match match in Regex.Matches(args, @"/(\w+):""([^""]*)"""))
            {
                values[match.Groups[1].Value] = match.Groups[2].Value;
            }
            IExternalDebugHost host = ExternalDebugging.GetExternalDebugHost(values["hostDebugUri"]);
            if (host == null) throw new InvalidOperationException("No debug host at " + values["hostDebugUri"]);
            AddInProcess process = new AddInProcess();
            m_Processes.Add(process);
            CurrentMode = dbgDebugMode.dbgRunMode;
            host.OnDebugStarting(values["addInPath"], process);
        }

        /// <summary>Stops in the function (an empty name: no frame); the handlers may resume at once.</summary>
        public void Break(string functionName)
        {
            FunctionName = string.IsNullOrEmpty(functionName) ? null : functionName;
            CurrentMode = dbgDebugMode.dbgBreakMode;
            object[] args = { dbgEventReason.dbgEventReasonBreakpoint, dbgExecutionAction.dbgExecutionActionDefault };
            m_Ide.EventsSource.Debugger.Raise("OnEnterBreakMode", args);
            if ((dbgExecutionAction)args[1] == dbgExecutionAction.dbgExecutionActionGo)
            {
                FunctionName = null;
                CurrentMode = dbgDebugMode.dbgRunMode;
            }
        }

        /// <summary>Ends the session: the debugged processes end (raising AddInProcessExited).</summary>
        public void Stop(bool waitForDesignMode)
        {
            CurrentMode = dbgDebugMode.dbgDesignMode;
            FunctionName = null;
            m_Processes.ForEach(p => p.Dispose());
            m_Processes.Clear();
        }

        /// <summary>The processes run on, no longer debugged.</summary>
        public void DetachAll()
        {
            CurrentMode = dbgDebugMode.dbgDesignMode;
            m_Processes.Clear();
        }
    }

    internal class IdeEvents : IdeProxy
    {
        public readonly IdeEventSource Solution = new IdeEventSource(typeof(SolutionEvents));
        public readonly IdeEventSource Build = new IdeEventSource(typeof(BuildEvents));
        public readonly IdeEventSource Debugger = new IdeEventSource(typeof(DebuggerEvents));
        public readonly IdeEventSource DTE = new IdeEventSource(typeof(DTEEvents));

        public IdeEvents() : base(typeof(Events))
        {
        }

        public SolutionEvents SolutionEvents { get { return Solution.As<SolutionEvents>(); } }
        public BuildEvents BuildEvents { get { return Build.As<BuildEvents>(); } }
        public DebuggerEvents DebuggerEvents { get { return Debugger.As<DebuggerEvents>(); } }
        public DTEEvents DTEEvents { get { return DTE.As<DTEEvents>(); } }
    }

    internal class IdeSolution : IdeProxy
    {
        private readonly IdeDte m_Ide;
        public readonly List<IdeProject> OpenProjects = new List<IdeProject>();
        private bool m_IsOpen;
        public string ActiveConfiguration = "Debug";

        public IdeSolution(IdeDte ide) : base(typeof(Solution), typeof(Solution2))
        {
            m_Ide = ide;
        }

        public IdeDte Ide { get { return m_Ide; } }
        public Projects Projects { get { return new IdeList(typeof(Projects), OpenProjects.ToArray()).As<Projects>(); } }
        public SolutionBuild SolutionBuild { get { return new IdeSolutionBuild(ActiveConfiguration).As<SolutionBuild>(); } }

        /// <summary>The template registered under the name for the language: Templates\language\name.</summary>
        public string GetProjectTemplate(string templateName, string language)
        {
            string dir = Path.Combine(Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath), "Templates", language, Path.GetFileNameWithoutExtension(templateName));
            string[] projects = Directory.Exists(dir) ? Directory.GetFiles(dir, "*.*proj") : new string[0];
            return projects.Length == 0 ? string.Empty : projects[0];
        }

        /// <summary>Copies the template's folder to the destination, the project file under the given
        /// name, with $safeprojectname$ replaced, and opens the new project.</summary>
        public Project AddFromTemplate(string fileName, string destination, string projectName, bool exclusive)
        {
            string safeName = Regex.Replace(Path.GetFileNameWithoutExtension(projectName), @"\W", "_");
            Directory.CreateDirectory(destination);
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(fileName)))
            {
                string target = Path.Combine(destination, file == fileName ? projectName : Path.GetFileName(file));
                File.WriteAllText(target, File.ReadAllText(file).Replace("$safeprojectname$", safeName));
            }
            return AddFromFile(Path.Combine(destination, projectName), exclusive);
        }

        public Project AddFromFile(string fileName, bool exclusive)
        {
            if (!File.Exists(fileName)) throw new FileNotFoundException(fileName);
            if (exclusive) Close(false);
            IdeProject project = new IdeProject(this, fileName);
            OpenProjects.Add(project);
            m_IsOpen = true;
            return project.As<Project>();
        }

        public ProjectItem FindProjectItem(string fileName)
        {
            foreach (IdeProject project in OpenProjects)
            {
                foreach (IdeItem item in project.Items)
                {
                    if (string.Compare(Path.GetFullPath(item.FullPath), Path.GetFullPath(fileName), StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return item.As<ProjectItem>();
                    }
                }
            }
            return null;
        }

        public void Close(bool saveFirst)
        {
            Close(saveFirst, true);
        }

        /// <summary>Saves first if asked, asks the handlers (QueryCloseSolution), then closes the
        /// projects and their documents between BeforeClosing and AfterClosing.</summary>
        public void Close(bool saveFirst, bool query)
        {
            if (!m_IsOpen) return;
            if (saveFirst)
            {
                foreach (IdeProject project in OpenProjects) project.SaveAll();
            }
            IdeEventSource events = m_Ide.EventsSource.Solution;
            object[] cancel = { false };
            if (query) events.Raise("QueryCloseSolution", cancel);
            if ((bool)cancel[0]) return;
            events.Raise("BeforeClosing");
            m_Ide.OpenDocuments.Clear();
            m_Ide.Active = null;
            OpenProjects.Clear();
            m_IsOpen = false;
            events.Raise("AfterClosing");
        }
    }

    internal class IdeSolutionBuild : IdeProxy
    {
        private readonly string m_Name;

        public IdeSolutionBuild(string name) : base(typeof(SolutionBuild), typeof(SolutionConfiguration))
        {
            m_Name = name;
        }

        public SolutionConfiguration ActiveConfiguration { get { return As<SolutionConfiguration>(); } }
        public string Name { get { return m_Name; } }
    }
}
