/*
 * Lets the user link a layer group to one layout of a part drawing that is placed on a paper
 * drawing, and edit that layout's scale. SetDrawingLayouts must be called before the dialog is
 * shown, because it fills both the combo box and the layouts list, which share one index. Each
 * change of selection enables or disables the scale boxes and loads the layout's scale into them.
 * After the dialog closes, the caller reads the choice through GetSelectedLayout and the two scale
 * getters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RootProCAD = RootPro.RootProCAD;

namespace RCAddInSelectLayerGroupCS
{
  /// <summary>
  /// レイヤグループと連動する図面レイアウトを設定するダイアログ
  /// </summary>
  public partial class DrawinglayoutSettingForm : Form
  {
    /// <summary>
    /// Asked for each layout so that layouts already linked to a different layer group are left out
    /// of the list.
    /// </summary>
    private LayerGroupsLayerControl ownerControl;

    /// <summary>
    /// コンボボックスの項目に対応する図面レイアウト(先頭の「none」は null)
    /// </summary>
    private List<RootProCAD.Layout> layouts = new List<RootProCAD.Layout>();

    public DrawinglayoutSettingForm( LayerGroupsLayerControl owner )
    {
      ownerControl = owner;

      InitializeComponent();
    }

    /// <summary>
    /// 用紙に配置された図面レイアウトをコンボボックスに設定する
    /// </summary>
    /// <param name="drawings">ドキュメントの図面</param>
    /// <param name="linkedLayoutID">連動している図面レイアウトのID</param>
    public void SetDrawingLayouts( RootProCAD.DrawingCollection drawings, int linkedLayoutID )
    {
      layouts.Clear();
      layoutComboBox.Items.Clear();
      // A null entry at index 0 stands for "none" and keeps every index in layouts equal to the
      // same index in the combo box.
      layouts.Add( null );
      layoutComboBox.Items.Add( "none" );

      int selectIndex = 0;
      foreach( RootProCAD.Drawing drawing in drawings )
      {
        if( ! ( drawing is RootProCAD.Paper ) )
        {
          continue;
        }
        // Only part drawings placed on the paper are offered, and not those another group uses.
        foreach( RootProCAD.Layout layout in drawing.Layouts )
        {
          // Layouts whose own drawing is a paper are skipped, so only part drawings are offered.
          if( layout.Drawing is RootProCAD.Paper || ownerControl.IsInterlockingDrawinglayoutAtOtherLayerGroup( layout.ID ) )
          {
            continue;
          }
          if( layout.ID == linkedLayoutID )
          {
            // The count is taken before the Add, so it equals the index the item is about to get;
            // with "none" and two layouts already listed, the next layout is at 3. If no listed
            // layout has linkedLayoutID, "none" stays selected.
            selectIndex = layouts.Count;
          }
          layouts.Add( layout );
          layoutComboBox.Items.Add( layout.Name );
        }
      }

      // Items.Clear left the index at -1, so this assignment always raises SelectedIndexChanged,
      // which fills or clears the scale boxes.
      layoutComboBox.SelectedIndex = selectIndex;
    }

    /// <summary>
    /// 選択された図面レイアウトを返す(「none」の時は null)
    /// </summary>
    public RootProCAD.Layout GetSelectedLayout()
    {
      int index = layoutComboBox.SelectedIndex;
      // When nothing is selected the index is -1, and this returns null just as it does for
      // "none".
      return ( index >= 0 ) ? layouts[ index ] : null;
    }

    /// <summary>
    /// 入力された尺度の分子を返す
    /// </summary>
    /// <returns>数値でない時は false</returns>
    public bool GetScaleNumerator( out double value )
    {
      // Parses with the current culture; empty or non-numeric text gives false with value 0.
      return double.TryParse( numeratorTextBox.Text, out value );
    }

    /// <summary>
    /// 入力された尺度の分母を返す
    /// </summary>
    /// <returns>数値でない時は false</returns>
    public bool GetScaleDenominator( out double value )
    {
      return double.TryParse( denominatorTextBox.Text, out value );
    }

    private void layoutComboBox_SelectedIndexChanged( object sender, EventArgs e )
    {
      RootProCAD.Layout layout = GetSelectedLayout();
      numeratorTextBox.Enabled = ( layout != null );
      denominatorTextBox.Enabled = ( layout != null );
      // Only the X scale of the layout is shown; "none" clears both boxes and leaves them
      // disabled.
      numeratorTextBox.Text = ( layout != null ) ? layout.ScaleXNumerator.ToString() : "";
      denominatorTextBox.Text = ( layout != null ) ? layout.ScaleXDenominator.ToString() : "";
    }
  }
}
