/*
 * Shows one layer group of a RootProCAD document as a column of rows, where row i is made of a
 * current-layer radio button, a state button, a name label and a number label, kept at index i of
 * four parallel arrays. The constructor fills those arrays from the designer controls by name,
 * lays the rows out for normal or compact mode, and hooks up the tooltip and event handlers.
 * SetLayerGroup binds the shared doc and layerGroup fields and fills the rows from the group's
 * child layers that are not themselves groups. Clicks, double-clicks and context-menu commands
 * then change layer state, visibility, printing, name or the current layer inside undo units. The
 * linked drawing layout ID is read from and written to the group's description through
 * RootProCADUserControl helpers, and it is shown as a layout name and a scale.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RootProCAD = RootPro.RootProCAD;

namespace RCAddInSelectLayerGroupCS
{
  /// <summary>
  /// Layer Groups Tabで使用される、各レイヤグループを表示するコントロール
  /// </summary>
  public partial class LayerGroupsLayerControl : UserControl
  {
    /// <summary>
    /// The parent control. It supplies the compact-mode flag, the layer property display and the
    /// check for whether another group uses a layout. It must be set before
    /// AlignmentAndVisibleControls runs, because the layout code reads the mode from it.
    /// </summary>
    private RootProCADUserControl rcAddinControl;

    /// <summary>
    /// Stays -1 while no row is targeted. The Opening handler resets it on every menu open, and
    /// every menu click handler checks its range before using it, so a menu opened over something
    /// other than a row does nothing.
    /// </summary>
    private int lastContextMenuSelectLayerIndex = -1; //｢現在のレイヤ｣、｢レイヤの状態を設定｣の各コンテキストメニューで、右クリックで選択したレイヤの添え字を記憶する

    /// <summary>
    /// The order of steps matters: rcAddinControl is needed by AlignmentAndVisibleControls, and the
    /// four arrays must be filled before layout and handler wiring, because both index them
    /// directly.
    /// </summary>
    public LayerGroupsLayerControl(RootProCADUserControl parentControl)
    {
      rcAddinControl = parentControl;

      InitializeComponent();

      // Each array slot i receives the control whose name ends in i, so index i of all four arrays
      // refers to the same screen row; a name that is not found leaves its slot null.
      int bttonCount = RootProCADUserControl.RcAddInMaxChildLayerSize;
      currentLayerButtons = new System.Windows.Forms.RadioButton[ bttonCount ];
      for( int i = 0 ; i < bttonCount ; i++ )
      {
        string name = "currentLayerRadioButton" + i.ToString();
        // Looks the control up by its designer name string and casts it, so renaming a designer
        // control breaks this mapping.
        System.Windows.Forms.RadioButton button = (System.Windows.Forms.RadioButton)AddInTools.FindControl( this, name );
        if( button != null )
        {
          currentLayerButtons[ i ] = button;
        }
      }
      layerStateButtons = new LayerStateButton[ bttonCount ];
      for( int i = 0 ; i < bttonCount ; i++ )
      {
        string name = "layerStateButton" + i.ToString();
        LayerStateButton button = (LayerStateButton)AddInTools.FindControl( this, name );
        if( button != null )
        {
          layerStateButtons[ i ] = button;
        }
      }
      layerNameLabels = new System.Windows.Forms.Label[ bttonCount ];
      for( int i = 0 ; i < bttonCount ; i++ )
      {
        string name = "layerNameLabel" + i.ToString();
        System.Windows.Forms.Label label = (System.Windows.Forms.Label)AddInTools.FindControl( this, name );
        if( label != null )
        {
          layerNameLabels[ i ] = label;
        }
      }
      layerNumberLabels = new System.Windows.Forms.Label[ bttonCount ];
       for( int i = 0 ; i < bttonCount ; i++ )
      {
        string name = "layerNumberLabel" + i.ToString();
        System.Windows.Forms.Label label = (System.Windows.Forms.Label)AddInTools.FindControl( this, name );
        if( label != null )
        {
          layerNumberLabels[ i ] = label;
        }
      }

      // Runs once here and can be called again from outside when the form mode changes; it
      // repositions rows from row 0 each time, so repeated calls give the same result.
      AlignmentAndVisibleControls();

      for(int i = 0 ; i < bttonCount ; i++)
      {
        // Tells each state button which row it belongs to.
        layerStateButtons[ i ].layerIndex = i;

        // These are only the starting texts; layerToolTip_Popup rebuilds each text, with the
        // current layer name, every time a tip opens.
        layerToolTip.SetToolTip( currentLayerButtons[ i ], currentLayerButtonsToolTipText );
        layerToolTip.SetToolTip( layerStateButtons[ i ], layerStateButtonsToolTipText );
        layerToolTip.SetToolTip( layerNameLabels[ i ], layerNameLabelsToolTipHeadText );
        layerToolTip.SetToolTip( layerNumberLabels[ i ], layerNameLabelsToolTipHeadText );

        // MouseUp and KeyUp are used instead of CheckedChanged because the designer sets AutoCheck
        // to false, so a click never checks the radio button itself; Checked is changed only where
        // SetLayerGroup or ClearControls set it from the document.
        currentLayerButtons[ i ].MouseUp += new MouseEventHandler( currentLayerRadioButton_MouseUp );
        currentLayerButtons[ i ].KeyUp += new KeyEventHandler( currentLayerRadioButton_KeyUp );
        layerStateButtons[ i ].Click += new System.EventHandler( layerStateButton_Click );
        // A double-click on either label of a row makes that row's layer current.
        layerNameLabels[ i ].DoubleClick += new System.EventHandler( layerNameLabel_DoubleClick );
        layerNumberLabels[ i ].DoubleClick += new System.EventHandler( layerNameLabel_DoubleClick );
        // The labels share the state buttons' context menu, and GetLayerStateButtonIndex maps
        // whichever control opened it back to its row index.
        layerNameLabels[i].ContextMenuStrip = layerContextMenuStrip;
        layerNumberLabels[i].ContextMenuStrip = layerContextMenuStrip;
      }

      layerToolTip.SetToolTip( layerGroupNameLabel, layerGroupNameLabelToolTipHeadText );
      layerToolTip.SetToolTip( drawinglayoutSettingButton, drawinglayoutSettingButtonToolTipText );
      layerToolTip.SetToolTip( interlockingDrawingLayoutNameLabel, interlockingDrawingLayoutNameLabelToolTipText );
      layerToolTip.SetToolTip( scaleLabel, scaleLabelToolTipText );
    }

    /// <summary>
    /// モードに応じてレイアウトを再調整し、モードに関わらず表示しないコントロールを非表示にする。
    /// </summary>
    public void AlignmentAndVisibleControls()
    {
      // Suspends layout so that the many Location and Size changes below cause a single layout
      // pass at ResumeLayout.
      this.SuspendLayout();

      // Compact mode hides the group name and the drawing layout box and shows the number labels
      // in place of the name labels.
      bool compactFormMode = rcAddinControl.IsCompactFormMode();

      layerGroupNameLabel.Visible = ! compactFormMode;
      drawingLyaoutBox.Visible = ! compactFormMode;
      drawinglayoutSettingButton.Visible = ! compactFormMode;
      interlockingDrawingLayoutNameLabel.Visible = ! compactFormMode;
      scaleLabel.Visible = ! compactFormMode;

      // Row 0 and the gap between rows 0 and 1 come from the designer positions and act as the
      // template for all rows. Example: label0 at Y=10 with height 20 and label1 at Y=34 give a
      // gap of 4, so label2 is placed at 34+4+20=58.
      Rectangle firstLayerNameLabel_Bounds = layerNameLabel0.Bounds;
      int spaceYOfNameLabel = layerNameLabel1.Location.Y - layerNameLabel0.Location.Y - layerNameLabel0.Height;

      // 位置調整

      if( compactFormMode )
      {
        // In compact mode the layer box moves up into the place of the hidden group name label.
        layerBox.Location = layerGroupNameLabel.Location;
      }
      else
      {
        // In normal mode the box sits below the drawing layout box, with a gap of 0.4 label
        // heights; a label height of 20 gives 8 pixels.
        layerBox.Location = new System.Drawing.Point( drawingLyaoutBox.Location.X, 
                                                       drawingLyaoutBox.Location.Y + drawingLyaoutBox.Height + (int)( firstLayerNameLabel_Bounds.Height * 0.4 ) );
      }

      // Vertical offsets that center the radio button and the state button on a label row,
      // truncated to whole pixels; a label height of 20 and a radio height of 13 give (20-13)*0.5
      // = 3.
      int currentLayerButtonY_Offset = (int)( (firstLayerNameLabel_Bounds.Height - currentLayerRadioButton0.Size.Height) * 0.5 );
      int layerStateButtonY_Offset = (int)( ( firstLayerNameLabel_Bounds.Height - layerStateButton0.Size.Height) * 0.5 );

      int layerControlCount = RootProCADUserControl.RcAddInMaxChildLayerSize;
      for( int l = 0 ; l < layerControlCount ; l++ )
      {
        // Row 0 keeps its designer name-label position; only its buttons and number label are
        // aligned to it.
        if( l == 0 )
        {
          layerNameLabels[ 0 ].Visible = ! compactFormMode;
          currentLayerButtons[ 0 ].Location = new System.Drawing.Point( currentLayerButtons[ 0 ].Location.X, layerNameLabels[ 0 ].Location.Y + currentLayerButtonY_Offset );
          layerStateButtons[ 0 ].Location = new System.Drawing.Point( layerStateButtons[ 0 ].Location.X, layerNameLabels[ 0 ].Location.Y + layerStateButtonY_Offset );
          layerNumberLabels[ 0 ].Visible = compactFormMode;
          // The number label takes the name label's X and the state button's Y and size, so it
          // fills the row's leading cell when the name label is hidden.
          layerNumberLabels[ 0 ].Location = new System.Drawing.Point( layerNameLabels[ 0 ].Location.X, layerStateButtons[ 0 ].Location.Y);
          layerNumberLabels[ 0 ].Size = layerStateButtons[ 0 ].Size;
        }
        else
        {
          // Each later row is placed one label height plus the gap below the previous row and
          // copies that row's sizes, so the designer positions of rows 1 to the last are
          // overwritten.
          layerNameLabels[ l ].Location = new System.Drawing.Point( layerNameLabels[ l - 1 ].Location.X, layerNameLabels[ l - 1 ].Location.Y + spaceYOfNameLabel + layerNameLabels[ l - 1 ].Size.Height );
          layerNameLabels[ l ].Size = layerNameLabels[ l - 1 ].Size;
          layerNameLabels[ l ].Visible = ! compactFormMode;

          currentLayerButtons[ l ].Location = new System.Drawing.Point( currentLayerButtons[ l - 1 ].Location.X, layerNameLabels[ l ].Location.Y + currentLayerButtonY_Offset );
          currentLayerButtons[ l ].Size = currentLayerButtons[ l - 1 ].Size;

          layerStateButtons[ l ].Location = new System.Drawing.Point(  layerStateButtons[ l - 1 ].Location.X, layerNameLabels[ l ].Location.Y + layerStateButtonY_Offset );
          layerStateButtons[ l ].Size = layerStateButtons[ l - 1 ].Size;

          layerNumberLabels[ l ].Visible = compactFormMode;
          layerNumberLabels[ l ].Location = new System.Drawing.Point( layerNameLabels[ l ].Location.X, layerStateButtons[ l ].Location.Y );
          layerNumberLabels[ l ].Size = layerStateButtons[ l ].Size;
        }
      }

      // サイズ調整

      if( compactFormMode )
      {
        // The compact width reaches the last number label's X plus 1.2 times its width; X=40 and
        // width 20 give 40+24=64.
        int h = layerNumberLabels[ layerControlCount - 1 ].Location.X
          + (int)( layerNumberLabels[ layerControlCount - 1 ].Size.Width * 1.2 );

        layerBox.Width = h;
      }
      else
      {
        // In normal mode the layer box matches the drawing layout box width.
        layerBox.Width = drawingLyaoutBox.Width;
      }
      // The control adds 1.2 times the box's left margin to the right side; a Left of 6 adds 7
      // pixels.
      this.Width = layerBox.Width + (int)( layerBox.Left * 1.2 );

      // The box's left offset is reused as the bottom margin, so the control height is the box
      // height plus its top offset plus that margin.
      int margin = layerBox.Left;
      this.Height = layerBox.Height + layerBox.Top + margin;

      this.ResumeLayout();
    }

    /// <summary>
    /// Builds the tip text at popup time so that it shows the labels' current text. The fixed
    /// header controls are matched first, then the row controls, and the tip is sized here because
    /// the tooltip is owner-drawn.
    /// </summary>
    private void layerToolTip_Popup( object sender, PopupEventArgs e )
    {
      System.Windows.Forms.Control assocateControl = e.AssociatedControl;
      if( assocateControl == null )
      {
        return;
      }

      // An empty string marks that no control has matched yet.
      string tootipText = "";

      if( assocateControl.Equals( layerGroupNameLabel ) )
      {
        tootipText = layerGroupNameLabelToolTipHeadText + layerGroupNameLabel.Text;
      }
      else if( assocateControl.Equals( drawinglayoutSettingButton ) )
      {
        tootipText = drawinglayoutSettingButtonToolTipText;
      }
      else if( assocateControl.Equals( interlockingDrawingLayoutNameLabel ) )
      {
        tootipText = interlockingDrawingLayoutNameLabelToolTipText;
      }
      else if( assocateControl.Equals( scaleLabel ) )
      {
        tootipText = scaleLabelToolTipText;
      }

      // The row controls are searched only when no header control matched.
      if( tootipText == "" )
      {
        int bttonCount = RootProCADUserControl.RcAddInMaxChildLayerSize;
        for( int i = 0 ; i < bttonCount ; i++ )
        {
          if( assocateControl.Equals( currentLayerButtons[ i ] ) )
          {
            tootipText = currentLayerButtonsToolTipText;
            break;
          }
          else if( assocateControl.Equals( layerStateButtons[ i ] ) )
          {
            // The state-button tip puts the layer name on the first line and the state-button help
            // on the second.
            tootipText = layerNameLabelsToolTipHeadText + layerNameLabels[ i ].Text;
            tootipText += "\n";
            tootipText += layerStateButtonsToolTipText;
            break;
          }
          else if( assocateControl.Equals( layerNameLabels[ i ] ) )
          {
            tootipText = layerNameLabelsToolTipHeadText + layerNameLabels[ i ].Text;
            break;
          }
          else if( assocateControl.Equals( layerNumberLabels[ i ] ) )
          {
            // A number label shows the name from the same row's name label, because the number
            // label has no name text of its own.
            tootipText = layerNameLabelsToolTipHeadText + layerNameLabels[ i ].Text;
            break;
          }
        }
        // For a control that is neither a header nor a row control, the handler returns without
        // setting ToolTipSize, so the default size stays.
        if( tootipText == "" )
        {
          return;
        }
      }

      // The measured text is enlarged by one font height in each direction, and Draw offsets the
      // text by half a font height, which centers it. With a font height of 12 and text of 100x14,
      // the tip is 112x26 and the text starts at 6,6.
      Size measuredTextSize = TextRenderer.MeasureText( tootipText, this.Font );
      int margin = this.Font.Height;
      Size tootipSize = new Size( measuredTextSize.Width + margin, measuredTextSize.Height + margin );

      e.ToolTipSize = tootipSize;

      // The composed text is stored on the control only when it differs, and Draw reads it back
      // from there.
      if( layerToolTip.GetToolTip( e.AssociatedControl ) != tootipText )
      {
        layerToolTip.SetToolTip( e.AssociatedControl, tootipText );
      }
    }

    /// <summary>
    /// Draws the default background and border, then the stored tip text.
    /// </summary>
    private void layerToolTip_Draw( object sender, DrawToolTipEventArgs e )
    {
      e.DrawBackground();
      e.DrawBorder();

      // Half a font height, matching half of the margin that Popup adds to the tip size.
      int offset = (int)( this.Font.Height * 0.5 );
      Rectangle bounds = e.Bounds;
      bounds.Offset( offset, offset );

      Color color = layerToolTip.ForeColor;
      TextFormatFlags flags = TextFormatFlags.Default;

      // The text set in layerToolTip_Popup is drawn; under Mono e.ToolTipText still holds the previous one.
      TextRenderer.DrawText( e.Graphics, layerToolTip.GetToolTip( e.AssociatedControl ), this.Font, bounds, color, flags );
    }

    /// <summary>
    /// LayerGroupに対応するレイヤ情報を更新する
    /// </summary>
    /// <param name="activeDoc">アクティブなドキュメント</param>
    /// <param name="srcLayerGroup">レイヤグループ</param>
    /// <param name="deleteingLayerID">削除予定の添え字</param>
    public void SetLayerGroup( RootProCAD.Document activeDoc, RootProCAD.Layer srcLayerGroup, int deleteingLayerID = -1 )
    {
      // Returns when nothing is bound now and nothing is being bound, so ClearControls does not
      // run needlessly.
      if( doc == null && activeDoc == null && layerGroup == null && srcLayerGroup == null)
      {
        return;
      }
      // The rows are cleared when the document or the group is missing or differs from the one
      // bound; binding the same document and group again refreshes the rows in place.
      bool clearControls = false;
      if( activeDoc == null )
      {
        clearControls = true;
      }
      else if( doc != null && ! doc.Equals( activeDoc ) )
      {
        clearControls = true;
      }

      if( srcLayerGroup == null )
      {
        clearControls = true;
      }
      else if( layerGroup != null && ! layerGroup.Equals( srcLayerGroup ) )
      {
        clearControls = true;
      }

      // ClearControls also sets doc and layerGroup to null; both are assigned again right below.
      if( clearControls )
      {
        ClearControls();
      }

      doc = activeDoc;
      layerGroup = srcLayerGroup;
      // The whole control is disabled while either the document or the group is missing.
      if( doc == null || layerGroup == null )
      {
        this.Enabled = false;
        return;
      }
      else
      {
        this.Enabled = true;
      }

      layerGroupNameLabel.Text = layerGroup.Name;
      // Caps the number of rows filled in this pass.
      int rcAddInMaxChildLayerSize = RootProCADUserControl.GetRcAddInMaxChildLayerSize();

      // The current layer ID is resolved before the rows are filled so that the matching radio
      // button can be checked in the same pass.
      int currentLayerID = UpdateCurrentLayerIdInfo();

      RootProCAD.LayerCollection childLayers = layerGroup.ChildLayers;
      int childIndex = 0;
      // Rows are filled in ChildLayers order, skipping nested groups and the layer with
      // deleteingLayerID. childIndex counts only shown layers, so rows stay packed: children [A,
      // subgroup, B] put A in row 0 and B in row 1.
      foreach( RootProCAD.Layer childLayer in childLayers )
      {
        if( childLayer.ID != deleteingLayerID && childLayer.IsGroup == false )
        {
          // レイヤの状態ボタンにレイヤの情報を設定する
          layerStateButtons[ childIndex ].Enabled = true;
          layerStateButtons[ childIndex ].layer = childLayer;

          currentLayerButtons[ childIndex ].Enabled = true;
          if( currentLayerID == childLayer.ID )
          {
            currentLayerButtons[ childIndex ].Checked = true;
          }
          else
          {
            currentLayerButtons[ childIndex ].Checked = false;
          }

          layerNameLabels[ childIndex ].Enabled = true;
          layerNameLabels[ childIndex ].Text = childLayer.Name;

          layerNumberLabels[childIndex].Enabled = true;
          childIndex++;
          // Child layers past the row limit are not shown.
          if( childIndex >= rcAddInMaxChildLayerSize )
          {
            break;
          }
        }
      }

      // 空きのボタン情報をクリアする
      for(int btIndex = childIndex ; btIndex < rcAddInMaxChildLayerSize ; btIndex++ )
      {
        // Each remaining row is disabled and emptied; the number labels are disabled but their
        // text is left as it is.
        layerStateButtons[ btIndex ].Enabled = false;
        layerStateButtons[ btIndex ].layer = null;

        currentLayerButtons[ btIndex ].Enabled = false;
        currentLayerButtons[ btIndex ].Checked = false;

        layerNameLabels[ btIndex ].Enabled = false;
        layerNameLabels[ btIndex ].Text = "";

        layerNumberLabels[ btIndex ].Enabled = false;
      }

      // The layout is resolved from the ID stored in the group's description.
      RootProCAD.Layout interlockingLayout = GetInterlockingDrawingLayout();
      if( interlockingLayout != null )
      {
        UpdateLayoutInfo( interlockingLayout );
      }
      else
      {
        ClearDrawinglayoutInformation();
      }
    }

    /// <summary>
    /// レイヤグループのIDを返す
    /// </summary>
    /// <returns></returns>
    public int GetLayerGroupID()
    {
      // Returns -1 while no group is bound.
      if( layerGroup != null )
      {
        return layerGroup.ID;
      }
      return -1;
    }

    /// <summary>
    /// レイヤグループを返す
    /// </summary>
    /// <returns></returns>
    public RootProCAD.Layer GetLayerGroup()
    {
      return layerGroup;
    }

    /// <summary>
    /// レイヤグループの名前を返す
    /// </summary>
    /// <returns></returns>
    public string GetLayerGroupName()
    {
      // Returns an empty string while no group is bound.
      if( layerGroup != null )
      {
        return layerGroup.Name;
      }
      return "";
    }

    /// <summary>
    /// 現在のレイヤを調べ、レイヤIDを返す
    /// </summary>
    /// <returns>現在レイヤのレイヤID</returns>
    private int UpdateCurrentLayerIdInfo()
    {
      // Combines the ID stored in the group's description with the document's actual current
      // layer, and the actual current layer wins. Example: the description stores 5 while child 7
      // is current, so the result is 7; if no child is current, 5 is kept when it is still a valid
      // layer ID.
      if( layerGroup == null )
      {
        return -1;
      }

      int id;

      #region IDの取得
      int firstIndex, textLength;
      id = RootProCADUserControl.GetIdFromLayerGroupDescription( layerGroup, RootProCADUserControl.ItemName_CurrentLayerID, out firstIndex, out textLength );

      // A stored ID that is not a valid layer in the document becomes -1.
      if( AddInTools.IsValidLayerID( doc, id ) == false )
      {
        id = -1;
      }
      #endregion IDの取得

      #region プロジェクトの現在レイヤの調査
      int aDocCurrentLayerID = -1;
      RootProCAD.LayerCollection childLayers = layerGroup.ChildLayers;
      // Only direct children are scanned, so a current layer inside a nested group is not found.
      foreach( RootProCAD.Layer childLayer in childLayers )
      {
        if( childLayer.IsCurrent )
        {
          aDocCurrentLayerID = childLayer.ID;
          break;
        }
      }

      // Only an ID greater than 0 overrides the stored value.
      if( id != aDocCurrentLayerID && aDocCurrentLayerID > 0 )
      {
        id = aDocCurrentLayerID;
      }

      #endregion プロジェクトの現在レイヤの調査

      return id;
    }

    /// <summary>
    /// レイヤグループ内の子レイヤにプロジェクトの現在レイヤが存在しているかを返す
    /// </summary>
    /// <returns></returns>
    public bool IsDocumentCurrentLayer()
    {
      // Scans only direct children, so a current layer inside a nested group gives false.
      if( layerGroup == null )
      {
        return false;
      }

      RootProCAD.LayerCollection childLayers = layerGroup.ChildLayers;
      foreach( RootProCAD.Layer childLayer in childLayers )
      {
        if( childLayer.IsCurrent )
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// 指定されたレイヤがレイヤグループ内の子レイヤかを返す
    /// </summary>
    /// <param name="layer">調査レイヤ</param>
    /// <returns></returns>
    public bool IsChildLayer( RootProCAD.Layer layer )
    {
      // Compares by ID against all direct children, including nested group entries and layers
      // beyond the row limit that have no row on screen.
      if( layerGroup == null )
      {
        return false;
      }

      RootProCAD.LayerCollection childLayers = layerGroup.ChildLayers;
      foreach( RootProCAD.Layer childLayer in childLayers )
      {
        if( childLayer.ID == layer.ID )
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// 指定されたIDのレイヤがレイヤグループ内の子レイヤかを返す
    /// </summary>
    /// <param name="layerID">調査レイヤID</param>
    /// <returns></returns>
    public bool IsChildLayerID( int layerID )
    {
      // Same as IsChildLayer, but for a bare ID; a nested group entry's ID also matches.
      if( layerGroup == null )
      {
        return false;
      }

      RootProCAD.LayerCollection childLayers = layerGroup.ChildLayers;
      foreach( RootProCAD.Layer childLayer in childLayers )
      {
        if( childLayer.ID == layerID )
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// 指定レイヤに対応したレイヤの状態ボタンを返す
    /// </summary>
    /// <param name="layerID">指定レイヤ</param>
    /// <returns></returns>
    public LayerStateButton GetLayerStateButton( int layerID )
    {
      // Searches only bound rows, so a layer without a row (nested, skipped, or past the limit)
      // gives null.
      for( int i = 0 ; i < RootProCADUserControl.RcAddInMaxChildLayerSize ; i++ )
      {
        if( layerStateButtons[ i ].layer != null && layerStateButtons[ i ].layer.ID == layerID )
        {
          return layerStateButtons[ i ];
        }
      }
      return null;
    }

    /// <summary>
    /// 全ての空きレイヤボタンを再描画する
    /// </summary>
    public void InvalidateAllEmptyLayerButton()
    {
      // Only rows whose layer reports IsInUse as false are repainted.
      for( int i = 0 ; i < RootProCADUserControl.RcAddInMaxChildLayerSize ; i++ )
      {
        if( layerStateButtons[ i ].layer != null && layerStateButtons[ i ].layer.IsInUse == false)
        {
          layerStateButtons[ i ].Invalidate();
        }
      }
    }

    /// <summary>
    /// 連動するレイアウトのIDを返す
    /// </summary>
    /// <returns></returns>
    private int GetInterlockingDrawingLayoutID()
    {
      // Returns -1 when the description holds no layout or the ID resolves to nothing.
      RootProCAD.Layout layout = GetInterlockingDrawingLayout();
      if( layout != null )
      {
        return layout.ID;
      }
      return -1;
    }

    /// <summary>
    /// 連動するレイアウトを返す
    /// </summary>
    /// <returns></returns>
    public RootProCAD.Layout GetInterlockingDrawingLayout()
    {
      // Stays null when the group is unbound, the stored ID is negative, or GetLayoutOfID finds
      // nothing.
      RootProCAD.Layout layout = null;

      if( layerGroup == null )
      {
        return null;
      }

      #region IDの取得
      int firstIndex, textLength;
      int id = RootProCADUserControl.GetIdFromLayerGroupDescription( layerGroup, RootProCADUserControl.ItemName_InterlockingDrawingLayoutID, out firstIndex, out textLength );
      // A negative stored ID means no layout is linked.
      if( id >= 0 )
      {
        layout = AddInTools.GetLayoutOfID( doc, id );
      }
      #endregion IDの取得

      return layout;
    }

    /// <summary>
    /// 全てのコントロールを初期化する
    /// </summary>
    public void ClearControls( bool enabled = false )
    {
      // With the default enabled=false, all rows become inactive. Only the radio buttons, state
      // buttons and name labels are reset; the number labels keep their state. Because it also
      // unbinds doc and layerGroup, later calls that read them return early until SetLayerGroup
      // binds again.
      for( int i = 0 ; i < RootProCADUserControl.RcAddInMaxChildLayerSize ; i++ )
      {
        currentLayerButtons[ i ].Checked = false;
        currentLayerButtons[ i ].Enabled = enabled;
        layerStateButtons[ i ].layer = null;
        layerStateButtons[ i ].Enabled = enabled;
        layerNameLabels[ i ].Text = "";
        layerNameLabels[ i ].Enabled = enabled;
      }
      layerGroupNameLabel.Text = "";
      ClearDrawinglayoutInformation();

      doc = null;
      layerGroup = null;
    }

    /// <summary>
    /// 図面レイアウト情報を初期化する
    /// </summary>
    public void ClearDrawinglayoutInformation()
    {
      // Both linked-layout labels are emptied; GetInterlockingDrawingLayoutName then returns an
      // empty string.
      interlockingDrawingLayoutNameLabel.Text = "";
      scaleLabel.Text = "";
    }

    /// <summary>
    /// 連動している図面レイアウトの名前を返す
    /// </summary>
    /// <returns></returns>
    public string GetInterlockingDrawingLayoutName()
    {
      // Reads the label, so the result is whatever the last UpdateLayoutInfo or clear left there.
      return interlockingDrawingLayoutNameLabel.Text;
    }

    /// <summary>
    /// レイヤ情報（ID、フラグ）を更新し再描画する
    /// </summary>
    /// <param name="layer"></param>
    public void UpdateLayerState( RootProCAD.Layer layer )
    {
      // For an ordinary layer, only the row bound to that ID is repainted and renamed, and the
      // loop stops there. For any group layer, every bound row is repainted, the group name label
      // takes the layer's name, and the layout info is refreshed; with no bound rows the group
      // name label is left unchanged.
      if( layer == null )
      {
        return;
      }

      bool isLayerGroup = false;
      if( layer.IsGroup )
      {
        isLayerGroup = true;
      }
      for( int b = 0 ; b < RootProCADUserControl.RcAddInMaxChildLayerSize ; b++ )
      {
        if( layerStateButtons[ b ].layer != null )
        {
          if( isLayerGroup || layerStateButtons[ b ].layer.ID == layer.ID )
          {
            //  レイヤ名前ラベルの下のラジオボタンにフラグを表示する
            currentLayerButtons[ b ].Invalidate();

            //  レイヤ名前ラベルの下のボタンにフラグを表示する
            layerStateButtons[ b ].Invalidate();

            if( isLayerGroup )
            {
              layerGroupNameLabel.Text = layer.Name;
            }
            else
            {
              layerNameLabels[ b ].Text = layer.Name;
            }

            if( ! isLayerGroup )
            {
              break;
            }
          }
        }
      }

      // The layout labels are refreshed from the passed group's own description.
      if( isLayerGroup )
      {
        UpdateLayoutInfo( layer );
      }
    }

    /// <summary>
    /// LayerStateButtonsを再描画する
    /// </summary>
    public void InvalidateLayerStateButtons()
    {
      // Unbound rows are skipped, because their buttons have no layer to draw.
      for( int b = 0 ; b < RootProCADUserControl.RcAddInMaxChildLayerSize ; b++ )
      {
        if( layerStateButtons[ b ].layer != null )
        {
          layerStateButtons[ b ].Invalidate();
        }
      }
    }

    /// <summary>
    /// 図面レイアウト情報を更新する（大本）
    /// </summary>
    /// <param name="layerGroup"></param>
    public void UpdateLayoutInfo( RootProCAD.Layer layerGroup )
    {
      // This parameter hides the layerGroup field, so the ID is read from the passed layer. A null
      // clears the labels, while a non-group layer leaves them unchanged. The ID is then resolved
      // against the bound doc and passed to the Layout overload.
      if( layerGroup == null )
      {
        ClearDrawinglayoutInformation();
        return;
      }
      if( ! layerGroup.IsGroup )
      {
        return;
      }

      int firstIndex, textLength;
      int layoutID = RootProCADUserControl.GetIdFromLayerGroupDescription( layerGroup, RootProCADUserControl.ItemName_InterlockingDrawingLayoutID, out firstIndex, out textLength );

      RootProCAD.Layout layout = AddInTools.GetLayoutOfID( doc, layoutID );
      UpdateLayoutInfo( layout );
    }

    /// <summary>
    /// 図面レイアウト情報を更新する（大元から枝の処理）
    /// </summary>
    /// <param name="layout"></param>
    public void UpdateLayoutInfo( RootProCAD.Layout layout )
    {
      // Shows the layout name and the X scale as "<scale text>: numerator / denominator"; 1 and 50
      // give "…: 1 / 50", with the doubles formatted by the current culture.
      if( layout != null )
      {
        interlockingDrawingLayoutNameLabel.Text = layout.Name;

        double scalexNum = layout.ScaleXNumerator;
        double scalexDen = layout.ScaleXDenominator;
        string scaleText = Properties.Resources.scale;
        scaleText = scaleText + ": " + scalexNum.ToString() + " / " + scalexDen.ToString();
        scaleLabel.Text = scaleText;
      }
      else
      {
        // A null layout clears both labels.
        ClearDrawinglayoutInformation();
      }
    }

    /// <summary>
    /// 選択した項目のレイヤの状態を次の項目に変更する
    /// </summary>
    /// <param name="layerStateButton">選択した項目</param>
    private void ToggleLayerState( LayerStateButton layerStateButton )
    {
      // Cycles the state edit → lock → undisplay → edit, and any other state returns to edit. A
      // layer that is current is never changed, and each step is one undo unit.
      if( layerStateButton.layer == null )
      {
        return;
      }

      RootProCAD.Layer layer = layerStateButton.layer;
      RootProCAD.ShapeState state = layer.State;

      if( layer.IsCurrent )
      {
        return;
      }

      doc.UndoManager.BeginUndoUnit();
      if( state == RootProCAD.ShapeState.edit )
      {
        layer.State = RootProCAD.ShapeState.@lock;
      }
      else if( state == RootProCAD.ShapeState.@lock )
      {
        layer.State = RootProCAD.ShapeState.undisplay;
      }
      else
      {
        layer.State = RootProCAD.ShapeState.edit;
      }
      doc.UndoManager.EndUndoUnit();
    }

    /// <summary>
    /// 選択したカレントレイヤに設定する
    /// </summary>
    /// <param name="layerStateButtonIndex">選択項目</param>
    private void SetCurrentLayer( int layerStateButtonIndex )
    {
      // An undo unit is opened only when none is already open, so a call from
      // InterlockingDrawinglayoutSetting joins that method's unit and is undone together with it.
      if( doc == null )
      {
        return;
      }

      // A row with no bound layer does nothing.
      RootProCAD.Layer layer = layerStateButtons[ layerStateButtonIndex ].layer;
      if( layer != null )
      {
        bool undoCreated = false;
        if( ! doc.UndoManager.IsInUndoUnit )
        {
          doc.UndoManager.BeginUndoUnit();
          undoCreated = true;
        }

        doc.LayerTable.CurrentLayer = layer;

        if( undoCreated )
        {
          doc.UndoManager.EndUndoUnit();
        }
      }
    }

    /// <summary>
    /// 選択したカレントレイヤに設定する
    /// </summary>
    /// <param name="radioButton">選択項目</param>
    private void SetCurrentLayer( RadioButton radioButton )
    {
      // Maps the radio button back to its row index; -1 means it is not one of the row buttons.
      int index = -1;
      for( int i = 0 ; i < RootProCADUserControl.RcAddInMaxChildLayerSize ; i++ )
      {
        if( currentLayerButtons[ i ].Equals( radioButton ) )
        {
          index = i;
        }
      }

      if( index < 0 )
      {
        return;
      }

      SetCurrentLayer( index );
    }

    /// <summary>
    /// 選択したカレントレイヤに設定する
    /// </summary>
    /// <param name="label">選択項目</param>
    private void SetCurrentLayer( Label label )
    {
      // A row is matched through either its name label or its number label.
      int index = -1;
      for( int i = 0 ; i < RootProCADUserControl.RcAddInMaxChildLayerSize ; i++ )
      {
        if( layerNameLabels[ i ].Equals( label ) || layerNumberLabels[i].Equals(label) )
        {
          index = i;
        }
      }

      if( index < 0 )
      {
        return;
      }

      SetCurrentLayer( index );
    }

    /// <summary>
    /// 「現在のレイヤ」のラジオボタンのマウスイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void currentLayerRadioButton_MouseUp( object sender, MouseEventArgs e )
    {
      // Only the left button acts; the button is not checked here, because AutoCheck is off.
      if( e.Button == MouseButtons.Left )
      {
        RadioButton button = (RadioButton)sender;
        SetCurrentLayer( button );
      }
    }

    /// <summary>
    /// 「現在のレイヤ」のラジオボタンのキーイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void currentLayerRadioButton_KeyUp( object sender, KeyEventArgs e )
    {
      // KeyData must equal Space exactly, so Space with a modifier key is ignored.
      if( e.KeyData == Keys.Space )
      {
        RadioButton button = (RadioButton)sender;
        SetCurrentLayer( button );
      }
    }

    /// <summary>
    /// 「レイヤ名前」ラベルのダブルクリックイベントで、カレントレイヤにする
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void layerNameLabel_DoubleClick( object sender, EventArgs e )
    {
      SetCurrentLayer( (Label)sender );
    }

    /// <summary>
    /// 現在のレイヤに設定されているラジオボタンに関連するレイヤのレイヤIDを返す
    /// </summary>
    /// <returns>レイヤID</returns>
    public int GetCheckedCurrentLayerRadioButtonLayerID()
    {
      // Returns the ID of the first checked row that has a bound layer, or -1 when there is none.
      for( int i = 0 ; i < RootProCADUserControl.RcAddInMaxChildLayerSize ; i++ )
      {
        if( currentLayerButtons[ i ].Checked )
        {
          RootProCAD.Layer layer = layerStateButtons[ i ].layer;
          if( layer != null )
          {
            return layer.ID;
          }
        }
      }
      return -1;
    }

    /// <summary>
    /// レイヤの状態ボタンのクリックイベントでレイヤの状態を次に移行させる
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void layerStateButton_Click( object sender, EventArgs e )
    {
      // Each click advances the row's layer one step in the cycle described on ToggleLayerState.
      LayerStateButton layerStateButton = (LayerStateButton)sender;
      ToggleLayerState( layerStateButton );
    }

    /// <summary>
    /// コンテキストメニューを開く前に対象になっているボタンの添え字を調べる
    /// </summary>
    /// <param name="source">コンテキストメニューを開いたコントロール</param>
    /// <returns>添え字</returns>
    private int GetLayerStateButtonIndex( Control source )
    {
      // Matches by exact runtime type, so only controls of exactly these three types are
      // recognized; any other source gives -1.
      int index = -1;
      if( source.GetType().Equals( typeof( LayerStateButton ) ) )
      {
        for( int i = 0 ; i < RootProCADUserControl.RcAddInMaxChildLayerSize ; i++ )
        {
          if( layerStateButtons[ i ].Equals( source ) )
          {
            index = i;
          }
        }
      }
      else if( source.GetType().Equals( typeof( RadioButton ) ) )
      {
        for( int i = 0 ; i < RootProCADUserControl.RcAddInMaxChildLayerSize ; i++ )
        {
          if( currentLayerButtons[ i ].Equals( source ) )
          {
            index = i;
          }
        }
      }
      else if( source.GetType().Equals( typeof( Label ) ) )
      {
        for( int i = 0 ; i < RootProCADUserControl.RcAddInMaxChildLayerSize ; i++ )
        {
          if( layerNameLabels[ i ].Equals( source ) || layerNumberLabels[i].Equals(source) )
          {
            index = i;
          }
        }
      }

      return index;
    }

    /// <summary>
    /// コンテキストメニューを開く前に対象になっているボタンの状態を調べる
    /// </summary>
    /// <param name="sender">コンテキストメニュー</param>
    /// <param name="e"></param>
    private void layerContextMenuStrip_Opening( object sender, CancelEventArgs e )
    {
      // Cleared first so that a stale index from an earlier opening cannot be acted on.
      lastContextMenuSelectLayerIndex = -1;
      ContextMenuStrip menuStrip = (ContextMenuStrip)sender;
      Control source = menuStrip.SourceControl;

      int index = GetLayerStateButtonIndex( source );

      // The check marks mirror the layer's current state each time the menu opens, and deletion is
      // disabled for the current layer.
      if( index >= 0 )
      {
        RootProCAD.Layer layer = layerStateButtons[ index ].layer;
        RootProCAD.ShapeState state = layer.State;
        editLayerToolStripMenuItem.Checked = (state == RootProCAD.ShapeState.edit);
        lockLayerToolStripMenuItem.Checked = (state == RootProCAD.ShapeState.@lock);
        undisplayLayerToolStripMenuItem.Checked = (state == RootProCAD.ShapeState.undisplay);
        currentLayerToolStripMenuItem.Checked = layer.IsCurrent;
        hideLayerToolStripMenuItem.Checked = layer.Hide;
        printLayerToolStripMenuItem.Checked = layer.Printable;
        deleteToolStripMenuItem.Enabled = !layer.IsCurrent;

        lastContextMenuSelectLayerIndex = index;
      }
    }

    /// <summary>
    /// ｢編集可能にする」を押した時に対象になっているレイヤを編集可能にする
    /// </summary>
    /// <param name="sender">「編集可能にする」</param>
    /// <param name="e"></param>
    private void editLayerToolStripMenuItem_Click( object sender, EventArgs e )
    {
      // Each menu state change is its own undo unit, and it targets the row remembered when the
      // menu opened.
      if( lastContextMenuSelectLayerIndex >= 0 && lastContextMenuSelectLayerIndex < layerStateButtons.Count() )
      {
        doc.UndoManager.BeginUndoUnit();
        layerStateButtons[ lastContextMenuSelectLayerIndex ].layer.State = RootProCAD.ShapeState.edit;
        doc.UndoManager.EndUndoUnit();
      }
    }

    /// <summary>
    /// 「ﾛｯｸする」を押した時に対象になっているレイヤをﾛｯｸする
    /// </summary>
    /// <param name="sender">「ﾛｯｸする」</param>
    /// <param name="e"></param>
    private void lockLayerToolStripMenuItem_Click( object sender, EventArgs e )
    {
      if( lastContextMenuSelectLayerIndex >= 0 && lastContextMenuSelectLayerIndex < layerStateButtons.Count() )
      {
        doc.UndoManager.BeginUndoUnit();
        layerStateButtons[ lastContextMenuSelectLayerIndex ].layer.State = RootProCAD.ShapeState.@lock;
        doc.UndoManager.EndUndoUnit();
      }
    }

    /// <summary>
    /// 「非表示にする」を押した時に対象になっているレイヤを非表示にする
    /// </summary>
    /// <param name="sender">「非表示にする」</param>
    /// <param name="e"></param>
    private void undisplayLayerToolStripMenuItem_Click( object sender, EventArgs e )
    {
      if( lastContextMenuSelectLayerIndex >= 0 && lastContextMenuSelectLayerIndex < layerStateButtons.Count() )
      {
        doc.UndoManager.BeginUndoUnit();
        layerStateButtons[ lastContextMenuSelectLayerIndex ].layer.State = RootProCAD.ShapeState.undisplay;
        doc.UndoManager.EndUndoUnit();
      }
    }

    /// <summary>
    /// 「現在のレイヤにする」を押した時に対象になっているレイヤをカレントレイヤにする
    /// </summary>
    /// <param name="sender">「現在のレイヤにする」</param>
    /// <param name="e"></param>
    private void currentLayerToolStripMenuItem_Click( object sender, EventArgs e )
    {
      if( lastContextMenuSelectLayerIndex >= 0 && lastContextMenuSelectLayerIndex < layerStateButtons.Count() )
      {
        // Delegates to SetCurrentLayer so that the undo unit rule there applies.
        SetCurrentLayer( lastContextMenuSelectLayerIndex );
      }
    }

    /// <summary>
    /// 「＊に位置を乗せる」を押した時に対象になっているレイヤを表示／非表示にする
    /// </summary>
    /// <param name="sender">「＊に位置を乗せる」</param>
    /// <param name="e"></param>
    private void hideLayerToolStripMenuItem_Click( object sender, EventArgs e )
    {
      if( lastContextMenuSelectLayerIndex >= 0 && lastContextMenuSelectLayerIndex < layerStateButtons.Count() )
      {
        doc.UndoManager.BeginUndoUnit();
        // Flips the layer's Hide flag.
        layerStateButtons[ lastContextMenuSelectLayerIndex ].layer.Hide = ! layerStateButtons[ lastContextMenuSelectLayerIndex ].layer.Hide;
        doc.UndoManager.EndUndoUnit();
      }
    }

    /// <summary>
    /// 「＊プリンタで出力する」を押した時に対象になっているレイヤを出力可能／出力不可能にする
    /// </summary>
    /// <param name="sender">「＊プリンタで出力する」</param>
    /// <param name="e"></param>
    private void printLayerToolStripMenuItem_Click( object sender, EventArgs e )
    {
      if( lastContextMenuSelectLayerIndex >= 0 && lastContextMenuSelectLayerIndex < layerStateButtons.Count() )
      {
        doc.UndoManager.BeginUndoUnit();
        // Flips the layer's Printable flag.
        layerStateButtons[ lastContextMenuSelectLayerIndex ].layer.Printable = ! layerStateButtons[ lastContextMenuSelectLayerIndex ].layer.Printable;
        doc.UndoManager.EndUndoUnit();
      }
    }

    /// <summary>
    /// 「他の全てのレイヤの表示状態にする」を押した時に対象になっているレイヤ以外を指定された状態にする
    /// </summary>
    /// <param name="state">レイヤの状態</param>
    private void OtherLayerToolStripMenuItemClick( RootProCAD.ShapeState state = RootProCAD.ShapeState.edit, int hideFlgValue = -1 )
    {
      // Applies the state to the layers reached from the document's root children, passing the
      // targeted layer's ID to SetLayerGroupState, all inside one undo unit so a single undo
      // reverses every change. The default hideFlgValue of -1 is used by the state items, while
      // the two hide items pass 1 or 0.
      int layerID = -1;
      if( lastContextMenuSelectLayerIndex >= 0 && lastContextMenuSelectLayerIndex < layerStateButtons.Count() )
      {
        layerID = layerStateButtons[ lastContextMenuSelectLayerIndex ].layer.ID;
      }
      if( layerID < 0 )
      {
        return;
      }
      if( doc == null )
      {
        return;
      }

      RootProCAD.LayerCollection rootLayers = doc.LayerTable.RootLayer.ChildLayers;
      doc.UndoManager.BeginUndoUnit();
      RootProCADUserControl.SetLayerGroupState( rootLayers, layerID, false, state, hideFlgValue );
      doc.UndoManager.EndUndoUnit();
    }

    /// <summary>
    /// 「他の全てのレイヤの表示状態にする」で「編集可能」を押した時に対象になっているレイヤ以外を編集可能にする
    /// </summary>
    /// <param name="sender">「編集可能」</param>
    /// <param name="e"></param>
    private void otherEditLayerToolStripMenuItem_Click( object sender, EventArgs e )
    {
      OtherLayerToolStripMenuItemClick( RootProCAD.ShapeState.edit );
    }

    /// <summary>
    /// 「他の全てのレイヤの表示状態にする」で「ﾛｯｸする」を押した時に対象になっているレイヤ以外をﾛｯｸする
    /// </summary>
    /// <param name="sender">「ﾛｯｸする」</param>
    /// <param name="e"></param>
    private void otherLockLayerToolStripMenuItem_Click( object sender, EventArgs e )
    {
      OtherLayerToolStripMenuItemClick( RootProCAD.ShapeState.@lock );
    }

    /// <summary>
    /// 「他の全てのレイヤの表示状態にする」で「非表示」を押した時に対象になっているレイヤ以外を非表示にする
    /// </summary>
    /// <param name="sender">「非表示」</param>
    /// <param name="e"></param>
    private void otherUndisplayLayerToolStripMenuItem_Click( object sender, EventArgs e )
    {
      OtherLayerToolStripMenuItemClick( RootProCAD.ShapeState.undisplay );
    }

    /// <summary>
    /// 「他の全てのレイヤの表示状態にする」で「＊に位置を乗せる」を押した時に対象になっているレイヤ以外を＊に位置を乗せる
    /// </summary>
    /// <param name="sender">「＊に位置を乗せる」</param>
    /// <param name="e"></param>
    private void otherHideLayerToolStripMenuItem_Click( object sender, EventArgs e )
    {
      // Passes edit together with hide value 1.
      OtherLayerToolStripMenuItemClick( RootProCAD.ShapeState.edit, 1 );
    }

    /// <summary>
    /// 「他の全てのレイヤの表示状態にする」で「＊に位置を乗せない」を押した時に対象になっているレイヤ以外を＊に位置を乗せない
    /// </summary>
    /// <param name="sender">「＊に位置を乗せない」</param>
    /// <param name="e"></param>
    private void otherHideLayerOffToolStripMenuItem_Click( object sender, EventArgs e )
    {
      // Passes edit together with hide value 0.
      OtherLayerToolStripMenuItemClick( RootProCAD.ShapeState.edit, 0 );
    }

    /// <summary>
    /// 「削除する」を押した時に対象になっているレイヤを削除する
    /// </summary>
    /// <param name="sender">「削除する」</param>
    /// <param name="e"></param>
    private void deleteToolStripMenuItem_Click( object sender, EventArgs e )
    {
      // Nothing is removed when either AddInTools check returns false. Otherwise the layer is
      // removed by ID from this group's ChildLayers in one undo unit.
      if( lastContextMenuSelectLayerIndex >= 0 && lastContextMenuSelectLayerIndex < layerStateButtons.Count() )
      {
        RootProCAD.Layer layer = layerStateButtons[ lastContextMenuSelectLayerIndex ].layer;
        if( ! AddInTools.IsDeleteableLayer( doc, layer, true, true ) )
        {
          return;
        }

        if( ! AddInTools.CheckAndQuestionDeleteUseLayerShape( doc, layer ) )
        {
          return;
        }

        RootProCAD.LayerCollection childLayers = layerGroup.ChildLayers;
        doc.UndoManager.BeginUndoUnit();
        childLayers.RemoveByID( layer.ID );
        doc.UndoManager.EndUndoUnit();
      }
    }

    /// <summary>
    /// 「レイヤの名前を変更する」を押した時に対象になっているレイヤの名前を変更する
    /// </summary>
    /// <param name="sender">「レイヤの名前を変更する」</param>
    /// <param name="e"></param>
    private void editlyaerNameToolStripMenuItem_Click( object sender, EventArgs e )
    {
      // The using declaration disposes the dialog at the end of this block. The name is written
      // only after OK and only when it differs, so no empty undo unit is recorded.
      if( doc == null )
      {
        return;
      }
      if( lastContextMenuSelectLayerIndex >= 0 && lastContextMenuSelectLayerIndex < layerStateButtons.Count() )
      {
        RootProCAD.Layer layer = layerStateButtons[ lastContextMenuSelectLayerIndex ].layer;

        using EditLayerNameForm editLayerNameForm = new EditLayerNameForm( doc, layer );
        if( editLayerNameForm.ShowDialog() == DialogResult.OK )
        {
          string rawLayerName = editLayerNameForm.GetName();
          if( layer.Name != rawLayerName )
          {
            doc.UndoManager.BeginUndoUnit();
            layer.Name = rawLayerName;
            doc.UndoManager.EndUndoUnit();
          }
        }
      }
    }

    /// <summary>
    /// 図面設定ボタンを押した時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void drawinglayoutSettingButton_Click( object sender, EventArgs e )
    {
      InterlockingDrawinglayoutSetting();
    }

    /// <summary>
    /// 連動する図面レイアウトを設定する
    /// </summary>
    public void InterlockingDrawinglayoutSetting()
    {
      // The currently stored layout ID preselects the dialog's choice. On OK, a null selection
      // unlinks the group by storing -1; otherwise both scale values are validated before any undo
      // unit opens.
      if( layerGroup == null )
      {
        return;
      }

      #region IDの取得
      int firstIndex, textLength;
      int ID = RootProCADUserControl.GetIdFromLayerGroupDescription( layerGroup, RootProCADUserControl.ItemName_InterlockingDrawingLayoutID, out firstIndex, out textLength );
      #endregion IDの取得


      using DrawinglayoutSettingForm drawingSettingForm = new DrawinglayoutSettingForm( this );
      
      drawingSettingForm.layerGroupNameLabel.Text = layerGroup.Name;
      drawingSettingForm.SetDrawingLayouts( doc.Drawings, ID );
      if( drawingSettingForm.ShowDialog() == DialogResult.OK )
      {
        // The defaults of 1.0 are kept only when no layout is selected, and they are then not
        // used.
        double scaleNumerator = 1.0;
        double scaleDenominator = 1.0;
        int selectedLayoutID = -1;

        RootProCAD.Layout selectedLayout = drawingSettingForm.GetSelectedLayout();
        if( selectedLayout != null )
        {
          selectedLayoutID = selectedLayout.ID;
          // A value that fails to parse or is below the geometric tolerance, such as 0, ends the
          // method before anything is written; the final UpdateLayerState is then skipped as well.
          if( ! drawingSettingForm.GetScaleNumerator( out scaleNumerator ) || scaleNumerator < RootProCAD.Geometry.Precision.Confusion )
          {
            return;
          }
          if( ! drawingSettingForm.GetScaleDenominator( out scaleDenominator ) || scaleDenominator < RootProCAD.Geometry.Precision.Confusion )
          {
            return;
          }
        }

        // The description update, the current-layer and layout switches and the scale change all
        // share this undo unit.
        doc.UndoManager.BeginUndoUnit();
        RootProCADUserControl.SetIdToLayerGroupDescription( layerGroup, RootProCADUserControl.ItemName_InterlockingDrawingLayoutID, selectedLayoutID );

        if( selectedLayoutID >= 0 )
        {
          // Linking a layout first makes the group's first bound row current when none of its
          // direct children is current yet.
          if( ! IsDocumentCurrentLayer() )
          {
            for( int i = 0; i < RootProCADUserControl.RcAddInMaxChildLayerSize; i++ )
            {
              if( layerStateButtons[ i ].layer != null )
              {
                SetCurrentLayer( i );
                break;
              }
            }
          }

          // The layout becomes current before its scale changes, so the panel follows this group.
          if( IsDocumentCurrentLayer() )
          {
            doc.CurrentLayout = selectedLayout;
          }
          // Turns off the separate Y scale; only the X numerator and denominator are set from the
          // dialog.
          selectedLayout.EnableScaleY = false;
          selectedLayout.ScaleXNumerator = scaleNumerator;
          selectedLayout.ScaleXDenominator = scaleDenominator;
        }
        else
        {
          // Unlinking clears the labels, and when a paper layout exists it becomes current and an
          // information message is shown.
          ClearDrawinglayoutInformation();
          RootProCAD.Layout paperLayout = AddInTools.GetPaperDrawingLayout( doc );
          if( paperLayout != null )
          {
            doc.CurrentLayout = paperLayout;
            MessageBox.Show( interlockingDrawinglayoutSetting_InformationMessage1,
                             Properties.Resources.addInProgramName,
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Information );
          }
        }

        doc.UndoManager.EndUndoUnit();
      }

      // Runs after OK or Cancel, refreshing the rows, the group name and the layout labels from
      // the group's description.
      UpdateLayerState( layerGroup );
    }

    /// <summary>
    /// 指定された図面レイアウトIDがどこかのレイヤグループに対応付けされているかを返す
    /// </summary>
    /// <param name="layoutID">図面レイアウトID</param>
    /// <returns></returns>
    public bool IsInterlockingDrawinglayoutAtOtherLayerGroup( int layoutID )
    {
      // Reads layerGroup.ID, so a group must be bound before this is called; the group's own ID is
      // passed to the parent, so a match with this group itself does not count.
      return rcAddinControl.IsInterlockingDrawinglayoutAtOtherLayerGroup( layoutID, layerGroup.ID ); 
    }

    /// <summary>
    /// アクティブなレイアウトとして使用されているかを返す
    /// </summary>
    /// <returns></returns>
    public bool IsInUseLayerGroup()
    {
      // Returns false while no group is bound.
      if( layerGroup == null )
      {
        return false;
      }
      return layerGroup.IsInUse;
    }

    private void layerPropertyToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Passes the row's layer to the parent control's property display.
      if( lastContextMenuSelectLayerIndex >= 0 && lastContextMenuSelectLayerIndex < layerStateButtons.Count() )
      {
        RootProCAD.Layer layer = layerStateButtons[ lastContextMenuSelectLayerIndex ].layer;
        rcAddinControl.ShowLayerProperty( layer );
      }
    }
  }
}
