using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;

namespace Articles.ScriptingCSharp.ScriptFramework.CSharp
{
  /// <summary>
  /// Compiles a script in memory into a delegate that runs the script's static Main.
  /// </summary>
  public class CSharpScriptCompiler
  {
    public Action Compile(CSharpScriptFile file)
    {
      // Each name is an assembly name, resolved by loading the assembly and referencing its file.
      var references = new[] { typeof(object).Assembly.GetName().Name, "System.Runtime" }
        .Concat(file.ReferencedAssemblies)
        .Select(name => MetadataReference.CreateFromFile(Assembly.Load(name).Location));
      var compilation = CSharpCompilation.Create("Script", new[] { CSharpSyntaxTree.ParseText(file.SourceCode) },
        references, new CSharpCompilationOptions(OutputKind.ConsoleApplication));

      using( var stream = new MemoryStream() )
      {
        var result = compilation.Emit(stream);
        if( !result.Success )
        {
          var errors = result.Diagnostics.Where(d => d.Severity == DiagnosticSeverity.Error);
          throw new InvalidOperationException("The script does not compile:" + Environment.NewLine + string.Join(Environment.NewLine, errors));
        }

        var main = Assembly.Load(stream.ToArray()).EntryPoint;
        var arguments = main.GetParameters().Length == 0 ? null : new object[] { new string[0] };
        return () => main.Invoke(null, arguments);
      }
    }
  }
}
