using System;
using System.CodeDom;
using System.Collections.Specialized;
using System.Globalization;
using System.Text.RegularExpressions;

namespace SolidWorks
{
    /// <summary>
    /// Core Macro Builder and Utility functions for generating macros for SolidWorks
    /// </summary>
    internal static class MacroBuilderCore
    {
        /// <summary>
        /// These type names go into the generated code as plain strings, so they must match the
        /// host object model's interface names exactly.
        /// </summary>
        public static readonly string lanroLioOriginalTypeName = "LanroLio";
        public static readonly string modelDoc2OriginalTypeName = "ModelDoc2";
        public static readonly string partDocOriginalTypeName = "PartDoc";
        public static readonly string drawingDocOriginalTypeName = "DrawingDoc";
        public static readonly string assemblyDocOriginalTypeName = "AssemblyDoc";
        public static readonly string selMgrOriginalTypeName = "SelectionMgr";

        /// <summary>
        /// The reassignment and active-document helpers refer to these variable names. The
        /// generated macro must declare variables with the same names for its references to
        /// resolve.
        /// </summary>
        public static readonly string swAppVariableName = "swApp";
        public static readonly string swDocVariableName = "swDoc";
        public static readonly string swPartVariableName = "swPart";
        public static readonly string swAssemblyVariableName = "swAssembly";
        public static readonly string swDrawingVariableName = "swDrawing";
        public static readonly string swSelMgrVariableName = "swSelMgr";
        public static readonly string swLongStatusVariableName = "longstatus";
        public static readonly string swLongWarningVariableName = "longwarnings";
        public static readonly string swBoolStatusVariableName = "boolstatus";

        private static readonly CodeVariableReferenceExpression swAppRef =
            new CodeVariableReferenceExpression(swAppVariableName);

        private static readonly CodeVariableReferenceExpression swDocRef =
            new CodeVariableReferenceExpression(swDocVariableName);

        private static readonly CodeVariableReferenceExpression swPartRef =
            new CodeVariableReferenceExpression(swPartVariableName);

        private static readonly CodeVariableReferenceExpression swAssemblyRef =
            new CodeVariableReferenceExpression(swAssemblyVariableName);

        private static readonly CodeVariableReferenceExpression swDrawingRef =
            new CodeVariableReferenceExpression(swDrawingVariableName);

        private static readonly CodeVariableReferenceExpression swSelMgrRef =
            new CodeVariableReferenceExpression(swSelMgrVariableName);

        private static readonly CodeVariableReferenceExpression swLongStatusRef =
            new CodeVariableReferenceExpression(swLongStatusVariableName);

        private static readonly CodeVariableReferenceExpression swLongWarningRef =
            new CodeVariableReferenceExpression(swLongWarningVariableName);

        private static readonly CodeVariableReferenceExpression swBoolStatusRef =
            new CodeVariableReferenceExpression(swBoolStatusVariableName);

        #region Declaration Variables

        /// <summary>
        /// Shared static state. Every name declared through DeclareVariable or DeclareArray is
        /// recorded here for the life of the process, across all generated methods. A name declared
        /// in one method is treated as already declared in every later one.
        /// </summary>
        internal static StringCollection m_declaredVariables = new StringCollection();

        /// <summary>
        /// These templates are only read for their Type and Name, to build casts and references.
        /// They are never added to a method themselves.
        /// </summary>
        private static readonly CodeVariableDeclarationStatement swApplication_ds =
            new CodeVariableDeclarationStatement(lanroLioOriginalTypeName, swAppVariableName,
                new CodePrimitiveExpression(null));

        private static readonly CodeVariableDeclarationStatement swDoc_ds =
            new CodeVariableDeclarationStatement(modelDoc2OriginalTypeName, swDocVariableName,
                new CodePrimitiveExpression(null));

        private static readonly CodeVariableDeclarationStatement swPart_ds =
            new CodeVariableDeclarationStatement(partDocOriginalTypeName, swPartVariableName,
                new CodePrimitiveExpression(null));

        private static readonly CodeVariableDeclarationStatement swAssembly_ds =
            new CodeVariableDeclarationStatement(assemblyDocOriginalTypeName, swAssemblyVariableName,
                new CodePrimitiveExpression(null));

        private static readonly CodeVariableDeclarationStatement swDrawing_ds =
            new CodeVariableDeclarationStatement(drawingDocOriginalTypeName, swDrawingVariableName,
                new CodePrimitiveExpression(null));

        private static readonly CodeVariableDeclarationStatement swSelMgr_ds =
            new CodeVariableDeclarationStatement(selMgrOriginalTypeName, swSelMgrVariableName,
                new CodePrimitiveExpression(null));

        private static readonly CodeVariableDeclarationStatement swLongStatus_ds =
            new CodeVariableDeclarationStatement(typeof(int), swLongStatusVariableName, new CodePrimitiveExpression(0));

        private static readonly CodeVariableDeclarationStatement swLongWarnings_ds =
            new CodeVariableDeclarationStatement(typeof(int), swLongWarningVariableName, new CodePrimitiveExpression(0));

        private static readonly CodeVariableDeclarationStatement swBoolStatus_ds =
            new CodeVariableDeclarationStatement(typeof(bool), swBoolStatusVariableName, new CodePrimitiveExpression(false));

        #endregion

        #region Generic Macro Codegen

        /// <summary>
        /// Placeholder for adding "standard" SolidWorks preamble code to the method.
        /// Currently adds nothing.
        /// </summary>
        /// <param name="methodToAppendTo">Method to add the generically added SolidWorks code to</param>
        /// <returns>Always false</returns>
        public static bool AddSolidWorksPreambleCode(CodeMemberMethod methodToAppendTo)
        {
            // CreateNewEmptyMacroMethod calls this. Because it adds nothing, a new method starts
            // with no statements.
            return false;
        }

        /// <summary>
        /// Adds a comment to the method.
        /// </summary>
        /// <param name="commentText">Text to display in the comment</param>
        /// <param name="toAppend">CodeCommentStatement toAppend. New comment is placed in this</param>
        /// <returns>True if successful, false otherwise</returns>
        public static bool AddComment(string commentText, out CodeCommentStatement toAppend)
        {
            bool bSuccess = false;
            // The statement is created even on failure, so the out value is never null. With null
            // text its Comment is left unset, and the caller must check the return value before
            // adding it.
            toAppend = new CodeCommentStatement();
            if (commentText != null)
            {
                toAppend.Comment = new CodeComment(commentText);
                bSuccess = true;
            }

            return bSuccess;
        }

        /// <summary>
        /// Sets a model to active doc. Use SetModelToPart,SetModelToDrawing, or SetModelToAssembly if
        /// you need to retrieve these specific pointers. Don't use this method if you need them, this is for when
        /// you don't think you need them.
        /// </summary>
        /// <param name="toAppend">Output variable holding the code statement to be added</param>
        /// <returns>True if successful</returns>
        public static bool SetModelToActiveDoc(out CodeAssignStatement toAppend)
        {
            toAppend = new CodeAssignStatement();
            toAppend.Left = new CodeVariableReferenceExpression(swDocVariableName);
            // This uses the IActiveDoc2 property, while DefaultReassignToActiveDoc casts the
            // ActiveDoc property. The two helpers produce different member accesses.
            toAppend.Right = new CodePropertyReferenceExpression(
                new CodeVariableReferenceExpression(swAppVariableName),
                "IActiveDoc2");

            return true;
        }

        /// <summary>
        /// Creates a new empty macro method.
        /// </summary>
        /// <param name="name">The name of the new method</param>
        /// <returns>The newly created code method</returns>
        public static CodeMemberMethod CreateNewEmptyMacroMethod(String name)
        {
            CodeMemberMethod method = new CodeMemberMethod();
            method.Name = name;
            AddSolidWorksPreambleCode(method);
            return method;
        }

        /// <summary>
        /// Adds the default code to the method to reinitialize the swDoc and part/assembly/drawing variables from the active doc.
        /// </summary>
        /// <param name="methodToAppendTo">The method to append the reassignment code to</param>
        /// <param name="docType">The type of SolidWorks document to reassign to: 1-Parts, 2-Assemblies, 3-draw</param>
        /// <returns>True if successful, false otherwise</returns>
        public static bool DefaultReassignToActiveDoc(CodeMemberMethod methodToAppendTo, int docType)
        {
            // A null method adds nothing. A docType outside 1 to 3 also adds nothing, not even the
            // comment.
            if (methodToAppendTo == null)
            {
                return false;
            }

            // Document types are (1-Parts, 2-Assemblies, 3-draw)
            if (docType >= 1 &&
                docType <= 3)
            {
                methodToAppendTo.Statements.Add(new CodeCommentStatement(
                    "Reassign the the ModelDoc2 and specific document type to the active document."));


                // Generate the casts and assignment statements
                CodeCastExpression partCast = new CodeCastExpression(swPart_ds.Type.BaseType,
                    new CodeVariableReferenceExpression(swDoc_ds.Name));

                CodeCastExpression assemblyCast = new CodeCastExpression(swAssembly_ds.Type.BaseType,
                    new CodeVariableReferenceExpression(swDoc_ds.Name));

                CodeCastExpression drawingCast = new CodeCastExpression(swDrawing_ds.Type.BaseType,
                    new CodeVariableReferenceExpression(swDoc_ds.Name));

                // Option Implicit Safe, returns null if not found.
                CodeCastExpression activeDocExpress =
                    new CodeCastExpression(swDoc_ds.Type.BaseType,
                    new CodeVariableReferenceExpression(swAppVariableName + ".ActiveDoc"));

                // swDoc = (ModelDoc2)swApp.ActiveDoc
                methodToAppendTo.Statements.Add(
                    new CodeAssignStatement(
                    new CodeVariableReferenceExpression(swDoc_ds.Name),
                    activeDocExpress));

                // Assign the known document type to that variable.
                if (docType == 1)
                {
                    methodToAppendTo.Statements.Add(
                        new CodeAssignStatement(
                        new CodeVariableReferenceExpression(swPart_ds.Name),
                        partCast));
                }
                else if (docType == 2)
                {
                    methodToAppendTo.Statements.Add(
                        new CodeAssignStatement(
                        new CodeVariableReferenceExpression(swAssembly_ds.Name),
                        assemblyCast));
                }
                else
                {
                    // Any docType that reaches here is 3, since the range check has already ruled
                    // out everything else.
                    methodToAppendTo.Statements.Add(
                        new CodeAssignStatement(
                        new CodeVariableReferenceExpression(swDrawing_ds.Name),
                        drawingCast));
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets a variable/property/object to null
        /// </summary>
        /// <param name="toAssignTo">The variable/property/object to set to null.</param>
        /// <param name="assignToNull">The output CodeAssignStatement holding the statement to add to a method to accomplish this function.</param>
        /// <returns>True if successful, false otherwise</returns>
        public static bool SetNull(String toAssignTo, out CodeAssignStatement assignToNull)
        {
            bool bSuccess = false;
            assignToNull = new CodeAssignStatement();
            if (!String.IsNullOrEmpty(toAssignTo))
            {
                assignToNull.Left = new CodeVariableReferenceExpression(toAssignTo);
                assignToNull.Right = new CodePrimitiveExpression(null);
                bSuccess = true;
            }
            return bSuccess;
        }

        /// <summary>
        /// To assign one variable to another
        /// </summary>
        /// <param name="assignee">The name of the variable to assign from</param>
        /// <param name="castTo">The new type of the assignee variable (e.g. long/ bool/ object/ string</param>
        /// <param name="assignment">The name of the variable we are assigning to assignee</param>
        /// <param name="statement">Output variable to hold the statement to be added to the method</param>
        /// <returns>True if successful, false otherwise</returns>
        public static bool AssignVariable(String assignee, String castTo, String assignment,
            out CodeAssignStatement statement)
        {
            bool bSuccess = false;
            statement = new CodeAssignStatement();
            if (!String.IsNullOrEmpty(assignee) && !String.IsNullOrEmpty(assignment))
            {

                CodeVariableReferenceExpression assigneeExpression = new CodeVariableReferenceExpression(assignee);
                CodeExpression assignmentExpression = null;
                // Same null keywords as parseArgumentHelper, but the value is otherwise always a
                // variable reference. Numbers and quoted strings are not recognised here.
                if (assignment.ToLower().Equals("nothing") || assignment.ToLower().Equals("null"))
                {
                    assignmentExpression = new CodePrimitiveExpression(null);
                }
                else
                {
                    assignmentExpression = new CodeVariableReferenceExpression(assignment);
                }
                // An empty castTo means a plain assignment with no cast.
                CodeTypeReference type = String.IsNullOrEmpty(castTo) ? null : ParseCodeTypeReference(castTo);

                if (!String.IsNullOrEmpty(castTo))
                {
                    statement.Left = assigneeExpression;
                    statement.Right = new CodeCastExpression(type, assignmentExpression);
                }
                else
                {
                    statement.Left = assigneeExpression;
                    statement.Right = assignmentExpression;
                }

                bSuccess = true;
            }

            return bSuccess;
        }

        /// <summary>
        /// A helper function that generates the CodeTypeReference object from a string
        /// </summary>
        /// <param name="type">The string representation of the type</param>
        /// <returns>One of the generic cached commonly used code type references</returns>
        private static CodeTypeReference ParseCodeTypeReference(String type)
        {
            CodePrimitiveExpression initializer;
            return ParseCodeTypeReference(type, out initializer);
        }

        /// <summary>
        /// Returns many of the commonly used code type references
        /// </summary>
        /// <param name="type">A string representation of the type</param>
        /// <param name="initializer">The data type initializer (typically null, 0, or false)</param>
        /// <returns>One of the generic cached commonly used code type references</returns>
        private static CodeTypeReference ParseCodeTypeReference(String type,
            out CodePrimitiveExpression initializer)
        {
            // New initializer objects are made on every call, so the expression returned is never
            // shared between statements.
            CodePrimitiveExpression def =
                new CodePrimitiveExpression(null);
            CodePrimitiveExpression zero =
                new CodePrimitiveExpression(0);
            CodePrimitiveExpression falseInit =
                new CodePrimitiveExpression(false);

            CodeTypeReference typeRef = null;
            // Only the listed keywords, in any letter case, map to framework types. Any other name
            // is passed through with its original case as a type name.
            string lowerCase = type.ToLower();
            if (lowerCase == "int" || lowerCase == "integer")
            {
                typeRef = new CodeTypeReference(typeof(int));
                // Integer and double both start at the int literal 0.
                initializer = zero;
            }
            else if (lowerCase == "double")
            {
                typeRef = new CodeTypeReference(typeof(double));
                initializer = zero;
            }
            else if (lowerCase == "string")
            {
                typeRef = new CodeTypeReference(typeof(string));
                initializer = def;
            }
            else if (lowerCase == "bool" || lowerCase == "boolean")
            {
                typeRef = new CodeTypeReference(typeof(bool));
                initializer = falseInit;
            }
            else if (lowerCase == "object")
            {
                typeRef = new CodeTypeReference(typeof(object));
                initializer = def;
            }
            else
            {
                typeRef = new CodeTypeReference(type);
                initializer = def;
            }
            return typeRef;
        }

        /// <summary>
        /// Declares a variable in the method.
        /// </summary>
        /// <param name="name">The name of the variable to be declared</param>
        /// <param name="type">The type of the variable to be declared: int, string, double, bool, etc</param>
        /// <param name="initialize">
        /// Tells whether or not the object should be initialized
        ///	 false, the CodeDom default, causes the object not to be initialized.
        /// </param>
        /// <param name="declare">The out variable containing the declaration statement</param>
        /// <returns>True if successful, false otherwise</returns>
        public static bool DeclareVariable(String name, String type, bool initialize,
            out CodeVariableDeclarationStatement declare)
        {
            // bSuccess starts as true, so a name that is already declared also returns true. In
            // that case declare is left as an empty declaration with no name or type, and adding
            // it to a method produces an invalid statement.
            bool bSuccess = true;
            declare = new CodeVariableDeclarationStatement();
            if (String.IsNullOrEmpty(name))
            {
                return false;
            }
            if (String.IsNullOrEmpty(type))
            {
                return false;
            }

            // The duplicate check is case-sensitive, because StringCollection.Contains compares
            // with string equality.
            if (!m_declaredVariables.Contains(name))
            {
                CodePrimitiveExpression initExpr;
                CodeTypeReference typeRef = ParseCodeTypeReference(type, out initExpr);

                declare.Type = typeRef;
                declare.Name = name;
                // When initialize is false, no InitExpression is set and the variable is declared
                // without a value.
                if (initialize)
                {
                    declare.InitExpression = initExpr;
                }

                bSuccess = true;
                m_declaredVariables.Add(name);
            }

            return bSuccess;
        }

        /// <summary>
        /// Declares an array of objects in the method.
        /// </summary>
        /// <param name="name">The name of the array to be declared</param>
        /// <param name="type">The type of the array to be declared: int, string, double, bool, etc</param>
        /// <param name="size">The size of the array to be declared</param>
        /// <param name="declare">The out variable containing the declaration statement</param>
        /// <returns>True if successful, false otherwise</returns>
        public static bool DeclareArray(String name, String type, int size, out CodeStatement declare)
        {
            bool bSuccess = false;

            if (String.IsNullOrEmpty(name) || String.IsNullOrEmpty(type))
            {
                // On bad input the out value is a base CodeStatement, which code generators cannot
                // emit. The caller must check for false before adding it.
                declare = new CodeStatement();
            }
            else
            {
                if (!m_declaredVariables.Contains(name))
                {
                    // declare the array
                    CodeTypeReference typeRef = ParseCodeTypeReference(type);
                    // For a built-in type this gives the framework name, such as System.Int32[].
                    // The element type and the array size come from typeRef.
                    String typeName = typeRef.BaseType.ToString() + "[]";

                    // A negative size is not rejected here. It only fails when the generated code
                    // runs.
                    CodeArrayCreateExpression arrayInit =
                        new CodeArrayCreateExpression(typeRef, size);

                    declare = new CodeVariableDeclarationStatement(typeName, name, arrayInit);
                    m_declaredVariables.Add(name);
                }
                else // If it's already declared, assume the users wants to reinitialize it.
                {
                    CodeVariableReferenceExpression left = new CodeVariableReferenceExpression(name);

                    CodeArrayCreateExpression arrayInit =
                    new CodeArrayCreateExpression(ParseCodeTypeReference(type), size);

                    declare = new CodeAssignStatement(left, arrayInit);
                }
                bSuccess = true;
            }
            return bSuccess;
        }

        /// <summary>
        /// Sets the array val at index to be the data element
        /// </summary>
        /// <param name="name">the name of the array</param>
        /// <param name="index">the index in the array to set</param>
        /// <param name="data">what data to set it to</param>
        /// <param name="assign">the generated code assignment</param>
        /// <returns>True if successful, False if otherwise</returns>
        public static bool SetArrayAtIndex(string name, int index, string data, out CodeAssignStatement assign)
        {
            bool bSuccess = false;
            assign = new CodeAssignStatement();
            if (!String.IsNullOrEmpty(name) && !String.IsNullOrEmpty(data))
            {
                //foo[1] = 3;
                assign.Left = new CodeArrayIndexerExpression(
                    new CodeVariableReferenceExpression(name),
                    new CodePrimitiveExpression(index));

                // data goes through the argument parser, so "5" is stored as a number and "\"x\""
                // as a string.
                assign.Right = parseArgumentHelper(data);

                bSuccess = true;
            }

            return bSuccess;
        }

        /// <summary>
        /// Sets the array val at index to be the data element
        /// </summary>
        /// <param name="name">the name of the array</param>
        /// <param name="index">the index in the array to set</param>
        /// <param name="data">what data to set it to</param>
        /// <param name="assign">the generated code assignment</param>
        /// <returns>True if successful, False if otherwise</returns>
        public static bool SetArrayAtIndex(string name,
            string index,
            string data,
            out CodeAssignStatement assign)
        {
            bool bSuccess = false;
            assign = new CodeAssignStatement();
            if (!String.IsNullOrEmpty(name) && !String.IsNullOrEmpty(data))
            {
                //foo["blah"] = 3;
                assign.Left = new CodeArrayIndexerExpression(
                    new CodeVariableReferenceExpression(name),
                    new CodePrimitiveExpression(index));
                assign.Right = parseArgumentHelper(data);
                bSuccess = true;
            }

            return bSuccess;
        }
        /// <summary>
        /// Sets the array val at index to be the data element
        /// </summary>
        /// <param name="nameLeft">the name of the array</param>
        /// <param name="indexLeft">the index in the array to set</param>
        /// <param name="nameRight">the right hand side name of the array</param>
        /// <param name="indexRight">the right hand side index</param>
        /// <param name="assign">the generated code assignment</param>
        /// <returns>True if successful, False if otherwise</returns>
        public static bool SetArrayAtIndexFromArrayAtIndex(string nameLeft, int indexLeft, string nameRight, int indexRight, out CodeAssignStatement assign)
        {
            bool bSuccess = false;
            assign = new CodeAssignStatement();
            if (!String.IsNullOrEmpty(nameLeft) && !String.IsNullOrEmpty(nameRight))
            {
                //foo[1] = bar[1];
                assign.Left = new CodeArrayIndexerExpression(
                    new CodeVariableReferenceExpression(nameLeft),
                    new CodePrimitiveExpression(indexLeft));

                assign.Right = new CodeArrayIndexerExpression(
                    new CodeVariableReferenceExpression(nameRight),
                    new CodePrimitiveExpression(indexRight));

                bSuccess = true;
            }
            return bSuccess;
        }

        /// <summary>
        /// Sets the array val at index to be the data element
        /// </summary>
        /// <param name="nameLeft">the name of the array</param>
        /// <param name="indexLeft">the index in the array to set</param>
        /// <param name="nameRight">the right hand side name of the array</param>
        /// <param name="indexRight">the right hand side index</param>
        /// <param name="assign">the generated code assignment</param>
        /// <returns>True if successful, False if otherwise</returns>
        public static bool SetArrayAtIndexFromArrayAtIndex(string nameLeft,
            string indexLeft, string nameRight, string indexRight, out CodeAssignStatement assign)
        {
            bool bSuccess = false;
            assign = new CodeAssignStatement();
            // Unlike the int overload, both string indexes must also be non-empty.
            if (!String.IsNullOrEmpty(nameLeft) && !String.IsNullOrEmpty(indexLeft) &&
                !String.IsNullOrEmpty(nameRight) && !String.IsNullOrEmpty(indexRight))
            {
                //foo["goo"] = bar["baz"];
                assign.Left = new CodeArrayIndexerExpression(
                    new CodeVariableReferenceExpression(nameLeft),
                    new CodePrimitiveExpression(indexLeft));

                assign.Right = new CodeArrayIndexerExpression(
                    new CodeVariableReferenceExpression(nameRight),
                    new CodePrimitiveExpression(indexRight));

                bSuccess = true;
            }
            return bSuccess;
        }

        /// <summary>
        /// Produces statements for retrieving and assigning data from a chain of function calls,
        /// and optionally casting the result to a specific type.
        /// </summary>
        /// <param name="value">The name of a variable to assign to</param>
        /// <param name="castTo">A string representation of the code type to cast to, if desired.</param>
        /// <param name="propertyAssign">The output code statement to be added to a method</param>
        /// <param name="propertyList">
        /// The first element is the name of the local variable, and the subsequent elements
        /// are the string representation of the chain underneath it.
        /// 
        /// For example :<para/>
        /// Converts value = local.p1.p2.p3.p4....pN<para/>
        /// <para/>
        /// is a valid string[] { "local", "p1", "p2", "p3", "p4", ..., "pN" }
        /// </param>
        /// <returns>True if successful, false otherwise</returns>
        /// <example>
        /// string[] {"localVariable","prop1","prop2","prop3","prop4","prop5","prop6","prop7","prop8"}
        /// </example>
        public static bool SetChainProperty(string value, string castTo, out CodeAssignStatement propertyAssign,
            params String[] propertyList)
        {
            bool bSuccess = false;
            propertyAssign = new CodeAssignStatement();
            // castTo must not be null. An empty string means no cast. A null castTo fails the
            // whole call.
            if (!String.IsNullOrEmpty(value) && propertyList != null && castTo != null)
            {
                // With one name there is no property to assign to, because the variable alone
                // would be the target.
                if (propertyList.Length >= 2) // we need at least the variable at the top level and one more property
                {
                    propertyAssign.Left = setChainPropertyHelper(propertyList);

                    if (!String.IsNullOrEmpty(castTo))
                    {
                        CodeTypeReference type = ParseCodeTypeReference(castTo);
                        propertyAssign.Right = new CodeCastExpression(type,
                            parseArgumentHelper(value));
                    }
                    else
                    {
                        propertyAssign.Right = parseArgumentHelper(value);
                    }
                    bSuccess = true;
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Produces statements for retrieving and assigning data from a chain of function calls,
        /// and optionally casting the result to a specific type.
        /// </summary>
        /// <param name="value">The value to assign to the chain property. Must be a valid CodeExpression</param>
        /// <param name="propertyAssign">The output code statement to be added to a method</param>
        /// <param name="propertyList">
        /// The first element is the name of the local variable, and the subsequent elements
        /// are the string representation of the chain underneath it.
        /// 
        /// For example :<para/>
        /// Converts value = local.p1.p2.p3.p4....pN<para/>
        /// <para/>
        /// is a valid string[] { "local", "p1", "p2", "p3", "p4", ..., "pN" }
        /// </param>
        /// <returns>True if the inputs are such that we can generate an assignment statement, false otherwise</returns>
        /// <example><code>
        ///  string[] {"localVariable","prop1","prop2","prop3","prop4","prop5","prop6","prop7","prop8"}
        /// </code></example>
        private static bool SetChainProperty(CodeExpression value, out CodeAssignStatement propertyAssign,
            params String[] propertyList)
        {
            bool bSuccess = false;
            propertyAssign = new CodeAssignStatement();
            if (value != null && propertyList != null)
            {
                if (propertyList.Length >= 2) // we need at least the variable at the top level and one more property
                {
                    propertyAssign.Left = setChainPropertyHelper(propertyList);
                    propertyAssign.Right = value;
                    bSuccess = true;
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Assigns a variable to the value from a chain of properties/interfaces, optionally cast to a specific type.
        /// </summary>
        /// <param name="toAssignTo">A CodeExpression that can be assigned to. This is the value to assign.</param>
        /// <param name="castTo">The string name of the type to cast the result to.</param>
        /// <param name="assignFromProperty">The output code statement to be added to a method</param>
        /// <param name="propertyList">
        /// The first element is the name of the local variable, and the subsequent elements
        /// are the string representation of the chain underneath it.
        /// 
        /// For example :<para/>
        /// Converts value = local.p1.p2.p3.p4....pN<para/>
        /// where the propertyList is a valid string[] { "local", "p1", "p2", "p3", "p4", ..., "pN" }
        /// </param>
        /// <returns>True if the inputs are such that we can generate an assignment statement, false otherwise</returns>
        private static bool AssignFromChainProperty(CodeExpression toAssignTo, String castTo,
            out CodeAssignStatement assignFromProperty, params String[] propertyList)
        {
            bool bSuccess = false;
            assignFromProperty = new CodeAssignStatement();
            if (toAssignTo != null && propertyList != null)
            {
                // One name is enough here, because the right side can be the bare variable. Two or
                // more names build a property chain.
                if (propertyList.Length >= 1) // we need at least the variable at the top level
                {
                    assignFromProperty.Left = toAssignTo;
                    CodeExpression rhs = (propertyList.Length > 1) ?
                        (CodeExpression)setChainPropertyHelper(propertyList) :
                        new CodeVariableReferenceExpression(propertyList[0]);
                    if (!String.IsNullOrEmpty(castTo))
                    {
                        // Generate an explicit cast
                        CodeTypeReference type = ParseCodeTypeReference(castTo);
                        assignFromProperty.Right = new CodeCastExpression(type, rhs);
                    }
                    else
                    {
                        assignFromProperty.Right = rhs;
                    }
                    bSuccess = true;
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// A public wrapper for AssignFromProperty that takes a string value for the LHS expression
        /// rather than a CodeExpression.
        /// </summary>
        /// <param name="toAssignTo">The name of a local variable previously declared</param>
        /// <param name="castTo">The string name of the type to cast the result to, if desired.</param>
        /// <param name="assignFromProperty">The output code statement to be added to a method</param>
        /// <param name="propertyList">The local variable name followed by the chain of property names underneath it.</param>
        /// <returns>True if successful, false otherwise</returns>
        public static bool AssignFromChainProperty(string toAssignTo, String castTo,
            out CodeAssignStatement assignFromProperty, params String[] propertyList)
        {
            bool bSuccess = false;
            assignFromProperty = new CodeAssignStatement();
            // An empty toAssignTo passes this check and produces a variable reference with an
            // empty name.
            if (toAssignTo != null && propertyList != null)
            {
                bSuccess = AssignFromChainProperty(new CodeVariableReferenceExpression(toAssignTo),
                    castTo, out assignFromProperty, propertyList);
            }
            return bSuccess;
        }

        /// <summary>
        /// Produces statements for calling a method or dereferencing and setting the value of a property.
        /// All of the propertyList items except the final one are used to dereference a chain of properties.
        /// That final value is assumed to be the method being called. Therefore, you don't need to use this method in
        /// conjunction with SetProperty.
        /// 
        /// <para>e.g. "local.p1.p2.p3.p4....pN.method(args)" or "local.p1.p2.p3.p4....pN.property" 
        /// where local.p1.p2.p3.p4....pN is the property chain</para>
        /// </summary>
        /// <param name="toAssignTo">The name of a local variable, or the empty string, in which to assign to</param>
        /// <param name="methodName">
        /// The name of method to invoke on the value returned from the last "dereference" of the propertyList
        /// </param>
        /// <param name="argumentString">
        /// One of many argument syntax, "arg1, arg2, arg3, arg4,..., argN", where each individual argument is any one of:<para/>
        /// "string"<para/>
        /// int<para/>
        /// double<para/>
        /// bool (true/false)<para/>
        /// &#38;variableToPassAsAReference   // Interops rely heavily on variableToPassAsAReference. It lets you pass a variable as an out reference.<para/>
        /// variableRef
        /// </param>
        /// <param name="castTo">Any valid SolidWorks type as a string</param>
        /// <param name="toAppend">The output code statement to be added to a method</param>
        /// <param name="propertyList">
        /// The first element is the name of the local variable, and the subsequent elements
        /// are the string representation of the chain underneath it.
        /// 
        /// For example :<para/>
        /// Converts value = local.p1.p2.p3.p4....pN<para/>
        /// <para/>
        /// is a valid string[] { "local", "p1", "p2", "p3", "p4", ..., "pN" }
        /// </param>
        /// <returns>True if the inputs are such that we can generate an method call, false otherwise</returns>
        public static bool ChainPropertyMethodCall(string toAssignTo, string methodName, string argumentString,
            String castTo, out CodeStatement toAppend, params String[] propertyList)
        {
            bool bSuccess = false;
            // The initial assignment only satisfies the out parameter. An empty methodName returns
            // false with this blank statement.
            toAppend = new CodeAssignStatement();

            // If we want to return something, then the toAssignTo can be empty, otherwise, we're calling
            // a void method, and no reason to have toAssignTo set to something.
            if (!String.IsNullOrEmpty(methodName))
            {
                CodeVariableReferenceExpression assigneeExpression = null;
                // An empty toAssignTo means a call with no assignment, so the result of the call
                // is discarded.
                if (!String.IsNullOrEmpty(toAssignTo))
                {
                    assigneeExpression = new CodeVariableReferenceExpression(toAssignTo);
                }
                bSuccess = ChainPropertyMethodCall(assigneeExpression, methodName, argumentString,
                    castTo, out toAppend, propertyList);
            }
            return bSuccess;
        }

        /// <summary>
        /// A private variant of ChainPropertyMethodCall that takes a LHS as a CodeExpression rather than a string.
        /// </summary>
        /// <param name="toAssignTo">already set</param>
        /// <param name="methodName">already set</param>
        /// <param name="argumentString">already set</param>
        /// <param name="castTo">already set</param>
        /// <param name="toAppend">already set</param>
        /// <param name="propertyList">already set</param>
        /// <returns>already set</returns>
        private static bool ChainPropertyMethodCall(CodeExpression toAssignTo, string methodName, string argumentString,
            String castTo, out CodeStatement toAppend, params String[] propertyList)
        {
            bool bSuccess = false;
            if (String.IsNullOrEmpty(methodName))
            {
                toAppend = new CodeStatement();
            }
            else
            {
                CodeMethodInvokeExpression invoke = null;
                // propertyList must not be empty, because propertyList[0] is read otherwise. A
                // null list throws. With one name the method is called directly on that variable.
                if (propertyList.Length > 1)
                {
                    // There are multiple levels of indirection to traverse here.
                    invoke = new CodeMethodInvokeExpression(
                        setChainPropertyHelper(propertyList),
                        methodName,
                        parseArgumentString(argumentString));
                }
                else
                {
                    invoke = new CodeMethodInvokeExpression(
                        new CodeVariableReferenceExpression(propertyList[0]),
                        methodName,
                        parseArgumentString(argumentString));
                }

                if (toAssignTo != null) // Non-void return
                {
                    if (String.IsNullOrEmpty(castTo))
                    {
                        toAppend = new CodeAssignStatement(toAssignTo, invoke);
                    }
                    else // Cast to the specified type.
                    {
                        CodeTypeReference type = ParseCodeTypeReference(castTo);
                        toAppend = new CodeAssignStatement(toAssignTo, new CodeCastExpression(type, invoke));
                    }

                }
                else // Void return, and no need to set a property
                {
                    toAppend = new CodeExpressionStatement(invoke);
                }

                bSuccess = true;
            }
            return bSuccess;
        }

        #endregion

        #region Loops
        /// <summary>
        /// For loop
        /// </summary>
        /// <param name="assignee">The name of the variable to increment initially, that is compared in the increment comparison</param>
        /// <param name="startVal">The start value of the assignee variable</param>
        /// <param name="endVal">The termination value of the assignee variable, exitting when assignee gte/lte this value</param>
        /// <param name="incrDecrVal">The amount to step by, this is usually just "1"</param>
        /// <param name="incrementing">True if we are incrementing, false if we are decrementing</param>
        /// <param name="codeStatements">The statements we will wish to add inside the body of the loop</param>
        /// <param name="forLoop">The output variable containing the code for the loop</param>
        /// <returns>True if successful, False otherwise</returns>
        public static bool ForLoop(string assignee,
            string startVal,
            string endVal,
            string incrDecrVal,
            bool incrementing,
            CodeStatement[] codeStatements,
            out CodeIterationStatement forLoop)
        {
            // The inital assignment, e.g. i = 0
            CodeAssignStatement assignment = new CodeAssignStatement(
                new CodeVariableReferenceExpression(assignee),
                new CodeVariableReferenceExpression(startVal));

            // The binary comparison operator, e.g. i LTE foo.Count
            CodeBinaryOperatorType comparisonType =
                (incrementing) ? CodeBinaryOperatorType.LessThanOrEqual :
                CodeBinaryOperatorType.GreaterThanOrEqual;

            CodeBinaryOperatorExpression comparison =
                new CodeBinaryOperatorExpression(
                    new CodeVariableReferenceExpression(assignee),
                    comparisonType,
                    new CodeVariableReferenceExpression(endVal));

            // The value of the increment / decrement, e.g. i+1, i-1
            CodeBinaryOperatorType incrDecrType =
                (incrementing) ? CodeBinaryOperatorType.Add : CodeBinaryOperatorType.Subtract;
            CodeBinaryOperatorExpression incrVar =
                new CodeBinaryOperatorExpression(
                    new CodeVariableReferenceExpression(assignee),
                    incrDecrType,
                    new CodeVariableReferenceExpression(incrDecrVal));

            // The actual statement that perform the assignment.
            CodeAssignStatement inc = new CodeAssignStatement(
                new CodeVariableReferenceExpression(assignee),
                incrVar);

            // A null codeStatements array is passed straight to the iteration statement, which
            // throws. An empty array gives an empty loop body.
            forLoop = new CodeIterationStatement(
                assignment,
                comparison,
                inc,
                codeStatements);

            return true;
        }
        #endregion

        #region Generic If blocks

        /// <summary>
        /// 	if (lhs is NOT EQ nothing)
        ///	{
        ///		if body
        ///	}
        /// </summary>
        /// <param name="lhs">Left hand side, ie foo != nothing</param>
        /// <param name="ifStatements">Body of the if block</param>
        /// <param name="ifBlock">The output code to insert</param>
        /// <returns>True if successful, False otherwise</returns>
        public static bool IfNotObjectNullCheckBlock(string lhs,
            CodeStatement[] ifStatements,
            out CodeConditionStatement ifBlock)
        {
            // The null comparison uses reference inequality, which emits != in C# and IsNot in VB.
            CodeBinaryOperatorExpression comparison =
                new CodeBinaryOperatorExpression(
                    new CodeVariableReferenceExpression(lhs),
                    CodeBinaryOperatorType.IdentityInequality,
                    new CodePrimitiveExpression(null));

            ifBlock = new CodeConditionStatement(comparison, ifStatements);
            return true;
        }

        /// <summary>
        /// 	if (lhs op rhs)
        ///	{
        ///		if body
        ///	}
        /// </summary>
        /// <param name="lhs">Left hand side of the comparison operator, e.g. if x * y ... x is the argument here</param>
        /// <param name="op">Comparison operator, e.g. if x &lt;= y op is the "&lt;=" here</param>
        /// <param name="rhs">Right hand side, e.g. if x &lt;= y, y is the argument here</param>
        /// <param name="ifStatements">Body of the if block</param>
        /// <param name="ifBlock">The output code to insert</param>
        /// <returns>True if successful, False otherwise</returns>
        public static bool IfBlock(string lhs,
            CodeBinaryOperatorType op,
            string rhs,
            CodeStatement[] ifStatements,
            out CodeConditionStatement ifBlock)
        {
            // rhs is emitted as an identifier, so a numeric or string literal compared here is
            // written out as raw text and not as a typed literal.
            CodeBinaryOperatorExpression comparison = new CodeBinaryOperatorExpression(
                new CodeVariableReferenceExpression(lhs),
                op,
                new CodeVariableReferenceExpression(rhs));

            ifBlock = new CodeConditionStatement(comparison, ifStatements);
            return true;
        }

        /// <summary>
        /// 	if (lhs op rhs)
        ///	{
        ///		if body
        ///	}
        ///	else
        ///	{
        ///		elsebody
        ///	}
        ///
        /// </summary>
        /// <param name="lhs">Left hand side of the comparison operator, e.g. if x * y ... x is the argument here</param>
        /// <param name="op">Comparison operator, e.g. if x &lt;= y op is the "&lt;=" here</param>
        /// <param name="rhs">Right hand side, e.g. if x &lt;= y, y is the argument here</param>
        /// <param name="ifStatements">Body of the if block</param>
        /// <param name="elseStatements">Body of the else block</param>
        /// <param name="ifBlock">The output code to insert</param>
        /// <returns>True if successful, False otherwise</returns>
        public static bool IfElseBlock(string lhs,
            CodeBinaryOperatorType op,
            string rhs,
            CodeStatement[] ifStatements,
            CodeStatement[] elseStatements,
            out CodeConditionStatement ifBlock)
        {
            CodeBinaryOperatorExpression comparison = new CodeBinaryOperatorExpression(
                new CodeVariableReferenceExpression(lhs),
                op,
                new CodeVariableReferenceExpression(rhs));

            ifBlock = new CodeConditionStatement(comparison, ifStatements, elseStatements);
            return true;
        }


        #endregion

        #region Utility Functions
        // A few utility stand-alone functions that might find use 
        // in many explicitly crafted functions.

        /// <summary>
        /// Adds a code statement to the end of a method
        /// </summary>
        /// <param name="methodToAppendTo">The method to add the statement to</param>
        /// <param name="statement">The statement</param>
        /// <returns>True if successful, False otherwise</returns>
        public static bool AddCodeStatement(CodeMemberMethod methodToAppendTo, CodeStatement statement)
        {
            bool bSuccess = false;
            if (methodToAppendTo != null)
            {
                // A null statement is added without any check.
                methodToAppendTo.Statements.Add(statement);
                bSuccess = true;
            }
            return bSuccess;
        }

        /// <summary>
        /// Given a series of property names, returns the compiled expression 
        /// dereferencing the object.
        /// 
        /// e.g. "local.p1.p2.p3.p4....pN" where the each propertyList is of the string form "pN", where N is the index
        /// </summary>
        /// <param name="propertyList">The property list; needs at least two elements.</param>
        /// <returns>The output CodeDom property reference expression for the generated property.</returns>
        private static CodePropertyReferenceExpression setChainPropertyHelper(params string[] propertyList)
        {
            // propertyList must hold at least two names. With one name propRef has length 0, and
            // indexing propRef[-1] at the return throws. Callers check the length before calling.
            CodeVariableReferenceExpression localName =
                new CodeVariableReferenceExpression(propertyList[0]);

            // Because subsequent properties depend on the result of the
            // call on the previous call, we need to create as many CodeDom property
            // references as there are properties in the chain.
            CodePropertyReferenceExpression[] propRef =
                new CodePropertyReferenceExpression[propertyList.Length - 1];

            // The first property reference is built on the local name, every
            // following one on the previous property reference.
            for (int i = 0; i < propRef.Length; i++)
            {
                // Each reference is built on the one before it. For {"a","b","c"} this gives a.b
                // and then (a.b).c, and only the outermost reference is returned.
                if (i == 0)
                {
                    propRef[i] = new CodePropertyReferenceExpression(localName, propertyList[i + 1]);
                }
                else
                {
                    propRef[i] = new CodePropertyReferenceExpression(propRef[i - 1], propertyList[i + 1]);
                }
            }
            // The last element wraps every earlier one, so it holds the whole chain.
            return propRef[propRef.Length - 1];
        }

        /// <summary>
        /// Parses an argument string for a method invocation; this function was broken out because
        /// it is used by a variety of methods to produce adequate argument strings from uniform syntax
        /// argument strings.
        /// </summary>
        /// <param name="arguments">Uniform syntax argument string: "arg1, arg2, arg3, arg4,..., argN", where each individual
        /// argument is any one of:
        /// 
        /// "string"
        /// int
        /// double
        /// bool (true/false)
        /// &#38;variableToPassAsAReference   // Interops rely heavily on variableToPassAsAReference. It lets you pass a variable as an out reference.
        /// variableRef
        /// 
        ///</param>
        /// <returns>The CodeDom expressions for the individual arguments</returns>
        private static CodeExpression[] parseArgumentString(string arguments)
        {
            // Parse the comma delimited argument line; a comma inside a quoted string stays in it
            String[] args = Regex.Split(arguments, ",(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");

            // Generate individual arguments, sometimes null, sometimes empty
            CodeExpression[] codeArgs = new CodeExpression[args.Length];
            // The output has exactly one expression per comma-separated piece, in the same order,
            // so the argument positions of the call match the input text.
            for (int argIndex = 0; argIndex < args.Length; argIndex++)
            {
                // Parse the argument and convert it into a CodeDom expression
                CodeExpression argument = parseArgumentHelper(args[argIndex]);

                // Set the argument.
                codeArgs[argIndex] = argument;
            }
            return codeArgs;
        }

        /// <summary>
        /// An argument has the form of one of:
        /// 
        /// "string"
        /// int
        /// double
        /// bool (true/false)
        /// &#38;variableToPassAsAReference   // Interops rely heavily on variableToPassAsAReference. It lets you pass a variable as an out reference.
        /// variableRef
        /// static.variable
        /// identity.method()
        /// identity.property
        /// </summary>
        /// <param name="argument">One argument</param>
        /// <returns>The code generated for the argument string</returns>
        private static CodeExpression parseArgumentHelper(String argument)
        {
            // by default, we're assuming we're dealing with a string as an argument.
            String retVal = argument;
            // Get rid of the leading and lagging spaces.
            retVal = retVal.Trim();
            // "nothing" and "null" are tested before the literal checks, in any letter case, so a
            // bare word such as Null turns into a null literal and never into a variable
            // reference.
            if (retVal.ToLower().Equals("nothing") || retVal.ToLower().Equals("null"))
            {
                return new CodePrimitiveExpression(null);
            }
            // A value that starts with a quote is taken as a string literal, and the first and
            // last characters are dropped without checking that the last one is a quote. For
            // example, "\"abc\"" gives abc, and "\"abc" gives ab. A lone quote has length 1, so
            // Substring(1, -1) throws ArgumentOutOfRangeException.
            if (retVal.StartsWith("\""))
            {
                // if we parsed it correctly above, our return value must literally be a string
                retVal = retVal.Substring(1, retVal.Length - 2);
                return new CodePrimitiveExpression(retVal);
            }
            else if (retVal.StartsWith("&"))
            {
                // call by reference argument are specified by &argRef, but we can unpack the reference pretty easily.
                retVal = retVal.Substring(1);
                return new CodeDirectionExpression(FieldDirection.Ref, new CodeVariableReferenceExpression(retVal));
            }
            else if (retVal.StartsWith("outout "))
            {
                // out arguments are specified by "outout argRef"
                retVal = retVal.Substring(7);
                return new CodeDirectionExpression(FieldDirection.Out, new CodeVariableReferenceExpression(retVal));
            }

            // If we can parse it as an integer then it's an integer
            int vInt;
            // The order of the checks matters. "3" is tried as an int before double, so it comes
            // out as an Int32 literal and not 3.0. "3.5" fails the int parse and comes out as a
            // double.
            if (int.TryParse(retVal, out vInt))
            {
                return new CodePrimitiveExpression(vInt);
            }

            // If we can parse it as a double then it's a double
            double vDouble;
            // The recorded text always writes a dot for the decimal separator, so it is parsed
            // with the invariant culture whatever the machine's culture is.
            if (double.TryParse(retVal, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out vDouble))
            {
                return new CodePrimitiveExpression(vDouble);
            }

            // If we can parse it as a boolean, then it's a boolean
            bool vBool;
            // bool.TryParse ignores letter case, so "True" and "FALSE" become bool literals.
            if (bool.TryParse(retVal, out vBool))
            {
                return new CodePrimitiveExpression(vBool);
            }

            // Handles an explicit int cast of a variable, e.g. (int)arg
            if (retVal.StartsWith("(int)"))
            {
                // This removes the five characters of "(int)". For example, "(int)count" gives a
                // cast of the variable count.
                retVal = retVal.Substring(5, retVal.Length-5);
                return new CodeCastExpression(typeof(int),
                    new CodeVariableReferenceExpression(retVal));
            }

            // If it's not any of the above, it must be a variable reference of some sort and we also need to handle it
            // e.g. referring to an alias local.p1.p2.p3.p4....pN, or an alias identifier like this "aModule.aVariable.pn" or just identifier 
            // e.g. swApp.
            return new CodeVariableReferenceExpression(retVal);
        }
        #endregion
    }
}
