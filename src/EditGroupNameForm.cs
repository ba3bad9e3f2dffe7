/*
 * Fills text boxes with the layer group's name and, when a linked layout is given, the names of
 * its drawing and of the layout itself. The caller reads the edited texts back through the three
 * getters, which return the raw text with no checks.
 */
using System.Windows.Forms;
using RootProCAD = RootPro.RootProCAD;

namespace RCAddInSelectLayerGroupCS
{
  /// <summary>
  /// レイヤグループ、配置図面、図面レイアウトの名前を変更するダイアログ
  /// </summary>
  public partial class EditGroupNameForm : Form
  {
    public EditGroupNameForm( RootProCAD.Document doc, RootProCAD.Layer layerGroup, RootProCAD.Layout partLayout )
    {
      InitializeComponent();

      groupNameTextBox.Text = layerGroup.Name;
      // 連動する図面レイアウトが無い時は配置図面とレイアウトの名前を変更できない
      if( partLayout != null )
      {
        drawingNameTextBox.Text = partLayout.Drawing.Name;
        layoutNameTextBox.Text = partLayout.Name;
      }
      else
      {
        drawingNameTextBox.Enabled = false;
        layoutNameTextBox.Enabled = false;
      }
    }

    /// <summary>
    /// 入力されたレイヤグループの名前を返す
    /// </summary>
    public string GetLayerGroupName()
    {
      return groupNameTextBox.Text;
    }

    /// <summary>
    /// 入力された配置図面の名前を返す
    /// </summary>
    public string GetDrawingName()
    {
      return drawingNameTextBox.Text;
    }

    /// <summary>
    /// 入力された図面レイアウトの名前を返す
    /// </summary>
    public string GetDrawingLayoutName()
    {
      return layoutNameTextBox.Text;
    }
  }
}
