/*
 * Modal dialog that collects one assembly name as free text. OK or Cancel sets DialogResult before
 * closing, so the caller's ShowDialog returns true or false and then reads AssemblyName.
 */
using System.Windows;
using System.Windows.Controls;

namespace Articles.ScriptingCSharp.ScriptableApplication
{
	/// <summary>
	/// Interaction logic for AddAssemblyDialog.xaml
	/// </summary>
	public partial class AddAssemblyDialog : Window
	{
    public AddAssemblyDialog()
    {
      this.InitializeComponent();
    }

    private void OnCmdOKClick(object sender, RoutedEventArgs e)
    {
      this.DialogResult = true;
      this.Close();
    }

    private void OnCmdCancelClick(object sender, RoutedEventArgs e)
    {
      this.DialogResult = false;
      this.Close();
    }

    public string AssemblyName
    {
      get
      {
        // Returns the text box contents unchanged, which may be empty.
        return TxtAssemblyName.Text;
      }
    }
	}
}
