/*
 * Shows the add-in's name, taken from the resources, and the version of the executing assembly in
 * a small dialog closed by OK.
 */
using System.Reflection;
using System.Windows.Forms;

namespace RCAddInSelectLayerGroupCS
{
  /// <summary>
  /// アドインの名前とバージョンを表示するダイアログ
  /// </summary>
  public partial class AboutBox : Form
  {
    public AboutBox()
    {
      InitializeComponent();

      productNameLabel.Text = Properties.Resources.addInProgramName;
      versionLabel.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
    }
  }
}
