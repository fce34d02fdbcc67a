/*
 * Exercises VstaMacroBuilder: StartNewMethod begins a recording, each Record call appends a
 * statement to the body, StopNewMethod ends it, and the two getters return the body as C# and as
 * VB. The Record and Bodies helpers wrap that sequence and shrink each body to one trimmed line
 * per statement joined by '|', so every expectation is a pair of short strings. Block recorders
 * such as if and for take their bodies from levels opened earlier by CollectStatements, most
 * recent first. Tests that expect an answer other than Ok map it to Ok inside the lambda, so
 * Record still checks them.
 */
using System;
using System.Linq;
using SolidWorks;
using Xunit;
using static SolidWorks.MacroBuilderResult_e;

// The recorder's jobs through VstaMacroBuilder as the host calls it (IVstaMacroBuilder), then the rules they rest on.
public class MacroBuilderTests
{
    /// <summary>
    /// xUnit makes a new instance per test, so each test gets a new builder, though one test may
    /// record twice on it.
    /// </summary>
    readonly IVstaMacroBuilder b = new VstaMacroBuilder();

    // Starts, makes the calls (each must answer Ok), stops, and returns the C# and VB bodies,
    // one trimmed line each, joined by '|'.
    (string, string) Record(params Func<IVstaMacroBuilder, MacroBuilderResult_e>[] calls)
    {
        // Every call must answer Ok; a call expected to fail is wrapped as "== Failure ? Ok :
        // Failure" so a wrong answer still fails here.
        Assert.Equal(Ok, b.StartNewMethod());
        foreach (var call in calls)
        {
            Assert.Equal(Ok, call(b));
        }
        Assert.Equal(Ok, b.StopNewMethod());
        return Bodies();
    }

    (string, string) Bodies()
    {
        Assert.Equal(Ok, b.GetCSharpCodeStatements(out string cs));
        Assert.Equal(Ok, b.GetVisualBasicCodeStatements(out string vb));
        return (Lines(cs), Lines(vb));
    }

    /// <summary>
    /// Splitting on '\n' and trimming also removes the '\r' and the indentation; empty lines are
    /// dropped. "\r\n            int x = 0;\r\n" becomes "int x = 0;".
    /// </summary>
    static string Lines(string code) =>
        string.Join("|", code.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0));

    // ---- jobs ----

    [Fact]
    public void StartNewMethod_StartsRecordingAFreshBody()
    {
        // The first recording leaves the comment "old"; starting again empties the body, so after
        // an immediate stop both getters give nothing.
        Record(r => r.RecordComment("old"));
        Assert.Equal(Ok, b.StartNewMethod());
        Assert.Equal(Ok, b.IsRecording(out bool recording));
        Assert.True(recording);
        Assert.Equal(Ok, b.StopNewMethod());
        Assert.Equal(("", ""), Bodies());
    }

    [Fact]
    public void PauseAndResume_SkipCallsInBetween()
    {
        // While paused, IsRecording reports false and RecordComment answers NotRecording and adds
        // nothing; after resuming, "c" is recorded again.
        Assert.Equal(("// a|// c", "'a|'c"), Record(
            r => r.RecordComment("a"),
            r => r.PauseMethodRecording(),
            r => r.IsRecording(out bool paused) == Ok && !paused ? Ok : Failure,
            r => r.RecordComment("b") == NotRecording ? Ok : Failure,
            r => r.ResumeMethodRecording(),
            r => r.RecordComment("c")));
    }

    [Fact]
    public void StopNewMethod_EndsRecordingAndKeepsTheBody()
    {
        Record(r => r.RecordComment("kept"));
        Assert.Equal(Ok, b.IsRecording(out bool recording));
        Assert.False(recording);
        // Once stopped, stopping again answers NotRecording, and the getters still return the kept
        // body.
        Assert.Equal(NotRecording, b.StopNewMethod());
        Assert.Equal(("// kept", "'kept"), Bodies());
    }

    [Fact]
    public void RecordDeclaration()
    {
        // Type names map to each language: "Integer" gives int and Integer, "string" gives string
        // and String. With initialisation true a number starts at 0 and an object type at null or
        // Nothing, while false leaves the variable uninitialised.
        Assert.Equal(("int n = 0;|string s;|ModelDoc2 doc = null;",
                      "Dim n As Integer = 0|Dim s As String|Dim doc As ModelDoc2 = Nothing"), Record(
            r => r.RecordDeclaration("n", "Integer", true),
            r => r.RecordDeclaration("s", "string", false),
            r => r.RecordDeclaration("doc", "ModelDoc2", true)));
    }

    [Fact]
    public void RecordArrayDeclaration_DeclaresThenReinitialises()
    {
        // The first call for a name declares it; a second call for that name only reassigns it. VB
        // gives the upper bound, so a size of 3 is written a(2) and a size of 5 is written
        // Double(4).
        Assert.Equal(("double[] a = new double[3];|a = new double[5];",
                      "Dim a(2) As Double|a = New Double(4) {}"), Record(
            r => r.RecordArrayDeclaration("a", "double", 3),
            r => r.RecordArrayDeclaration("a", "double", 5)));
    }

    [Fact]
    public void RecordSetArrayElements()
    {
        // A decimal value gets the suffix D in C# and R in VB, and VB indexes with parentheses; an
        // index given by variable name is written as a quoted string key.
        Assert.Equal(("a[0] = 1.5D;|a[\"i\"] = x;|a[1] = c[2];|a[\"i\"] = c[\"j\"];",
                      "a(0) = 1.5R|a(\"i\") = x|a(1) = c(2)|a(\"i\") = c(\"j\")"), Record(
            r => r.RecordSetArrayAtIndex("a", 0, "1.5"),
            r => r.RecordSetArrayAtIndexVariable("a", "i", "x"),
            r => r.RecordSetArrayAtIndexFromArrayAtIndex("a", 1, "c", 2),
            r => r.RecordSetArrayAtIndexFromArrayAtIndexVariable("a", "i", "c", "j")));
    }

    [Fact]
    public void RecordSetNull()
    {
        Assert.Equal(("swDoc = null;", "swDoc = Nothing"), Record(r => r.RecordSetNull("swDoc")));
    }

    [Fact]
    public void RecordPropertySet_CastOrNot()
    {
        // A cast type wraps the value, as ((int)(v)) or CType(v,Integer); an empty cast type
        // writes a plain assignment.
        Assert.Equal(("swDoc.Extension.Value = ((int)(v));|swDoc.Title = \"T\";",
                      "swDoc.Extension.Value = CType(v,Integer)|swDoc.Title = \"T\""), Record(
            r => r.RecordPropertySet("v", "swDoc.Extension.Value", "int"),
            r => r.RecordPropertySet("\"T\"", "swDoc.Title", "")));
    }

    [Fact]
    public void RecordAssignFromProperty()
    {
        Assert.Equal(("swDoc = ((ModelDoc2)(swApp.ActiveDoc));", "swDoc = CType(swApp.ActiveDoc,ModelDoc2)"),
            Record(r => r.RecordAssignFromProperty("swDoc", "ModelDoc2", "swApp.ActiveDoc")));
    }

    [Fact]
    public void RecordMethodCall_AssignedCastOrVoid()
    {
        // An empty variable name records the call as a statement, with nothing assigned and no
        // cast.
        Assert.Equal(("ok = ((bool)(swDoc.Extension.Select(\"F\", 1)));|swDoc.ClearSelection2(true);",
                      "ok = CType(swDoc.Extension.Select(\"F\", 1),Boolean)|swDoc.ClearSelection2(true)"), Record(
            r => r.RecordMethodCall("ok", "swDoc.Extension", "Select", "bool", "\"F\", 1"),
            r => r.RecordMethodCall("", "swDoc", "ClearSelection2", "", "true")));
    }

    [Fact]
    public void RecordComment()
    {
        Assert.Equal(("// a, \"b\"", "'a, \"b\""), Record(r => r.RecordComment("a, \"b\"")));
    }

    [Fact]
    public void RecordReassignActiveDocument()
    {
        // Writes a fixed comment, reassigns swDoc to the active document and casts it to the
        // document type of the code: 2 gives AssemblyDoc, 3 gives DrawingDoc (see
        // RawLinesAndReassignment), and 4 fails.
        Assert.Equal(("// Reassign the the ModelDoc2 and specific document type to the active document.|" +
                      "swDoc = ((ModelDoc2)(swApp.ActiveDoc));|swAssembly = ((AssemblyDoc)(swDoc));",
                      "'Reassign the the ModelDoc2 and specific document type to the active document.|" +
                      "swDoc = CType(swApp.ActiveDoc,ModelDoc2)|swAssembly = CType(swDoc,AssemblyDoc)"),
            Record(r => r.RecordReassignActiveDocument(2)));
    }

    [Fact]
    public void RecordAssignVariable_CastOrNull()
    {
        // The value "Nothing" with no cast type is written as null in C#.
        Assert.Equal(("x = ((int)(y));|x = null;", "x = CType(y,Integer)|x = Nothing"), Record(
            r => r.RecordAssignVariable("x", "int", "y"),
            r => r.RecordAssignVariable("x", "", "Nothing")));
    }

    [Fact]
    public void RecordForLoop()
    {
        // CollectStatements opens a level that takes the following statements; RecordForLoop
        // closes it as the loop body. true counts up with <= and + 1, false (see Blocks_Nest)
        // counts down with >= and - 1, and VB writes a Do While loop with the start before it and
        // the step at its end.
        Assert.Equal(("for (i = 0; (i <= n); i = (i + 1)) {|// body|}",
                      "i = 0|Do While (i <= n)|'body|i = (i + 1)|Loop"), Record(
            r => r.CollectStatements(),
            r => r.RecordComment("body"),
            r => r.RecordForLoop("i", "0", "n", "1", true)));
    }

    [Fact]
    public void RecordIfNotObjectNullCheckBlock()
    {
        Assert.Equal(("if ((swDoc != null)) {|// body|}", "If (Not (swDoc) Is Nothing) Then|'body|End If"), Record(
            r => r.CollectStatements(),
            r => r.RecordComment("body"),
            r => r.RecordIfNotObjectNullCheckBlock("swDoc")));
    }

    [Fact]
    public void RecordIfBlock()
    {
        Assert.Equal(("if ((a < b)) {|// body|}", "If (a < b) Then|'body|End If"), Record(
            r => r.CollectStatements(),
            r => r.RecordComment("body"),
            r => r.RecordIfBlock("a", 3, "b")));
    }

    [Fact]
    public void RecordIfElseBlock_ElseBodyCollectedFirst()
    {
        // The most recently opened level becomes the then-body and the one before it the
        // else-body, so the else statements must be collected first; code 2 is >=.
        Assert.Equal(("if ((a >= b)) {|// then|}|else {|// else|}", "If (a >= b) Then|'then|Else|'else|End If"), Record(
            r => r.CollectStatements(),
            r => r.RecordComment("else"),
            r => r.CollectStatements(),
            r => r.RecordComment("then"),
            r => r.RecordIfElseBlock("a", 2, "b")));
    }

    [Fact]
    public void Blocks_Nest()
    {
        // Two open levels: the for closes the inner one and the if wraps the for.
        Assert.Equal(("if ((swDoc != null)) {|for (i = 0; (i >= n); i = (i - 1)) {|x = null;|}|}",
                      "If (Not (swDoc) Is Nothing) Then|i = 0|Do While (i >= n)|x = Nothing|i = (i - 1)|Loop|End If"), Record(
            r => r.CollectStatements(),
            r => r.CollectStatements(),
            r => r.RecordSetNull("x"),
            r => r.RecordForLoop("i", "0", "n", "1", false),
            r => r.RecordIfNotObjectNullCheckBlock("swDoc")));
    }

    [Fact]
    public void RecordLineVSTA_TagsLinesPerLanguage_InSaveAllMode()
    {
        // In save-all mode, tag 0 gives a VB-only line, tag 1 a C#-only line and tag 2 a line for
        // both, while comments still go to both languages.
        b.IsSavedAllMacroType = true;
        Assert.Equal(("// a|cs();|both|// b", "'a|vb()|both|'b"), Record(
            r => r.RecordComment("a"),
            r => r.RecordLineVSTA("vb()", 0),
            r => r.RecordLineVSTA("cs();", 1),
            r => r.RecordLineVSTA("both", 2),
            r => r.RecordComment("b")));
    }

    [Fact]
    public void GetCSharpCodeStatements_CutsTheBodyWithCrlf()
    {
        b.StartNewMethod();
        b.RecordDeclaration("x", "int", true);
        b.StopNewMethod();
        Assert.Equal(Ok, b.GetCSharpCodeStatements(out string code));
        // The exact text: the body starts with CRLF and twelve spaces of indentation and ends with
        // Environment.NewLine.
        Assert.Equal("\r\n            int x = 0;" + Environment.NewLine, code);
    }

    [Fact]
    public void GetVisualBasicCodeStatements_CutsTheBodyWithCrlf()
    {
        b.StartNewMethod();
        b.RecordMethodCall("", "swApp", "Run", "", "1");
        b.StopNewMethod();
        Assert.Equal(Ok, b.GetVisualBasicCodeStatements(out string code));
        Assert.Equal("\r\n            swApp.Run(1)" + Environment.NewLine, code);
    }

    [Fact]
    public void DebugGetCode_GivesTheWholeUnitWhileRecording()
    {
        b.StartNewMethod();
        b.RecordComment("c");
        // The debug getters work while recording and return the whole unit, in MacroClass or
        // MacroNamespace, whose CurrentRecording method starts with a <VstaRecording> marker
        // comment before the recorded lines.
        Assert.Equal(Ok, b.DebugGetCSharpCode(out string cs));
        Assert.Contains("public class MacroClass {\r\n", cs);
        Assert.Contains("private void CurrentRecording() {\r\n            // <VstaRecording>\r\n            // c\r\n        }", cs);
        Assert.Equal(Ok, b.DebugGetVisualBasicCode(out string vb));
        Assert.Contains("Namespace MacroNamespace\r\n", vb);
        Assert.Contains("Private Sub CurrentRecording()\r\n            '<VstaRecording>\r\n            'c\r\n        End Sub", vb);
    }

    // ---- rules ----

    [Fact]
    public void EveryRecorder_AnswersNotRecording_BeforeStart()
    {
        Func<IVstaMacroBuilder, MacroBuilderResult_e>[] calls =
        {
            r => r.StopNewMethod(), r => r.RecordDeclaration("x", "int", true), r => r.RecordArrayDeclaration("a", "int", 1),
            r => r.RecordSetArrayAtIndex("a", 0, "1"), r => r.RecordSetArrayAtIndexVariable("a", "i", "1"),
            r => r.RecordSetArrayAtIndexFromArrayAtIndex("a", 0, "c", 0), r => r.RecordSetNull("x"),
            r => r.RecordSetArrayAtIndexFromArrayAtIndexVariable("a", "i", "c", "j"), r => r.RecordPropertySet("1", "a.b", ""),
            r => r.RecordAssignFromProperty("x", "", "a.b"), r => r.RecordMethodCall("", "a", "M", "", ""),
            r => r.RecordComment("c"), r => r.RecordReassignActiveDocument(1), r => r.RecordAssignVariable("x", "", "y"),
            r => r.CollectStatements(), r => r.RecordForLoop("i", "0", "n", "1", true), r => r.RecordIfNotObjectNullCheckBlock("x"),
            r => r.RecordIfBlock("a", 1, "b"), r => r.RecordIfElseBlock("a", 1, "b"), r => r.RecordLineVSTA("x", 2),
        };
        // Before StartNewMethod, StopNewMethod and every recorder answer NotRecording; after it, a
        // second StartNewMethod answers AlreadyRecording.
        Assert.All(calls, call => Assert.Equal(NotRecording, call(b)));
        Assert.Equal(Ok, b.StartNewMethod());
        Assert.Equal(AlreadyRecording, b.StartNewMethod());
    }

    [Fact]
    public void Recorders_RefuseIncompleteInput_AndAddNothing()
    {
        // Each refused call answers Failure and adds nothing. The refusals here are an empty name,
        // type, value or index, a property path without a dot, a null cast type or comment,
        // reassign code 4 and an empty raw line.
        Assert.Equal(("", ""), Record(
            r => r.RecordDeclaration("", "int", true) == Failure ? Ok : Failure,
            r => r.RecordArrayDeclaration("a", "", 1) == Failure ? Ok : Failure,
            r => r.RecordSetArrayAtIndex("a", 0, "") == Failure ? Ok : Failure,
            r => r.RecordSetArrayAtIndexFromArrayAtIndexVariable("a", "", "c", "j") == Failure ? Ok : Failure,
            r => r.RecordSetNull("") == Failure ? Ok : Failure,
            r => r.RecordPropertySet("1", "swDoc", "") == Failure ? Ok : Failure,
            r => r.RecordPropertySet("1", "swDoc.Title", null) == Failure ? Ok : Failure,
            r => r.RecordAssignFromProperty("x", "", "swDoc") == Failure ? Ok : Failure,
            r => r.RecordMethodCall("", "swDoc", "", "", "") == Failure ? Ok : Failure,
            r => r.RecordMethodCall("", "", "M", "", "") == Failure ? Ok : Failure,
            r => r.RecordComment(null) == Failure ? Ok : Failure,
            r => r.RecordReassignActiveDocument(4) == Failure ? Ok : Failure,
            r => r.RecordAssignVariable("x", "", "") == Failure ? Ok : Failure,
            r => r.RecordLineVSTA("", 2) == Failure ? Ok : Failure));
    }

    [Fact]
    public void Declarations_AreKeptOncePerRecording()
    {
        // Within one recording a second declaration of x is dropped, even with another type; the
        // next recording can declare x afresh.
        Assert.Equal(("int x;", "Dim x As Integer"), Record(
            r => r.RecordDeclaration("x", "int", false),
            r => r.RecordDeclaration("x", "bool", true)));
        Assert.Equal(("bool x = false;", "Dim x As Boolean = false"), Record(r => r.RecordDeclaration("x", "bool", true)));
    }

    [Fact]
    public void Getters_FailWithoutTheClosingMarker_AndLeaveSaveAllMode()
    {
        b.StartNewMethod();
        b.IsSavedAllMacroType = true;
        // Before StopNewMethod both getters fail and give an empty string, and the first call also
        // turns save-all mode off.
        Assert.Equal(Failure, b.GetCSharpCodeStatements(out string cs));
        Assert.Equal("", cs);
        Assert.False(b.IsSavedAllMacroType);
        Assert.Equal(Failure, b.GetVisualBasicCodeStatements(out string vb));
        Assert.Equal("", vb);
    }

    [Fact]
    public void ArgumentGrammar()
    {
        // Arguments are trimmed and quoted strings kept whole. 2.5 gets D or R, True becomes true,
        // NULL and nothing become null or Nothing, &r becomes ref r, "outout w" becomes out w (VB
        // writes both plain), and (int)n becomes a cast.
        Assert.Equal(("o.M(\"s p\", 3, 2.5D, true, null, null, ref r, out w, ((int)(n)), a.b);",
                      "o.M(\"s p\", 3, 2.5R, true, Nothing, Nothing, r, w, CType(n,Integer), a.b)"), Record(
            r => r.RecordMethodCall("", "o", "M", "", " \"s p\" ,3, 2.5,True,NULL,nothing, &r, outout w, (int)n, a.b")));
    }

    [Fact]
    public void DecimalArguments_ReadTheSameOnACommaDecimalMachine()
    {
        var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        // de-DE writes decimals with a comma; the argument 0.01 must still be read with a point.
        // The culture is restored in finally so later tests on this thread are not affected.
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        try
        {
            Assert.Equal(("o.M(0.01D);", "o.M(0.01R)"), Record(r => r.RecordMethodCall("", "o", "M", "", "0.01")));
        }
        finally
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Fact]
    public void Blocks_NeedOpenLevels()
    {
        // An if or a for with no open level fails, and if-else fails with only one open level,
        // leaving it open; the last if then closes it around "kept".
        Assert.Equal(("if ((a > b)) {|// kept|}", "If (a > b) Then|'kept|End If"), Record(
            r => r.RecordIfBlock("a", 1, "b") == Failure ? Ok : Failure,
            r => r.RecordForLoop("i", "0", "n", "1", true) == Failure ? Ok : Failure,
            r => r.CollectStatements(),
            r => r.RecordComment("kept"),
            r => r.RecordIfElseBlock("a", 1, "b") == Failure ? Ok : Failure,
            r => r.RecordIfBlock("a", 1, "b")));
    }

    [Fact]
    public void BadComparison_FailsAndDropsTheCollectedBodies()
    {
        // Comparison codes run from 1 to 6, so 7 and 0 fail, and each failure drops the levels the
        // block would have used, with "lost" inside them. "after" then goes straight into the
        // method body.
        Assert.Equal(("// after", "'after"), Record(
            r => r.CollectStatements(),
            r => r.RecordComment("lost"),
            r => r.RecordIfBlock("a", 7, "b") == Failure ? Ok : Failure,
            r => r.CollectStatements(),
            r => r.CollectStatements(),
            r => r.RecordIfElseBlock("a", 0, "b") == Failure ? Ok : Failure,
            r => r.RecordComment("after")));
    }

    [Theory]
    [InlineData(1, "a > b", "a > b")]
    [InlineData(2, "a >= b", "a >= b")]
    [InlineData(3, "a < b", "a < b")]
    [InlineData(4, "a <= b", "a <= b")]
    [InlineData(5, "a == b", "a Is b")]
    [InlineData(6, "a != b", "a <> b")]
    public void ComparisonCodes(int comparison, string cs, string vb)
    {
        // VB writes == as Is and != as <>; an empty body gives an opening line and a closing line
        // with nothing between.
        Assert.Equal(($"if (({cs})) {{|}}", $"If ({vb}) Then|End If"), Record(
            r => r.CollectStatements(),
            r => r.RecordIfBlock("a", comparison, "b")));
    }

    [Fact]
    public void RawLinesAndReassignment_BypassTheOpenBlock()
    {
        // With a level open, raw lines and the reassignment go straight into the method body, so
        // they come before the if that holds "inside"; only the C# body is checked.
        var (cs, _) = Record(
            r => r.CollectStatements(),
            r => r.RecordComment("inside"),
            r => r.RecordLineVSTA("raw;", 2),
            r => r.RecordReassignActiveDocument(3),
            r => r.RecordIfNotObjectNullCheckBlock("x"));
        Assert.Equal("raw;|// Reassign the the ModelDoc2 and specific document type to the active document.|" +
                     "swDoc = ((ModelDoc2)(swApp.ActiveDoc));|swDrawing = ((DrawingDoc)(swDoc));|" +
                     "if ((x != null)) {|// inside|}", cs);
    }

    [Fact]
    public void LanguageTags_WithoutSaveAllMode_LastOnlyOneFetch()
    {
        // Without save-all mode both getters give only "cs();": the tag-0 line "vb()" appears in
        // neither.
        Assert.Equal(("cs();", "cs();"), Record(
            r => r.RecordLineVSTA("vb()", 0),
            r => r.RecordLineVSTA("cs();", 1)));
    }
}
