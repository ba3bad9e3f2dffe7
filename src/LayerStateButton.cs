using System.Drawing;
using System.Windows.Forms;
using RootProCAD = RootPro.RootProCAD;

namespace RCAddInSelectLayerGroupCS
{
  /// <summary>
  /// レイヤの状態を表示するボタン
  /// </summary>
  public class LayerStateButton : Button
  {
    /// <summary>
    /// レイヤグループ内の行の添え字
    /// </summary>
    public int layerIndex = -1;

    private RootProCAD.Layer stateLayer = null;

    /// <summary>
    /// 表示するレイヤ(空きの行では null)。設定すると再描画する
    /// </summary>
    public RootProCAD.Layer layer
    {
      get { return stateLayer; }
      set { stateLayer = value; this.Invalidate(); }
    }

    /// <summary>
    /// レイヤの状態を描画する
    /// </summary>
    protected override void OnPaint( PaintEventArgs pevent )
    {
      base.OnPaint( pevent );
      if( layer == null )
      {
        return;
      }

      // The designer gives the button its background colour as ForeColor, so the state is drawn
      // here: E = editable, L = locked, U = not displayed.
      string text = "E";
      Color color = SystemColors.ControlText;
      if( layer.State == RootProCAD.ShapeState.@lock )
      {
        text = "L";
        color = Color.DarkBlue;
      }
      else if( layer.State == RootProCAD.ShapeState.undisplay )
      {
        text = "U";
        color = SystemColors.GrayText;
      }
      if( layer.Hide )
      {
        text += "*";
      }

      Graphics g = pevent.Graphics;
      Rectangle rect = this.ClientRectangle;
      TextRenderer.DrawText( g, text, this.Font, rect, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine );

      // 図形があるレイヤは左上に印を付ける
      if( layer.IsInUse )
      {
        g.FillRectangle( Brushes.Green, rect.Left + 2, rect.Top + 2, 4, 4 );
      }
      // 印刷しないレイヤは赤い斜線を引く
      if( ! layer.Printable )
      {
        using( Pen pen = new Pen( Color.Red ) )
        {
          g.DrawLine( pen, rect.Left + 2, rect.Bottom - 3, rect.Right - 3, rect.Top + 2 );
        }
      }
    }
  }
}
