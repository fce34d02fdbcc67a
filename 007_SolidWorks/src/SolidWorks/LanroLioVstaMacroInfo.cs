/*
 * Decides whether a DLL on disk is a VSTA macro assembly and lists the macros it offers. A path
 * qualifies when it names an existing file with a .dll extension, loads as an assembly, and
 * contains a type whose direct base type is SolidWorks.OuterDispProxy; the first such type found
 * is used. Macro names are the public parameterless instance methods declared on that type. Each
 * check loads the assembly again from the path, and load or type-load failures count as "not a
 * macro" rather than being thrown.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;

namespace SolidWorks
{
  static class LanroLioVstaMacroInfo
  {

    public static bool IsLanroLioVstaMacro(string path)
    {
      if (IsPathNameDLL(path))
      {
        Assembly asm = GetAssemblyFromPath(path);
        if (asm != null)
        {
          Type tp = GetLanroLioVstaMacro(asm);
          if (tp != null) return true;
        }
      }
      return false;

    }
    /// <summary>
    /// Unlike IsLanroLioVstaMacro, this does not check the path first, so callers should pass a
    /// path already accepted by it.
    /// </summary>
    public static string[] GetVstaMacroMethodNamesFromPath(string path)
    {
      Assembly asm = GetAssemblyFromPath(path);
      Type swVstaAddin = GetLanroLioVstaMacro(asm);
      string[] vbaMethodNames = GetVstaMacroMethodNames(swVstaAddin);
      return vbaMethodNames;
    }
    public static bool IsPathNameDLL(string path)
    {
      // Cheapest checks run first; the extension test ignores case, so Macro.DLL passes, while a
      // missing file fails even with the right extension.
      if (String.IsNullOrEmpty(path)) return false;
      if (!File.Exists(path)) return false;
      if (Path.GetExtension(path).ToLower() != ".dll") return false;     
      return true;
    }
    public static string[] FilterVstaAddinAssemblies(string[] paths)
    {
      StringCollection sc = new StringCollection();
      foreach (string path in paths)
        if (IsPathNameDLL(path))
        {
          Assembly asm = GetAssemblyFromPath(path);
          // A path that passes the file checks but fails to load is skipped instead of being
          // searched.
          Type swVsta = asm == null ? null : GetLanroLioVstaMacro(asm);
          if (swVsta != null) sc.Add(path);
        }

      // Input order is kept and rejected paths are left out, so an empty input gives an empty
      // array.
      return StringCollectionToArray(sc);
    }
    
    private static Type GetLanroLioVstaMacro(Assembly asm)
    {
      Type[] tpArray = null;
      try
      {
        // If any type in the assembly cannot be loaded, GetTypes throws and the whole assembly is
        // treated as having no macro type.
        tpArray = asm.GetTypes();

      }
      catch (ReflectionTypeLoadException e)
      {
        e.ToString();
        return null;
      }
      foreach (Type tp in tpArray)
      {
        Type tpBase = tp.BaseType;
        if (tpBase != null)
        {
          // Only the immediate base type is checked, so a type that reaches OuterDispProxy through
          // an intermediate class is not found.
          if (tpBase.FullName == "SolidWorks.OuterDispProxy") return tp;
        }        
      }
      return null;
    }
    private static string[] GetVstaMacroMethodNames(Type swVstaAddin)
    {
      MethodInfo[] methodList = swVstaAddin.GetMethods(BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.Instance);
      StringCollection sc = new StringCollection();
      foreach (MethodInfo mi in methodList)
      {
        // Only methods callable without arguments count. Reflection treats property accessors as
        // ordinary methods, so a public get accessor also qualifies; DeclaredOnly leaves out
        // inherited methods.
        if (mi.GetParameters().Length == 0)
        {
          sc.Add(mi.Name);
        }
      }
      return StringCollectionToArray(sc);
    }
    private static string[] StringCollectionToArray(StringCollection sc)
    {
      string[] arr = new string[sc.Count];
      int i = 0;
      foreach(string s in sc)
      {
        arr[i] = sc[i];
        i++;
      }
      return arr;
    }
    private static Assembly GetAssemblyFromPath(string path)
    {
      try
      {
        Assembly asm = Assembly.LoadFile(path);
        return asm;
      }
      catch(FileNotFoundException fe)
      {
        fe.ToString();
      }
      catch(FileLoadException le)
      {
        le.ToString();
      }
      catch(BadImageFormatException be)
      {
        be.ToString();
      }
      // Reached only after one of the three caught exceptions; any other exception propagates to
      // the caller.
      return null;
    }
  }
}
