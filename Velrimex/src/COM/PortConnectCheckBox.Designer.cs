namespace Velrimex.COM
{
	partial class PortConnectCheckBox
	{
		/// <summary>必要なデザイナー変数です。</summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>使用中のリソースをすべてクリーンアップします。</summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>デザイナー サポートに必要なメソッドです。</summary>
		private void InitializeComponent()
		{
			this.checkBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			//
			// checkBox
			//
			this.checkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
				| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.checkBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox.Location = new System.Drawing.Point(0, 0);
			this.checkBox.Name = "checkBox";
			this.checkBox.Size = new System.Drawing.Size(71, 22);
			this.checkBox.TabIndex = 0;
			this.checkBox.Text = "接続";
			this.checkBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkBox.UseVisualStyleBackColor = true;
			//
			// PortConnectCheckBox
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkBox);
			this.Name = "PortConnectCheckBox";
			this.Size = new System.Drawing.Size(71, 22);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.CheckBox checkBox;
	}
}
