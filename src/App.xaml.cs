/*
 * Catches every exception left unhandled on the UI dispatcher, shows its full text in an error box
 * over the main window and marks it handled, so the application keeps running.
 */
using System;
using System.Windows;

namespace Articles.ScriptingCSharp.ScriptableApplication
{
  /// <summary>
  /// Interaction logic for App.xaml
  /// </summary>
  public partial class App : Application
  {
    public App()
    {
      App.Current.DispatcherUnhandledException += (sender, eArgs) =>
      {
        MessageBox.Show(App.Current.MainWindow, eArgs.Exception.ToString(), "Unhandled exception", MessageBoxButton.OK, MessageBoxImage.Error);
        eArgs.Handled = true;
      };
    }
  }
}
