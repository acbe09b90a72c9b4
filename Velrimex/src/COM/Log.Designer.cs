namespace Velrimex.COM
{
	partial class Log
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
			this.body = new RichTextBox();
			this.SuspendLayout();
			//
			// body
			//
			this.body.Dock = System.Windows.Forms.DockStyle.Fill;
			this.body.Location = new System.Drawing.Point(0, 0);
			this.body.Name = "body";
			this.body.Size = new System.Drawing.Size(170, 160);
			this.body.TabIndex = 0;
			this.body.Text = "";
			//
			// Log
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.body);
			this.Name = "LogControl";
			this.Size = new System.Drawing.Size(170, 160);
			this.ResumeLayout(false);
		}

		private RichTextBox body;
	}
}
