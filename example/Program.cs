using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using SolidWorks;

namespace Example
{
    /// <summary>
    /// Does the host's part: creates the COM-visible classes and performs the calls of a script,
    /// one call a line: a method name, then each argument (out parameters left out) after a TAB.
    /// Prints every result and out value; an argument $name passes the out value last printed
    /// under that name (e.g. $codeText, the recorded code).
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            // The host's application object, passed through COM for every object parameter (StartVSTA's pApp).
            var application = new sldOuterDispatchProxyLib.OuterDispProxy();
            // The objects a script can call, each through its COM interface (the host's object: its
            // setter of the macro method to run, e.g. set_MacroMethodName).
            var targets = new Dictionary<Type, object>
            {
                { typeof(IVstaMacroBuilder), new VstaMacroBuilder() },
                { typeof(IVSTAConnect), new VSTAConnect() },
                { application.GetType(), application },
            };
            var outValues = new Dictionary<string, object>();

            foreach (string line in File.ReadAllLines(args[0]))
            {
                if (line.Trim().Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                string[] parts = line.Split('\t');
                var call = targets.SelectMany(t => t.Key.GetMethods(), (t, m) => new { target = t.Value, method = m })
                    .FirstOrDefault(c => c.method.Name == parts[0] && c.method.GetParameters().Count(p => !p.IsOut) == parts.Length - 1);
                if (call == null)
                {
                    Console.WriteLine(parts[0] + ": no such call with " + (parts.Length - 1) + " arguments");
                    continue;
                }

                ParameterInfo[] parameters = call.method.GetParameters();
                object[] values = new object[parameters.Length];
                for (int i = 0, next = 1; i < parameters.Length; i++)
                {
                    if (!parameters[i].IsOut)
                    {
                        string text = parts[next++].StartsWith("./") ? Path.GetFullPath(parts[next - 1]) : parts[next - 1];
                        text = text.StartsWith("$") && outValues.ContainsKey(text.Substring(1)) ? outValues[text.Substring(1)].ToString() : text;
                        values[i] = parameters[i].ParameterType == typeof(object) ? HostStandIn.ComObject.Wrap(application) : Convert.ChangeType(text, parameters[i].ParameterType, CultureInfo.InvariantCulture);
                    }
                }

                try
                {
                    object result = call.method.Invoke(call.target, values);
                    Console.WriteLine(parts[0] + ": " + (call.method.ReturnType == typeof(void) ? "done" : result is string[] ? string.Join(", ", (string[])result) : result));
                }
                catch (TargetInvocationException e)
                {
                    Console.WriteLine(parts[0] + ": threw " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
                }
                for (int i = 0; i < parameters.Length; i++)
                {
                    if (parameters[i].ParameterType.IsByRef)
                    {
                        Console.WriteLine("  " + parameters[i].Name + " = " + values[i]);
                        outValues[parameters[i].Name] = values[i];
                    }
                }
            }
            return 0;
        }
    }
}
