/*
 * Shows a layer's current name for editing; GetName returns the box's text as typed, with no check
 * for empty or repeated names.
 */
using System.Windows.Forms;
using RootProCAD = RootPro.RootProCAD;

namespace RCAddInSelectLayerGroupCS
{
  /// <summary>
  /// レイヤの名前を変更するダイアログ
  /// </summary>
  public partial class EditLayerNameForm : Form
  {
    public EditLayerNameForm( RootProCAD.Document doc, RootProCAD.Layer layer )
    {
      InitializeComponent();

      nameTextBox.Text = layer.Name;
    }

    /// <summary>
    /// 入力された名前を返す
    /// </summary>
    public string GetName()
    {
      return nameTextBox.Text;
    }
  }
}
