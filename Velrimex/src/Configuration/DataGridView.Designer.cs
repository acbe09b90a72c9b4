namespace Velrimex.Configuration
{
	partial class DataGridView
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
			this.body = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.body)).BeginInit();
			this.SuspendLayout();
			//
			// body
			//
			this.body.AllowUserToAddRows = false;
			this.body.AllowUserToDeleteRows = false;
			this.body.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.body.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.body.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.body.Dock = System.Windows.Forms.DockStyle.Fill;
			this.body.Location = new System.Drawing.Point(0, 0);
			this.body.Name = "body";
			this.body.RowHeadersWidth = 28;
			this.body.RowTemplate.Height = 21;
			this.body.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.body.Size = new System.Drawing.Size(150, 150);
			this.body.TabIndex = 0;
			this.body.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.body_CellEnter);
			//
			// DataGridView
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.body);
			this.Name = "DataGridView";
			((System.ComponentModel.ISupportInitialize)(this.body)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.DataGridView body;
	}
}
