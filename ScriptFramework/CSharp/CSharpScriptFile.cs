using System.Collections.ObjectModel;

namespace Articles.ScriptingCSharp.ScriptFramework.CSharp
{
  /// <summary>
  /// A C# script: its source text and the names of the assemblies it may use.
  /// </summary>
  public class CSharpScriptFile
  {
    public string SourceCode { get; set; }

    public ObservableCollection<string> ReferencedAssemblies { get; } = new ObservableCollection<string>();
  }
}
