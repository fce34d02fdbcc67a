/*
 * Tests the generated event providers of four interop event interfaces against
 * ConnectionPointContainer, which plays the host's connection point. Fire calls the named method
 * on every advised sink and returns their return values in advising order, or an empty array once
 * none is advised. Each added handler gets a sink of its own: after a removal only the rest
 * answer. Handlers log to calls, and each test compares that log at its end, so it checks both
 * which handlers ran and the arguments they saw.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using HostStandIn;
using SolidWorks.Interop.lanrolio;
using SolidWorks.Interop.swbrowser;
using SolidWorks.Interop.zenvarix;
using Xunit;

// Each test subscribes through an _Event interface on a provider made as the runtime makes it
// (its public constructor on the host object), lets the host fire, removes one of two handlers
// and fires again; then the last removal or Dispose unadvises the rest and releases the host's
// connection point.
public class InteropEventTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so this log starts empty every time.
    /// </summary>
    private readonly List<string> calls = new List<string>();

    /// <summary>
    /// The _Event interface's ComEventInterfaceAttribute names both the source interface, which the
    /// host is built for, and the provider type, which is created with the host as its one
    /// constructor argument. If T lacks the attribute, runtime is null and the next line throws.
    /// </summary>
    private static T Subscribe<T>(out ConnectionPointContainer host)
    {
        var runtime = typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>();
        host = new ConnectionPointContainer(runtime.SourceInterface);
        return (T)Activator.CreateInstance(runtime.EventProvider, host);
    }

    [Fact]
    public void AssemblyDocEventsReachEachHandlerUntilItIsRemoved()
    {
        var doc = Subscribe<DAssemblyDocEvents_Event>(out var host);
        int First() { calls.Add("first"); return 1; }
        int Second() { calls.Add("second"); return 2; }
        doc.AddDependencyNotify += First;
        doc.AddDependencyNotify += Second;
        // Each handler answers with its own number, so { 1, 2 } shows both sinks ran, in the order
        // they were added.
        Assert.Equal(new object[] { 1, 2 }, host.Fire(typeof(DAssemblyDocEvents), "AddDependencyNotify"));
        doc.AddDependencyNotify -= First;
        Assert.Equal(new object[] { 2 }, host.Fire(typeof(DAssemblyDocEvents), "AddDependencyNotify"));
        doc.AddDependencyNotify -= Second;
        // Removing the last handler unadvises its sink, so Fire reaches nothing.
        Assert.Empty(host.Fire(typeof(DAssemblyDocEvents), "AddDependencyNotify"));
        Assert.Equal(new[] { "first", "second", "second" }, calls);
    }

    [Fact]
    public void ApplicationDestroyReachesEachHandlerUntilItIsRemoved()
    {
        var app = Subscribe<DApplicationEvents_Event>(out var host);
        int First() { calls.Add("first"); return 1; }
        int Second() { calls.Add("second"); return 2; }
        app.add_Destroy(First);
        app.add_Destroy(Second);
        Assert.Equal(new object[] { 1, 2 }, host.Fire(typeof(DApplicationEvents), "Destroy"));
        app.remove_Destroy(First);
        Assert.Equal(new object[] { 2 }, host.Fire(typeof(DApplicationEvents), "Destroy"));
        ((IDisposable)app).Dispose();
        Assert.Empty(host.Fire(typeof(DApplicationEvents), "Destroy"));
        Assert.Equal(new[] { "first", "second", "second" }, calls);
    }

    [Fact]
    public void DocManagerEventsPassTheirArgumentsToEachHandlerUntilItIsRemoved()
    {
        var manager = Subscribe<DPDMDocManagerEvents_Event>(out var host);
        int First(string from, string to, int deleteSource) { calls.Add($"first {from} {to} {deleteSource}"); return 1; }
        int Second(string from, string to, int deleteSource) { calls.Add($"second {from} {to} {deleteSource}"); return 2; }
        manager.add_BeforeCopyingDocument(First);
        manager.add_BeforeCopyingDocument(Second);
        // Both handlers see the same three arguments; after First is removed, only Second logs the
        // second firing.
        Assert.Equal(new object[] { 1, 2 }, host.Fire(typeof(DPDMDocManagerEvents), "BeforeCopyingDocument", "a.part", "b.part", 1));
        manager.remove_BeforeCopyingDocument(First);
        Assert.Equal(new object[] { 2 }, host.Fire(typeof(DPDMDocManagerEvents), "BeforeCopyingDocument", "c.part", "d.part", 0));
        manager.remove_BeforeCopyingDocument(Second);
        Assert.Empty(host.Fire(typeof(DPDMDocManagerEvents), "BeforeCopyingDocument", "e.part", "f.part", 0));
        Assert.Equal(new[] { "first a.part b.part 1", "second a.part b.part 1", "second c.part d.part 0" }, calls);
    }

    [Fact]
    public void DocManagerSinksOfOtherEventsAnswerZeroAndStayAdvised()
    {
        var manager = Subscribe<DPDMDocManagerEvents_Event>(out var host);
        int Written(string file) { calls.Add("written " + file); return 5; }
        int Deleted(string file) { calls.Add("deleted " + file); return 6; }
        manager.add_AfterWritingToDocument(Written);
        manager.add_AfterDeletingDocument(Deleted);
        // Removing Written from an event it was never added to changes nothing. The Deleted sink,
        // advised for AfterDeletingDocument, answers 0 to AfterWritingToDocument and stays
        // advised, hence { 5, 0 }.
        manager.remove_AfterDeletingDocument(Written);
        Assert.Equal(new object[] { 5, 0 }, host.Fire(typeof(DPDMDocManagerEvents), "AfterWritingToDocument", "a.part"));
        manager.remove_AfterWritingToDocument(Written);
        Assert.Equal(new object[] { 6 }, host.Fire(typeof(DPDMDocManagerEvents), "AfterDeletingDocument", "b.part"));
        ((IDisposable)manager).Dispose();
        Assert.Empty(host.Fire(typeof(DPDMDocManagerEvents), "AfterDeletingDocument", "c.part"));
        Assert.Equal(new[] { "written a.part", "deleted b.part" }, calls);
    }

    [Fact]
    public void MotionStudyHandlersWriteBackByRefValuesUntilRemoved()
    {
        var study = Subscribe<DMotionStudyEvents_Event>(out var host);
        int Double(string motor, double time, ref double speed) { calls.Add($"double {motor} {time}"); speed *= 2; return 1; }
        int AddOne(string motor, double time, ref double speed) { calls.Add($"add {motor} {time}"); speed += 1; return 2; }
        study.MotorTimeStepChangeNotify += Double;
        study.MotorTimeStepChangeNotify += AddOne;
        // The third argument is by reference, and the handlers run in order on the same value.
        // With 3.0, Double makes 6.0 and AddOne makes 7.0, which Fire writes back into args[2].
        // Once Double is removed, 3.0 becomes 4.0.
        var args = new object[] { "Motor1", 0.5, 3.0 };
        Assert.Equal(new object[] { 1, 2 }, host.Fire(typeof(DMotionStudyEvents), "MotorTimeStepChangeNotify", args));
        Assert.Equal(7.0, args[2]);
        study.MotorTimeStepChangeNotify -= Double;
        args = new object[] { "Motor1", 1.5, 3.0 };
        Assert.Equal(new object[] { 2 }, host.Fire(typeof(DMotionStudyEvents), "MotorTimeStepChangeNotify", args));
        Assert.Equal(4.0, args[2]);
        study.MotorTimeStepChangeNotify -= AddOne;
        Assert.Empty(host.Fire(typeof(DMotionStudyEvents), "MotorTimeStepChangeNotify", args));
        Assert.Equal(new[] { "double Motor1 0.5", "add Motor1 0.5", "add Motor1 1.5" }, calls);
    }
}
