/*
 * Connects a host application object to the VSTA runtime and to a Visual Studio automation object
 * (m_DTE), so that a single macro project can be created, opened, edited, debugged and run. The
 * constructor builds a TypeInfrastructureManager that maps two COM type infos to canonical proxy
 * names. StartVSTA wraps the application in a HostItemProvider and registers this object as an
 * external debug host; every macro Context is then built with that provider.
 * OpenMacroProjectForEdit, CreateNewMacroProject and RunBinaryMacro fill static path fields, and
 * CreateMacroContextAndLoadMacros reads them to load the built assembly, either in-process or
 * through an AddInProcess. A 2-second timer closes the project once the IDE window is hidden, and
 * StopVSTA tears everything down.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualStudio.Tools.Applications;
using Microsoft.VisualStudio.Tools.Applications.Contract;
using Microsoft.VisualStudio.Tools.Applications.DesignTime.Interop;
using Microsoft.VisualStudio.Tools.Applications.ExternalProcess;
using System.AddIn.Contract;
using EnvDTE;
using EnvDTE80;
using System.Runtime.InteropServices;
using AddIn = Microsoft.VisualStudio.Tools.Applications.AddIn;

namespace SolidWorks
{
    [ComVisible(false)]
    public partial class VSTAHookup : IExternalDebugHost
    {
        private static string sm_HostID = "SolidWorks_VSTA";
        /// <summary>
        /// Holds either "VisualBasic" or "CSharp". The open and create methods pick it from the
        /// project file extension, and UpdateMacroAddInPath and FindMacroClass change their
        /// behaviour depending on which one is set.
        /// </summary>
        private static string sm_MacroTemplateType = "VisualBasic";
        /// <summary>
        /// These path fields start empty and are filled by OpenMacroProjectForEdit,
        /// CreateNewMacroProject or RunBinaryMacro. CreateMacroContextAndLoadMacros combines
        /// sm_MacroAddInPath with sm_MacroAssemblyName to locate the assembly it loads.
        /// </summary>
        private static string sm_MacroProjectFilePath = "";
        private static string sm_MacroProjectPath = "";
        private static string sm_MacroAddInPath = "";
        private static string sm_MacroAssemblyName = "";
        private static string sm_MacroContextName = "Macro";
        /// <summary>
        /// Passed together with sm_MacroTemplateType to GetProjectTemplate when a new macro project
        /// is created.
        /// </summary>
        private static string sm_MacroTemplateName = "SolidWorks_Macro.zip";
        /// <summary>
        /// Set only by the first GetInstance call that creates the singleton. It is the root for
        /// the api\redist\CLR2 reference folder and for the proxy assembly path that macro projects
        /// reference.
        /// </summary>
        private static string sm_LanroLioPath = "";
        /// <summary>
        /// Language key used to fetch the localized "save changes" prompt in
        /// SolutionEvents_QueryCloseSolution.
        /// </summary>
        private static string sm_LanroLioLanguage = "";


#region Member Vars
       
        // To pack add-ins as needed 
        private IHostItemProviderContract m_HostItemProvider; 

        // ... host application may have added-in toolboxes, menus, etc. ...
        private object m_Application;

        /// <summary>
        /// Built once in the constructor and handed to HostItemProvider in StartVSTA. StartVSTA
        /// refuses to run while this is null.
        /// </summary>
        private TypeInfrastructureManager m_typeInfraStructureManager;

        // The AppDomain in which VSTA add-in runs
        private Context m_AppAddInContext;

        //External Debugging
        private AddInProcess                          m_AddInProcess;
        /// <summary>
        /// Created from m_AddInProcess in OnDebugStarting or RunBinaryMacro. The out-of-process
        /// branch of CreateMacroContextAndLoadMacros needs it to build its context, collection and
        /// add-in.
        /// </summary>
        private AddInController                       m_AddInController;

        /// <summary>
        /// Most methods check this for null, or call EnsureIDE, before using it. It is quit in
        /// StopVSTA.
        /// </summary>
        private EnvDTE.DTE                  m_DTE;
        private EnvDTE.CommandEvents        m_CommandEvents;
        private EnvDTE.SolutionEvents       m_SolutionEvents;
        private EnvDTE.DTEEvents            m_DTEEvents;
        private EnvDTE.BuildEvents          m_BuildEvents;
        private EnvDTE.DebuggerEvents       m_DebuggerEvents;
        /// <summary>
        /// Starts empty. StartVSTA sets it from RegisterExternalDebugHost, iSetupDebugger embeds it
        /// in the debug host arguments, and StopVSTA unregisters it.
        /// </summary>
        private string                      m_HostDebugUri;
        /// <summary>
        /// Becomes true only after OnDebugStarting has attempted the out-of-process load. The
        /// add-in process exit handler and StopVSTA set it back to false.
        /// </summary>
        private bool                        m_ReloadInProc;
        
    
        
        /// <summary>
        /// The context holding the loaded macro assembly, or null when no macro is loaded. Each
        /// load replaces it after unloading the previous one.
        /// </summary>
        private Context                     m_MacroContext;
        /// <summary>
        /// The macro project in the IDE solution. It is cleared whenever the solution is closed.
        /// </summary>
        private EnvDTE.Project              m_MacroProject;
        
        /// <summary>
        /// Lets OnDebugStarting refuse a second debug session. It is cleared by StopDebugging, by
        /// process exit and by the failure paths.
        /// </summary>
        private bool                        m_IsDebugging ;
        /// <summary>
        /// Lazily filled by SetCodeClass and reused until the project closes. AddToStartupMethod
        /// reads it directly.
        /// </summary>
        private CodeClass                   m_codeClass   ;
       
        

        /// <summary>
        /// The one instance handed out by GetInstance.
        /// </summary>
        private static VSTAHookup              sm_Singleton    ;

        /// <summary>
        /// Polls the IDE window every 2000 ms once ShowIDE starts it. It is stopped before any
        /// solution close so that its handler does not try to close the project a second time.
        /// </summary>
        private System.Timers.Timer m_MacroWatchTimer;

       

#endregion

#region Public Methods

#region Macro

        /// <summary>
        /// Loads the assembly at sm_MacroAddInPath\sm_MacroAssemblyName into a fresh context and
        /// returns true only when Load succeeds. It returns false if the file is missing or if
        /// building or loading the add-in throws. With inProc set, the context and AddIn are
        /// created in this AppDomain. Otherwise m_AddInController builds them in the external
        /// process, so OnDebugStarting or RunBinaryMacro must create that controller first. The
        /// context is always built with m_HostItemProvider from StartVSTA.
        /// </summary>
        public bool CreateMacroContextAndLoadMacros(bool inProc, bool matchPathToSolutionConfiguration)
        {
            if (matchPathToSolutionConfiguration)
            {
                // For C# projects whose output path ends in "bin", this appends the IDE's active
                // configuration folder before the file check.
                UpdateMacroAddInPath();
            }

            string fileName = System.IO.Path.Combine(sm_MacroAddInPath, sm_MacroAssemblyName);

            if (System.IO.File.Exists(fileName))
            {
                // Only one macro context exists at a time, so any earlier context is unloaded
                // before it is replaced.
                if (m_MacroContext != null)
                {
                    UnloadContext(m_MacroContext);
                    m_MacroContext = null;
                }

                AddInCollection addInCollection;
                AddIn addIn;

                if (inProc)
                {
                    m_MacroContext = new Context(sm_MacroContextName, m_HostItemProvider);
                    addInCollection = new AddInCollection();
                    try
                    {
                        addIn = new AddIn(sm_MacroAddInPath, fileName);
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return false;
                    }
                }
                else
                {
                    // Out-of-process path. Everything is created through the controller of the
                    // AddInProcess, and the current AppDomain's evidence is passed to the new
                    // context.
                    m_MacroContext = m_AddInController.CreateContext(sm_MacroContextName, m_HostItemProvider, AppDomain.CurrentDomain.Evidence);
                    addInCollection = m_AddInController.CreateAddInCollection();
                    addIn = m_AddInController.CreateAddIn(sm_MacroAddInPath, fileName);
                }


                addInCollection.Add(addIn);
                m_MacroContext.Add(addInCollection);

                // These handlers are attached here and detached in UnloadContext's finally block,
                // so each load and unload pair stays balanced.
                m_MacroContext.AddInException += new EventHandler<AddInExceptionEventArgs>(AddInContext_AddInException);
                m_MacroContext.UnhandledAddInException += new EventHandler<AddInExceptionEventArgs>(AddInContext_UnhandledAddInException);


                try
                {
                    // The two known exception types are reported through SU_ASSERTcs.RAISE. Any
                    // other exception is swallowed without a report, and all three cases return
                    // false.
                    addIn.Load( sm_MacroAddInPath  );

              }
                catch (AddInLoadedException ex)
                {

                    SU_ASSERTcs.RAISE("SVM", "Addin Loaded Exception : " + ex.ToString()  );
                    return false;
                }
                catch (UnknownContextException ex)
                {

                    SU_ASSERTcs.RAISE("SVM", "Unknown Context Exception : " + ex.ToString()  );
                    return false;
                }
                catch
                {
                    return false;
                }

                return true;
            }

            return false;
        }
        /// <summary>
        /// Does nothing when no macro is loaded. Otherwise it unloads the context and drops the
        /// field, so the next load starts from scratch.
        /// </summary>
        public void UnloadMacros()
        {
            if (m_MacroContext == null) return;

            UnloadContext(m_MacroContext);

            m_MacroContext = null;

        }
        /// <summary>
        /// Unloads each loaded add-in in every collection of the context, waiting up to 5 seconds
        /// for each, and then clears the context. It returns false only when an
        /// AddInUnloadedException occurs. Any other exception propagates after the finally block
        /// runs, which is why StopVSTA wraps its calls in try/catch.
        /// </summary>
        private bool UnloadContext(Context context)
        {
            bool successfullyUnloaded = true;
            try
            {
                foreach (AddInCollection collection in context)
                {
                    foreach (AddIn addIn in collection)
                    {
                        // Add-ins that are already unloaded are skipped, so calling this on a
                        // partly unloaded context does not unload anything twice.
                        if (addIn.IsLoaded)
                        {
                            // After calling Unload, the context is invalid. 
                            addIn.Unload(TimeSpan.FromSeconds(5));
                        }
                    }
                }

                // Reached only if every unload succeeded. After a failure the context keeps its
                // collections.
                context.Clear();
            }

            catch (AddInUnloadedException ex)
            {
                SU_ASSERTcs.RAISE("SVM", "Addin was not unloaded: " + ex.ToString() );
                successfullyUnloaded = false;
            }
            finally
            {
                try
                {
                    // Removal with a new delegate instance works because delegates compare equal
                    // by target and method. Errors during removal are ignored so they cannot hide
                    // the unload result.
                    context.AddInException -= new System.EventHandler<Microsoft.VisualStudio.Tools.Applications.AddInExceptionEventArgs>(AddInContext_AddInException);
                    context.UnhandledAddInException -= new System.EventHandler<Microsoft.VisualStudio.Tools.Applications.AddInExceptionEventArgs>(AddInContext_UnhandledAddInException);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                context = null;
            }
            return successfullyUnloaded;
        }


        
        /// <summary>
        /// Tells the macro project's VSTA host adapter how to launch the external debug process, so
        /// it needs m_MacroProject to be set. It picks the 32- or 64-bit process to match this
        /// process, reading its executable path from the registry value of that name.
        /// </summary>
        private void iSetupDebugger()
        {
            string hostName = Is32BitProcess() ? "ExternalProcess32" : "ExternalProcess64";

            // It is likely that the add-in in-AppDomain will have more references than the macro.
            // Therefore, we cannot rely on AddInPath to resolve all assemblies. 
            // We therefore pass the path to the add-in in the hostArgs.
            string exeName = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\VSTA\AddIns\8.0", hostName, string.Empty);

            IVstaHostAdapter adapter = (IVstaHostAdapter)m_MacroProject.get_Extender("VSTAHostAdapter");
                        
            // The resulting text looks like /hostDebugUri:"<m_HostDebugUri>"
            // /addInPath:"[$OUTPUT]". The [$OUTPUT] token is passed to the adapter literally.
            string hostArgs = @"/hostDebugUri:""" + m_HostDebugUri + @""" /addInPath:""[$OUTPUT]""";


            adapter.SetDebugInfo(exeName, hostArgs, "");
        }
        /// <summary>
        /// Returns false when the IDE cannot be ensured or has no solution. Otherwise it closes the
        /// solution, saving it if asked, and drops the cached project and class so they are looked
        /// up again next time.
        /// </summary>
        private bool iCloseActiveMacroProject(bool save)
        {
            if (!EnsureIDE()) return false;

            EnvDTE80.Solution2 solution = (EnvDTE80.Solution2)m_DTE.Solution;
            if (solution == null)return false;
    
            // The timer is stopped first so that its elapsed handler, which also closes the
            // project, cannot run during or after this close.
            m_MacroWatchTimer.Stop();
            solution.Close(save);

            m_MacroProject = null;
            m_codeClass    = null;

            return true;
        }
        /// <summary>
        /// Finds the macro class and opens its code file in code view with focus. If no class is
        /// found, it does nothing and raises no error.
        /// </summary>
        private void ActivateCodeClass()
        {
             SetCodeClass();

            // open it (needed to add to startup function)
            if (m_codeClass != null)
            {
                EnvDTE.ProjectItem projectItem = m_codeClass.ProjectItem;

                //"{7651A701-06E5-11D1-8EBD-00A0C90F26EA}" for CodeView
                projectItem.Open(EnvDTE.Constants.vsViewKindCode);  

                projectItem.Document.Activate();
            }
        }
        /// <summary>
        /// Adds an existing project file to the IDE solution and rewrites its ReferencePath so that
        /// the CLR2 redist folder under sm_LanroLioPath comes first. It then re-points the proxy
        /// reference and opens the macro class.
        /// </summary>
        private void iOpenMacroProject()
        {
            EnsureIDE();
            
            m_MacroProject = m_DTE.Solution.AddFromFile(sm_MacroProjectFilePath, true);

           
            // For example, a root of C:\X gives C:\X\api\redist\CLR2\.
            string newPath = sm_LanroLioPath + "\\api\\redist\\CLR2\\";

            string currentPath = (string)m_MacroProject.Properties.Item("ReferencePath").Value;

            // Three cases, all compared case-insensitively. An empty path or one equal to the bare
            // root is replaced outright. A path different from newPath is merged. A path already
            // equal to newPath is simply written back.
            if (currentPath == "" || currentPath.ToUpper() == sm_LanroLioPath.ToUpper())
            {
                m_MacroProject.Properties.Item("ReferencePath").Value = newPath;
            }
            else if (currentPath.ToUpper() != newPath.ToUpper()  )
            {
                string updatedReferencePath = newPath;
                // split out the paths
                string[] paths = currentPath.Split(new char[] { ';' });

                // Each semicolon-separated entry is kept unless it is a build-output folder
                // matching the listed patterns, a CLR2 redist folder, the bare root, or text
                // already contained in the growing result. For example, with root C:\X,
                // "D:\libs;C:\X\api\redist\CLR2\" becomes "C:\X\api\redist\CLR2\;D:\libs". An
                // empty entry from a trailing ';' is dropped because every string contains the
                // empty string.
                foreach (string oldPath in paths)
                {
                    if (oldPath.ToUpper().Contains(@"\AM\I386\WINDEBUG64")   ||
                        oldPath.ToUpper().Contains(@"\AM\I386\WINDEBUGNET")  ||
                        oldPath.ToUpper().Contains(@"\AM\I386\WINRELNET")    ||
                        oldPath.ToUpper().Contains(@"\AM\I386\WINREL64")     ||
                        oldPath.ToUpper().Contains(@"\API\REDIST\CLR2")      ||
                        updatedReferencePath.ToUpper().Contains(oldPath.ToUpper()) ||
                        oldPath.ToUpper() == sm_LanroLioPath.ToUpper())
                    {
                        // do nothing
                    }
                    else
                    {
                        updatedReferencePath += ";" + oldPath;
                    }
                }
                m_MacroProject.Properties.Item("ReferencePath").Value = updatedReferencePath;
            }
            else
            {
                m_MacroProject.Properties.Item("ReferencePath").Value = newPath;

            }


            try
            {
                                
                // The proxy reference is replaced only when the project already has one, and the
                // new reference points at the DLL directly under sm_LanroLioPath. Errors are
                // reported rather than thrown, so the macro class still opens.
                VSLangProj.VSProject proj = (VSLangProj.VSProject)m_MacroProject.Object;
                
                VSLangProj.Reference reference = proj.References.Find("SolidWorks.Proxy.Lanrolio");
                if (reference != null)
                {
                    reference.Remove();

                    proj.References.Add(sm_LanroLioPath + "\\SolidWorks.Proxy.Lanrolio.dll");
                }
            }
            catch (Exception ex)
            {
                SU_ASSERTcs.RAISE("SVM", "Error updating assembly references: " + ex.ToString() );
            }

           
            ActivateCodeClass();
        }
        /// <summary>
        /// Returns a result code instead of throwing. It looks up the zip template by name and
        /// language, where an empty string means the template is not registered. It then adds a
        /// project from the template into sm_MacroProjectPath and finds that project again by its
        /// file name. That project gets its references, an emptied PostBuildEvent, a save, and its
        /// code class opened.
        /// </summary>
        private VstaHookupResult_e iCreateNewMacroProject()
        {
            if (!EnsureIDE())return VstaHookupResult_e.CannotCreateIDE;

            var solution = (EnvDTE80.Solution2)m_DTE.Solution;
            string template = solution.GetProjectTemplate(sm_MacroTemplateName, sm_MacroTemplateType);

            if (template == string.Empty)return VstaHookupResult_e.ProjectTemplateNotRegistered;

            // Get add in from template, add to solution
            try
            {
                m_DTE.Solution.AddFromTemplate(template, sm_MacroProjectPath, System.IO.Path.GetFileName(sm_MacroProjectFilePath), true);
            }
            catch (SystemException ex)
            {
                SU_ASSERTcs.RAISE("SVM", "Error adding project from template: " + ex.ToString() );
                return VstaHookupResult_e.ErrorAddingProjectToSolution;
            }
            // find start up project
            bool bFound = false;

            // The lookup matches FileName against sm_MacroProjectFilePath, ignoring case. The loop
            // does not stop at the first match, so bFound only records whether any project
            // matched.
            foreach (EnvDTE.Project proj in m_DTE.Solution.Projects)
            {
                string projectName = proj.FileName;

                if (string.Compare(projectName, sm_MacroProjectFilePath, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Get project
                    m_MacroProject = proj;

                    // Add references
                    VSLangProj.VSProject vsproj = (VSLangProj.VSProject)m_MacroProject.Object;

                    try
                    {
                        // If one reference fails, the remaining ones in this block are skipped,
                        // but the project is still saved and opened.
                        vsproj.References.Add(sm_LanroLioPath + "\\api\\redist\\CLR2\\SolidWorks.Interop.LanroLio.dll");
                        vsproj.References.Add(sm_LanroLioPath + "\\api\\redist\\CLR2\\SolidWorks.Interop.swconst.dll");
                        vsproj.References.Add(sm_LanroLioPath + "\\SolidWorks.Proxy.Lanrolio.dll");
                        vsproj.References.Add("System.Windows.Forms.dll");
                    }
                    catch (Exception ex)
                    {
                        SU_ASSERTcs.RAISE("SVM", "Error adding assembly references: " + ex.ToString() );
                    }
                        
                    // get rid of the unnecessary post-build event that copies the dll to the host exe
                    m_MacroProject.Properties.Item("PostBuildEvent").Value = string.Empty;

                    // Save our project
                    m_MacroProject.Save(sm_MacroProjectFilePath);
                    
                    ActivateCodeClass();
                    bFound = true;
                }
            }

            if (!bFound)return VstaHookupResult_e.CouldNotFindNewProjectInSolution;
           
            return VstaHookupResult_e.Ok;
        }
        /// <summary>
        /// Acts only when m_DTE exists, the language is CSharp and the path ends exactly in "bin".
        /// In that case it appends the active build configuration, so "...\SwMacro\bin" with
        /// configuration Release becomes "...\SwMacro\bin\Release". The C# paths set by the open
        /// and create methods end in bin\Debug, so those paths are left unchanged.
        /// </summary>
        private void UpdateMacroAddInPath()
        {
             if (m_DTE != null)
                {
                    string tempPath =  sm_MacroAddInPath;

                    if (tempPath.EndsWith("bin") && sm_MacroTemplateType == "CSharp") 
                    {
                        bool bFinished = false;
                        while (!bFinished)
                        {
                            try
                            {
                                // For this one COM error code the read is retried every 100 ms
                                // with no limit. Any other COMException is rethrown to the caller.
                                sm_MacroAddInPath = System.IO.Path.Combine(tempPath, m_DTE.Solution.SolutionBuild.ActiveConfiguration.Name);
                                bFinished = true;
                            }
                            catch (System.Runtime.InteropServices.COMException ex)
                                {
                                    if (ex.ErrorCode == -2147417846)
                                    {
                                        bFinished = false;
                                        System.Threading.Thread.Sleep(100);
                                    }
                                    else
                                    {
                                        throw;
                                    }
                                }
                        }
                            
                    }

                }
            
        }

#endregion

#region Private/Internal Implementation

        /// <summary>
        /// Searches only the given level, without recursing. It returns the first element whose
        /// kind and full name match and that the predicate accepts, where a null predicate accepts
        /// everything. It returns null if nothing matches.
        /// </summary>
        private EnvDTE.CodeElement FindCodeElementInCodeElements(EnvDTE.CodeElements codeElems, EnvDTE.vsCMElement kind, string fullName, Predicate<EnvDTE.CodeElement> predicate)
        {
            foreach (EnvDTE.CodeElement elem in codeElems)
            {
                if (elem.Kind == kind && elem.FullName == fullName)
                {
                    if (predicate == null || predicate(elem))
                    {
                        return elem;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first top-level class whose full name contains "SolidWorksMacro", or null.
        /// Classes nested inside namespaces are not searched.
        /// </summary>
        private EnvDTE.CodeElement SimpleFindMacroClass(EnvDTE.CodeElements elements)
        {
            foreach (EnvDTE.CodeElement codeElement in elements)
            {
                if (codeElement.Kind == EnvDTE.vsCMElement.vsCMElementClass)
                {
                    if (codeElement.FullName.Contains("SolidWorksMacro"))
                    {
                        return codeElement;
                    }
                }
            }

            return null;
        }
        private EnvDTE.CodeClass FindMacroClass()
        {
            try
            {
                // Because VSTA hosts could have multiple add-ins, this won't get the right project item 
                // if there are multiple add-ins (in context).
                //
                // We specifically know that SolidWorks exposes a single project per macro project that is currently being
                // loaded.  Therefore, we're going to pick the first one -- technically, we should iterate overl all
                // of the items, look for the one that's active, decide based upon that.

                // SolidWorks exposes exactly one host item per project,
                IVstaHostAdapter hostAdapter = (IVstaHostAdapter)m_MacroProject.get_Extender("VSTAHostAdapter");
                // Only the first host item is used. The rest of the method finds its code file in
                // the solution and reads its code model.
                IVstaProjectHostItem hostItem = hostAdapter.ProjectHostItems[0];

                string codeFilePath = hostItem.CodeFilePath;

                ProjectItem projectItem = m_MacroProject.DTE.Solution.FindProjectItem(codeFilePath);

                FileCodeModel fileCodeModel = projectItem.FileCodeModel;

                CodeClass mainClass = null;
                // For C#, the class is found as Namespace.HostItemClass inside the host item's
                // namespace. For Visual Basic, it is found by the name search instead. A missing
                // namespace throws here, which is caught and reported below, and the method
                // returns null.
                if(sm_MacroTemplateType == "CSharp" )
                {
                     CodeElement nameSpace = FindCodeElementInCodeElements(fileCodeModel.CodeElements, EnvDTE.vsCMElement.vsCMElementNamespace, hostItem.Namespace, null);
                    mainClass = (CodeClass)FindCodeElementInCodeElements(((CodeNamespace)nameSpace).Members, EnvDTE.vsCMElement.vsCMElementClass, hostItem.Namespace + "." + hostItem.HostItemClass, null);
                }
                else
                {
                    mainClass = (CodeClass)SimpleFindMacroClass(fileCodeModel.CodeElements);
                }
                return mainClass;
            }
            catch (Exception ex)
            {
                SU_ASSERTcs.RAISE("SVM", "Error in FindMacroClass: " + ex.ToString() );
                return null;
            }
        }
        /// <summary>
        /// A 4-byte pointer means a 32-bit process. iSetupDebugger uses this to choose between the
        /// 32- and 64-bit external host.
        /// </summary>
        private static bool Is32BitProcess()
        {
            if (IntPtr.Size == 4)
            {
             return true;
            }
            return false;
        }
 
 #endregion

#region Event Handling
        /// <summary>
        /// Runs on a timer thread every 2 seconds while the timer is started. If the IDE's main
        /// window is no longer visible, it stops the timer and closes the project without saving.
        /// Errors while reading visibility are swallowed and treated as the window still being
        /// visible.
        /// </summary>
        private void m_MacroWatchTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (m_DTE !=  null)
            {
                bool doClose = false;
                try
                {
                    doClose = !m_DTE.MainWindow.Visible;
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }

                if (doClose)
                {
                    m_MacroWatchTimer.Stop();
                    CloseActiveMacroProject(false);
                    
                }
            }


        }
        /// <summary>
        /// When the debugger breaks with no current stack frame, or inside a function whose name
        /// contains "OuterDispProxy", execution is resumed. Any other break leaves the debugger in
        /// break mode.
        /// </summary>
        private void DebuggerEvents_OnEnterBreakMode ( dbgEventReason Reason, ref dbgExecutionAction ExecutionAction)
        {
            EnvDTE.StackFrame stackFrame = m_DTE.Debugger.CurrentStackFrame;

            if (stackFrame == null)
            {
                ExecutionAction = dbgExecutionAction.dbgExecutionActionGo;
                    return;
            }
            string name = stackFrame.FunctionName;

             

            if (string.IsNullOrEmpty(name) == false)
            {
                if (name.Contains("OuterDispProxy"))
                {
                    ExecutionAction = dbgExecutionAction.dbgExecutionActionGo ;
                }
            }
           
        }

#endregion

        /// <summary>
        /// Returns the cached class if there is one. Otherwise it looks the class up, which repeats
        /// on every call until a class is found.
        /// </summary>
        private bool SetCodeClass()
        {
            if (m_codeClass != null)return true;
            
            m_codeClass = FindMacroClass();

            if (m_codeClass != null)return true;

            return false;
        }
        /// <summary>
        /// Inserts text relative to the first match of "Main" in the macro class file. It moves
        /// three lines down from the match, goes to the first column, indents three levels, inserts
        /// the text and saves the file. It needs m_codeClass to be set, which AddCodeToActiveMacro
        /// ensures. A null class or any editor error is reported and returns
        /// CouldNotAddToStartupMethod.
        /// </summary>
        public VstaHookupResult_e AddToStartupMethod(string text)
        {
                       
            // Add a custom main method (or add text to the existing one)
            try
            {

                EnvDTE.ProjectItem projectItem = m_codeClass.ProjectItem;
                //"{7651A701-06E5-11D1-8EBD-00A0C90F26EA}" for CodeView
                projectItem.Open(EnvDTE.Constants.vsViewKindCode);  
                projectItem.Document.Activate();
                

                EnvDTE.TextSelection selection = (EnvDTE.TextSelection)projectItem.Document.Selection;
                selection.SelectAll();
                selection.FindText("Main", 1280);
                selection.LineDown(false, 3);
                selection.StartOfLine(EnvDTE.vsStartOfLineOptions.vsStartOfLineOptionsFirstColumn, false);
                selection.Indent(3);
                selection.Insert(text, 2);
                selection.LineDown(false, 1);

                projectItem.Save("");



            }
            catch (Exception ex)
            {
                SU_ASSERTcs.RAISE("SVM", "Error adding code to startup method: " + ex.ToString() );
                return VstaHookupResult_e.CouldNotAddToStartupMethod;
            }

            return VstaHookupResult_e.Ok;
        }
        /// <summary>
        /// Reports true when the first active project is dirty, when any of its top-level items is
        /// dirty, or when any open document in the IDE, from any project, is unsaved. Nested
        /// project items are not checked.
        /// </summary>
        private bool isActiveProjectDirty()
        {
            Array activeSolutionProjects = (Array)m_DTE.ActiveSolutionProjects;

            if (activeSolutionProjects == null || activeSolutionProjects.Length == 0)
            {
                return false;
            }
                
            Project project = (Project)activeSolutionProjects.GetValue(0);

            if (project == null)
            {
                return false;
            }

            if (project.IsDirty)
            {
                return true;
            }

            ProjectItems projectItems = project.ProjectItems;
                
            foreach (ProjectItem projectItem in projectItems)
            {
                if (projectItem.IsDirty)
                {
                    return true;
                }
            }
                
            foreach (Document document in m_DTE.Documents)
            {
                if (document.Saved == false)
                {
                    return true;
                }
            }

            return false;
        }

        #region Event Handling
        void DTEEvents_OpenDocument()
        {

        }

 
        void AddInContext_UnhandledAddInException(object sender, AddInExceptionEventArgs e)
        {
            SU_ASSERTcs.RAISE("SVM", "An add-in failed to load (unhandled exception)" );
        }
        void AddInContext_AddInException(object sender, AddInExceptionEventArgs e)
        {
            SU_ASSERTcs.RAISE("SVM", "An add-in failed to load (add-in exception)" );
        }
        void BuildEvents_OnBuildDone(vsBuildScope Scope, vsBuildAction Action)
        {
            if (!m_ReloadInProc) return;
         
        }
        /// <summary>
        /// Stops the watch timer so it cannot start its own close while the solution is closing.
        /// </summary>
        void SolutionEvents_BeforeClosing()
        {
            m_MacroWatchTimer.Stop();

        }

        /// <summary>
        /// Dropping the cached project and class makes later calls look them up again instead of
        /// using stale automation objects.
        /// </summary>
        void SolutionEvents_AfterClosing()
        {

            m_MacroProject = null;
            m_codeClass = null;
        }
        /// <summary>
        /// fCancel is never set, so the close always goes ahead. If anything is dirty, the user is
        /// asked, using a localized string whose "%s" is replaced with the project file name, and
        /// answering Yes saves the project first.
        /// </summary>
        void SolutionEvents_QueryCloseSolution(ref bool fCancel)
        {
            m_MacroWatchTimer.Stop();
            if (isActiveProjectDirty())
            {
                string prompt = StringUtils.GetSolidWorksString(sm_LanroLioLanguage, 24592u);

                string fileName = System.IO.Path.GetFileName(sm_MacroProjectFilePath);

                prompt = prompt.Replace("%s", fileName);

                DialogResult result = MessageBox.Show(prompt, "SolidWorks Visual Studio Tools for Applications", MessageBoxButtons.YesNo);

                if ((result == DialogResult.Yes) && (m_MacroProject != null))
                {
                    m_MacroProject.Save(sm_MacroProjectFilePath);
                }


            }
        }
        /// <summary>
        /// When the external process exits, the references to it, its controller and its macro
        /// context are dropped. The finally block guarantees m_IsDebugging is cleared.
        /// </summary>
        private   void AddInProcess_AddInProcessExitedMacro(object sender, EventArgs args)
                {

                    try
                    {
                        m_AddInProcess = null;
                        m_AddInController = null;
                        m_MacroContext = null;
                        m_ReloadInProc = false ;
                    }
                    finally
                    {
                        m_IsDebugging = false;
                    }
                
                   
                }
        /// <summary>
        /// Debug-host callback that starts a session. It refuses a second session while one is
        /// active. Otherwise it records the process, hooks its exit handler, creates a controller
        /// and loads the macro out of process after matching the configuration path. If the load
        /// returns false, the debugger is detached. An exception only clears m_IsDebugging, because
        /// success stays true and so no detach happens.
        /// </summary>
        public void OnDebugStarting(string addInPath, AddInProcess addInProcess)
        {
            if (addInProcess == null)
            {
                SU_ASSERTcs.RAISE("SVM", "Add-in process is null.");
                return;
            }

            if (m_IsDebugging == false)
            {
                bool success = true;
                try
                {
                    
                    m_IsDebugging = true;

                    m_AddInProcess = addInProcess;
                    m_AddInProcess.AddInProcessExited += new EventHandler(AddInProcess_AddInProcessExitedMacro);

                    m_AddInController = m_AddInProcess.CreateAddInController();

                    m_ReloadInProc = false;
                    success = CreateMacroContextAndLoadMacros(false, true);

                    m_ReloadInProc = true;
                }
                catch
                {
                    m_IsDebugging = false;
                }
                finally
                {
                    if (success == false)
                    {
                        try
                        {
                            if (m_DTE != null)
                            {
                                m_DTE.Debugger.DetachAll();
                                m_IsDebugging = false;
                            }
                        }
                        catch
                        {
                            SU_ASSERTcs.RAISE("ROR","Detach debugger failed");
                        }
                    }
                }

            }
            else
            {
                SU_ASSERTcs.RAISE("SVM", "Cannot start multiple debug sessions.");
            }
        }

        /// <summary>
        /// Packs a host object for the add-in side by getting its IDispatch pointer and a runtime
        /// callable wrapper for it, then wrapping that in a RemoteComObjectAdapter tied to the
        /// event's manager.
        /// </summary>
        private IContract OnAdapterResolve(object sender, AdapterResolveEventArgs e)
        {
            IntPtr pdisp = System.Runtime.InteropServices.Marshal.GetIDispatchForObject(e.ObjectToPack);
            object rcw = System.Runtime.InteropServices.Marshal.GetObjectForIUnknown(pdisp);
            return new RemoteComObjectAdapter(rcw, e.TypeInfrastructureManager);
        }
        #endregion

        /// <summary>
        /// Creates the manager, hooks OnAdapterResolve, and loads a registered type library by
        /// GUID, version 28.0 and LCID 0. Two type infos from that library are then mapped to
        /// canonical names in sldOuterDispatchProxyLib, one for the proxy class and one for its
        /// interface.
        /// </summary>
        public TypeInfrastructureManager CreateTypeInfrastructureManager()
        {
            TypeInfrastructureManager tim = new TypeInfrastructureManager();

            tim.AdapterResolve += new AdapterResolveHandler(OnAdapterResolve);

            // Needed for add-in --> macro
            System.Runtime.InteropServices.ComTypes.ITypeLib outerTypeLib;
            System.Guid IMacroProviderGUID = new Guid("3e20f312-4714-4a16-9901-32a53af85e62");
            LoadRegTypeLib(ref IMacroProviderGUID, 28, 0, 0, out outerTypeLib);


            // IMacroProvider
            System.Runtime.InteropServices.ComTypes.ITypeInfo typeInfo;
            IMacroProviderGUID = new Guid("164adda3-ea13-46ee-8283-5c2e570a9fb3");
            outerTypeLib.GetTypeInfoOfGuid(ref IMacroProviderGUID, out typeInfo);
            tim.TypeToCanonicalNameMap.Add(typeInfo, "sldOuterDispatchProxyLib, sldOuterDispatchProxyLib.OuterDispProxy");

            // IMacroInterface
            System.Guid IMacroInterfaceGUID = new Guid("b9b0afd2-7998-48cb-9c84-9f7234dbfbe5");
            outerTypeLib.GetTypeInfoOfGuid(ref IMacroInterfaceGUID, out typeInfo);
            tim.TypeToCanonicalNameMap.Add(typeInfo, "sldOuterDispatchProxyLib, sldOuterDispatchProxyLib.IOuterDispProxy");

            return tim;
        }



#endregion

#region Construction

        /// <summary>
        /// Declared with a void return, so the HRESULT from oleaut32 is not turned into an
        /// exception.
        /// </summary>
        [DllImport("oleaut32.dll", CharSet = CharSet.Unicode)]
        private static extern void LoadRegTypeLib(ref Guid rguid,
                                    Int16 sVerMajor,
                                    Int16 sVerMinor,
                                    int lcid,
                                    out System.Runtime.InteropServices.ComTypes.ITypeLib pptlib);


        // Keep our app object for Toolbox and UI add-ins. The HostItemProvider mediates between
        // our app object and the add-ins.
        public VSTAHookup(object pApp)
        {
            
            m_Application = pApp;
            m_typeInfraStructureManager = CreateTypeInfrastructureManager();
            m_HostDebugUri          = string.Empty;
            m_ReloadInProc = false;
            // The timer is created here but only starts in ShowIDE.
            m_MacroWatchTimer = new System.Timers.Timer(2000);
            m_MacroWatchTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_MacroWatchTimer_Elapsed);
        }

        // a singleton implementation works well for our purpose
        public static VSTAHookup GetInstance(object pApp,string lanrolioPath, string lanrolioLanguage)
        {
            // Only the first call creates the instance and records the path and language. Later
            // calls return the same instance and ignore their arguments.
            if (sm_Singleton == null)
            {
                sm_Singleton = new VSTAHookup(pApp);
                sm_LanroLioPath = lanrolioPath;
                sm_LanroLioLanguage = lanrolioLanguage;
            }
            return sm_Singleton;
        }

        /// <summary>
        /// Returns null until the overload with arguments has run once.
        /// </summary>
        public static VSTAHookup GetInstance()
        {
            return sm_Singleton;
        }

        
#endregion

        /// <summary>
        /// Returns false unless the IDE exists and is in debug mode. Otherwise it stops the
        /// debugger, terminating the debuggee, and clears the session flag.
        /// </summary>
        public bool StopDebugging()
        {
            if (m_DTE == null) return false;

            if (m_DTE.Mode != vsIDEMode.vsIDEModeDebug) return false;

            m_DTE.Debugger.Stop(true);

            m_IsDebugging = false;

            return true;
        }
#region External App

        /// <summary>
        /// Must run before any macro loads, because it creates the HostItemProvider that every
        /// Context is built with. It also registers this object as the external debug host. It
        /// returns false when there is no application or manager, or when registration yields no
        /// URI.
        /// </summary>
        public bool StartVSTA()
        {
            if (m_Application == null)
                return false;

            if (m_typeInfraStructureManager == null)
                return false;

            m_HostItemProvider = new HostItemProvider(m_Application, m_typeInfraStructureManager);
                

            if (m_HostItemProvider == null)
                return false;

           
            m_HostDebugUri = ExternalDebugging.RegisterExternalDebugHost(this);

            if (m_HostDebugUri == null)
                return false;

                       
		    return true;
        }
        /// <summary>
        /// Tears down in a fixed order: stop any debug session, quit the IDE (errors ignored),
        /// unregister the debug host, unload the application and macro contexts, dispose the add-in
        /// process, then release the application. If either context reports an unload failure, the
        /// method returns false at that point, and the later steps, including the COM release, are
        /// skipped.
        /// </summary>
        public bool StopVSTA()
        {
            m_ReloadInProc = false;
            
            // kill the debug session
            if (m_DTE != null)
            {
                try
                {
                    if (m_DTE.Mode == vsIDEMode.vsIDEModeDebug)
                    {
                        if (m_DTE.Debugger != null)
                        {
                            m_DTE.Debugger.Stop(true);
                        }
                    }

                    m_DTE.Quit();
                }
                catch { }
            }
            
            ExternalDebugging.UnregisterExternalDebugHost(m_HostDebugUri);

           
            try
            {
                if (m_AppAddInContext != null)
                {
                    bool bsuccessfullyUnloaded = UnloadContext(m_AppAddInContext);
                    m_AppAddInContext = null;

                    if (bsuccessfullyUnloaded == false)
                    {
                        return false;
                    }

                }

            }
            catch { }


            try
            {
                if (m_MacroContext != null)
                {
                    bool bsuccessfullyUnloaded = UnloadContext(m_MacroContext);
                    m_MacroContext = null;

                    if (bsuccessfullyUnloaded == false)
                    {
                        return false;
                    }
                }

            }
            catch { }


            try
            {
                if (m_AddInProcess != null)
                {
                    m_AddInProcess.AddInProcessExited -= new EventHandler(AddInProcess_AddInProcessExitedMacro);
                    m_AddInProcess.Dispose();
                    m_AddInProcess = null;
                }
            }
            catch { }

            // This releases the wrapper whatever its reference count. With m_Application set to
            // null afterwards, a later StartVSTA returns false.
            System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_Application);

            m_Application = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();

            return true;
                
        }



        /// <summary>
        /// Starts the watch timer, so a later hide or close of the IDE window causes the project to
        /// be closed.
        /// </summary>
        public bool ShowIDE()
        {
            // see if we already have an IDE running
            if (!EnsureIDE()) return false;

            m_DTE.MainWindow.Visible =true;

            m_MacroWatchTimer.Start();

            return true;

         }
        /// <summary>
        /// The watch timer keeps running here. If ShowIDE started it, the next tick sees the hidden
        /// window and closes the project without saving.
        /// </summary>
        public bool HideIDE()
        {
            // see if we already have an IDE running
            if (!EnsureIDE()) return false;

            m_DTE.MainWindow.Visible = false;

            return true;

         }
 #endregion

#region Macro 
        /// <summary>
        /// The checks run in order, returning ProjectIsNULL, CannotCreateIDE or CodeClassIsNULL,
        /// before the text is inserted into the startup method.
        /// </summary>
        public VstaHookupResult_e AddCodeToActiveMacro(string codeText)
        {
            if (m_MacroProject == null)
                return  VstaHookupResult_e.ProjectIsNULL;
            
	        if (!EnsureIDE())return VstaHookupResult_e.CannotCreateIDE;
	        
            if (!SetCodeClass())
                 return VstaHookupResult_e.CodeClassIsNULL;

            return AddToStartupMethod(codeText);
        }
        public bool CloseActiveMacroProject(bool save)
        {
            return iCloseActiveMacroProject(save);
        }
        /// <summary>
        /// Returns false only when the file is missing. It unloads and closes any current project,
        /// derives the static paths from the project file and opens the project with debugging set
        /// up. For example, C:\M\Foo.csproj gives project directory C:\M, output C:\M\bin\Debug and
        /// assembly Foo.dll. The ".vbproj" check is case-sensitive, and any other extension is
        /// treated as CSharp.
        /// </summary>
        public bool OpenMacroProjectForEdit(string path)
        {
            
            if (!System.IO.File.Exists(path ))
            {
                return false;
            }

            if (m_MacroProject != null || m_MacroContext != null)
            {
                UnloadMacros(); // unload macros already loaded
                iCloseActiveMacroProject(false); //  close any open projects

                m_MacroProject = null;
            }

            sm_MacroProjectFilePath = path;
            sm_MacroProjectPath = System.IO.Path.GetDirectoryName(sm_MacroProjectFilePath);

            //If ext = .vbproj use VisualBasic else use CSharp
            if (System.IO.Path.GetExtension(path) == ".vbproj")
            {
                sm_MacroTemplateType = "VisualBasic";
                sm_MacroAddInPath = System.IO.Path.Combine(sm_MacroProjectPath, "bin");
            }
            else
            {
                sm_MacroTemplateType = "CSharp";
                sm_MacroAddInPath = System.IO.Path.Combine(sm_MacroProjectPath, @"bin\Debug");
            }

            sm_MacroAssemblyName = System.IO.Path.GetFileNameWithoutExtension(path) + ".dll";
         
            iOpenMacroProject();

            iSetupDebugger();
                
            return true;
            
        }
        /// <summary>
        /// Builds the new project in a folder named after the file. For example, C:\M\Foo.vbproj
        /// becomes C:\M\Foo\SwMacro\Foo.vbproj, with output C:\M\Foo\SwMacro\bin and assembly
        /// Foo.dll. pathOut receives the new project path, or "" when the parent directory does not
        /// exist. Unlike OpenMacroProjectForEdit, it does not close the current solution.
        /// iSetupDebugger runs whatever result the creation returned.
        /// </summary>
        public VstaHookupResult_e CreateNewMacroProject(string pathIn, out string pathOut)
        {
            
            // if we already have a macro, unload it
            if (m_MacroProject != null || m_MacroContext != null)
            {
                UnloadMacros(); // unload macros already loaded
                
                m_MacroProject = null;
            }

            string lExt = System.IO.Path.GetExtension(pathIn);
            string lFileName = System.IO.Path.GetFileName(pathIn);
            string lFileNameNoExt = System.IO.Path.GetFileNameWithoutExtension(pathIn);
            string lDir = System.IO.Path.GetDirectoryName(pathIn);

            if (!System.IO.Directory.Exists(lDir))
            {
                pathOut = "";
                return VstaHookupResult_e.InvalidDirectory;
            }
            string lMacroTopDir = lDir + "\\" + lFileNameNoExt + "\\SwMacro\\";
            string lMacroFilePath = lMacroTopDir + lFileName;

            sm_MacroProjectFilePath = lMacroFilePath;
            sm_MacroProjectPath = lMacroTopDir;

            //If ext = .vbproj use VisualBasic else use CSharp
            if (lExt == ".vbproj")
            {
                sm_MacroTemplateType = "VisualBasic";
                sm_MacroAddInPath =    System.IO.Path.Combine(sm_MacroProjectPath, "bin");
            }
            else
            {
                sm_MacroTemplateType = "CSharp";
                sm_MacroAddInPath = System.IO.Path.Combine(sm_MacroProjectPath, "bin\\Debug");
            }

            sm_MacroAssemblyName = lFileNameNoExt + ".dll";

           VstaHookupResult_e result =    iCreateNewMacroProject();
           
            iSetupDebugger();


            pathOut = sm_MacroProjectFilePath;

            return result;
        }

        /// <summary>
        /// Only drops the references to the process and the macro context, then forces two
        /// collect-and-finalize rounds. m_AddInController and m_IsDebugging are left as they are.
        /// </summary>
        public void TerminateCurrentMacro()
        {
            if (m_AddInProcess != null)
            {
                m_AddInProcess = null;

                m_MacroContext = null;
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
        }
        /// <summary>
        /// Runs an already built macro assembly. It returns false if the file is missing. It
        /// unloads current macros, starts a new AddInProcess with the exit handler, and loads the
        /// assembly out of process from its own folder, without any configuration path adjustment.
        /// </summary>
        public bool RunBinaryMacro(string path)
        {
            if (!System.IO.File.Exists(path))
            {
                return false;
            }
               
            //unload any macros currently loaded
            UnloadMacros();

            //terminate the AddInProxy
            TerminateCurrentMacro();

            
            //Create the add-in process
            m_AddInProcess = new AddInProcess();

            //Hook up handler fro when the AddIn quits
            m_AddInProcess.AddInProcessExited +=new EventHandler(AddInProcess_AddInProcessExitedMacro);

            // Create an AddInController for the AddInProcess. 
            m_AddInController = m_AddInProcess.CreateAddInController();

            sm_MacroAddInPath = System.IO.Path.GetDirectoryName(path);
            sm_MacroAssemblyName = System.IO.Path.GetFileName(path);
            
            bool result =  CreateMacroContextAndLoadMacros(false, false);

            return result;
            
        }

        public bool IsSolidWorksVSTAMacro(string path)
        {
              // Both helpers pass the path straight to LanroLioVstaMacroInfo.
              return LanroLioVstaMacroInfo.IsLanroLioVstaMacro(path);         
        }
        public string[] GetMacroMethods(string path)
        {
            return LanroLioVstaMacroInfo.GetVstaMacroMethodNamesFromPath(path);

        }
#endregion

    }
}
