/*
 * Owner-draws the layer-group tabs. The selected tab and the tab under the mouse are highlighted,
 * tabs whose page's layer control is disabled are greyed, and groups that hold shapes get a green
 * dot. onMouseTabIndex is only read while drawing, so code that changes it must also invalidate
 * the control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RCAddInSelectLayerGroupCS
{
  /// <summary>
  /// レイヤグループのタブを自前で描画するタブコントロール
  /// </summary>
  public class RcAddInSelectLayerGroupTabControl : TabControl
  {
    /// <summary>
    /// マウスが乗っているタブの添え字(タブの上に無い時は -1)
    /// </summary>
    public int onMouseTabIndex = -1;

    public RcAddInSelectLayerGroupTabControl()
    {
      // With this mode, WinForms calls OnDrawItem for each tab, and all tabs have the same size.
      this.DrawMode = TabDrawMode.OwnerDrawFixed;
    }

    /// <summary>
    /// タブページのレイヤ制御部品の有効・無効が変わるとタブを再描画する
    /// </summary>
    protected override void OnControlAdded( ControlEventArgs e )
    {
      base.OnControlAdded( e );
      // Hooks every control later added to each tab page, so that when one of them, such as the
      // layer control, is enabled or disabled, the whole strip redraws with the right grey state.
      // Controls already on a page before the page was added are not hooked.
      e.Control.ControlAdded += ( sender, added ) => added.Control.EnabledChanged += ( s, a ) => this.Invalidate();
    }

    /// <summary>
    /// 指定位置にあるタブの添え字を返す
    /// </summary>
    /// <param name="point">クライアント座標</param>
    /// <returns>タブの添え字(無い時は -1)</returns>
    public int GetTabIndexUnderPoint( Point point )
    {
      for( int i = 0 ; i < this.TabCount ; i++ )
      {
        // GetTabRect is in client coordinates, and the first tab that contains the point wins.
        if( this.GetTabRect( i ).Contains( point ) )
        {
          return i;
        }
      }
      return -1;
    }

    /// <summary>
    /// タブを描画する
    /// </summary>
    protected override void OnDrawItem( DrawItemEventArgs e )
    {
      base.OnDrawItem( e );
      if( e.Index < 0 || e.Index >= this.TabPages.Count )
      {
        return;
      }

      TabPage page = this.TabPages[ e.Index ];
      // Only the page's first control is checked; a page without a layer control counts as enabled
      // and gets no dot.
      LayerGroupsLayerControl layerControl = ( page.Controls.Count > 0 ) ? page.Controls[ 0 ] as LayerGroupsLayerControl : null;
      bool enabled = this.Enabled && ( layerControl == null || layerControl.Enabled );

      // Selected and hovered tabs are highlighted; tabs without a layer group are greyed.
      Color backColor = SystemColors.Control;
      Color foreColor = SystemColors.ControlText;
      if( ! enabled )
      {
        foreColor = SystemColors.GrayText;
      }
      else if( e.Index == this.SelectedIndex || e.Index == onMouseTabIndex )
      {
        backColor = SystemColors.Highlight;
        foreColor = SystemColors.HighlightText;
      }

      Rectangle rect = e.Bounds;
      using( SolidBrush brush = new SolidBrush( backColor ) )
      {
        e.Graphics.FillRectangle( brush, rect );
      }

      // 図形があるレイヤグループは左端に印を付ける
      int markSize = 6;
      if( layerControl != null && layerControl.IsInUseLayerGroup() )
      {
        // The dot is centred vertically; for a tab 20 pixels high it starts 7 pixels below the
        // top.
        e.Graphics.FillEllipse( Brushes.Green, rect.Left + 3, rect.Top + ( rect.Height - markSize ) / 2, markSize, markSize );
      }

      // The text always starts 11 pixels in, whether or not a dot is drawn, so the tab labels line
      // up.
      Rectangle textRect = new Rectangle( rect.Left + markSize + 5, rect.Top, rect.Width - markSize - 5, rect.Height );
      TextRenderer.DrawText( e.Graphics, page.Text, this.Font, textRect, foreColor,
                             TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine );
    }
  }
}
