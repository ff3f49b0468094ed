/*
 * Main editor window that binds one script file as its data context and lets the user add or
 * remove referenced assembly names. The compile command copies the editor text into that file,
 * compiles it, then runs the resulting delegate at once. The compiler is built on first compile
 * and reused after that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Articles.ScriptingCSharp.ScriptFramework.CSharp;

namespace Articles.ScriptingCSharp.ScriptableApplication
{
  /// <summary>
  /// Interaction logic for MainWindow.xaml
  /// </summary>
  public partial class MainWindow : Window
  {
    public MainWindow()
    {
      InitializeComponent();

      m_currentFile = new CSharpScriptFile();
      this.DataContext = m_currentFile;

      m_scriptCompiler = new Lazy<CSharpScriptCompiler>();
    }

    void OnMenuCompileClick(object sender, RoutedEventArgs e)
    {
      // Sync the editor text first so the compile sees the latest source.
      m_currentFile.SourceCode = TextEditor.Text;
      var executor = m_scriptCompiler.Value.Compile(m_currentFile);
      executor();
    }

    private void OnMenuAssembliesAddClick(object sender, RoutedEventArgs e)
    {
      var dlg = new AddAssemblyDialog();

      if( dlg.ShowDialog().Value )
      {
        // Skips a name already in the list so each assembly appears only once.
        if( !m_currentFile.ReferencedAssemblies.Contains(dlg.AssemblyName) )
        {
          m_currentFile.ReferencedAssemblies.Add(dlg.AssemblyName);
        }
      }
    }

    private void OnMenuAssembliesRemoveClick(object sender, RoutedEventArgs e)
    {
      // Nothing is removed when no item is selected.
      var selection = LstAssemblies.SelectedItem as string;
      if( selection != null )
      {
        m_currentFile.ReferencedAssemblies.Remove(selection);
      }
    }


    Lazy<CSharpScriptCompiler> m_scriptCompiler;
    CSharpScriptFile m_currentFile;
  }
}
