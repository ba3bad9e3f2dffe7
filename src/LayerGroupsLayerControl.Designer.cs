using RootProCAD = RootPro.RootProCAD;

namespace RCAddInSelectLayerGroupCS
{
  partial class LayerGroupsLayerControl
  {
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region コンポーネント デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を、
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayerGroupsLayerControl));
      this.layerToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.layerContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.editLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.lockLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.undisplayLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.currentLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.hideLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.OtherLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.otherEditLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.otherLockLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.otherUndisplayLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.otherHideLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.otherHideLayerOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.editlyaerNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.printLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.layerPropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.layerGroupNameLabel = new System.Windows.Forms.Label();
      this.drawingLyaoutBox = new System.Windows.Forms.GroupBox();
      this.drawinglayoutSettingButton = new System.Windows.Forms.Button();
      this.scaleLabel = new System.Windows.Forms.Label();
      this.interlockingDrawingLayoutNameLabel = new System.Windows.Forms.Label();
      this.layerBox = new System.Windows.Forms.GroupBox();
      this.layerNumberLabel15 = new System.Windows.Forms.Label();
      this.layerNumberLabel14 = new System.Windows.Forms.Label();
      this.layerNumberLabel13 = new System.Windows.Forms.Label();
      this.layerNumberLabel12 = new System.Windows.Forms.Label();
      this.layerNumberLabel11 = new System.Windows.Forms.Label();
      this.layerNumberLabel10 = new System.Windows.Forms.Label();
      this.layerNumberLabel9 = new System.Windows.Forms.Label();
      this.layerNumberLabel8 = new System.Windows.Forms.Label();
      this.layerNumberLabel7 = new System.Windows.Forms.Label();
      this.layerNumberLabel6 = new System.Windows.Forms.Label();
      this.layerNumberLabel5 = new System.Windows.Forms.Label();
      this.layerNumberLabel4 = new System.Windows.Forms.Label();
      this.layerNumberLabel3 = new System.Windows.Forms.Label();
      this.layerNumberLabel2 = new System.Windows.Forms.Label();
      this.layerNumberLabel1 = new System.Windows.Forms.Label();
      this.layerNumberLabel0 = new System.Windows.Forms.Label();
      this.layerNameLabel15 = new System.Windows.Forms.Label();
      this.layerNameLabel14 = new System.Windows.Forms.Label();
      this.layerNameLabel13 = new System.Windows.Forms.Label();
      this.layerNameLabel12 = new System.Windows.Forms.Label();
      this.layerNameLabel11 = new System.Windows.Forms.Label();
      this.layerNameLabel10 = new System.Windows.Forms.Label();
      this.layerNameLabel9 = new System.Windows.Forms.Label();
      this.layerNameLabel8 = new System.Windows.Forms.Label();
      this.layerNameLabel7 = new System.Windows.Forms.Label();
      this.layerNameLabel6 = new System.Windows.Forms.Label();
      this.layerNameLabel5 = new System.Windows.Forms.Label();
      this.layerNameLabel4 = new System.Windows.Forms.Label();
      this.layerStateButton2 = new RCAddInSelectLayerGroupCS.LayerStateButton();
      this.layerNameLabel3 = new System.Windows.Forms.Label();
      this.layerStateButton3 = new RCAddInSelectLayerGroupCS.LayerStateButton();
      this.layerNameLabel2 = new System.Windows.Forms.Label();
      this.layerStateButton0 = new RCAddInSelectLayerGroupCS.LayerStateButton();
      this.layerNameLabel1 = new System.Windows.Forms.Label();
      this.layerStateButton4 = new RCAddInSelectLayerGroupCS.LayerStateButton();
      this.layerNameLabel0 = new System.Windows.Forms.Label();
      this.layerStateButton1 = new RCAddInSelectLayerGroupCS.LayerStateButton();
      this.currentLayerRadioButton15 = new System.Windows.Forms.RadioButton();
      this.layerStateButton5 = new RCAddInSelectLayerGroupCS.LayerStateButton();
      this.currentLayerRadioButton14 = new System.Windows.Forms.RadioButton();
      this.layerStateButton6 = new RCAddInSelectLayerGroupCS.LayerStateButton();
      this.currentLayerRadioButton13 = new System.Windows.Forms.RadioButton();
      this.layerStateButton7 = new RCAddInSelectLayerGroupCS.LayerStateButton();
      this.currentLayerRadioButton12 = new System.Windows.Forms.RadioButton();
      this.layerStateButton8 = new RCAddInSelectLayerGroupCS.LayerStateButton();
      this.currentLayerRadioButton11 = new System.Windows.Forms.RadioButton();
      this.layerStateButton14 = new RCAddInSelectLayerGroupCS.LayerStateButton();
      this.currentLayerRadioButton10 = new System.Windows.Forms.RadioButton();
      this.layerStateButton13 = new RCAddInSelectLayerGroupCS.LayerStateButton();
      this.currentLayerRadioButton9 = new System.Windows.Forms.RadioButton();
      this.layerStateButton12 = new RCAddInSelectLayerGroupCS.LayerStateButton();
      this.currentLayerRadioButton8 = new System.Windows.Forms.RadioButton();
      this.layerStateButton11 = new RCAddInSelectLayerGroupCS.LayerStateButton();
      this.currentLayerRadioButton7 = new System.Windows.Forms.RadioButton();
      this.layerStateButton10 = new RCAddInSelectLayerGroupCS.LayerStateButton();
      this.currentLayerRadioButton6 = new System.Windows.Forms.RadioButton();
      this.layerStateButton9 = new RCAddInSelectLayerGroupCS.LayerStateButton();
      this.currentLayerRadioButton5 = new System.Windows.Forms.RadioButton();
      this.layerStateButton15 = new RCAddInSelectLayerGroupCS.LayerStateButton();
      this.currentLayerRadioButton4 = new System.Windows.Forms.RadioButton();
      this.currentLayerRadioButton0 = new System.Windows.Forms.RadioButton();
      this.currentLayerRadioButton3 = new System.Windows.Forms.RadioButton();
      this.currentLayerRadioButton1 = new System.Windows.Forms.RadioButton();
      this.currentLayerRadioButton2 = new System.Windows.Forms.RadioButton();
      this.layerContextMenuStrip.SuspendLayout();
      this.drawingLyaoutBox.SuspendLayout();
      this.layerBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // layerToolTip
      // 
      this.layerToolTip.OwnerDraw = true;
      this.layerToolTip.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.layerToolTip_Draw);
      this.layerToolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.layerToolTip_Popup);
      // 
      // layerContextMenuStrip
      // 
      this.layerContextMenuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
      this.layerContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editLayerToolStripMenuItem,
            this.lockLayerToolStripMenuItem,
            this.undisplayLayerToolStripMenuItem,
            this.toolStripSeparator3,
            this.currentLayerToolStripMenuItem,
            this.hideLayerToolStripMenuItem,
            this.toolStripSeparator1,
            this.OtherLayerToolStripMenuItem,
            this.toolStripSeparator4,
            this.deleteToolStripMenuItem,
            this.editlyaerNameToolStripMenuItem,
            this.printLayerToolStripMenuItem,
            this.toolStripSeparator5,
            this.layerPropertyToolStripMenuItem});
      this.layerContextMenuStrip.Name = "layerContextMenuStrip";
      resources.ApplyResources(this.layerContextMenuStrip, "layerContextMenuStrip");
      this.layerContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.layerContextMenuStrip_Opening);
      // 
      // editLayerToolStripMenuItem
      // 
      this.editLayerToolStripMenuItem.Checked = true;
      this.editLayerToolStripMenuItem.CheckOnClick = true;
      this.editLayerToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
      resources.ApplyResources(this.editLayerToolStripMenuItem, "editLayerToolStripMenuItem");
      this.editLayerToolStripMenuItem.Name = "editLayerToolStripMenuItem";
      this.editLayerToolStripMenuItem.Click += new System.EventHandler(this.editLayerToolStripMenuItem_Click);
      // 
      // lockLayerToolStripMenuItem
      // 
      this.lockLayerToolStripMenuItem.CheckOnClick = true;
      resources.ApplyResources(this.lockLayerToolStripMenuItem, "lockLayerToolStripMenuItem");
      this.lockLayerToolStripMenuItem.Name = "lockLayerToolStripMenuItem";
      this.lockLayerToolStripMenuItem.Click += new System.EventHandler(this.lockLayerToolStripMenuItem_Click);
      // 
      // undisplayLayerToolStripMenuItem
      // 
      this.undisplayLayerToolStripMenuItem.CheckOnClick = true;
      resources.ApplyResources(this.undisplayLayerToolStripMenuItem, "undisplayLayerToolStripMenuItem");
      this.undisplayLayerToolStripMenuItem.Name = "undisplayLayerToolStripMenuItem";
      this.undisplayLayerToolStripMenuItem.Click += new System.EventHandler(this.undisplayLayerToolStripMenuItem_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
      // 
      // currentLayerToolStripMenuItem
      // 
      this.currentLayerToolStripMenuItem.Checked = true;
      this.currentLayerToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
      this.currentLayerToolStripMenuItem.Name = "currentLayerToolStripMenuItem";
      resources.ApplyResources(this.currentLayerToolStripMenuItem, "currentLayerToolStripMenuItem");
      this.currentLayerToolStripMenuItem.Click += new System.EventHandler(this.currentLayerToolStripMenuItem_Click);
      // 
      // hideLayerToolStripMenuItem
      // 
      this.hideLayerToolStripMenuItem.Checked = true;
      this.hideLayerToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
      this.hideLayerToolStripMenuItem.Name = "hideLayerToolStripMenuItem";
      resources.ApplyResources(this.hideLayerToolStripMenuItem, "hideLayerToolStripMenuItem");
      this.hideLayerToolStripMenuItem.Click += new System.EventHandler(this.hideLayerToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
      // 
      // OtherLayerToolStripMenuItem
      // 
      this.OtherLayerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.otherEditLayerToolStripMenuItem,
            this.otherLockLayerToolStripMenuItem,
            this.otherUndisplayLayerToolStripMenuItem,
            this.toolStripSeparator2,
            this.otherHideLayerToolStripMenuItem,
            this.otherHideLayerOffToolStripMenuItem});
      this.OtherLayerToolStripMenuItem.Name = "OtherLayerToolStripMenuItem";
      resources.ApplyResources(this.OtherLayerToolStripMenuItem, "OtherLayerToolStripMenuItem");
      // 
      // otherEditLayerToolStripMenuItem
      // 
      resources.ApplyResources(this.otherEditLayerToolStripMenuItem, "otherEditLayerToolStripMenuItem");
      this.otherEditLayerToolStripMenuItem.Name = "otherEditLayerToolStripMenuItem";
      this.otherEditLayerToolStripMenuItem.Click += new System.EventHandler(this.otherEditLayerToolStripMenuItem_Click);
      // 
      // otherLockLayerToolStripMenuItem
      // 
      resources.ApplyResources(this.otherLockLayerToolStripMenuItem, "otherLockLayerToolStripMenuItem");
      this.otherLockLayerToolStripMenuItem.Name = "otherLockLayerToolStripMenuItem";
      this.otherLockLayerToolStripMenuItem.Click += new System.EventHandler(this.otherLockLayerToolStripMenuItem_Click);
      // 
      // otherUndisplayLayerToolStripMenuItem
      // 
      resources.ApplyResources(this.otherUndisplayLayerToolStripMenuItem, "otherUndisplayLayerToolStripMenuItem");
      this.otherUndisplayLayerToolStripMenuItem.Name = "otherUndisplayLayerToolStripMenuItem";
      this.otherUndisplayLayerToolStripMenuItem.Click += new System.EventHandler(this.otherUndisplayLayerToolStripMenuItem_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
      // 
      // otherHideLayerToolStripMenuItem
      // 
      this.otherHideLayerToolStripMenuItem.Name = "otherHideLayerToolStripMenuItem";
      resources.ApplyResources(this.otherHideLayerToolStripMenuItem, "otherHideLayerToolStripMenuItem");
      this.otherHideLayerToolStripMenuItem.Click += new System.EventHandler(this.otherHideLayerToolStripMenuItem_Click);
      // 
      // otherHideLayerOffToolStripMenuItem
      // 
      this.otherHideLayerOffToolStripMenuItem.Name = "otherHideLayerOffToolStripMenuItem";
      resources.ApplyResources(this.otherHideLayerOffToolStripMenuItem, "otherHideLayerOffToolStripMenuItem");
      this.otherHideLayerOffToolStripMenuItem.Click += new System.EventHandler(this.otherHideLayerOffToolStripMenuItem_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
      // 
      // deleteToolStripMenuItem
      // 
      this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
      resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
      this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
      // 
      // editlyaerNameToolStripMenuItem
      // 
      this.editlyaerNameToolStripMenuItem.Name = "editlyaerNameToolStripMenuItem";
      resources.ApplyResources(this.editlyaerNameToolStripMenuItem, "editlyaerNameToolStripMenuItem");
      this.editlyaerNameToolStripMenuItem.Click += new System.EventHandler(this.editlyaerNameToolStripMenuItem_Click);
      // 
      // printLayerToolStripMenuItem
      // 
      this.printLayerToolStripMenuItem.Checked = true;
      this.printLayerToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
      this.printLayerToolStripMenuItem.Name = "printLayerToolStripMenuItem";
      resources.ApplyResources(this.printLayerToolStripMenuItem, "printLayerToolStripMenuItem");
      this.printLayerToolStripMenuItem.Click += new System.EventHandler(this.printLayerToolStripMenuItem_Click);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
      // 
      // layerPropertyToolStripMenuItem
      // 
      this.layerPropertyToolStripMenuItem.Name = "layerPropertyToolStripMenuItem";
      resources.ApplyResources(this.layerPropertyToolStripMenuItem, "layerPropertyToolStripMenuItem");
      this.layerPropertyToolStripMenuItem.Click += new System.EventHandler(this.layerPropertyToolStripMenuItem_Click);
      // 
      // layerGroupNameLabel
      // 
      this.layerGroupNameLabel.AutoEllipsis = true;
      resources.ApplyResources(this.layerGroupNameLabel, "layerGroupNameLabel");
      this.layerGroupNameLabel.Name = "layerGroupNameLabel";
      // 
      // drawingLyaoutBox
      // 
      this.drawingLyaoutBox.Controls.Add(this.drawinglayoutSettingButton);
      this.drawingLyaoutBox.Controls.Add(this.scaleLabel);
      this.drawingLyaoutBox.Controls.Add(this.interlockingDrawingLayoutNameLabel);
      resources.ApplyResources(this.drawingLyaoutBox, "drawingLyaoutBox");
      this.drawingLyaoutBox.Name = "drawingLyaoutBox";
      this.drawingLyaoutBox.TabStop = false;
      // 
      // drawinglayoutSettingButton
      // 
      resources.ApplyResources(this.drawinglayoutSettingButton, "drawinglayoutSettingButton");
      this.drawinglayoutSettingButton.Name = "drawinglayoutSettingButton";
      this.drawinglayoutSettingButton.UseVisualStyleBackColor = true;
      this.drawinglayoutSettingButton.Click += new System.EventHandler(this.drawinglayoutSettingButton_Click);
      // 
      // scaleLabel
      // 
      this.scaleLabel.AutoEllipsis = true;
      resources.ApplyResources(this.scaleLabel, "scaleLabel");
      this.scaleLabel.Name = "scaleLabel";
      // 
      // interlockingDrawingLayoutNameLabel
      // 
      this.interlockingDrawingLayoutNameLabel.AutoEllipsis = true;
      resources.ApplyResources(this.interlockingDrawingLayoutNameLabel, "interlockingDrawingLayoutNameLabel");
      this.interlockingDrawingLayoutNameLabel.Name = "interlockingDrawingLayoutNameLabel";
      // 
      // layerBox
      // 
      this.layerBox.Controls.Add(this.layerNumberLabel15);
      this.layerBox.Controls.Add(this.layerNumberLabel14);
      this.layerBox.Controls.Add(this.layerNumberLabel13);
      this.layerBox.Controls.Add(this.layerNumberLabel12);
      this.layerBox.Controls.Add(this.layerNumberLabel11);
      this.layerBox.Controls.Add(this.layerNumberLabel10);
      this.layerBox.Controls.Add(this.layerNumberLabel9);
      this.layerBox.Controls.Add(this.layerNumberLabel8);
      this.layerBox.Controls.Add(this.layerNumberLabel7);
      this.layerBox.Controls.Add(this.layerNumberLabel6);
      this.layerBox.Controls.Add(this.layerNumberLabel5);
      this.layerBox.Controls.Add(this.layerNumberLabel4);
      this.layerBox.Controls.Add(this.layerNumberLabel3);
      this.layerBox.Controls.Add(this.layerNumberLabel2);
      this.layerBox.Controls.Add(this.layerNumberLabel1);
      this.layerBox.Controls.Add(this.layerNumberLabel0);
      this.layerBox.Controls.Add(this.layerNameLabel15);
      this.layerBox.Controls.Add(this.layerNameLabel14);
      this.layerBox.Controls.Add(this.layerNameLabel13);
      this.layerBox.Controls.Add(this.layerNameLabel12);
      this.layerBox.Controls.Add(this.layerNameLabel11);
      this.layerBox.Controls.Add(this.layerNameLabel10);
      this.layerBox.Controls.Add(this.layerNameLabel9);
      this.layerBox.Controls.Add(this.layerNameLabel8);
      this.layerBox.Controls.Add(this.layerNameLabel7);
      this.layerBox.Controls.Add(this.layerNameLabel6);
      this.layerBox.Controls.Add(this.layerNameLabel5);
      this.layerBox.Controls.Add(this.layerNameLabel4);
      this.layerBox.Controls.Add(this.layerStateButton2);
      this.layerBox.Controls.Add(this.layerNameLabel3);
      this.layerBox.Controls.Add(this.layerStateButton3);
      this.layerBox.Controls.Add(this.layerNameLabel2);
      this.layerBox.Controls.Add(this.layerStateButton0);
      this.layerBox.Controls.Add(this.layerNameLabel1);
      this.layerBox.Controls.Add(this.layerStateButton4);
      this.layerBox.Controls.Add(this.layerNameLabel0);
      this.layerBox.Controls.Add(this.layerStateButton1);
      this.layerBox.Controls.Add(this.currentLayerRadioButton15);
      this.layerBox.Controls.Add(this.layerStateButton5);
      this.layerBox.Controls.Add(this.currentLayerRadioButton14);
      this.layerBox.Controls.Add(this.layerStateButton6);
      this.layerBox.Controls.Add(this.currentLayerRadioButton13);
      this.layerBox.Controls.Add(this.layerStateButton7);
      this.layerBox.Controls.Add(this.currentLayerRadioButton12);
      this.layerBox.Controls.Add(this.layerStateButton8);
      this.layerBox.Controls.Add(this.currentLayerRadioButton11);
      this.layerBox.Controls.Add(this.layerStateButton14);
      this.layerBox.Controls.Add(this.currentLayerRadioButton10);
      this.layerBox.Controls.Add(this.layerStateButton13);
      this.layerBox.Controls.Add(this.currentLayerRadioButton9);
      this.layerBox.Controls.Add(this.layerStateButton12);
      this.layerBox.Controls.Add(this.currentLayerRadioButton8);
      this.layerBox.Controls.Add(this.layerStateButton11);
      this.layerBox.Controls.Add(this.currentLayerRadioButton7);
      this.layerBox.Controls.Add(this.layerStateButton10);
      this.layerBox.Controls.Add(this.currentLayerRadioButton6);
      this.layerBox.Controls.Add(this.layerStateButton9);
      this.layerBox.Controls.Add(this.currentLayerRadioButton5);
      this.layerBox.Controls.Add(this.layerStateButton15);
      this.layerBox.Controls.Add(this.currentLayerRadioButton4);
      this.layerBox.Controls.Add(this.currentLayerRadioButton0);
      this.layerBox.Controls.Add(this.currentLayerRadioButton3);
      this.layerBox.Controls.Add(this.currentLayerRadioButton1);
      this.layerBox.Controls.Add(this.currentLayerRadioButton2);
      resources.ApplyResources(this.layerBox, "layerBox");
      this.layerBox.Name = "layerBox";
      this.layerBox.TabStop = false;
      // 
      // layerNumberLabel15
      // 
      resources.ApplyResources(this.layerNumberLabel15, "layerNumberLabel15");
      this.layerNumberLabel15.Name = "layerNumberLabel15";
      // 
      // layerNumberLabel14
      // 
      resources.ApplyResources(this.layerNumberLabel14, "layerNumberLabel14");
      this.layerNumberLabel14.Name = "layerNumberLabel14";
      // 
      // layerNumberLabel13
      // 
      resources.ApplyResources(this.layerNumberLabel13, "layerNumberLabel13");
      this.layerNumberLabel13.Name = "layerNumberLabel13";
      // 
      // layerNumberLabel12
      // 
      resources.ApplyResources(this.layerNumberLabel12, "layerNumberLabel12");
      this.layerNumberLabel12.Name = "layerNumberLabel12";
      // 
      // layerNumberLabel11
      // 
      resources.ApplyResources(this.layerNumberLabel11, "layerNumberLabel11");
      this.layerNumberLabel11.Name = "layerNumberLabel11";
      // 
      // layerNumberLabel10
      // 
      resources.ApplyResources(this.layerNumberLabel10, "layerNumberLabel10");
      this.layerNumberLabel10.Name = "layerNumberLabel10";
      // 
      // layerNumberLabel9
      // 
      resources.ApplyResources(this.layerNumberLabel9, "layerNumberLabel9");
      this.layerNumberLabel9.Name = "layerNumberLabel9";
      // 
      // layerNumberLabel8
      // 
      resources.ApplyResources(this.layerNumberLabel8, "layerNumberLabel8");
      this.layerNumberLabel8.Name = "layerNumberLabel8";
      // 
      // layerNumberLabel7
      // 
      resources.ApplyResources(this.layerNumberLabel7, "layerNumberLabel7");
      this.layerNumberLabel7.Name = "layerNumberLabel7";
      // 
      // layerNumberLabel6
      // 
      resources.ApplyResources(this.layerNumberLabel6, "layerNumberLabel6");
      this.layerNumberLabel6.Name = "layerNumberLabel6";
      // 
      // layerNumberLabel5
      // 
      resources.ApplyResources(this.layerNumberLabel5, "layerNumberLabel5");
      this.layerNumberLabel5.Name = "layerNumberLabel5";
      // 
      // layerNumberLabel4
      // 
      resources.ApplyResources(this.layerNumberLabel4, "layerNumberLabel4");
      this.layerNumberLabel4.Name = "layerNumberLabel4";
      // 
      // layerNumberLabel3
      // 
      resources.ApplyResources(this.layerNumberLabel3, "layerNumberLabel3");
      this.layerNumberLabel3.Name = "layerNumberLabel3";
      // 
      // layerNumberLabel2
      // 
      resources.ApplyResources(this.layerNumberLabel2, "layerNumberLabel2");
      this.layerNumberLabel2.Name = "layerNumberLabel2";
      // 
      // layerNumberLabel1
      // 
      resources.ApplyResources(this.layerNumberLabel1, "layerNumberLabel1");
      this.layerNumberLabel1.Name = "layerNumberLabel1";
      // 
      // layerNumberLabel0
      // 
      this.layerNumberLabel0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      resources.ApplyResources(this.layerNumberLabel0, "layerNumberLabel0");
      this.layerNumberLabel0.Name = "layerNumberLabel0";
      // 
      // layerNameLabel15
      // 
      this.layerNameLabel15.AutoEllipsis = true;
      resources.ApplyResources(this.layerNameLabel15, "layerNameLabel15");
      this.layerNameLabel15.Name = "layerNameLabel15";
      // 
      // layerNameLabel14
      // 
      this.layerNameLabel14.AutoEllipsis = true;
      resources.ApplyResources(this.layerNameLabel14, "layerNameLabel14");
      this.layerNameLabel14.Name = "layerNameLabel14";
      // 
      // layerNameLabel13
      // 
      this.layerNameLabel13.AutoEllipsis = true;
      resources.ApplyResources(this.layerNameLabel13, "layerNameLabel13");
      this.layerNameLabel13.Name = "layerNameLabel13";
      // 
      // layerNameLabel12
      // 
      this.layerNameLabel12.AutoEllipsis = true;
      resources.ApplyResources(this.layerNameLabel12, "layerNameLabel12");
      this.layerNameLabel12.Name = "layerNameLabel12";
      // 
      // layerNameLabel11
      // 
      this.layerNameLabel11.AutoEllipsis = true;
      resources.ApplyResources(this.layerNameLabel11, "layerNameLabel11");
      this.layerNameLabel11.Name = "layerNameLabel11";
      // 
      // layerNameLabel10
      // 
      this.layerNameLabel10.AutoEllipsis = true;
      resources.ApplyResources(this.layerNameLabel10, "layerNameLabel10");
      this.layerNameLabel10.Name = "layerNameLabel10";
      // 
      // layerNameLabel9
      // 
      this.layerNameLabel9.AutoEllipsis = true;
      resources.ApplyResources(this.layerNameLabel9, "layerNameLabel9");
      this.layerNameLabel9.Name = "layerNameLabel9";
      // 
      // layerNameLabel8
      // 
      this.layerNameLabel8.AutoEllipsis = true;
      resources.ApplyResources(this.layerNameLabel8, "layerNameLabel8");
      this.layerNameLabel8.Name = "layerNameLabel8";
      // 
      // layerNameLabel7
      // 
      this.layerNameLabel7.AutoEllipsis = true;
      resources.ApplyResources(this.layerNameLabel7, "layerNameLabel7");
      this.layerNameLabel7.Name = "layerNameLabel7";
      // 
      // layerNameLabel6
      // 
      this.layerNameLabel6.AutoEllipsis = true;
      resources.ApplyResources(this.layerNameLabel6, "layerNameLabel6");
      this.layerNameLabel6.Name = "layerNameLabel6";
      // 
      // layerNameLabel5
      // 
      this.layerNameLabel5.AutoEllipsis = true;
      resources.ApplyResources(this.layerNameLabel5, "layerNameLabel5");
      this.layerNameLabel5.Name = "layerNameLabel5";
      // 
      // layerNameLabel4
      // 
      this.layerNameLabel4.AutoEllipsis = true;
      resources.ApplyResources(this.layerNameLabel4, "layerNameLabel4");
      this.layerNameLabel4.Name = "layerNameLabel4";
      // 
      // layerStateButton2
      // 
      this.layerStateButton2.ContextMenuStrip = this.layerContextMenuStrip;
      resources.ApplyResources(this.layerStateButton2, "layerStateButton2");
      this.layerStateButton2.ForeColor = System.Drawing.SystemColors.Control;
      this.layerStateButton2.Name = "layerStateButton2";
      this.layerStateButton2.UseVisualStyleBackColor = true;
      // 
      // layerNameLabel3
      // 
      this.layerNameLabel3.AutoEllipsis = true;
      resources.ApplyResources(this.layerNameLabel3, "layerNameLabel3");
      this.layerNameLabel3.Name = "layerNameLabel3";
      // 
      // layerStateButton3
      // 
      this.layerStateButton3.ContextMenuStrip = this.layerContextMenuStrip;
      resources.ApplyResources(this.layerStateButton3, "layerStateButton3");
      this.layerStateButton3.ForeColor = System.Drawing.SystemColors.Control;
      this.layerStateButton3.Name = "layerStateButton3";
      this.layerStateButton3.UseVisualStyleBackColor = true;
      // 
      // layerNameLabel2
      // 
      this.layerNameLabel2.AutoEllipsis = true;
      resources.ApplyResources(this.layerNameLabel2, "layerNameLabel2");
      this.layerNameLabel2.Name = "layerNameLabel2";
      // 
      // layerStateButton0
      // 
      this.layerStateButton0.ContextMenuStrip = this.layerContextMenuStrip;
      resources.ApplyResources(this.layerStateButton0, "layerStateButton0");
      this.layerStateButton0.ForeColor = System.Drawing.SystemColors.Control;
      this.layerStateButton0.Name = "layerStateButton0";
      this.layerStateButton0.UseVisualStyleBackColor = true;
      // 
      // layerNameLabel1
      // 
      this.layerNameLabel1.AutoEllipsis = true;
      resources.ApplyResources(this.layerNameLabel1, "layerNameLabel1");
      this.layerNameLabel1.Name = "layerNameLabel1";
      this.layerNameLabel1.UseCompatibleTextRendering = true;
      // 
      // layerStateButton4
      // 
      this.layerStateButton4.ContextMenuStrip = this.layerContextMenuStrip;
      resources.ApplyResources(this.layerStateButton4, "layerStateButton4");
      this.layerStateButton4.ForeColor = System.Drawing.SystemColors.Control;
      this.layerStateButton4.Name = "layerStateButton4";
      this.layerStateButton4.UseVisualStyleBackColor = true;
      // 
      // layerNameLabel0
      // 
      this.layerNameLabel0.AutoEllipsis = true;
      resources.ApplyResources(this.layerNameLabel0, "layerNameLabel0");
      this.layerNameLabel0.Name = "layerNameLabel0";
      // 
      // layerStateButton1
      // 
      this.layerStateButton1.ContextMenuStrip = this.layerContextMenuStrip;
      resources.ApplyResources(this.layerStateButton1, "layerStateButton1");
      this.layerStateButton1.ForeColor = System.Drawing.SystemColors.Control;
      this.layerStateButton1.Name = "layerStateButton1";
      this.layerStateButton1.UseVisualStyleBackColor = true;
      // 
      // currentLayerRadioButton15
      // 
      this.currentLayerRadioButton15.AutoCheck = false;
      resources.ApplyResources(this.currentLayerRadioButton15, "currentLayerRadioButton15");
      this.currentLayerRadioButton15.Name = "currentLayerRadioButton15";
      this.currentLayerRadioButton15.TabStop = true;
      this.currentLayerRadioButton15.UseVisualStyleBackColor = true;
      // 
      // layerStateButton5
      // 
      this.layerStateButton5.ContextMenuStrip = this.layerContextMenuStrip;
      resources.ApplyResources(this.layerStateButton5, "layerStateButton5");
      this.layerStateButton5.ForeColor = System.Drawing.SystemColors.Control;
      this.layerStateButton5.Name = "layerStateButton5";
      this.layerStateButton5.UseVisualStyleBackColor = true;
      // 
      // currentLayerRadioButton14
      // 
      this.currentLayerRadioButton14.AutoCheck = false;
      resources.ApplyResources(this.currentLayerRadioButton14, "currentLayerRadioButton14");
      this.currentLayerRadioButton14.Name = "currentLayerRadioButton14";
      this.currentLayerRadioButton14.TabStop = true;
      this.currentLayerRadioButton14.UseVisualStyleBackColor = true;
      // 
      // layerStateButton6
      // 
      this.layerStateButton6.ContextMenuStrip = this.layerContextMenuStrip;
      resources.ApplyResources(this.layerStateButton6, "layerStateButton6");
      this.layerStateButton6.ForeColor = System.Drawing.SystemColors.Control;
      this.layerStateButton6.Name = "layerStateButton6";
      this.layerStateButton6.UseVisualStyleBackColor = true;
      // 
      // currentLayerRadioButton13
      // 
      this.currentLayerRadioButton13.AutoCheck = false;
      resources.ApplyResources(this.currentLayerRadioButton13, "currentLayerRadioButton13");
      this.currentLayerRadioButton13.Name = "currentLayerRadioButton13";
      this.currentLayerRadioButton13.TabStop = true;
      this.currentLayerRadioButton13.UseVisualStyleBackColor = true;
      // 
      // layerStateButton7
      // 
      this.layerStateButton7.ContextMenuStrip = this.layerContextMenuStrip;
      resources.ApplyResources(this.layerStateButton7, "layerStateButton7");
      this.layerStateButton7.ForeColor = System.Drawing.SystemColors.Control;
      this.layerStateButton7.Name = "layerStateButton7";
      this.layerStateButton7.UseVisualStyleBackColor = true;
      // 
      // currentLayerRadioButton12
      // 
      this.currentLayerRadioButton12.AutoCheck = false;
      resources.ApplyResources(this.currentLayerRadioButton12, "currentLayerRadioButton12");
      this.currentLayerRadioButton12.Name = "currentLayerRadioButton12";
      this.currentLayerRadioButton12.TabStop = true;
      this.currentLayerRadioButton12.UseVisualStyleBackColor = true;
      // 
      // layerStateButton8
      // 
      this.layerStateButton8.ContextMenuStrip = this.layerContextMenuStrip;
      resources.ApplyResources(this.layerStateButton8, "layerStateButton8");
      this.layerStateButton8.ForeColor = System.Drawing.SystemColors.Control;
      this.layerStateButton8.Name = "layerStateButton8";
      this.layerStateButton8.UseVisualStyleBackColor = true;
      // 
      // currentLayerRadioButton11
      // 
      this.currentLayerRadioButton11.AutoCheck = false;
      resources.ApplyResources(this.currentLayerRadioButton11, "currentLayerRadioButton11");
      this.currentLayerRadioButton11.Name = "currentLayerRadioButton11";
      this.currentLayerRadioButton11.TabStop = true;
      this.currentLayerRadioButton11.UseVisualStyleBackColor = true;
      // 
      // layerStateButton14
      // 
      this.layerStateButton14.ContextMenuStrip = this.layerContextMenuStrip;
      resources.ApplyResources(this.layerStateButton14, "layerStateButton14");
      this.layerStateButton14.ForeColor = System.Drawing.SystemColors.Control;
      this.layerStateButton14.Name = "layerStateButton14";
      this.layerStateButton14.UseVisualStyleBackColor = true;
      // 
      // currentLayerRadioButton10
      // 
      this.currentLayerRadioButton10.AutoCheck = false;
      resources.ApplyResources(this.currentLayerRadioButton10, "currentLayerRadioButton10");
      this.currentLayerRadioButton10.Name = "currentLayerRadioButton10";
      this.currentLayerRadioButton10.TabStop = true;
      this.currentLayerRadioButton10.UseVisualStyleBackColor = true;
      // 
      // layerStateButton13
      // 
      this.layerStateButton13.ContextMenuStrip = this.layerContextMenuStrip;
      resources.ApplyResources(this.layerStateButton13, "layerStateButton13");
      this.layerStateButton13.ForeColor = System.Drawing.SystemColors.Control;
      this.layerStateButton13.Name = "layerStateButton13";
      this.layerStateButton13.UseVisualStyleBackColor = true;
      // 
      // currentLayerRadioButton9
      // 
      this.currentLayerRadioButton9.AutoCheck = false;
      resources.ApplyResources(this.currentLayerRadioButton9, "currentLayerRadioButton9");
      this.currentLayerRadioButton9.Name = "currentLayerRadioButton9";
      this.currentLayerRadioButton9.TabStop = true;
      this.currentLayerRadioButton9.UseVisualStyleBackColor = true;
      // 
      // layerStateButton12
      // 
      this.layerStateButton12.ContextMenuStrip = this.layerContextMenuStrip;
      resources.ApplyResources(this.layerStateButton12, "layerStateButton12");
      this.layerStateButton12.ForeColor = System.Drawing.SystemColors.Control;
      this.layerStateButton12.Name = "layerStateButton12";
      this.layerStateButton12.UseVisualStyleBackColor = true;
      // 
      // currentLayerRadioButton8
      // 
      this.currentLayerRadioButton8.AutoCheck = false;
      resources.ApplyResources(this.currentLayerRadioButton8, "currentLayerRadioButton8");
      this.currentLayerRadioButton8.Name = "currentLayerRadioButton8";
      this.currentLayerRadioButton8.TabStop = true;
      this.currentLayerRadioButton8.UseVisualStyleBackColor = true;
      // 
      // layerStateButton11
      // 
      this.layerStateButton11.ContextMenuStrip = this.layerContextMenuStrip;
      resources.ApplyResources(this.layerStateButton11, "layerStateButton11");
      this.layerStateButton11.ForeColor = System.Drawing.SystemColors.Control;
      this.layerStateButton11.Name = "layerStateButton11";
      this.layerStateButton11.UseVisualStyleBackColor = true;
      // 
      // currentLayerRadioButton7
      // 
      this.currentLayerRadioButton7.AutoCheck = false;
      resources.ApplyResources(this.currentLayerRadioButton7, "currentLayerRadioButton7");
      this.currentLayerRadioButton7.Name = "currentLayerRadioButton7";
      this.currentLayerRadioButton7.TabStop = true;
      this.currentLayerRadioButton7.UseVisualStyleBackColor = true;
      // 
      // layerStateButton10
      // 
      this.layerStateButton10.ContextMenuStrip = this.layerContextMenuStrip;
      resources.ApplyResources(this.layerStateButton10, "layerStateButton10");
      this.layerStateButton10.ForeColor = System.Drawing.SystemColors.Control;
      this.layerStateButton10.Name = "layerStateButton10";
      this.layerStateButton10.UseVisualStyleBackColor = true;
      // 
      // currentLayerRadioButton6
      // 
      this.currentLayerRadioButton6.AutoCheck = false;
      resources.ApplyResources(this.currentLayerRadioButton6, "currentLayerRadioButton6");
      this.currentLayerRadioButton6.Name = "currentLayerRadioButton6";
      this.currentLayerRadioButton6.TabStop = true;
      this.currentLayerRadioButton6.UseVisualStyleBackColor = true;
      // 
      // layerStateButton9
      // 
      this.layerStateButton9.ContextMenuStrip = this.layerContextMenuStrip;
      resources.ApplyResources(this.layerStateButton9, "layerStateButton9");
      this.layerStateButton9.ForeColor = System.Drawing.SystemColors.Control;
      this.layerStateButton9.Name = "layerStateButton9";
      this.layerStateButton9.UseVisualStyleBackColor = true;
      // 
      // currentLayerRadioButton5
      // 
      this.currentLayerRadioButton5.AutoCheck = false;
      resources.ApplyResources(this.currentLayerRadioButton5, "currentLayerRadioButton5");
      this.currentLayerRadioButton5.Name = "currentLayerRadioButton5";
      this.currentLayerRadioButton5.TabStop = true;
      this.currentLayerRadioButton5.UseVisualStyleBackColor = true;
      // 
      // layerStateButton15
      // 
      resources.ApplyResources(this.layerStateButton15, "layerStateButton15");
      this.layerStateButton15.ContextMenuStrip = this.layerContextMenuStrip;
      this.layerStateButton15.ForeColor = System.Drawing.SystemColors.Control;
      this.layerStateButton15.Name = "layerStateButton15";
      this.layerStateButton15.UseVisualStyleBackColor = true;
      // 
      // currentLayerRadioButton4
      // 
      this.currentLayerRadioButton4.AutoCheck = false;
      resources.ApplyResources(this.currentLayerRadioButton4, "currentLayerRadioButton4");
      this.currentLayerRadioButton4.Name = "currentLayerRadioButton4";
      this.currentLayerRadioButton4.TabStop = true;
      this.currentLayerRadioButton4.UseVisualStyleBackColor = true;
      // 
      // currentLayerRadioButton0
      // 
      this.currentLayerRadioButton0.AutoCheck = false;
      resources.ApplyResources(this.currentLayerRadioButton0, "currentLayerRadioButton0");
      this.currentLayerRadioButton0.Name = "currentLayerRadioButton0";
      this.currentLayerRadioButton0.TabStop = true;
      this.currentLayerRadioButton0.UseVisualStyleBackColor = true;
      // 
      // currentLayerRadioButton3
      // 
      this.currentLayerRadioButton3.AutoCheck = false;
      resources.ApplyResources(this.currentLayerRadioButton3, "currentLayerRadioButton3");
      this.currentLayerRadioButton3.Name = "currentLayerRadioButton3";
      this.currentLayerRadioButton3.TabStop = true;
      this.currentLayerRadioButton3.UseVisualStyleBackColor = true;
      // 
      // currentLayerRadioButton1
      // 
      this.currentLayerRadioButton1.AutoCheck = false;
      resources.ApplyResources(this.currentLayerRadioButton1, "currentLayerRadioButton1");
      this.currentLayerRadioButton1.Name = "currentLayerRadioButton1";
      this.currentLayerRadioButton1.TabStop = true;
      this.currentLayerRadioButton1.UseVisualStyleBackColor = true;
      // 
      // currentLayerRadioButton2
      // 
      this.currentLayerRadioButton2.AutoCheck = false;
      resources.ApplyResources(this.currentLayerRadioButton2, "currentLayerRadioButton2");
      this.currentLayerRadioButton2.Name = "currentLayerRadioButton2";
      this.currentLayerRadioButton2.TabStop = true;
      this.currentLayerRadioButton2.UseVisualStyleBackColor = true;
      // 
      // LayerGroupsLayerControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      this.BackColor = System.Drawing.SystemColors.Control;
      this.Controls.Add(this.layerBox);
      this.Controls.Add(this.drawingLyaoutBox);
      this.Controls.Add(this.layerGroupNameLabel);
      this.DoubleBuffered = true;
      this.Name = "LayerGroupsLayerControl";
      this.layerContextMenuStrip.ResumeLayout(false);
      this.drawingLyaoutBox.ResumeLayout(false);
      this.layerBox.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private RootProCAD.Document doc;
    private RootProCAD.Layer layerGroup;

    private System.Windows.Forms.RadioButton[] currentLayerButtons;
    private LayerStateButton[] layerStateButtons;
    private System.Windows.Forms.Label[] layerNameLabels;
    private System.Windows.Forms.Label[] layerNumberLabels;

    private System.Windows.Forms.ToolTip layerToolTip;
    private System.Windows.Forms.ContextMenuStrip layerContextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem hideLayerToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem editLayerToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem lockLayerToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem undisplayLayerToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripMenuItem currentLayerToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem OtherLayerToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem otherEditLayerToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem otherLockLayerToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem otherUndisplayLayerToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem otherHideLayerToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem otherHideLayerOffToolStripMenuItem;

    public int layerGroupsLayerControlIndex = -1;

    private System.Windows.Forms.ToolStripMenuItem printLayerToolStripMenuItem;
    private System.Windows.Forms.Label layerGroupNameLabel;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem editlyaerNameToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;

    private string layerGroupNameLabelToolTipHeadText = Properties.Resources.layerGroupNameLabelToolTipHeadText;
    private string drawinglayoutSettingButtonToolTipText = Properties.Resources.drawinglayoutSettingButtonToolTipText;
    private string interlockingDrawingLayoutNameLabelToolTipText = Properties.Resources.interlockingDrawingLayoutNameLabelToolTipText;
    private string scaleLabelToolTipText = Properties.Resources.scaleLabelToolTipText;

    private string currentLayerButtonsToolTipText = Properties.Resources.currentLayerButtonsToolTipText;
    private string layerStateButtonsToolTipText = Properties.Resources.layerStateButtonsToolTipText;
    private string layerNameLabelsToolTipHeadText = Properties.Resources.layerNameLabelsToolTipHeadText;
    private string interlockingDrawinglayoutSetting_InformationMessage1 = Properties.Resources.interlockingDrawinglayoutSetting_InformationMsg_1;

    private System.Windows.Forms.GroupBox drawingLyaoutBox;
    private System.Windows.Forms.Label scaleLabel;
    private System.Windows.Forms.Label interlockingDrawingLayoutNameLabel;
    private System.Windows.Forms.GroupBox layerBox;
    private System.Windows.Forms.Label layerNameLabel15;
    private System.Windows.Forms.Label layerNameLabel14;
    private System.Windows.Forms.Label layerNameLabel13;
    private System.Windows.Forms.Label layerNameLabel12;
    private System.Windows.Forms.Label layerNameLabel11;
    private System.Windows.Forms.Label layerNameLabel10;
    private System.Windows.Forms.Label layerNameLabel9;
    private System.Windows.Forms.Label layerNameLabel8;
    private System.Windows.Forms.Label layerNameLabel7;
    private System.Windows.Forms.Label layerNameLabel6;
    private System.Windows.Forms.Label layerNameLabel5;
    private System.Windows.Forms.Label layerNameLabel4;
    private LayerStateButton layerStateButton2;
    private System.Windows.Forms.Label layerNameLabel3;
    private LayerStateButton layerStateButton3;
    private System.Windows.Forms.Label layerNameLabel2;
    private LayerStateButton layerStateButton0;
    private System.Windows.Forms.Label layerNameLabel1;
    private LayerStateButton layerStateButton4;
    private System.Windows.Forms.Label layerNameLabel0;
    private LayerStateButton layerStateButton1;
    private System.Windows.Forms.RadioButton currentLayerRadioButton15;
    private LayerStateButton layerStateButton5;
    private System.Windows.Forms.RadioButton currentLayerRadioButton14;
    private LayerStateButton layerStateButton6;
    private System.Windows.Forms.RadioButton currentLayerRadioButton13;
    private LayerStateButton layerStateButton7;
    private System.Windows.Forms.RadioButton currentLayerRadioButton12;
    private LayerStateButton layerStateButton8;
    private System.Windows.Forms.RadioButton currentLayerRadioButton11;
    private LayerStateButton layerStateButton14;
    private System.Windows.Forms.RadioButton currentLayerRadioButton10;
    private LayerStateButton layerStateButton13;
    private System.Windows.Forms.RadioButton currentLayerRadioButton9;
    private LayerStateButton layerStateButton12;
    private System.Windows.Forms.RadioButton currentLayerRadioButton8;
    private LayerStateButton layerStateButton11;
    private System.Windows.Forms.RadioButton currentLayerRadioButton7;
    private LayerStateButton layerStateButton10;
    private System.Windows.Forms.RadioButton currentLayerRadioButton6;
    private LayerStateButton layerStateButton9;
    private System.Windows.Forms.RadioButton currentLayerRadioButton5;
    private LayerStateButton layerStateButton15;
    private System.Windows.Forms.RadioButton currentLayerRadioButton4;
    private System.Windows.Forms.RadioButton currentLayerRadioButton0;
    private System.Windows.Forms.RadioButton currentLayerRadioButton3;
    private System.Windows.Forms.RadioButton currentLayerRadioButton1;
    private System.Windows.Forms.RadioButton currentLayerRadioButton2;
    private System.Windows.Forms.Button drawinglayoutSettingButton;
    private System.Windows.Forms.Label layerNumberLabel0;
    private System.Windows.Forms.Label layerNumberLabel15;
    private System.Windows.Forms.Label layerNumberLabel14;
    private System.Windows.Forms.Label layerNumberLabel13;
    private System.Windows.Forms.Label layerNumberLabel12;
    private System.Windows.Forms.Label layerNumberLabel11;
    private System.Windows.Forms.Label layerNumberLabel10;
    private System.Windows.Forms.Label layerNumberLabel9;
    private System.Windows.Forms.Label layerNumberLabel8;
    private System.Windows.Forms.Label layerNumberLabel7;
    private System.Windows.Forms.Label layerNumberLabel6;
    private System.Windows.Forms.Label layerNumberLabel5;
    private System.Windows.Forms.Label layerNumberLabel4;
    private System.Windows.Forms.Label layerNumberLabel3;
    private System.Windows.Forms.Label layerNumberLabel2;
    private System.Windows.Forms.Label layerNumberLabel1;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripMenuItem layerPropertyToolStripMenuItem;
  }
}
