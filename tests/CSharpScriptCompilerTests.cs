/*
 * Tests that Compile turns script source into a delegate. Compile errors and unknown assembly
 * names throw from Compile itself, while a script's own exception surfaces only when the returned
 * delegate runs.
 */
using System;
using System.IO;
using Articles.ScriptingCSharp.ScriptFramework.CSharp;
using Xunit;

namespace Articles.ScriptingCSharp.ScriptFramework.Tests
{
  public class CSharpScriptCompilerTests
  {
    const string ConsoleScript = "class Script { static void Main() { System.Console.Write(6 * 7); } }";

    [Fact]
    public void CompilesAndRunsScriptWithReferencedAssembly()
    {
      var file = new CSharpScriptFile { SourceCode = ConsoleScript };
      file.ReferencedAssemblies.Add("System.Console");
      var output = new StringWriter();
      // Redirects console output for the whole process, so the script's Write lands in this
      // writer; 6 * 7 gives "42".
      Console.SetOut(output);

      new CSharpScriptCompiler().Compile(file)();

      Assert.Equal("42", output.ToString());
    }

    [Fact]
    public void SyntaxErrorThrowsWithErrorCode()
    {
      var file = new CSharpScriptFile { SourceCode = "class Script { static void Main() { int x = ; } }" };

      var error = Assert.ThrowsAny<Exception>(() => new CSharpScriptCompiler().Compile(file));

      // The message joins the compiler's error diagnostics, so the code for the missing expression
      // appears in it.
      Assert.Contains("CS1525", error.Message);
    }

    [Fact]
    public void ConsoleWithoutReferencedAssemblyFailsToCompile()
    {
      var file = new CSharpScriptFile { SourceCode = ConsoleScript };

      var error = Assert.ThrowsAny<Exception>(() => new CSharpScriptCompiler().Compile(file));

      Assert.Contains("CS0234", error.Message);
    }

    [Fact]
    public void UnknownAssemblyNameThrowsFromCompile()
    {
      var file = new CSharpScriptFile { SourceCode = "class Script { static void Main() { } }" };
      file.ReferencedAssemblies.Add("No.Such.Assembly");

      // Assembly names are resolved inside Compile, so this fails before any delegate is returned.
      Assert.ThrowsAny<Exception>(() => new CSharpScriptCompiler().Compile(file));
    }

    [Fact]
    public void ExceptionFromScriptMainWithArgumentsComesOutOfExecutor()
    {
      var file = new CSharpScriptFile { SourceCode = "class Script { static void Main(string[] args) { throw new System.Exception(\"args: \" + args.Length); } }" };
      var executor = new CSharpScriptCompiler().Compile(file);

      // Reflection wraps the script's exception, so ToString, which includes inner exceptions, is
      // checked below; Main(string[]) receives an empty array.
      var error = Assert.ThrowsAny<Exception>(() => executor());

      Assert.Contains("args: 0", error.ToString());
    }
  }
}
