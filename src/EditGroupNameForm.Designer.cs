namespace RCAddInSelectLayerGroupCS
{
  partial class EditGroupNameForm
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
      this.groupNameLabel = new System.Windows.Forms.Label();
      this.groupNameTextBox = new System.Windows.Forms.TextBox();
      this.drawingNameLabel = new System.Windows.Forms.Label();
      this.drawingNameTextBox = new System.Windows.Forms.TextBox();
      this.layoutNameLabel = new System.Windows.Forms.Label();
      this.layoutNameTextBox = new System.Windows.Forms.TextBox();
      this.okButton = new System.Windows.Forms.Button();
      this.cancelButton = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // groupNameLabel
      // 
      this.groupNameLabel.AutoSize = true;
      this.groupNameLabel.Location = new System.Drawing.Point(12, 15);
      this.groupNameLabel.Name = "groupNameLabel";
      this.groupNameLabel.Size = new System.Drawing.Size(68, 12);
      this.groupNameLabel.TabIndex = 0;
      this.groupNameLabel.Text = "Group name:";
      // 
      // groupNameTextBox
      // 
      this.groupNameTextBox.Location = new System.Drawing.Point(120, 12);
      this.groupNameTextBox.Name = "groupNameTextBox";
      this.groupNameTextBox.Size = new System.Drawing.Size(200, 19);
      this.groupNameTextBox.TabIndex = 1;
      // 
      // drawingNameLabel
      // 
      this.drawingNameLabel.AutoSize = true;
      this.drawingNameLabel.Location = new System.Drawing.Point(12, 40);
      this.drawingNameLabel.Name = "drawingNameLabel";
      this.drawingNameLabel.Size = new System.Drawing.Size(100, 12);
      this.drawingNameLabel.TabIndex = 2;
      this.drawingNameLabel.Text = "Part drawing name:";
      // 
      // drawingNameTextBox
      // 
      this.drawingNameTextBox.Location = new System.Drawing.Point(120, 37);
      this.drawingNameTextBox.Name = "drawingNameTextBox";
      this.drawingNameTextBox.Size = new System.Drawing.Size(200, 19);
      this.drawingNameTextBox.TabIndex = 3;
      // 
      // layoutNameLabel
      // 
      this.layoutNameLabel.AutoSize = true;
      this.layoutNameLabel.Location = new System.Drawing.Point(12, 65);
      this.layoutNameLabel.Name = "layoutNameLabel";
      this.layoutNameLabel.Size = new System.Drawing.Size(70, 12);
      this.layoutNameLabel.TabIndex = 4;
      this.layoutNameLabel.Text = "Layout name:";
      // 
      // layoutNameTextBox
      // 
      this.layoutNameTextBox.Location = new System.Drawing.Point(120, 62);
      this.layoutNameTextBox.Name = "layoutNameTextBox";
      this.layoutNameTextBox.Size = new System.Drawing.Size(200, 19);
      this.layoutNameTextBox.TabIndex = 5;
      // 
      // okButton
      // 
      this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okButton.Location = new System.Drawing.Point(164, 95);
      this.okButton.Name = "okButton";
      this.okButton.Size = new System.Drawing.Size(75, 23);
      this.okButton.TabIndex = 6;
      this.okButton.Text = "OK";
      this.okButton.UseVisualStyleBackColor = true;
      // 
      // cancelButton
      // 
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Location = new System.Drawing.Point(245, 95);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(75, 23);
      this.cancelButton.TabIndex = 7;
      this.cancelButton.Text = "Cancel";
      this.cancelButton.UseVisualStyleBackColor = true;
      // 
      // EditGroupNameForm
      // 
      this.AcceptButton = this.okButton;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.cancelButton;
      this.ClientSize = new System.Drawing.Size(334, 130);
      this.Controls.Add(this.groupNameLabel);
      this.Controls.Add(this.groupNameTextBox);
      this.Controls.Add(this.drawingNameLabel);
      this.Controls.Add(this.drawingNameTextBox);
      this.Controls.Add(this.layoutNameLabel);
      this.Controls.Add(this.layoutNameTextBox);
      this.Controls.Add(this.okButton);
      this.Controls.Add(this.cancelButton);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "EditGroupNameForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Edit Group Name";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label groupNameLabel;
    private System.Windows.Forms.TextBox groupNameTextBox;
    private System.Windows.Forms.Label drawingNameLabel;
    private System.Windows.Forms.TextBox drawingNameTextBox;
    private System.Windows.Forms.Label layoutNameLabel;
    private System.Windows.Forms.TextBox layoutNameTextBox;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
  }
}
