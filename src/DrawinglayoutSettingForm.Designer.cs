namespace RCAddInSelectLayerGroupCS
{
  partial class DrawinglayoutSettingForm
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

    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を、
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.layerGroupLabel = new System.Windows.Forms.Label();
      this.layerGroupNameLabel = new System.Windows.Forms.Label();
      this.layoutLabel = new System.Windows.Forms.Label();
      this.layoutComboBox = new System.Windows.Forms.ComboBox();
      this.scaleLabel = new System.Windows.Forms.Label();
      this.numeratorTextBox = new System.Windows.Forms.TextBox();
      this.slashLabel = new System.Windows.Forms.Label();
      this.denominatorTextBox = new System.Windows.Forms.TextBox();
      this.okButton = new System.Windows.Forms.Button();
      this.cancelButton = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // layerGroupLabel
      // 
      this.layerGroupLabel.AutoSize = true;
      this.layerGroupLabel.Location = new System.Drawing.Point(12, 15);
      this.layerGroupLabel.Name = "layerGroupLabel";
      this.layerGroupLabel.Size = new System.Drawing.Size(68, 12);
      this.layerGroupLabel.TabIndex = 0;
      this.layerGroupLabel.Text = "Layer group:";
      // 
      // layerGroupNameLabel
      // 
      this.layerGroupNameLabel.AutoEllipsis = true;
      this.layerGroupNameLabel.Location = new System.Drawing.Point(90, 15);
      this.layerGroupNameLabel.Name = "layerGroupNameLabel";
      this.layerGroupNameLabel.Size = new System.Drawing.Size(200, 12);
      this.layerGroupNameLabel.TabIndex = 1;
      // 
      // layoutLabel
      // 
      this.layoutLabel.AutoSize = true;
      this.layoutLabel.Location = new System.Drawing.Point(12, 40);
      this.layoutLabel.Name = "layoutLabel";
      this.layoutLabel.Size = new System.Drawing.Size(40, 12);
      this.layoutLabel.TabIndex = 2;
      this.layoutLabel.Text = "Layout:";
      // 
      // layoutComboBox
      // 
      this.layoutComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.layoutComboBox.FormattingEnabled = true;
      this.layoutComboBox.Location = new System.Drawing.Point(90, 37);
      this.layoutComboBox.Name = "layoutComboBox";
      this.layoutComboBox.Size = new System.Drawing.Size(200, 20);
      this.layoutComboBox.TabIndex = 3;
      this.layoutComboBox.SelectedIndexChanged += new System.EventHandler(this.layoutComboBox_SelectedIndexChanged);
      // 
      // scaleLabel
      // 
      this.scaleLabel.AutoSize = true;
      this.scaleLabel.Location = new System.Drawing.Point(12, 66);
      this.scaleLabel.Name = "scaleLabel";
      this.scaleLabel.Size = new System.Drawing.Size(34, 12);
      this.scaleLabel.TabIndex = 4;
      this.scaleLabel.Text = "Scale:";
      // 
      // numeratorTextBox
      // 
      this.numeratorTextBox.Location = new System.Drawing.Point(90, 63);
      this.numeratorTextBox.Name = "numeratorTextBox";
      this.numeratorTextBox.Size = new System.Drawing.Size(90, 19);
      this.numeratorTextBox.TabIndex = 5;
      // 
      // slashLabel
      // 
      this.slashLabel.AutoSize = true;
      this.slashLabel.Location = new System.Drawing.Point(185, 66);
      this.slashLabel.Name = "slashLabel";
      this.slashLabel.Size = new System.Drawing.Size(11, 12);
      this.slashLabel.TabIndex = 6;
      this.slashLabel.Text = "/";
      // 
      // denominatorTextBox
      // 
      this.denominatorTextBox.Location = new System.Drawing.Point(200, 63);
      this.denominatorTextBox.Name = "denominatorTextBox";
      this.denominatorTextBox.Size = new System.Drawing.Size(90, 19);
      this.denominatorTextBox.TabIndex = 7;
      // 
      // okButton
      // 
      this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okButton.Location = new System.Drawing.Point(134, 97);
      this.okButton.Name = "okButton";
      this.okButton.Size = new System.Drawing.Size(75, 23);
      this.okButton.TabIndex = 8;
      this.okButton.Text = "OK";
      this.okButton.UseVisualStyleBackColor = true;
      // 
      // cancelButton
      // 
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Location = new System.Drawing.Point(215, 97);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(75, 23);
      this.cancelButton.TabIndex = 9;
      this.cancelButton.Text = "Cancel";
      this.cancelButton.UseVisualStyleBackColor = true;
      // 
      // DrawinglayoutSettingForm
      // 
      this.AcceptButton = this.okButton;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.cancelButton;
      this.ClientSize = new System.Drawing.Size(304, 132);
      this.Controls.Add(this.layerGroupLabel);
      this.Controls.Add(this.layerGroupNameLabel);
      this.Controls.Add(this.layoutLabel);
      this.Controls.Add(this.layoutComboBox);
      this.Controls.Add(this.scaleLabel);
      this.Controls.Add(this.numeratorTextBox);
      this.Controls.Add(this.slashLabel);
      this.Controls.Add(this.denominatorTextBox);
      this.Controls.Add(this.okButton);
      this.Controls.Add(this.cancelButton);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DrawinglayoutSettingForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Drawing Layout Setting";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label layerGroupLabel;
    public System.Windows.Forms.Label layerGroupNameLabel;
    private System.Windows.Forms.Label layoutLabel;
    private System.Windows.Forms.ComboBox layoutComboBox;
    private System.Windows.Forms.Label scaleLabel;
    private System.Windows.Forms.TextBox numeratorTextBox;
    private System.Windows.Forms.Label slashLabel;
    private System.Windows.Forms.TextBox denominatorTextBox;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
  }
}
