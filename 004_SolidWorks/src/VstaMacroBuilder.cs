/*
 * Records a macro as a CodeDOM tree and turns it into Visual Basic or C# source text for a COM
 * caller. Each Record call first checks the recording flag. It then gets a statement from
 * MacroBuilderCore and places it in one of two spots: the single method inside a placeholder
 * compile unit, or, while CollectStatements levels are open, the top open level, from which
 * RecordForLoop and the If calls later take it to wrap it in a block. StartNewMethod and
 * StopNewMethod bracket the body with comment markers, and the code getters generate the whole
 * unit and cut out the text between them. Raw lines from RecordLineVSTA can be tagged as VB or C#,
 * and each generator takes the other language's lines out first; the positions of the VB ones are
 * saved so they can be put back.
 */
using Microsoft.CSharp;
using Microsoft.VisualBasic;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using SolidWorks;

namespace SolidWorks
{
    // Before editing the interface be sure you understand they fully supports the MacroBuilder
    // and will not break anything you have created
    [Guid("DAE92998-9D01-4bcc-9346-615DAB08022E"),
        InterfaceType(ComInterfaceType.InterfaceIsDual),
        ComVisible(true)]
    public interface IVstaMacroBuilder
    {
        /// <summary>
        /// The member order and signatures form the dual COM interface identified by the Guid
        /// above, and COM clients bind to that layout, so reordering or changing a member changes
        /// what existing clients end up calling.
        /// </summary>
        MacroBuilderResult_e StartNewMethod();
        /// <summary>
        /// Pausing and resuming only flip the recording flag; neither adds a marker or touches
        /// recorded statements.
        /// </summary>
        MacroBuilderResult_e PauseMethodRecording();
        MacroBuilderResult_e ResumeMethodRecording();
        /// <summary>
        /// Adds the closing marker that both code getters need; without it they return Failure.
        /// </summary>
        MacroBuilderResult_e StopNewMethod();
        MacroBuilderResult_e IsRecording(out bool isRecording);
        MacroBuilderResult_e RecordDeclaration(string newVariableName, string variableTypeName, bool initialize);
        MacroBuilderResult_e RecordArrayDeclaration(string newVariableName, string variableTypeName, int size);
        MacroBuilderResult_e RecordSetArrayAtIndex(string arrayName, int index, string data);
        MacroBuilderResult_e RecordSetArrayAtIndexVariable(string arrayName, string index, string data);
        MacroBuilderResult_e RecordSetArrayAtIndexFromArrayAtIndex(string leftArrayName, int leftIndex, string rightArrayName, int rightIndex);
        MacroBuilderResult_e RecordSetArrayAtIndexFromArrayAtIndexVariable(string leftArrayName, string leftIndex, string rightArrayName, string rightIndex);
        MacroBuilderResult_e RecordSetNull(string assignee);
        MacroBuilderResult_e RecordPropertySet(string data, string objectChain, string castTo);
        MacroBuilderResult_e RecordAssignFromProperty(string assignee, string castTo, string objectChain);
        /// <summary>
        /// argumentList is handed on as a single string; how it becomes arguments is decided by
        /// MacroBuilderCore.
        /// </summary>
        MacroBuilderResult_e RecordMethodCall(string assignee, string objectChain, string methodName, string castTo, string argumentList);
        MacroBuilderResult_e RecordComment(string comment);
        MacroBuilderResult_e RecordReassignActiveDocument(int docType);
        MacroBuilderResult_e RecordAssignVariable(string assignee, string castTo, string assignment);
        /// <summary>
        /// These return only the recorded body between the markers, with a trailing newline, unlike
        /// the Debug getters.
        /// </summary>
        MacroBuilderResult_e GetVisualBasicCodeStatements(out string codeText);
        MacroBuilderResult_e GetCSharpCodeStatements(out string codeText);
        // For debugging.
        MacroBuilderResult_e DebugGetVisualBasicCode(out string codeText);
        /// <summary>
        /// The Debug getters return the whole generated unit, wrapper and markers included, and as
        /// a side effect hide or restore tagged raw lines in the method.
        /// </summary>
        MacroBuilderResult_e DebugGetCSharpCode(out string codeText);
        //////////VSTA4 and later level features///////
        MacroBuilderResult_e CollectStatements();
        MacroBuilderResult_e RecordForLoop(string assignee, string startVal, string endVal, string incrDecrVal, bool incrementing);
        MacroBuilderResult_e RecordIfNotObjectNullCheckBlock(string lhs);
        MacroBuilderResult_e RecordIfBlock(string lhs, int comparison, string rhs);
        /// <summary>
        /// Needs two open levels: the upper one becomes the if branch and the lower one the else
        /// branch.
        /// </summary>
        MacroBuilderResult_e RecordIfElseBlock(string lhs, int comparison, string rhs);
        /// <summary>
        /// Adds lineIn as a snippet that the code generators write out verbatim; whichOption says
        /// which language the line belongs to.
        /// </summary>
        MacroBuilderResult_e RecordLineVSTA(string lineIn, int whichOption);
        /// <summary>
        /// When true, GetCSharpCodeStatements keeps the tagged raw lines and saved indices, so a
        /// GetVisualBasicCodeStatements call after it can still restore the VB lines.
        /// </summary>
        bool IsSavedAllMacroType { set; get; }
    }

    /// <summary>
    /// The recording members are explicit IVstaMacroBuilder implementations, reachable only through
    /// that interface; the getters call the Debug methods by casting this for that reason.
    /// </summary>
    [Guid("ADA5D0DB-4A2E-42d3-A58B-AB6DC020AC25"), ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public class VstaMacroBuilder : IVstaMacroBuilder
    {
        // Records whether this object is currently recording a method
        private bool m_isRecording;

        // The method being recorded
        private CodeMemberMethod m_method;

        // A place holder class
        private CodeTypeDeclaration m_placeHolderClass;

        // A place holder namespace
        private CodeNamespace m_placeHolderNamespace;

        // A place holder code compilation unit
        private CodeCompileUnit m_placeHolderCompileUnit;

        // A C# provider used to generate code
        private CSharpCodeProvider m_cSharpProvider;

        // A VB.NET provider used to generate code
        private VBCodeProvider m_vbProvider;

        //////////VSTA4 and later level features///////
        private int m_collectingStatements;

        // The collected statements that can be put into complex code blocks
        private CodeStatementCollection[] m_collectedStatements;

        // Default code generator options
        private CodeGeneratorOptions m_defaultOptions;

        /// <summary>
        /// Raw lines recorded with option 0; DebugGetCSharpCode takes them out of m_method before
        /// generating and saves their positions in m_indexVBNet.
        /// </summary>
        private CodeStatementCollection m_recordLineVBnetStatements;
        /// <summary>
        /// Raw lines recorded with option 1; DebugGetVisualBasicCode removes them from m_method
        /// before generating, and nothing in this class inserts them again.
        /// </summary>
        private CodeStatementCollection m_recordLineCSharpStatements;
        /// <summary>
        /// Maps the index each VB-tagged line had in m_method.Statements, read just before
        /// DebugGetCSharpCode removed it, to that line, so DebugGetVisualBasicCode can reinsert it.
        /// </summary>
        Dictionary<int, CodeSnippetStatement> m_indexVBNet;
        /// <summary>
        /// Backs IsSavedAllMacroType; both getters reset it to false when they fail.
        /// </summary>
        private bool m_isSaveAllMacroType;

        /// <summary>
        /// Builds the CodeDOM tree once: a compile unit holding a namespace, a class and the one
        /// method that every recording reuses. It also creates both generators and ten empty
        /// collection levels, and starts with recording off.
        /// </summary>
        public VstaMacroBuilder()
        {
            // The declared-variable registry is static on MacroBuilderCore, so every builder
            // shares it; creating a builder empties it, and StartNewMethod empties it again.
            MacroBuilderCore.m_declaredVariables.Clear();

            // Create a place holder method.
            m_isRecording = false;
            // This same method object is kept for the builder's lifetime; StartNewMethod clears
            // its statements instead of replacing it.
            m_method = new CodeMemberMethod();
            m_method.Name = "CurrentRecording";

            // Create a place holder class and namespace.
            m_placeHolderClass = new CodeTypeDeclaration();
            // These names appear only in the generated wrapper, which the getters cut away; only
            // the body between the markers reaches callers of the non-Debug getters.
            m_placeHolderClass.Name = "MacroClass";
            m_placeHolderNamespace = new CodeNamespace();
            m_placeHolderNamespace.Name = "MacroNamespace";

            // Create a place holder compilation unit.
            m_placeHolderCompileUnit = new CodeCompileUnit();

            // Now add the members to the data structures.
            m_placeHolderClass.Members.Add(m_method);
            // The unit holds the method by reference, so statements added to m_method later appear
            // in every generation without rebuilding this tree.
            m_placeHolderNamespace.Types.Add(m_placeHolderClass);
            m_placeHolderCompileUnit.Namespaces.Add(m_placeHolderNamespace);

            // Create the code providers.
            m_cSharpProvider = new CSharpCodeProvider();
            m_vbProvider = new VBCodeProvider();
            // Default options indent with four spaces; the offsets the getters subtract before the
            // closing marker rely on that indent, so changing these options moves where the cut
            // lands.
            m_defaultOptions = new CodeGeneratorOptions();

            // Create the Complex code statement collectors
            int collections = 10;
            // -1 means no level is open and statements go straight into m_method; 0 to 9 index the
            // open top level.
            m_collectingStatements = -1;
            // Ten slots, so at most ten levels can be open at once, at indices 0 to 9.
            m_collectedStatements = new CodeStatementCollection[collections];
            for (int i = 0; i < collections; i++)
            {
                m_collectedStatements[i] = new CodeStatementCollection();
            }
            m_recordLineVBnetStatements = new CodeStatementCollection();
            m_recordLineCSharpStatements = new CodeStatementCollection();
            m_indexVBNet = new Dictionary<int, CodeSnippetStatement>();
            m_isSaveAllMacroType = false;
        }

        // Starts a new recording of a method.
        // Fails if a method is still recording; StopNewMethod must be called first.
        MacroBuilderResult_e IVstaMacroBuilder.StartNewMethod()
        {
            // A second start while recording leaves the current body and the variable registry
            // untouched.
            if (m_isRecording)
            {
                return MacroBuilderResult_e.AlreadyRecording;
            }

            m_isRecording = true;
            // Clearing the reused method drops the previous recording, including its markers and
            // any raw lines; the tagged-line lists are not cleared here.
            m_method.Statements.Clear();
            // Names declared in an earlier recording therefore no longer count as declared.
            MacroBuilderCore.m_declaredVariables.Clear();

            CodeCommentStatement start;

            // The opening marker becomes the first statement; the getters begin their cut right
            // after its text.
            if (MacroBuilderCore.AddComment("<VstaRecording>", out start))
            {
                MacroBuilderCore.AddCodeStatement(m_method, start);

                return MacroBuilderResult_e.Ok;
            }
            else
            {
                // If the marker cannot be made, the flag stays set, so StopNewMethod is still
                // needed before another start.
                return MacroBuilderResult_e.Failure;
            }
        }

        MacroBuilderResult_e IVstaMacroBuilder.PauseMethodRecording()
        {
            // While the flag is off, every Record call returns NotRecording and adds nothing.
            m_isRecording = false;

            return MacroBuilderResult_e.Ok;
        }

        MacroBuilderResult_e IVstaMacroBuilder.ResumeMethodRecording()
        {
            // Resume sets the flag without checking that a recording was started. While paused,
            // StopNewMethod returns NotRecording and adds no closing marker, so Resume has to come
            // before Stop.
            m_isRecording = true;

            return MacroBuilderResult_e.Ok;
        }

        MacroBuilderResult_e IVstaMacroBuilder.StopNewMethod()
        {
            if (m_isRecording)
            {
                m_isRecording = false;
                // The closing marker ends the body that the code getters cut out.
                m_method.Statements.Add(new CodeCommentStatement("</VstaRecording>"));
                return MacroBuilderResult_e.Ok;

            }
            else
            {
                return MacroBuilderResult_e.NotRecording;
            }
        }

        MacroBuilderResult_e IVstaMacroBuilder.IsRecording(out bool isRecording)
        {
            isRecording = m_isRecording;

            return MacroBuilderResult_e.Ok;
        }

        MacroBuilderResult_e IVstaMacroBuilder.RecordDeclaration(string newVariableName,
            string variableTypeName, bool initialize)
        {
            // This pattern holds for each Record method that follows. It returns NotRecording when
            // the flag is off and Failure when MacroBuilderCore refuses. Otherwise the statement
            // goes to m_method when no level is open, or to the top open level when one is.
            if (m_isRecording)
            {
                CodeVariableDeclarationStatement declaration;

                // This will fail if we've declared this variable already.
                if (MacroBuilderCore.DeclareVariable(newVariableName,
                    variableTypeName, initialize, out declaration))
                {
                    // A successful declaration with an empty name adds nothing but still reports
                    // Ok.
                    if (declaration.Name.Length > 0)
                    {
                        if (m_collectingStatements < 0)
                        {
                            MacroBuilderCore.AddCodeStatement(m_method, declaration);
                        }
                        else
                        {
                            m_collectedStatements[m_collectingStatements].Add(declaration);
                        }
                    }
                    return MacroBuilderResult_e.Ok;
                }
                else
                {
                    return MacroBuilderResult_e.Failure;
                }
            }
            else
            {
                return MacroBuilderResult_e.NotRecording;
            }
        }

        MacroBuilderResult_e IVstaMacroBuilder.RecordArrayDeclaration(string newVariableName,
            string variableTypeName, int size)
        {
            if (m_isRecording)
            {
                CodeStatement declaration;

                // This will fail if we've declared this variable already.
                if (MacroBuilderCore.DeclareArray(newVariableName, variableTypeName, size, out declaration))
                {
                    if (m_collectingStatements < 0)
                    {
                        MacroBuilderCore.AddCodeStatement(m_method, declaration);
                    }
                    else
                    {
                        m_collectedStatements[m_collectingStatements].Add(declaration);
                    }
                    return MacroBuilderResult_e.Ok;
                }
                else
                {
                    return MacroBuilderResult_e.Failure;
                }
            }
            else
            {
                return MacroBuilderResult_e.NotRecording;
            }
        }

        MacroBuilderResult_e IVstaMacroBuilder.RecordAssignVariable(string assignee,
            string castTo, string assignment)
        {
            if (m_isRecording)
            {
                CodeAssignStatement assignValues;

                if (MacroBuilderCore.AssignVariable(assignee, castTo, assignment, out assignValues))
                {
                    if (m_collectingStatements < 0)
                    {
                        MacroBuilderCore.AddCodeStatement(m_method, assignValues);
                    }
                    else
                    {
                        m_collectedStatements[m_collectingStatements].Add(assignValues);
                    }
                    return MacroBuilderResult_e.Ok;
                }
                else
                {
                    return MacroBuilderResult_e.Failure;
                }
            }
            else
            {
                return MacroBuilderResult_e.NotRecording;
            }
        }

        MacroBuilderResult_e IVstaMacroBuilder.RecordSetArrayAtIndex(string arrayName,
            int index, string data)
        {
            if (m_isRecording)
            {
                CodeAssignStatement setIndexValue;

                // The int and string index versions differ only in which
                // MacroBuilderCore.SetArrayAtIndex overload they reach.
                if (MacroBuilderCore.SetArrayAtIndex(arrayName, index, data, out setIndexValue))
                {
                    if (m_collectingStatements < 0)
                    {
                        MacroBuilderCore.AddCodeStatement(m_method, setIndexValue);
                    }
                    else
                    {
                        m_collectedStatements[m_collectingStatements].Add(setIndexValue);
                    }
                    return MacroBuilderResult_e.Ok;
                }
                else
                {
                    return MacroBuilderResult_e.Failure;
                }
            }
            else
            {
                return MacroBuilderResult_e.NotRecording;
            }
        }

        MacroBuilderResult_e IVstaMacroBuilder.RecordSetArrayAtIndexVariable(string arrayName,
            string index, string data)
        {
            if (m_isRecording)
            {
                CodeAssignStatement setIndexValue;

                // Here the index is text, such as a variable name, and is handed on as is.
                if (MacroBuilderCore.SetArrayAtIndex(arrayName, index, data, out setIndexValue))
                {
                    if (m_collectingStatements < 0)
                    {
                        MacroBuilderCore.AddCodeStatement(m_method, setIndexValue);
                    }
                    else
                    {
                        m_collectedStatements[m_collectingStatements].Add(setIndexValue);
                    }
                    return MacroBuilderResult_e.Ok;
                }
                else
                {
                    return MacroBuilderResult_e.Failure;
                }
            }
            else
            {
                return MacroBuilderResult_e.NotRecording;
            }
        }

        MacroBuilderResult_e IVstaMacroBuilder.RecordSetArrayAtIndexFromArrayAtIndex(
            string leftArrayName, int leftIndex, string rightArrayName, int rightIndex)
        {
            if (m_isRecording)
            {
                CodeAssignStatement setIndexValue;

                if (MacroBuilderCore.SetArrayAtIndexFromArrayAtIndex(leftArrayName,
                    leftIndex, rightArrayName, rightIndex, out setIndexValue))
                {
                    if (m_collectingStatements < 0)
                    {
                        MacroBuilderCore.AddCodeStatement(m_method, setIndexValue);
                    }
                    else
                    {
                        m_collectedStatements[m_collectingStatements].Add(setIndexValue);
                    }
                    return MacroBuilderResult_e.Ok;
                }
                else
                {
                    return MacroBuilderResult_e.Failure;
                }
            }
            else
            {
                return MacroBuilderResult_e.NotRecording;
            }
        }

        MacroBuilderResult_e IVstaMacroBuilder.RecordSetArrayAtIndexFromArrayAtIndexVariable(
            string leftArrayName, string leftIndex, string rightArrayName, string rightIndex)
        {
            if (m_isRecording)
            {
                CodeAssignStatement setIndexValue;

                // Both indices are text here, passed to the string overload of
                // SetArrayAtIndexFromArrayAtIndex.
                if (MacroBuilderCore.SetArrayAtIndexFromArrayAtIndex(leftArrayName,
                    leftIndex, rightArrayName, rightIndex, out setIndexValue))
                {
                    if (m_collectingStatements < 0)
                    {
                        MacroBuilderCore.AddCodeStatement(m_method, setIndexValue);
                    }
                    else
                    {
                        m_collectedStatements[m_collectingStatements].Add(setIndexValue);
                    }
                    return MacroBuilderResult_e.Ok;
                }
                else
                {
                    return MacroBuilderResult_e.Failure;
                }
            }
            else
            {
                return MacroBuilderResult_e.NotRecording;
            }
        }

        MacroBuilderResult_e IVstaMacroBuilder.RecordSetNull(string assignee)
        {
            if (m_isRecording)
            {
                CodeAssignStatement setNull;

                if (MacroBuilderCore.SetNull(assignee, out setNull))
                {
                    if (m_collectingStatements < 0)
                    {
                        MacroBuilderCore.AddCodeStatement(m_method, setNull);
                    }
                    else
                    {
                        m_collectedStatements[m_collectingStatements].Add(setNull);
                    }
                    return MacroBuilderResult_e.Ok;
                }
                else
                {
                    return MacroBuilderResult_e.Failure;
                }
            }
            else
            {
                return MacroBuilderResult_e.NotRecording;
            }
        }

        /// <summary>
        /// Splits on every '.', so "doc.Ext.Sel" gives three parts and a name without a dot gives
        /// one; empty segments are kept, so "a..b" gives "a", "" and "b".
        /// </summary>
        private string[] objectChainSplitter(string objectChain)
        {
            char[] cSplitter = ".".ToCharArray();
            return objectChain.Split(cSplitter);
        }

        MacroBuilderResult_e IVstaMacroBuilder.RecordPropertySet(string data,
            string objectChain, string castTo)
        {
            if (m_isRecording)
            {
                // Can't assign to empty object
                if (objectChain == null || objectChain.Length == 0)
                {
                    return MacroBuilderResult_e.Failure;
                }

                // Can't assign to null data type
                if (castTo == null)
                {
                    return MacroBuilderResult_e.Failure;
                }

                string[] objects = objectChainSplitter(objectChain);

                // Must be at least 2
                // Base object name and one Property chain.
                if (objects == null || objects.Length < 2)
                {
                    return MacroBuilderResult_e.Failure;
                }

                CodeAssignStatement setData;

                if (MacroBuilderCore.SetChainProperty(data, castTo, out setData, objects))
                {
                    if (m_collectingStatements < 0)
                    {
                        MacroBuilderCore.AddCodeStatement(m_method, setData);
                    }
                    else
                    {
                        m_collectedStatements[m_collectingStatements].Add(setData);
                    }
                    return MacroBuilderResult_e.Ok;
                }
                else
                {
                    return MacroBuilderResult_e.Failure;
                }
            }
            else
            {
                return MacroBuilderResult_e.NotRecording;
            }
        }

        MacroBuilderResult_e IVstaMacroBuilder.RecordAssignFromProperty(string assignee,
            string castTo, string objectChain)
        {
            if (m_isRecording)
            {
                // Only the chain is checked here; a null castTo is passed on to MacroBuilderCore
                // as is.
                if (objectChain == null || objectChain.Length == 0)
                {
                    return MacroBuilderResult_e.Failure;
                }

                string[] objects = objectChainSplitter(objectChain);

                //Must be at least 2
                //Base object name and one Property chain.
                if (objects == null || objects.Length < 2)
                {
                    return MacroBuilderResult_e.Failure;
                }

                CodeAssignStatement setData;
                if (MacroBuilderCore.AssignFromChainProperty(assignee, castTo, out setData, objects))
                {
                    if (m_collectingStatements < 0)
                    {
                        MacroBuilderCore.AddCodeStatement(m_method, setData);
                    }
                    else
                    {
                        m_collectedStatements[m_collectingStatements].Add(setData);
                    }
                    return MacroBuilderResult_e.Ok;
                }
                else
                {
                    return MacroBuilderResult_e.Failure;
                }
            }
            else
            {
                return MacroBuilderResult_e.NotRecording;
            }
        }

        MacroBuilderResult_e IVstaMacroBuilder.RecordMethodCall(string assignee,
            string objectChain, string methodName, string castTo, string argumementList)
        {
            if (m_isRecording)
            {
                if (objectChain == null || objectChain.Length == 0)
                {
                    return MacroBuilderResult_e.Failure;
                }

                string[] objects = objectChainSplitter(objectChain);

                //Must be at least 1
                //Base object name
                if (objects == null || objects.Length < 1)
                {
                    return MacroBuilderResult_e.Failure;
                }

                CodeStatement methodCall;
                if (MacroBuilderCore.ChainPropertyMethodCall(assignee, methodName, argumementList, castTo, out methodCall, objects))
                {
                    if (m_collectingStatements < 0)
                    {
                        MacroBuilderCore.AddCodeStatement(m_method, methodCall);
                    }
                    else
                    {
                        m_collectedStatements[m_collectingStatements].Add(methodCall);
                    }
                    return MacroBuilderResult_e.Ok;
                }
                else
                {
                    return MacroBuilderResult_e.Failure;
                }
            }
            else
            {
                return MacroBuilderResult_e.NotRecording;
            }
        }

        MacroBuilderResult_e IVstaMacroBuilder.RecordComment(string commentText)
        {
            if (m_isRecording)
            {
                CodeCommentStatement comment;

                if (MacroBuilderCore.AddComment(commentText, out comment))
                {
                    if (m_collectingStatements < 0)
                    {
                        MacroBuilderCore.AddCodeStatement(m_method, comment);
                    }
                    else
                    {
                        m_collectedStatements[m_collectingStatements].Add(comment);
                    }
                    return MacroBuilderResult_e.Ok;
                }
                else
                {
                    return MacroBuilderResult_e.Failure;
                }
            }
            else
            {
                return MacroBuilderResult_e.NotRecording;
            }
        }

        MacroBuilderResult_e IVstaMacroBuilder.RecordReassignActiveDocument(int docType)
        {
            if (m_isRecording)
            {
                // m_method is passed directly, so whatever this adds ignores any open collection
                // level; what docType produces is decided by MacroBuilderCore.
                if (MacroBuilderCore.DefaultReassignToActiveDoc(m_method, docType))
                {
                    return MacroBuilderResult_e.Ok;
                }
                else
                {
                    return MacroBuilderResult_e.Failure;
                }
            }
            else
            {
                return MacroBuilderResult_e.NotRecording;
            }
        }

        /// <summary>
        /// Generates the full VB text, then returns only what lies between the two markers.
        /// </summary>
        MacroBuilderResult_e IVstaMacroBuilder.GetVisualBasicCodeStatements(out string codeText)
        {
            try
            {
                ((IVstaMacroBuilder)this).DebugGetVisualBasicCode(out codeText);

                // get code inside <VstaRecording> and </VstaRecording>
                int iStart = codeText.IndexOf("<VstaRecording>") + "<VstaRecording>".Length;
                // In VB, the closing marker's line starts with CRLF, twelve spaces of indent and
                // an apostrophe, which is 15 characters. That equals the opening marker's length
                // subtracted here, so iEnd lands on the end of the last recorded line.
                int iEnd = codeText.IndexOf("</VstaRecording>") - "<VstaRecording>".Length;
                // If either marker is missing, IndexOf gives -1, the length goes negative and
                // Substring throws, which the catch turns into Failure; calling before
                // StopNewMethod does this. An empty body gives iEnd equal to iStart and an empty
                // string.
                string sCode = codeText.Substring(iStart, iEnd - iStart);

                // output trimmed code
                codeText = sCode + Environment.NewLine;

                return MacroBuilderResult_e.Ok;
            }
            catch
            {
                // Any exception ends here, including a failed Debug call that left codeText empty,
                // since that makes Substring throw as well.
                SU_ASSERTcs.RAISE("SVM",
                    "Cannot get VB.NET code text.",
                    false);

                codeText = "";

                // A failure also ends save-all mode.
                m_isSaveAllMacroType = false;

                return MacroBuilderResult_e.Failure;
            }
            finally
            {
                // Clearing makes this getter the end of a getter cycle. VB-tagged lines now stay
                // in m_method untagged, and C#-tagged lines stay removed.
                m_recordLineCSharpStatements.Clear();
                m_recordLineVBnetStatements.Clear();
                m_indexVBNet.Clear();
            }
        }

        MacroBuilderResult_e IVstaMacroBuilder.GetCSharpCodeStatements(out string codeText)
        {
            try
            {
                ((IVstaMacroBuilder)this).DebugGetCSharpCode(out codeText);

                // get code inside <VstaRecording> and </VstaRecording>
                int iStart = codeText.IndexOf("<VstaRecording>") + "<VstaRecording>".Length;
                // The closing marker is 16 characters, and one more makes 17. With four-space
                // indent, the closing line starts with CRLF, twelve spaces and "// ", which is
                // exactly 17 characters, so iEnd is the end of the last recorded statement. An
                // empty body puts iEnd at iStart.
                int iEnd = codeText.IndexOf("</VstaRecording>") - "</VstaRecording>".Length - 1;
                string sCode = codeText.Substring(iStart, iEnd - iStart);

                // output trimmed code
                codeText = sCode + Environment.NewLine;

                return MacroBuilderResult_e.Ok;
            }
            catch
            {
                SU_ASSERTcs.RAISE("SVM",
                    "Cannot get CSharp code text.",
                    false);

                codeText = "";

                m_isSaveAllMacroType = false;

                return MacroBuilderResult_e.Failure;
            }
            finally
            {
                // In save-all mode the lists survive, so a VB getter called afterwards can
                // reinsert the VB lines hidden here. Otherwise tagging ends now and those lines
                // stay out of m_method.
                if (!m_isSaveAllMacroType)
                {
                    m_recordLineCSharpStatements.Clear();
                    m_recordLineVBnetStatements.Clear();
                    m_indexVBNet.Clear();
                }
            }
        }

        /// <summary>
        /// Generates the full VB text after restoring VB lines hidden by an earlier C# generation
        /// and hiding C#-tagged lines.
        /// </summary>
        MacroBuilderResult_e IVstaMacroBuilder.DebugGetVisualBasicCode(out string codeText)
        {
            try
            {
                //If we contain part of the code already converted which is out of our control, we need to put back in the index we kept before.
                if (m_indexVBNet.Count > 0)
                {
                    foreach (var valuepair in m_indexVBNet)
                    {
                        // IndexOf gives -1 for a line no longer in the method, so each removed
                        // line is inserted at its saved index. When entries come out in ascending
                        // order, each lands where it was: from A,B,C,V1,D,V2, the lines V1 at 3
                        // and V2 at 5 come back to 3 and 5.
                        if (valuepair.Key != m_method.Statements.IndexOf(valuepair.Value))
                        {
                            m_method.Statements.Insert(valuepair.Key, valuepair.Value);
                        }
                    }
                    // The saved positions are used once; after this the VB lines are ordinary
                    // statements of m_method.
                    m_indexVBNet.Clear();
                }

                //If we contain part of the code already converted which is out of our control, we need to remove it before running this method.
                if (m_recordLineCSharpStatements.Count > 0)
                {
                    // C#-tagged lines are removed without saving their positions, so they stay out
                    // of m_method after this call.
                    for (int i = 0; i < m_recordLineCSharpStatements.Count; i++)
                    {
                        CodeSnippetStatement valuePair = m_recordLineCSharpStatements[i] as CodeSnippetStatement;
                        if (valuePair != null && m_method.Statements.Contains(valuePair))
                            m_method.Statements.Remove(valuePair);
                    }
                }

                StringBuilder stringBuilder = new StringBuilder();
                StringWriter stringWriter = new StringWriter(stringBuilder);
                // The getters' cut counts Windows line ends, so the code is written with CRLF.
                stringWriter.NewLine = "\r\n";
                m_vbProvider.GenerateCodeFromCompileUnit(m_placeHolderCompileUnit,
                    stringWriter, m_defaultOptions);
                codeText = stringBuilder.ToString();
                return MacroBuilderResult_e.Ok;
            }
            catch
            {
                codeText = "";
                return MacroBuilderResult_e.Failure;
            }
        }

        /// <summary>
        /// Generates the full C# text after taking out the VB-tagged lines.
        /// </summary>
        MacroBuilderResult_e IVstaMacroBuilder.DebugGetCSharpCode(out string codeText)
        {
            try
            {
                //When user want to change the format together with the code, they would like to call some methods to construct VBnet format string for last some tiny translation work. But C# code generate dll wouldn't realize this adjustment.
                //So what we need to do is "Blind" the VBnet string, and avoid the VBnet adjustment, then convert the rest of the code.
                if (m_recordLineVBnetStatements.Count > 0)
                {
                    // Indices are read in a first pass over the unchanged method and removals
                    // happen in a second, so each saved index refers to the order before any
                    // removal, which the VB side's reinsertion needs.
                    m_indexVBNet.Clear();
                    for (int i = 0; i < m_recordLineVBnetStatements.Count; i++)
                    {
                        CodeSnippetStatement valuePair = m_recordLineVBnetStatements[i] as CodeSnippetStatement;
                        if (valuePair != null && m_method.Statements.Contains(valuePair))
                        {
                            int index = m_method.Statements.IndexOf(valuePair);
                            m_indexVBNet.Add(index, valuePair);
                        }
                    }
                    for (int i = 0; i < m_recordLineVBnetStatements.Count; i++)
                    {
                        CodeSnippetStatement valuePair = m_recordLineVBnetStatements[i] as CodeSnippetStatement;
                        if (valuePair != null && m_method.Statements.Contains(valuePair))
                            m_method.Statements.Remove(valuePair);
                    }
                }
                StringBuilder stringBuilder = new StringBuilder();
                StringWriter stringWriter = new StringWriter(stringBuilder);
                // The getters' cut counts Windows line ends, so the code is written with CRLF.
                stringWriter.NewLine = "\r\n";
                m_cSharpProvider.GenerateCodeFromCompileUnit(m_placeHolderCompileUnit,
                    stringWriter, m_defaultOptions);
                codeText = stringBuilder.ToString();
                return MacroBuilderResult_e.Ok;
            }
            catch
            {
                codeText = "";
                return MacroBuilderResult_e.Failure;
            }
        }

        MacroBuilderResult_e IVstaMacroBuilder.CollectStatements()
        {
            if (m_isRecording)
            {
                // The first call moves the index from -1 to 0.
                ++m_collectingStatements;

                return MacroBuilderResult_e.Ok;
            }

            return MacroBuilderResult_e.NotRecording;
        }

        MacroBuilderResult_e IVstaMacroBuilder.RecordForLoop(string assignee, string startVal,
            string endVal, string incrDecrVal, bool incrementing)
        {
            if (m_isRecording == false)
            {
                return MacroBuilderResult_e.NotRecording;
            }

            // A loop needs one open level as its body. That level is copied, emptied and closed
            // before the loop is built, and the loop then goes into the level below or into
            // m_method.
            if (m_collectingStatements <= -1)
            {
                return MacroBuilderResult_e.Failure;
            }

            CodeStatement[] statements =
                new CodeStatement[m_collectedStatements[m_collectingStatements].Count];
            m_collectedStatements[m_collectingStatements].CopyTo(statements, 0);
            m_collectedStatements[m_collectingStatements].Clear();
            // For example, with two open levels (index 1), the body comes from level 1 and the
            // finished loop is added to level 0, nesting it inside whatever block later closes
            // level 0.
            --m_collectingStatements;

            CodeIterationStatement forloop;

            if (MacroBuilderCore.ForLoop(assignee, startVal, endVal, incrDecrVal,
                incrementing, statements, out forloop))
            {
                if (m_collectingStatements < 0)
                {
                    MacroBuilderCore.AddCodeStatement(m_method, forloop);
                }
                else
                {
                    m_collectedStatements[m_collectingStatements].Add(forloop);
                }
                return MacroBuilderResult_e.Ok;
            }
            else
            {
                return MacroBuilderResult_e.Failure;
            }
        }

        MacroBuilderResult_e IVstaMacroBuilder.RecordIfNotObjectNullCheckBlock(string lhs)
        {
            if (m_isRecording == false)
            {
                return MacroBuilderResult_e.NotRecording;
            }

            // As with the loop, one open level becomes the body of the null check.
            if (m_collectingStatements <= -1)
            {
                return MacroBuilderResult_e.Failure;
            }

            CodeStatement[] statements =
                new CodeStatement[m_collectedStatements[m_collectingStatements].Count];
            m_collectedStatements[m_collectingStatements].CopyTo(statements, 0);
            m_collectedStatements[m_collectingStatements].Clear();
            --m_collectingStatements;

            CodeConditionStatement ifblock;

            if (MacroBuilderCore.IfNotObjectNullCheckBlock(lhs, statements, out ifblock))
            {
                if (m_collectingStatements < 0)
                {
                    MacroBuilderCore.AddCodeStatement(m_method, ifblock);
                }
                else
                {
                    m_collectedStatements[m_collectingStatements].Add(ifblock);
                }
                return MacroBuilderResult_e.Ok;
            }
            else
            {
                return MacroBuilderResult_e.Failure;
            }
        }

        MacroBuilderResult_e IVstaMacroBuilder.RecordIfBlock(string lhs, int comparison, string rhs)
        {
            if (m_isRecording == false)
            {
                return MacroBuilderResult_e.NotRecording;
            }

            if (m_collectingStatements <= -1)
            {
                return MacroBuilderResult_e.Failure;
            }

            // Store the statements collected while in this if-block
            CodeStatement[] statements =
                new CodeStatement[m_collectedStatements[m_collectingStatements].Count];
            m_collectedStatements[m_collectingStatements].CopyTo(statements, 0);
            m_collectedStatements[m_collectingStatements].Clear();
            --m_collectingStatements;

            // Determine the actual CodeBinaryOperatorType that should be used
            CodeBinaryOperatorType comparisonType;
            // Equal and NotEqual map to the identity operators rather than the value-equality
            // ones, which the C# generator writes as == and !=.
            switch (comparison)
            {
                // CompareResult.Greater
                case 1:
                    {
                        comparisonType = CodeBinaryOperatorType.GreaterThan;
                        break;
                    }

                // CompareResult.Greater_AND_EQUAL
                case 2:
                    {
                        comparisonType = CodeBinaryOperatorType.GreaterThanOrEqual;
                        break;
                    }

                // CompareResult.Less
                case 3:
                    {
                        comparisonType = CodeBinaryOperatorType.LessThan;
                        break;
                    }

                // CompareResult.Less_AND_EQUAL
                case 4:
                    {
                        comparisonType = CodeBinaryOperatorType.LessThanOrEqual;
                        break;
                    }

                // CompareResult.Equal
                case 5:
                    {
                        comparisonType = CodeBinaryOperatorType.IdentityEquality;
                        break;
                    }

                // CompareResult.NotEqual
                case 6:
                    {
                        comparisonType = CodeBinaryOperatorType.IdentityInequality;
                        break;
                    }

                default:
                    {
                        return MacroBuilderResult_e.Failure;
                    }
            }

            CodeConditionStatement ifblock;

            if (MacroBuilderCore.IfBlock(lhs, comparisonType, rhs, statements, out ifblock))
            {
                if (m_collectingStatements < 0)
                {
                    MacroBuilderCore.AddCodeStatement(m_method, ifblock);
                }
                else
                {
                    m_collectedStatements[m_collectingStatements].Add(ifblock);
                }
                return MacroBuilderResult_e.Ok;
            }
            else
            {
                return MacroBuilderResult_e.Failure;
            }
        }

        MacroBuilderResult_e IVstaMacroBuilder.RecordIfElseBlock(string lhs,
            int comparison, string rhs)
        {
            if (m_isRecording == false)
            {
                return MacroBuilderResult_e.NotRecording;
            }

            // An if-else needs two open levels, so the index must be at least 1.
            if (m_collectingStatements <= 0)
            {
                return MacroBuilderResult_e.Failure;
            }

            // Store the statements collected while in this if-block
            CodeStatement[] ifStatements =
                new CodeStatement[m_collectedStatements[m_collectingStatements].Count];
            m_collectedStatements[m_collectingStatements].CopyTo(ifStatements, 0);
            m_collectedStatements[m_collectingStatements].Clear();
            // With exactly two levels, level 1 supplies the if branch and level 0 the else branch,
            // and the finished block then goes straight into m_method. So the else statements are
            // recorded after the first CollectStatements and the if statements after the second.
            --m_collectingStatements;

            // Store the statements collected while in this else-block
            CodeStatement[] elseStatements =
                new CodeStatement[m_collectedStatements[m_collectingStatements].Count];
            m_collectedStatements[m_collectingStatements].CopyTo(elseStatements, 0);
            m_collectedStatements[m_collectingStatements].Clear();
            --m_collectingStatements;

            // Determine the actual CodeBinaryOperatorType that should be used
            CodeBinaryOperatorType comparisonType;
            switch (comparison)
            {
                // CompareResult.Greater
                case 1:
                    {
                        comparisonType = CodeBinaryOperatorType.GreaterThan;
                        break;
                    }

                // CompareResult.Greater_AND_EQUAL
                case 2:
                    {
                        comparisonType = CodeBinaryOperatorType.GreaterThanOrEqual;
                        break;
                    }

                // CompareResult.Less
                case 3:
                    {
                        comparisonType = CodeBinaryOperatorType.LessThan;
                        break;
                    }

                // CompareResult.Less_AND_EQUAL
                case 4:
                    {
                        comparisonType = CodeBinaryOperatorType.LessThanOrEqual;
                        break;
                    }

                // CompareResult.Equal
                case 5:
                    {
                        comparisonType = CodeBinaryOperatorType.IdentityEquality;
                        break;
                    }

                // CompareResult.NotEqual
                case 6:
                    {
                        comparisonType = CodeBinaryOperatorType.IdentityInequality;
                        break;
                    }

                default:
                    return MacroBuilderResult_e.Failure;
            }

            CodeConditionStatement ifelseblock;
            // The finished block is placed like the others: into m_method when no level remains
            // open, or into the level below otherwise.
            if (MacroBuilderCore.IfElseBlock(lhs, comparisonType, rhs, ifStatements,
                elseStatements, out ifelseblock))
            {
                if (m_collectingStatements < 0)
                {
                    MacroBuilderCore.AddCodeStatement(m_method, ifelseblock);
                }
                else
                {
                    m_collectedStatements[m_collectingStatements].Add(ifelseblock);
                }
                return MacroBuilderResult_e.Ok;
            }
            else
            {
                return MacroBuilderResult_e.Failure;
            }
        }

        MacroBuilderResult_e IVstaMacroBuilder.RecordLineVSTA(string lineIn, int whichOption)
        {
            if (m_isRecording == false)
            {
                return MacroBuilderResult_e.NotRecording;
            }
            else
            {
                // An empty line returns Failure; a null lineIn throws from Length instead of
                // returning a result.
                if (lineIn.Length == 0)
                {
                    return MacroBuilderResult_e.Failure;
                }
                else
                {
                    CodeSnippetStatement line = new CodeSnippetStatement(lineIn);

                    // Raw lines go straight into m_method even while a collection level is open,
                    // so they are never wrapped inside a loop or if block.
                    m_method.Statements.Add(line);

                    // Option 0 tags the line as VB and option 1 as C#; any other value leaves it
                    // untagged, so it stays in both languages' output.
                    if (whichOption == 0)
                    {
                        m_recordLineVBnetStatements.Add(line);
                    }
                    else if (1 == whichOption)
                    {
                        m_recordLineCSharpStatements.Add(line);
                    }

                    return MacroBuilderResult_e.Ok;
                }
            }
        }

        /// <summary>
        /// A plain flag with no side effects of its own; GetCSharpCodeStatements reads it, and both
        /// getters reset it when they fail.
        /// </summary>
        bool IVstaMacroBuilder.IsSavedAllMacroType
        {
            set
            {
                m_isSaveAllMacroType = value;
            }
            get
            {
                return m_isSaveAllMacroType;
            }
        }
    }
}
