namespace ElectricPotentialSensor_SupportSoftware
{
    partial class OutputSettingGraph
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード
        private void InitializeComponent()
        {
            this.pictureBox_OutputSettingGraph = new System.Windows.Forms.PictureBox();
            this.label_High = new System.Windows.Forms.Label();
            this.label_Low = new System.Windows.Forms.Label();
            this.label_Zero = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_OutputSettingGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_OutputSettingGraph
            // 
            this.pictureBox_OutputSettingGraph.Location = new System.Drawing.Point(35, 4);
            this.pictureBox_OutputSettingGraph.Name = "pictureBox_OutputSettingGraph";
            this.pictureBox_OutputSettingGraph.Size = new System.Drawing.Size(142, 173);
            this.pictureBox_OutputSettingGraph.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_OutputSettingGraph.TabIndex = 0;
            this.pictureBox_OutputSettingGraph.TabStop = false;
            this.pictureBox_OutputSettingGraph.SizeChanged += new System.EventHandler(this.pictureBox_OutputSettingGraph_SizeChanged);
            // 
            // label_High
            // 
            this.label_High.AutoSize = true;
            this.label_High.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_High.Location = new System.Drawing.Point(2, 2);
            this.label_High.Name = "label_High";
            this.label_High.Size = new System.Drawing.Size(32, 10);
            this.label_High.TabIndex = 1;
            this.label_High.Text = "20[kV]";
            // 
            // label_Low
            // 
            this.label_Low.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Low.AutoSize = true;
            this.label_Low.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Low.Location = new System.Drawing.Point(-2, 166);
            this.label_Low.Name = "label_Low";
            this.label_Low.Size = new System.Drawing.Size(37, 10);
            this.label_Low.TabIndex = 2;
            this.label_Low.Text = "-20[kV]";
            // 
            // label_Zero
            // 
            this.label_Zero.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Zero.AutoSize = true;
            this.label_Zero.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Zero.Location = new System.Drawing.Point(7, 84);
            this.label_Zero.Name = "label_Zero";
            this.label_Zero.Size = new System.Drawing.Size(27, 10);
            this.label_Zero.TabIndex = 3;
            this.label_Zero.Text = "0[kV]";
            // 
            // OutputSettingGraph
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.label_Zero);
            this.Controls.Add(this.label_Low);
            this.Controls.Add(this.label_High);
            this.Controls.Add(this.pictureBox_OutputSettingGraph);
            this.Name = "OutputSettingGraph";
            this.Size = new System.Drawing.Size(180, 180);
            this.SizeChanged += new System.EventHandler(this.OutputSettingGraph_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_OutputSettingGraph)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.PictureBox pictureBox_OutputSettingGraph;
        private System.Windows.Forms.Label label_High;
        private System.Windows.Forms.Label label_Low;
        private System.Windows.Forms.Label label_Zero;
    }
}
