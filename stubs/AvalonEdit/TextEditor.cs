// Stand-in for AvalonEdit's code editor, which is not served here: a plain multi-line text box
// that takes the SyntaxHighlighting attribute as given and draws no highlighting.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://icsharpcode.net/sharpdevelop/avalonedit", "ICSharpCode.AvalonEdit")]

namespace ICSharpCode.AvalonEdit
{
  public class TextEditor : TextBox
  {
    public TextEditor()
    {
      AcceptsReturn = true;
      AcceptsTab = true;
    }

    public string SyntaxHighlighting { get; set; }
  }
}
