namespace ElectricPotentialSensor_SupportSoftware
{
    partial class Tab_OutputSetting
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.groupBox_ProSet = new System.Windows.Forms.GroupBox();
            this.label_ProSet_HysteresisLow_PRM = new System.Windows.Forms.Label();
            this.label_ProSet_ThresholdLow_PRM = new System.Windows.Forms.Label();
            this.label_ProSet_HysteresisHigh_PRM = new System.Windows.Forms.Label();
            this.label_ProSet_ThresholdHigh_PRM = new System.Windows.Forms.Label();
            this.label_ProSet_OutputMode_PRM = new System.Windows.Forms.Label();
            this.label_ProSet_Hysteresis2 = new System.Windows.Forms.Label();
            this.label_ProSet_Threshold2 = new System.Windows.Forms.Label();
            this.groupBox_ProsetCPSelect = new System.Windows.Forms.GroupBox();
            this.radioButton_ProsetCPSelect_CP2 = new System.Windows.Forms.RadioButton();
            this.radioButton_ProsetCPSelect_CP1 = new System.Windows.Forms.RadioButton();
            this.label_ProSet_HysteresisLow1 = new System.Windows.Forms.Label();
            this.label_ProSet_HysteresisLow2 = new System.Windows.Forms.Label();
            this.numericUpDown_ProSet_HysteresisLow = new System.Windows.Forms.NumericUpDown();
            this.label_ProSet_HysteresisHigh1 = new System.Windows.Forms.Label();
            this.label_ProSet_HysteresisHigh2 = new System.Windows.Forms.Label();
            this.label_ProSet_Hysteresis1 = new System.Windows.Forms.Label();
            this.numericUpDown_ProSet_HysteresisHigh = new System.Windows.Forms.NumericUpDown();
            this.label_ProSet_ThresholdLow1 = new System.Windows.Forms.Label();
            this.label_ProSet_ThresholdLow2 = new System.Windows.Forms.Label();
            this.numericUpDown_ProSet_ThresholdLow = new System.Windows.Forms.NumericUpDown();
            this.label_ProSet_ThresholdHigh1 = new System.Windows.Forms.Label();
            this.label_ProSet_ThresholdHigh2 = new System.Windows.Forms.Label();
            this.label_ProSet_Threshold1 = new System.Windows.Forms.Label();
            this.numericUpDown_ProSet_ThresholdHigh = new System.Windows.Forms.NumericUpDown();
            this.label_ProSet = new System.Windows.Forms.Label();
            this.comboBox_ProSet_OutputMode = new System.Windows.Forms.ComboBox();
            this.label_ProSet_OutputMode = new System.Windows.Forms.Label();
            this.groupBox_ProSet_Graph = new System.Windows.Forms.GroupBox();
            this.label_ProSetGraph_Hysteresis_CP2L_Value = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Hysteresis_CP1L_Value = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Threshold_CP2L_Value = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Threshold_CP1L_Value = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Hysteresis_CP2H_Value = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Hysteresis_CP1H_Value = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Threshold_CP2H_Value = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Threshold_CP1H_Value = new System.Windows.Forms.Label();
            this.button_ProSetGraph_CP2_Reduction = new System.Windows.Forms.Button();
            this.button_ProSetGraph_CP2_Expansion = new System.Windows.Forms.Button();
            this.button_ProSetGraph_CP1_Reduction = new System.Windows.Forms.Button();
            this.button_ProSetGraph_CP1_Expansion = new System.Windows.Forms.Button();
            this.label_ProSetGraph_Hysteresis_CP2L1 = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Hysteresis_CP2L2 = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Hysteresis_CP1L1 = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Hysteresis_CP1L2 = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Hysteresis_CP2H1 = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Hysteresis_CP2H2 = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Hysteresis_CP1H1 = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Hysteresis_CP1H2 = new System.Windows.Forms.Label();
            this.outputSettingGraph_ProSetGraph_CP2 = new OutputSettingGraph();
            this.label_ProsetGraph_CP2 = new System.Windows.Forms.Label();
            this.label_ProsetGraph_CP1 = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Threshold_CP2L1 = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Threshold_CP2L2 = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Threshold_CP2H1 = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Threshold_CP2H2 = new System.Windows.Forms.Label();
            this.outputSettingGraph_ProSetGraph_CP1 = new OutputSettingGraph();
            this.label_ProSetGraph_Threshold_CP1L1 = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Threshold_CP1L2 = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Threshold_CP1H1 = new System.Windows.Forms.Label();
            this.label_ProSetGraph_Threshold_CP1H2 = new System.Windows.Forms.Label();
            this.groupBox_EasySet = new System.Windows.Forms.GroupBox();
            this.label_EasySet_Hysteresis2 = new System.Windows.Forms.Label();
            this.label_EasySet_Hysteresis_PRM = new System.Windows.Forms.Label();
            this.label_EasySet_Threshold_PRM = new System.Windows.Forms.Label();
            this.label_EasySet_Threshold2 = new System.Windows.Forms.Label();
            this.label_EasySet_OutputMode_PRM = new System.Windows.Forms.Label();
            this.label_EasySet_Hysteresis3 = new System.Windows.Forms.Label();
            this.label_EasySet_Hysteresis1 = new System.Windows.Forms.Label();
            this.numericUpDown_EasySet_Hysteresis = new System.Windows.Forms.NumericUpDown();
            this.label_EasySet_Threshold3 = new System.Windows.Forms.Label();
            this.label_EasySet_Threshold1 = new System.Windows.Forms.Label();
            this.numericUpDown_EasySet_Threshold = new System.Windows.Forms.NumericUpDown();
            this.comboBox_EasySet_OutputMode = new System.Windows.Forms.ComboBox();
            this.label_EasySet_OutputMode = new System.Windows.Forms.Label();
            this.outputSettingGraph_EasySet = new OutputSettingGraph();
            this.label_EasyPro = new System.Windows.Forms.Label();
            this.comboBox_EasyPro = new System.Windows.Forms.ComboBox();
            this.button_Send = new System.Windows.Forms.Button();
            this.button_Initialization = new System.Windows.Forms.Button();
            this.button_Read = new System.Windows.Forms.Button();
            this.groupBox_EasySet_Graph = new System.Windows.Forms.GroupBox();
            this.label_EasySetGraph_Hysteresis_Low_Value = new System.Windows.Forms.Label();
            this.label_EasySetGraph_Threshold_Low_Value = new System.Windows.Forms.Label();
            this.label_EasySetGraph_Hysteresis_High_Value = new System.Windows.Forms.Label();
            this.label_EasySetGraph_Threshold_High_Value = new System.Windows.Forms.Label();
            this.button_EasySetGraph_Reduction = new System.Windows.Forms.Button();
            this.button_EasySetGraph_Expansion = new System.Windows.Forms.Button();
            this.label_EasySet_CP2ON = new System.Windows.Forms.Label();
            this.label_EasySet_CP1ON = new System.Windows.Forms.Label();
            this.label_EasySetGraph_Hysteresis_Low1 = new System.Windows.Forms.Label();
            this.label_EasySetGraph_Hysteresis_Low2 = new System.Windows.Forms.Label();
            this.label_EasySetGraph_Hysteresis_High1 = new System.Windows.Forms.Label();
            this.label_EasySetGraph_Hysteresis_High2 = new System.Windows.Forms.Label();
            this.label_EasySetGraph_Threshold_Low1 = new System.Windows.Forms.Label();
            this.label_EasySetGraph_Threshold_Low2 = new System.Windows.Forms.Label();
            this.label_EasySetGraph_Threshold_High1 = new System.Windows.Forms.Label();
            this.label_EasySetGraph_Threshold_High2 = new System.Windows.Forms.Label();
            this.groupBox_AnalogType = new System.Windows.Forms.GroupBox();
            this.label_AnalogType = new System.Windows.Forms.Label();
            this.label_SensorOutputType = new System.Windows.Forms.Label();
            this.label_ThresholdError = new System.Windows.Forms.Label();
            this.groupBox_ThresholdError = new System.Windows.Forms.GroupBox();
            this.button_ThresholdError = new System.Windows.Forms.Button();
            this.groupBox_ProSet.SuspendLayout();
            this.groupBox_ProsetCPSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ProSet_HysteresisLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ProSet_HysteresisHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ProSet_ThresholdLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ProSet_ThresholdHigh)).BeginInit();
            this.groupBox_ProSet_Graph.SuspendLayout();
            this.groupBox_EasySet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EasySet_Hysteresis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EasySet_Threshold)).BeginInit();
            this.groupBox_EasySet_Graph.SuspendLayout();
            this.groupBox_AnalogType.SuspendLayout();
            this.groupBox_ThresholdError.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_ProSet
            // 
            this.groupBox_ProSet.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox_ProSet.Controls.Add(this.label_ProSet_HysteresisLow_PRM);
            this.groupBox_ProSet.Controls.Add(this.label_ProSet_ThresholdLow_PRM);
            this.groupBox_ProSet.Controls.Add(this.label_ProSet_HysteresisHigh_PRM);
            this.groupBox_ProSet.Controls.Add(this.label_ProSet_ThresholdHigh_PRM);
            this.groupBox_ProSet.Controls.Add(this.label_ProSet_OutputMode_PRM);
            this.groupBox_ProSet.Controls.Add(this.label_ProSet_Hysteresis2);
            this.groupBox_ProSet.Controls.Add(this.label_ProSet_Threshold2);
            this.groupBox_ProSet.Controls.Add(this.groupBox_ProsetCPSelect);
            this.groupBox_ProSet.Controls.Add(this.label_ProSet_HysteresisLow1);
            this.groupBox_ProSet.Controls.Add(this.label_ProSet_HysteresisLow2);
            this.groupBox_ProSet.Controls.Add(this.numericUpDown_ProSet_HysteresisLow);
            this.groupBox_ProSet.Controls.Add(this.label_ProSet_HysteresisHigh1);
            this.groupBox_ProSet.Controls.Add(this.label_ProSet_HysteresisHigh2);
            this.groupBox_ProSet.Controls.Add(this.label_ProSet_Hysteresis1);
            this.groupBox_ProSet.Controls.Add(this.numericUpDown_ProSet_HysteresisHigh);
            this.groupBox_ProSet.Controls.Add(this.label_ProSet_ThresholdLow1);
            this.groupBox_ProSet.Controls.Add(this.label_ProSet_ThresholdLow2);
            this.groupBox_ProSet.Controls.Add(this.numericUpDown_ProSet_ThresholdLow);
            this.groupBox_ProSet.Controls.Add(this.label_ProSet_ThresholdHigh1);
            this.groupBox_ProSet.Controls.Add(this.label_ProSet_ThresholdHigh2);
            this.groupBox_ProSet.Controls.Add(this.label_ProSet_Threshold1);
            this.groupBox_ProSet.Controls.Add(this.numericUpDown_ProSet_ThresholdHigh);
            this.groupBox_ProSet.Controls.Add(this.label_ProSet);
            this.groupBox_ProSet.Controls.Add(this.comboBox_ProSet_OutputMode);
            this.groupBox_ProSet.Controls.Add(this.label_ProSet_OutputMode);
            this.groupBox_ProSet.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox_ProSet.Location = new System.Drawing.Point(9, 25);
            this.groupBox_ProSet.Name = "groupBox_ProSet";
            this.groupBox_ProSet.Size = new System.Drawing.Size(653, 112);
            this.groupBox_ProSet.TabIndex = 20;
            this.groupBox_ProSet.TabStop = false;
            this.groupBox_ProSet.Visible = false;
            // 
            // label_ProSet_HysteresisLow_PRM
            // 
            this.label_ProSet_HysteresisLow_PRM.AutoSize = true;
            this.label_ProSet_HysteresisLow_PRM.Font = new System.Drawing.Font("Arial", 8F);
            this.label_ProSet_HysteresisLow_PRM.Location = new System.Drawing.Point(450, 97);
            this.label_ProSet_HysteresisLow_PRM.Name = "label_ProSet_HysteresisLow_PRM";
            this.label_ProSet_HysteresisLow_PRM.Size = new System.Drawing.Size(48, 14);
            this.label_ProSet_HysteresisLow_PRM.TabIndex = 32;
            this.label_ProSet_HysteresisLow_PRM.Text = "(PRM22)";
            // 
            // label_ProSet_ThresholdLow_PRM
            // 
            this.label_ProSet_ThresholdLow_PRM.AutoSize = true;
            this.label_ProSet_ThresholdLow_PRM.Font = new System.Drawing.Font("Arial", 8F);
            this.label_ProSet_ThresholdLow_PRM.Location = new System.Drawing.Point(240, 97);
            this.label_ProSet_ThresholdLow_PRM.Name = "label_ProSet_ThresholdLow_PRM";
            this.label_ProSet_ThresholdLow_PRM.Size = new System.Drawing.Size(48, 14);
            this.label_ProSet_ThresholdLow_PRM.TabIndex = 31;
            this.label_ProSet_ThresholdLow_PRM.Text = "(PRM18)";
            // 
            // label_ProSet_HysteresisHigh_PRM
            // 
            this.label_ProSet_HysteresisHigh_PRM.AutoSize = true;
            this.label_ProSet_HysteresisHigh_PRM.Font = new System.Drawing.Font("Arial", 8F);
            this.label_ProSet_HysteresisHigh_PRM.Location = new System.Drawing.Point(450, 56);
            this.label_ProSet_HysteresisHigh_PRM.Name = "label_ProSet_HysteresisHigh_PRM";
            this.label_ProSet_HysteresisHigh_PRM.Size = new System.Drawing.Size(48, 14);
            this.label_ProSet_HysteresisHigh_PRM.TabIndex = 30;
            this.label_ProSet_HysteresisHigh_PRM.Text = "(PRM20)";
            // 
            // label_ProSet_ThresholdHigh_PRM
            // 
            this.label_ProSet_ThresholdHigh_PRM.AutoSize = true;
            this.label_ProSet_ThresholdHigh_PRM.Font = new System.Drawing.Font("Arial", 8F);
            this.label_ProSet_ThresholdHigh_PRM.Location = new System.Drawing.Point(240, 56);
            this.label_ProSet_ThresholdHigh_PRM.Name = "label_ProSet_ThresholdHigh_PRM";
            this.label_ProSet_ThresholdHigh_PRM.Size = new System.Drawing.Size(48, 14);
            this.label_ProSet_ThresholdHigh_PRM.TabIndex = 29;
            this.label_ProSet_ThresholdHigh_PRM.Text = "(PRM16)";
            // 
            // label_ProSet_OutputMode_PRM
            // 
            this.label_ProSet_OutputMode_PRM.AutoSize = true;
            this.label_ProSet_OutputMode_PRM.Font = new System.Drawing.Font("Arial", 8F);
            this.label_ProSet_OutputMode_PRM.Location = new System.Drawing.Point(42, 97);
            this.label_ProSet_OutputMode_PRM.Name = "label_ProSet_OutputMode_PRM";
            this.label_ProSet_OutputMode_PRM.Size = new System.Drawing.Size(47, 14);
            this.label_ProSet_OutputMode_PRM.TabIndex = 28;
            this.label_ProSet_OutputMode_PRM.Text = "(PRM11)";
            // 
            // label_ProSet_Hysteresis2
            // 
            this.label_ProSet_Hysteresis2.AutoSize = true;
            this.label_ProSet_Hysteresis2.Font = new System.Drawing.Font("Arial", 8F);
            this.label_ProSet_Hysteresis2.Location = new System.Drawing.Point(477, 16);
            this.label_ProSet_Hysteresis2.Name = "label_ProSet_Hysteresis2";
            this.label_ProSet_Hysteresis2.Size = new System.Drawing.Size(89, 14);
            this.label_ProSet_Hysteresis2.TabIndex = 27;
            this.label_ProSet_Hysteresis2.Text = "(0.0 ～ 20.0[kV])";
            // 
            // label_ProSet_Threshold2
            // 
            this.label_ProSet_Threshold2.AutoSize = true;
            this.label_ProSet_Threshold2.Font = new System.Drawing.Font("Arial", 8F);
            this.label_ProSet_Threshold2.Location = new System.Drawing.Point(265, 16);
            this.label_ProSet_Threshold2.Name = "label_ProSet_Threshold2";
            this.label_ProSet_Threshold2.Size = new System.Drawing.Size(99, 14);
            this.label_ProSet_Threshold2.TabIndex = 26;
            this.label_ProSet_Threshold2.Text = "(-20.0 ～ 20.0[kV])";
            // 
            // groupBox_ProsetCPSelect
            // 
            this.groupBox_ProsetCPSelect.Controls.Add(this.radioButton_ProsetCPSelect_CP2);
            this.groupBox_ProsetCPSelect.Controls.Add(this.radioButton_ProsetCPSelect_CP1);
            this.groupBox_ProsetCPSelect.Location = new System.Drawing.Point(5, 7);
            this.groupBox_ProsetCPSelect.Name = "groupBox_ProsetCPSelect";
            this.groupBox_ProsetCPSelect.Size = new System.Drawing.Size(124, 27);
            this.groupBox_ProsetCPSelect.TabIndex = 21;
            this.groupBox_ProsetCPSelect.TabStop = false;
            // 
            // radioButton_ProsetCPSelect_CP2
            // 
            this.radioButton_ProsetCPSelect_CP2.AutoSize = true;
            this.radioButton_ProsetCPSelect_CP2.Location = new System.Drawing.Point(71, 8);
            this.radioButton_ProsetCPSelect_CP2.Name = "radioButton_ProsetCPSelect_CP2";
            this.radioButton_ProsetCPSelect_CP2.Size = new System.Drawing.Size(49, 19);
            this.radioButton_ProsetCPSelect_CP2.TabIndex = 23;
            this.radioButton_ProsetCPSelect_CP2.Text = "CP2";
            this.radioButton_ProsetCPSelect_CP2.UseVisualStyleBackColor = true;
            this.radioButton_ProsetCPSelect_CP2.CheckedChanged += new System.EventHandler(this.radioButton_ProsetCPSelect_CheckedChanged);
            this.radioButton_ProsetCPSelect_CP2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownFocusChange);
            // 
            // radioButton_ProsetCPSelect_CP1
            // 
            this.radioButton_ProsetCPSelect_CP1.AutoSize = true;
            this.radioButton_ProsetCPSelect_CP1.Checked = true;
            this.radioButton_ProsetCPSelect_CP1.Location = new System.Drawing.Point(9, 8);
            this.radioButton_ProsetCPSelect_CP1.Name = "radioButton_ProsetCPSelect_CP1";
            this.radioButton_ProsetCPSelect_CP1.Size = new System.Drawing.Size(49, 19);
            this.radioButton_ProsetCPSelect_CP1.TabIndex = 22;
            this.radioButton_ProsetCPSelect_CP1.TabStop = true;
            this.radioButton_ProsetCPSelect_CP1.Text = "CP1";
            this.radioButton_ProsetCPSelect_CP1.UseVisualStyleBackColor = true;
            this.radioButton_ProsetCPSelect_CP1.CheckedChanged += new System.EventHandler(this.radioButton_ProsetCPSelect_CheckedChanged);
            this.radioButton_ProsetCPSelect_CP1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownFocusChange);
            // 
            // label_ProSet_HysteresisLow1
            // 
            this.label_ProSet_HysteresisLow1.AutoSize = true;
            this.label_ProSet_HysteresisLow1.Font = new System.Drawing.Font("Arial", 9F);
            this.label_ProSet_HysteresisLow1.Location = new System.Drawing.Point(407, 78);
            this.label_ProSet_HysteresisLow1.Name = "label_ProSet_HysteresisLow1";
            this.label_ProSet_HysteresisLow1.Size = new System.Drawing.Size(36, 15);
            this.label_ProSet_HysteresisLow1.TabIndex = 22;
            this.label_ProSet_HysteresisLow1.Text = "Low：";
            // 
            // label_ProSet_HysteresisLow2
            // 
            this.label_ProSet_HysteresisLow2.AutoSize = true;
            this.label_ProSet_HysteresisLow2.Location = new System.Drawing.Point(522, 80);
            this.label_ProSet_HysteresisLow2.Name = "label_ProSet_HysteresisLow2";
            this.label_ProSet_HysteresisLow2.Size = new System.Drawing.Size(26, 15);
            this.label_ProSet_HysteresisLow2.TabIndex = 21;
            this.label_ProSet_HysteresisLow2.Text = "[kV]";
            // 
            // numericUpDown_ProSet_HysteresisLow
            // 
            this.numericUpDown_ProSet_HysteresisLow.DecimalPlaces = 3;
            this.numericUpDown_ProSet_HysteresisLow.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_ProSet_HysteresisLow.Location = new System.Drawing.Point(448, 76);
            this.numericUpDown_ProSet_HysteresisLow.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_ProSet_HysteresisLow.Name = "numericUpDown_ProSet_HysteresisLow";
            this.numericUpDown_ProSet_HysteresisLow.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_ProSet_HysteresisLow.TabIndex = 28;
            this.numericUpDown_ProSet_HysteresisLow.Value = new decimal(new int[] {
            50,
            0,
            0,
            196608});
            this.numericUpDown_ProSet_HysteresisLow.ValueChanged += new System.EventHandler(this.numericUpDown_ProSet_ValueChanged);
            this.numericUpDown_ProSet_HysteresisLow.Enter += new System.EventHandler(this.numericUpDown_Enter);
            this.numericUpDown_ProSet_HysteresisLow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownFocusChange);
            this.numericUpDown_ProSet_HysteresisLow.Leave += new System.EventHandler(this.numericUpDown_Leave);
            this.numericUpDown_ProSet_HysteresisLow.MouseClick += new System.Windows.Forms.MouseEventHandler(this.numericUpDown_MouseClick);
            // 
            // label_ProSet_HysteresisHigh1
            // 
            this.label_ProSet_HysteresisHigh1.AutoSize = true;
            this.label_ProSet_HysteresisHigh1.Font = new System.Drawing.Font("Arial", 9F);
            this.label_ProSet_HysteresisHigh1.Location = new System.Drawing.Point(407, 36);
            this.label_ProSet_HysteresisHigh1.Name = "label_ProSet_HysteresisHigh1";
            this.label_ProSet_HysteresisHigh1.Size = new System.Drawing.Size(39, 15);
            this.label_ProSet_HysteresisHigh1.TabIndex = 19;
            this.label_ProSet_HysteresisHigh1.Text = "High：";
            // 
            // label_ProSet_HysteresisHigh2
            // 
            this.label_ProSet_HysteresisHigh2.AutoSize = true;
            this.label_ProSet_HysteresisHigh2.Location = new System.Drawing.Point(522, 38);
            this.label_ProSet_HysteresisHigh2.Name = "label_ProSet_HysteresisHigh2";
            this.label_ProSet_HysteresisHigh2.Size = new System.Drawing.Size(26, 15);
            this.label_ProSet_HysteresisHigh2.TabIndex = 18;
            this.label_ProSet_HysteresisHigh2.Text = "[kV]";
            // 
            // label_ProSet_Hysteresis1
            // 
            this.label_ProSet_Hysteresis1.AutoSize = true;
            this.label_ProSet_Hysteresis1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label_ProSet_Hysteresis1.Location = new System.Drawing.Point(407, 14);
            this.label_ProSet_Hysteresis1.Name = "label_ProSet_Hysteresis1";
            this.label_ProSet_Hysteresis1.Size = new System.Drawing.Size(68, 15);
            this.label_ProSet_Hysteresis1.TabIndex = 17;
            this.label_ProSet_Hysteresis1.Text = "Hysteresis";
            // 
            // numericUpDown_ProSet_HysteresisHigh
            // 
            this.numericUpDown_ProSet_HysteresisHigh.DecimalPlaces = 3;
            this.numericUpDown_ProSet_HysteresisHigh.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_ProSet_HysteresisHigh.Location = new System.Drawing.Point(448, 34);
            this.numericUpDown_ProSet_HysteresisHigh.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_ProSet_HysteresisHigh.Name = "numericUpDown_ProSet_HysteresisHigh";
            this.numericUpDown_ProSet_HysteresisHigh.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_ProSet_HysteresisHigh.TabIndex = 26;
            this.numericUpDown_ProSet_HysteresisHigh.Value = new decimal(new int[] {
            50,
            0,
            0,
            196608});
            this.numericUpDown_ProSet_HysteresisHigh.ValueChanged += new System.EventHandler(this.numericUpDown_ProSet_ValueChanged);
            this.numericUpDown_ProSet_HysteresisHigh.Enter += new System.EventHandler(this.numericUpDown_Enter);
            this.numericUpDown_ProSet_HysteresisHigh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownFocusChange);
            this.numericUpDown_ProSet_HysteresisHigh.Leave += new System.EventHandler(this.numericUpDown_Leave);
            this.numericUpDown_ProSet_HysteresisHigh.MouseClick += new System.Windows.Forms.MouseEventHandler(this.numericUpDown_MouseClick);
            // 
            // label_ProSet_ThresholdLow1
            // 
            this.label_ProSet_ThresholdLow1.AutoSize = true;
            this.label_ProSet_ThresholdLow1.Font = new System.Drawing.Font("Arial", 9F);
            this.label_ProSet_ThresholdLow1.Location = new System.Drawing.Point(197, 78);
            this.label_ProSet_ThresholdLow1.Name = "label_ProSet_ThresholdLow1";
            this.label_ProSet_ThresholdLow1.Size = new System.Drawing.Size(36, 15);
            this.label_ProSet_ThresholdLow1.TabIndex = 15;
            this.label_ProSet_ThresholdLow1.Text = "Low：";
            // 
            // label_ProSet_ThresholdLow2
            // 
            this.label_ProSet_ThresholdLow2.AutoSize = true;
            this.label_ProSet_ThresholdLow2.Location = new System.Drawing.Point(312, 80);
            this.label_ProSet_ThresholdLow2.Name = "label_ProSet_ThresholdLow2";
            this.label_ProSet_ThresholdLow2.Size = new System.Drawing.Size(26, 15);
            this.label_ProSet_ThresholdLow2.TabIndex = 14;
            this.label_ProSet_ThresholdLow2.Text = "[kV]";
            // 
            // numericUpDown_ProSet_ThresholdLow
            // 
            this.numericUpDown_ProSet_ThresholdLow.DecimalPlaces = 3;
            this.numericUpDown_ProSet_ThresholdLow.Location = new System.Drawing.Point(238, 76);
            this.numericUpDown_ProSet_ThresholdLow.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_ProSet_ThresholdLow.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            -2147418112});
            this.numericUpDown_ProSet_ThresholdLow.Name = "numericUpDown_ProSet_ThresholdLow";
            this.numericUpDown_ProSet_ThresholdLow.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_ProSet_ThresholdLow.TabIndex = 27;
            this.numericUpDown_ProSet_ThresholdLow.Value = new decimal(new int[] {
            100,
            0,
            0,
            -2147287040});
            this.numericUpDown_ProSet_ThresholdLow.ValueChanged += new System.EventHandler(this.numericUpDown_ProSet_ValueChanged);
            this.numericUpDown_ProSet_ThresholdLow.Enter += new System.EventHandler(this.numericUpDown_Enter);
            this.numericUpDown_ProSet_ThresholdLow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownFocusChange);
            this.numericUpDown_ProSet_ThresholdLow.Leave += new System.EventHandler(this.numericUpDown_Leave);
            this.numericUpDown_ProSet_ThresholdLow.MouseClick += new System.Windows.Forms.MouseEventHandler(this.numericUpDown_MouseClick);
            // 
            // label_ProSet_ThresholdHigh1
            // 
            this.label_ProSet_ThresholdHigh1.AutoSize = true;
            this.label_ProSet_ThresholdHigh1.Font = new System.Drawing.Font("Arial", 9F);
            this.label_ProSet_ThresholdHigh1.Location = new System.Drawing.Point(197, 36);
            this.label_ProSet_ThresholdHigh1.Name = "label_ProSet_ThresholdHigh1";
            this.label_ProSet_ThresholdHigh1.Size = new System.Drawing.Size(39, 15);
            this.label_ProSet_ThresholdHigh1.TabIndex = 12;
            this.label_ProSet_ThresholdHigh1.Text = "High：";
            // 
            // label_ProSet_ThresholdHigh2
            // 
            this.label_ProSet_ThresholdHigh2.AutoSize = true;
            this.label_ProSet_ThresholdHigh2.Location = new System.Drawing.Point(312, 38);
            this.label_ProSet_ThresholdHigh2.Name = "label_ProSet_ThresholdHigh2";
            this.label_ProSet_ThresholdHigh2.Size = new System.Drawing.Size(26, 15);
            this.label_ProSet_ThresholdHigh2.TabIndex = 11;
            this.label_ProSet_ThresholdHigh2.Text = "[kV]";
            // 
            // label_ProSet_Threshold1
            // 
            this.label_ProSet_Threshold1.AutoSize = true;
            this.label_ProSet_Threshold1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label_ProSet_Threshold1.Location = new System.Drawing.Point(197, 14);
            this.label_ProSet_Threshold1.Name = "label_ProSet_Threshold1";
            this.label_ProSet_Threshold1.Size = new System.Drawing.Size(64, 15);
            this.label_ProSet_Threshold1.TabIndex = 10;
            this.label_ProSet_Threshold1.Text = "Threshold";
            // 
            // numericUpDown_ProSet_ThresholdHigh
            // 
            this.numericUpDown_ProSet_ThresholdHigh.DecimalPlaces = 3;
            this.numericUpDown_ProSet_ThresholdHigh.Location = new System.Drawing.Point(238, 34);
            this.numericUpDown_ProSet_ThresholdHigh.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_ProSet_ThresholdHigh.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            -2147418112});
            this.numericUpDown_ProSet_ThresholdHigh.Name = "numericUpDown_ProSet_ThresholdHigh";
            this.numericUpDown_ProSet_ThresholdHigh.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_ProSet_ThresholdHigh.TabIndex = 25;
            this.numericUpDown_ProSet_ThresholdHigh.Value = new decimal(new int[] {
            100,
            0,
            0,
            196608});
            this.numericUpDown_ProSet_ThresholdHigh.ValueChanged += new System.EventHandler(this.numericUpDown_ProSet_ValueChanged);
            this.numericUpDown_ProSet_ThresholdHigh.Enter += new System.EventHandler(this.numericUpDown_Enter);
            this.numericUpDown_ProSet_ThresholdHigh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownFocusChange);
            this.numericUpDown_ProSet_ThresholdHigh.Leave += new System.EventHandler(this.numericUpDown_Leave);
            this.numericUpDown_ProSet_ThresholdHigh.MouseClick += new System.Windows.Forms.MouseEventHandler(this.numericUpDown_MouseClick);
            // 
            // label_ProSet
            // 
            this.label_ProSet.AutoSize = true;
            this.label_ProSet.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_ProSet.Location = new System.Drawing.Point(4, 52);
            this.label_ProSet.Name = "label_ProSet";
            this.label_ProSet.Size = new System.Drawing.Size(36, 12);
            this.label_ProSet.TabIndex = 6;
            this.label_ProSet.Text = "CP1：";
            // 
            // comboBox_ProSet_OutputMode
            // 
            this.comboBox_ProSet_OutputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ProSet_OutputMode.FormattingEnabled = true;
            this.comboBox_ProSet_OutputMode.Items.AddRange(new object[] {
            "High mode",
            "Low mode",
            "Inside mode",
            "Outside mode",
            "OFF mode"});
            this.comboBox_ProSet_OutputMode.Location = new System.Drawing.Point(41, 71);
            this.comboBox_ProSet_OutputMode.Name = "comboBox_ProSet_OutputMode";
            this.comboBox_ProSet_OutputMode.Size = new System.Drawing.Size(121, 23);
            this.comboBox_ProSet_OutputMode.TabIndex = 24;
            this.comboBox_ProSet_OutputMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_ProSet_OutputMode_SelectedIndexChanged);
            this.comboBox_ProSet_OutputMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownFocusChange);
            // 
            // label_ProSet_OutputMode
            // 
            this.label_ProSet_OutputMode.AutoSize = true;
            this.label_ProSet_OutputMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label_ProSet_OutputMode.Location = new System.Drawing.Point(39, 50);
            this.label_ProSet_OutputMode.Name = "label_ProSet_OutputMode";
            this.label_ProSet_OutputMode.Size = new System.Drawing.Size(99, 15);
            this.label_ProSet_OutputMode.TabIndex = 4;
            this.label_ProSet_OutputMode.Text = "Judgment mode";
            // 
            // groupBox_ProSet_Graph
            // 
            this.groupBox_ProSet_Graph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Hysteresis_CP2L_Value);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Hysteresis_CP1L_Value);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Threshold_CP2L_Value);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Threshold_CP1L_Value);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Hysteresis_CP2H_Value);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Hysteresis_CP1H_Value);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Threshold_CP2H_Value);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Threshold_CP1H_Value);
            this.groupBox_ProSet_Graph.Controls.Add(this.button_ProSetGraph_CP2_Reduction);
            this.groupBox_ProSet_Graph.Controls.Add(this.button_ProSetGraph_CP2_Expansion);
            this.groupBox_ProSet_Graph.Controls.Add(this.button_ProSetGraph_CP1_Reduction);
            this.groupBox_ProSet_Graph.Controls.Add(this.button_ProSetGraph_CP1_Expansion);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Hysteresis_CP2L1);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Hysteresis_CP2L2);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Hysteresis_CP1L1);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Hysteresis_CP1L2);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Hysteresis_CP2H1);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Hysteresis_CP2H2);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Hysteresis_CP1H1);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Hysteresis_CP1H2);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Threshold_CP2L1);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Threshold_CP2L2);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProsetGraph_CP2);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProsetGraph_CP1);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Threshold_CP2H1);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Threshold_CP2H2);
            this.groupBox_ProSet_Graph.Controls.Add(this.outputSettingGraph_ProSetGraph_CP2);
            this.groupBox_ProSet_Graph.Controls.Add(this.outputSettingGraph_ProSetGraph_CP1);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Threshold_CP1L1);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Threshold_CP1L2);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Threshold_CP1H1);
            this.groupBox_ProSet_Graph.Controls.Add(this.label_ProSetGraph_Threshold_CP1H2);
            this.groupBox_ProSet_Graph.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox_ProSet_Graph.Location = new System.Drawing.Point(5, 135);
            this.groupBox_ProSet_Graph.Name = "groupBox_ProSet_Graph";
            this.groupBox_ProSet_Graph.Size = new System.Drawing.Size(662, 211);
            this.groupBox_ProSet_Graph.TabIndex = 120;
            this.groupBox_ProSet_Graph.TabStop = false;
            this.groupBox_ProSet_Graph.Visible = false;
            this.groupBox_ProSet_Graph.SizeChanged += new System.EventHandler(this.groupBox_Graph_SizeChanged);
            // 
            // label_ProSetGraph_Hysteresis_CP2L_Value
            // 
            this.label_ProSetGraph_Hysteresis_CP2L_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ProSetGraph_Hysteresis_CP2L_Value.BackColor = System.Drawing.SystemColors.Window;
            this.label_ProSetGraph_Hysteresis_CP2L_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ProSetGraph_Hysteresis_CP2L_Value.Location = new System.Drawing.Point(569, 181);
            this.label_ProSetGraph_Hysteresis_CP2L_Value.Name = "label_ProSetGraph_Hysteresis_CP2L_Value";
            this.label_ProSetGraph_Hysteresis_CP2L_Value.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_ProSetGraph_Hysteresis_CP2L_Value.Size = new System.Drawing.Size(51, 19);
            this.label_ProSetGraph_Hysteresis_CP2L_Value.TabIndex = 68;
            this.label_ProSetGraph_Hysteresis_CP2L_Value.Text = "0.050";
            // 
            // label_ProSetGraph_Hysteresis_CP1L_Value
            // 
            this.label_ProSetGraph_Hysteresis_CP1L_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_ProSetGraph_Hysteresis_CP1L_Value.BackColor = System.Drawing.SystemColors.Window;
            this.label_ProSetGraph_Hysteresis_CP1L_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ProSetGraph_Hysteresis_CP1L_Value.Location = new System.Drawing.Point(4, 183);
            this.label_ProSetGraph_Hysteresis_CP1L_Value.Name = "label_ProSetGraph_Hysteresis_CP1L_Value";
            this.label_ProSetGraph_Hysteresis_CP1L_Value.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_ProSetGraph_Hysteresis_CP1L_Value.Size = new System.Drawing.Size(50, 19);
            this.label_ProSetGraph_Hysteresis_CP1L_Value.TabIndex = 67;
            this.label_ProSetGraph_Hysteresis_CP1L_Value.Text = "0.050";
            // 
            // label_ProSetGraph_Threshold_CP2L_Value
            // 
            this.label_ProSetGraph_Threshold_CP2L_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ProSetGraph_Threshold_CP2L_Value.BackColor = System.Drawing.SystemColors.Window;
            this.label_ProSetGraph_Threshold_CP2L_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ProSetGraph_Threshold_CP2L_Value.Location = new System.Drawing.Point(569, 141);
            this.label_ProSetGraph_Threshold_CP2L_Value.Name = "label_ProSetGraph_Threshold_CP2L_Value";
            this.label_ProSetGraph_Threshold_CP2L_Value.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_ProSetGraph_Threshold_CP2L_Value.Size = new System.Drawing.Size(51, 19);
            this.label_ProSetGraph_Threshold_CP2L_Value.TabIndex = 66;
            this.label_ProSetGraph_Threshold_CP2L_Value.Text = "-0.100";
            // 
            // label_ProSetGraph_Threshold_CP1L_Value
            // 
            this.label_ProSetGraph_Threshold_CP1L_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_ProSetGraph_Threshold_CP1L_Value.BackColor = System.Drawing.SystemColors.Window;
            this.label_ProSetGraph_Threshold_CP1L_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ProSetGraph_Threshold_CP1L_Value.Location = new System.Drawing.Point(4, 141);
            this.label_ProSetGraph_Threshold_CP1L_Value.Name = "label_ProSetGraph_Threshold_CP1L_Value";
            this.label_ProSetGraph_Threshold_CP1L_Value.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_ProSetGraph_Threshold_CP1L_Value.Size = new System.Drawing.Size(50, 19);
            this.label_ProSetGraph_Threshold_CP1L_Value.TabIndex = 65;
            this.label_ProSetGraph_Threshold_CP1L_Value.Text = "-0.100";
            // 
            // label_ProSetGraph_Hysteresis_CP2H_Value
            // 
            this.label_ProSetGraph_Hysteresis_CP2H_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ProSetGraph_Hysteresis_CP2H_Value.BackColor = System.Drawing.SystemColors.Window;
            this.label_ProSetGraph_Hysteresis_CP2H_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ProSetGraph_Hysteresis_CP2H_Value.Location = new System.Drawing.Point(569, 70);
            this.label_ProSetGraph_Hysteresis_CP2H_Value.Name = "label_ProSetGraph_Hysteresis_CP2H_Value";
            this.label_ProSetGraph_Hysteresis_CP2H_Value.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_ProSetGraph_Hysteresis_CP2H_Value.Size = new System.Drawing.Size(51, 19);
            this.label_ProSetGraph_Hysteresis_CP2H_Value.TabIndex = 64;
            this.label_ProSetGraph_Hysteresis_CP2H_Value.Text = "0.050";
            // 
            // label_ProSetGraph_Hysteresis_CP1H_Value
            // 
            this.label_ProSetGraph_Hysteresis_CP1H_Value.BackColor = System.Drawing.SystemColors.Window;
            this.label_ProSetGraph_Hysteresis_CP1H_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ProSetGraph_Hysteresis_CP1H_Value.Location = new System.Drawing.Point(4, 72);
            this.label_ProSetGraph_Hysteresis_CP1H_Value.Name = "label_ProSetGraph_Hysteresis_CP1H_Value";
            this.label_ProSetGraph_Hysteresis_CP1H_Value.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_ProSetGraph_Hysteresis_CP1H_Value.Size = new System.Drawing.Size(50, 19);
            this.label_ProSetGraph_Hysteresis_CP1H_Value.TabIndex = 63;
            this.label_ProSetGraph_Hysteresis_CP1H_Value.Text = "0.050";
            // 
            // label_ProSetGraph_Threshold_CP2H_Value
            // 
            this.label_ProSetGraph_Threshold_CP2H_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ProSetGraph_Threshold_CP2H_Value.BackColor = System.Drawing.SystemColors.Window;
            this.label_ProSetGraph_Threshold_CP2H_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ProSetGraph_Threshold_CP2H_Value.Location = new System.Drawing.Point(569, 28);
            this.label_ProSetGraph_Threshold_CP2H_Value.Name = "label_ProSetGraph_Threshold_CP2H_Value";
            this.label_ProSetGraph_Threshold_CP2H_Value.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_ProSetGraph_Threshold_CP2H_Value.Size = new System.Drawing.Size(50, 19);
            this.label_ProSetGraph_Threshold_CP2H_Value.TabIndex = 62;
            this.label_ProSetGraph_Threshold_CP2H_Value.Text = "+0.100";
            // 
            // label_ProSetGraph_Threshold_CP1H_Value
            // 
            this.label_ProSetGraph_Threshold_CP1H_Value.BackColor = System.Drawing.SystemColors.Window;
            this.label_ProSetGraph_Threshold_CP1H_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ProSetGraph_Threshold_CP1H_Value.Location = new System.Drawing.Point(4, 30);
            this.label_ProSetGraph_Threshold_CP1H_Value.Name = "label_ProSetGraph_Threshold_CP1H_Value";
            this.label_ProSetGraph_Threshold_CP1H_Value.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_ProSetGraph_Threshold_CP1H_Value.Size = new System.Drawing.Size(50, 19);
            this.label_ProSetGraph_Threshold_CP1H_Value.TabIndex = 61;
            this.label_ProSetGraph_Threshold_CP1H_Value.Text = "+0.100";
            // 
            // button_ProSetGraph_CP2_Reduction
            // 
            this.button_ProSetGraph_CP2_Reduction.BackgroundImage = global::ElectricPotentialSensor_SupportSoftware.Properties.Resources.Reduction;
            this.button_ProSetGraph_CP2_Reduction.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_ProSetGraph_CP2_Reduction.Location = new System.Drawing.Point(493, 15);
            this.button_ProSetGraph_CP2_Reduction.Name = "button_ProSetGraph_CP2_Reduction";
            this.button_ProSetGraph_CP2_Reduction.Size = new System.Drawing.Size(25, 25);
            this.button_ProSetGraph_CP2_Reduction.TabIndex = 124;
            this.button_ProSetGraph_CP2_Reduction.TabStop = false;
            this.button_ProSetGraph_CP2_Reduction.UseVisualStyleBackColor = true;
            this.button_ProSetGraph_CP2_Reduction.Click += new System.EventHandler(this.button_OutputGraph_RangeChrangeIcon_Click);
            // 
            // button_ProSetGraph_CP2_Expansion
            // 
            this.button_ProSetGraph_CP2_Expansion.BackgroundImage = global::ElectricPotentialSensor_SupportSoftware.Properties.Resources.Expansion;
            this.button_ProSetGraph_CP2_Expansion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_ProSetGraph_CP2_Expansion.Location = new System.Drawing.Point(465, 15);
            this.button_ProSetGraph_CP2_Expansion.Name = "button_ProSetGraph_CP2_Expansion";
            this.button_ProSetGraph_CP2_Expansion.Size = new System.Drawing.Size(25, 25);
            this.button_ProSetGraph_CP2_Expansion.TabIndex = 123;
            this.button_ProSetGraph_CP2_Expansion.TabStop = false;
            this.button_ProSetGraph_CP2_Expansion.UseVisualStyleBackColor = true;
            this.button_ProSetGraph_CP2_Expansion.Click += new System.EventHandler(this.button_OutputGraph_RangeChrangeIcon_Click);
            // 
            // button_ProSetGraph_CP1_Reduction
            // 
            this.button_ProSetGraph_CP1_Reduction.BackgroundImage = global::ElectricPotentialSensor_SupportSoftware.Properties.Resources.Reduction;
            this.button_ProSetGraph_CP1_Reduction.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_ProSetGraph_CP1_Reduction.Location = new System.Drawing.Point(253, 15);
            this.button_ProSetGraph_CP1_Reduction.Name = "button_ProSetGraph_CP1_Reduction";
            this.button_ProSetGraph_CP1_Reduction.Size = new System.Drawing.Size(25, 25);
            this.button_ProSetGraph_CP1_Reduction.TabIndex = 122;
            this.button_ProSetGraph_CP1_Reduction.TabStop = false;
            this.button_ProSetGraph_CP1_Reduction.UseVisualStyleBackColor = true;
            this.button_ProSetGraph_CP1_Reduction.Click += new System.EventHandler(this.button_OutputGraph_RangeChrangeIcon_Click);
            // 
            // button_ProSetGraph_CP1_Expansion
            // 
            this.button_ProSetGraph_CP1_Expansion.BackgroundImage = global::ElectricPotentialSensor_SupportSoftware.Properties.Resources.Expansion;
            this.button_ProSetGraph_CP1_Expansion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_ProSetGraph_CP1_Expansion.Location = new System.Drawing.Point(225, 15);
            this.button_ProSetGraph_CP1_Expansion.Name = "button_ProSetGraph_CP1_Expansion";
            this.button_ProSetGraph_CP1_Expansion.Size = new System.Drawing.Size(25, 25);
            this.button_ProSetGraph_CP1_Expansion.TabIndex = 121;
            this.button_ProSetGraph_CP1_Expansion.TabStop = false;
            this.button_ProSetGraph_CP1_Expansion.UseVisualStyleBackColor = true;
            this.button_ProSetGraph_CP1_Expansion.Click += new System.EventHandler(this.button_OutputGraph_RangeChrangeIcon_Click);
            // 
            // label_ProSetGraph_Hysteresis_CP2L1
            // 
            this.label_ProSetGraph_Hysteresis_CP2L1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ProSetGraph_Hysteresis_CP2L1.AutoSize = true;
            this.label_ProSetGraph_Hysteresis_CP2L1.Location = new System.Drawing.Point(559, 166);
            this.label_ProSetGraph_Hysteresis_CP2L1.Name = "label_ProSetGraph_Hysteresis_CP2L1";
            this.label_ProSetGraph_Hysteresis_CP2L1.Size = new System.Drawing.Size(100, 15);
            this.label_ProSetGraph_Hysteresis_CP2L1.TabIndex = 39;
            this.label_ProSetGraph_Hysteresis_CP2L1.Text = "Hysteresis (Low)";
            // 
            // label_ProSetGraph_Hysteresis_CP2L2
            // 
            this.label_ProSetGraph_Hysteresis_CP2L2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ProSetGraph_Hysteresis_CP2L2.AutoSize = true;
            this.label_ProSetGraph_Hysteresis_CP2L2.Location = new System.Drawing.Point(624, 186);
            this.label_ProSetGraph_Hysteresis_CP2L2.Name = "label_ProSetGraph_Hysteresis_CP2L2";
            this.label_ProSetGraph_Hysteresis_CP2L2.Size = new System.Drawing.Size(26, 15);
            this.label_ProSetGraph_Hysteresis_CP2L2.TabIndex = 38;
            this.label_ProSetGraph_Hysteresis_CP2L2.Text = "[kV]";
            // 
            // label_ProSetGraph_Hysteresis_CP1L1
            // 
            this.label_ProSetGraph_Hysteresis_CP1L1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_ProSetGraph_Hysteresis_CP1L1.AutoSize = true;
            this.label_ProSetGraph_Hysteresis_CP1L1.Location = new System.Drawing.Point(2, 168);
            this.label_ProSetGraph_Hysteresis_CP1L1.Name = "label_ProSetGraph_Hysteresis_CP1L1";
            this.label_ProSetGraph_Hysteresis_CP1L1.Size = new System.Drawing.Size(100, 15);
            this.label_ProSetGraph_Hysteresis_CP1L1.TabIndex = 36;
            this.label_ProSetGraph_Hysteresis_CP1L1.Text = "Hysteresis (Low)";
            // 
            // label_ProSetGraph_Hysteresis_CP1L2
            // 
            this.label_ProSetGraph_Hysteresis_CP1L2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_ProSetGraph_Hysteresis_CP1L2.AutoSize = true;
            this.label_ProSetGraph_Hysteresis_CP1L2.Location = new System.Drawing.Point(55, 188);
            this.label_ProSetGraph_Hysteresis_CP1L2.Name = "label_ProSetGraph_Hysteresis_CP1L2";
            this.label_ProSetGraph_Hysteresis_CP1L2.Size = new System.Drawing.Size(26, 15);
            this.label_ProSetGraph_Hysteresis_CP1L2.TabIndex = 35;
            this.label_ProSetGraph_Hysteresis_CP1L2.Text = "[kV]";
            // 
            // label_ProSetGraph_Hysteresis_CP2H1
            // 
            this.label_ProSetGraph_Hysteresis_CP2H1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ProSetGraph_Hysteresis_CP2H1.AutoSize = true;
            this.label_ProSetGraph_Hysteresis_CP2H1.Location = new System.Drawing.Point(559, 55);
            this.label_ProSetGraph_Hysteresis_CP2H1.Name = "label_ProSetGraph_Hysteresis_CP2H1";
            this.label_ProSetGraph_Hysteresis_CP2H1.Size = new System.Drawing.Size(103, 15);
            this.label_ProSetGraph_Hysteresis_CP2H1.TabIndex = 33;
            this.label_ProSetGraph_Hysteresis_CP2H1.Text = "Hysteresis (High)";
            // 
            // label_ProSetGraph_Hysteresis_CP2H2
            // 
            this.label_ProSetGraph_Hysteresis_CP2H2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ProSetGraph_Hysteresis_CP2H2.AutoSize = true;
            this.label_ProSetGraph_Hysteresis_CP2H2.Location = new System.Drawing.Point(624, 75);
            this.label_ProSetGraph_Hysteresis_CP2H2.Name = "label_ProSetGraph_Hysteresis_CP2H2";
            this.label_ProSetGraph_Hysteresis_CP2H2.Size = new System.Drawing.Size(26, 15);
            this.label_ProSetGraph_Hysteresis_CP2H2.TabIndex = 32;
            this.label_ProSetGraph_Hysteresis_CP2H2.Text = "[kV]";
            // 
            // label_ProSetGraph_Hysteresis_CP1H1
            // 
            this.label_ProSetGraph_Hysteresis_CP1H1.AutoSize = true;
            this.label_ProSetGraph_Hysteresis_CP1H1.Location = new System.Drawing.Point(2, 57);
            this.label_ProSetGraph_Hysteresis_CP1H1.Name = "label_ProSetGraph_Hysteresis_CP1H1";
            this.label_ProSetGraph_Hysteresis_CP1H1.Size = new System.Drawing.Size(103, 15);
            this.label_ProSetGraph_Hysteresis_CP1H1.TabIndex = 30;
            this.label_ProSetGraph_Hysteresis_CP1H1.Text = "Hysteresis (High)";
            // 
            // label_ProSetGraph_Hysteresis_CP1H2
            // 
            this.label_ProSetGraph_Hysteresis_CP1H2.AutoSize = true;
            this.label_ProSetGraph_Hysteresis_CP1H2.Location = new System.Drawing.Point(55, 77);
            this.label_ProSetGraph_Hysteresis_CP1H2.Name = "label_ProSetGraph_Hysteresis_CP1H2";
            this.label_ProSetGraph_Hysteresis_CP1H2.Size = new System.Drawing.Size(26, 15);
            this.label_ProSetGraph_Hysteresis_CP1H2.TabIndex = 29;
            this.label_ProSetGraph_Hysteresis_CP1H2.Text = "[kV]";
            // 
            // label_ProSetGraph_Threshold_CP2L1
            // 
            this.label_ProSetGraph_Threshold_CP2L1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ProSetGraph_Threshold_CP2L1.AutoSize = true;
            this.label_ProSetGraph_Threshold_CP2L1.Location = new System.Drawing.Point(559, 126);
            this.label_ProSetGraph_Threshold_CP2L1.Name = "label_ProSetGraph_Threshold_CP2L1";
            this.label_ProSetGraph_Threshold_CP2L1.Size = new System.Drawing.Size(97, 15);
            this.label_ProSetGraph_Threshold_CP2L1.TabIndex = 27;
            this.label_ProSetGraph_Threshold_CP2L1.Text = "Threshold (Low)";
            // 
            // label_ProSetGraph_Threshold_CP2L2
            // 
            this.label_ProSetGraph_Threshold_CP2L2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ProSetGraph_Threshold_CP2L2.AutoSize = true;
            this.label_ProSetGraph_Threshold_CP2L2.Location = new System.Drawing.Point(624, 144);
            this.label_ProSetGraph_Threshold_CP2L2.Name = "label_ProSetGraph_Threshold_CP2L2";
            this.label_ProSetGraph_Threshold_CP2L2.Size = new System.Drawing.Size(26, 15);
            this.label_ProSetGraph_Threshold_CP2L2.TabIndex = 26;
            this.label_ProSetGraph_Threshold_CP2L2.Text = "[kV]";
            // 
            // label_ProsetGraph_CP2
            // 
            this.label_ProsetGraph_CP2.AutoSize = true;
            this.label_ProsetGraph_CP2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label_ProsetGraph_CP2.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label_ProsetGraph_CP2.Location = new System.Drawing.Point(346, 12);
            this.label_ProsetGraph_CP2.Name = "label_ProsetGraph_CP2";
            this.label_ProsetGraph_CP2.Size = new System.Drawing.Size(41, 19);
            this.label_ProsetGraph_CP2.TabIndex = 23;
            this.label_ProsetGraph_CP2.Text = "CP2";
            // 
            // label_ProsetGraph_CP1
            // 
            this.label_ProsetGraph_CP1.AutoSize = true;
            this.label_ProsetGraph_CP1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label_ProsetGraph_CP1.ForeColor = System.Drawing.Color.Fuchsia;
            this.label_ProsetGraph_CP1.Location = new System.Drawing.Point(160, 12);
            this.label_ProsetGraph_CP1.Name = "label_ProsetGraph_CP1";
            this.label_ProsetGraph_CP1.Size = new System.Drawing.Size(41, 19);
            this.label_ProsetGraph_CP1.TabIndex = 22;
            this.label_ProsetGraph_CP1.Text = "CP1";
            // 
            // label_ProSetGraph_Threshold_CP2H1
            // 
            this.label_ProSetGraph_Threshold_CP2H1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ProSetGraph_Threshold_CP2H1.AutoSize = true;
            this.label_ProSetGraph_Threshold_CP2H1.Location = new System.Drawing.Point(559, 13);
            this.label_ProSetGraph_Threshold_CP2H1.Name = "label_ProSetGraph_Threshold_CP2H1";
            this.label_ProSetGraph_Threshold_CP2H1.Size = new System.Drawing.Size(100, 15);
            this.label_ProSetGraph_Threshold_CP2H1.TabIndex = 21;
            this.label_ProSetGraph_Threshold_CP2H1.Text = "Threshold (High)";
            // 
            // label_ProSetGraph_Threshold_CP2H2
            // 
            this.label_ProSetGraph_Threshold_CP2H2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ProSetGraph_Threshold_CP2H2.AutoSize = true;
            this.label_ProSetGraph_Threshold_CP2H2.Location = new System.Drawing.Point(624, 33);
            this.label_ProSetGraph_Threshold_CP2H2.Name = "label_ProSetGraph_Threshold_CP2H2";
            this.label_ProSetGraph_Threshold_CP2H2.Size = new System.Drawing.Size(26, 15);
            this.label_ProSetGraph_Threshold_CP2H2.TabIndex = 20;
            this.label_ProSetGraph_Threshold_CP2H2.Text = "[kV]";
            // 
            // outputSettingGraph_ProSetGraph_CP2
            // 
            this.outputSettingGraph_ProSetGraph_CP2.AutoSize = true;
            this.outputSettingGraph_ProSetGraph_CP2.Location = new System.Drawing.Point(320, 27);
            this.outputSettingGraph_ProSetGraph_CP2.Name = "outputSettingGraph_ProSetGraph_CP2";
            this.outputSettingGraph_ProSetGraph_CP2.Size = new System.Drawing.Size(181, 181);
            this.outputSettingGraph_ProSetGraph_CP2.TabIndex = 18;
            this.outputSettingGraph_ProSetGraph_CP2.TabStop = false;
            // 
            // outputSettingGraph_ProSetGraph_CP1
            // 
            this.outputSettingGraph_ProSetGraph_CP1.AutoSize = true;
            this.outputSettingGraph_ProSetGraph_CP1.Location = new System.Drawing.Point(98, 27);
            this.outputSettingGraph_ProSetGraph_CP1.Name = "outputSettingGraph_ProSetGraph_CP1";
            this.outputSettingGraph_ProSetGraph_CP1.Size = new System.Drawing.Size(181, 181);
            this.outputSettingGraph_ProSetGraph_CP1.TabIndex = 17;
            this.outputSettingGraph_ProSetGraph_CP1.TabStop = false;
            // 
            // label_ProSetGraph_Threshold_CP1L1
            // 
            this.label_ProSetGraph_Threshold_CP1L1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_ProSetGraph_Threshold_CP1L1.AutoSize = true;
            this.label_ProSetGraph_Threshold_CP1L1.Location = new System.Drawing.Point(2, 126);
            this.label_ProSetGraph_Threshold_CP1L1.Name = "label_ProSetGraph_Threshold_CP1L1";
            this.label_ProSetGraph_Threshold_CP1L1.Size = new System.Drawing.Size(97, 15);
            this.label_ProSetGraph_Threshold_CP1L1.TabIndex = 10;
            this.label_ProSetGraph_Threshold_CP1L1.Text = "Threshold (Low)";
            // 
            // label_ProSetGraph_Threshold_CP1L2
            // 
            this.label_ProSetGraph_Threshold_CP1L2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_ProSetGraph_Threshold_CP1L2.AutoSize = true;
            this.label_ProSetGraph_Threshold_CP1L2.Location = new System.Drawing.Point(55, 144);
            this.label_ProSetGraph_Threshold_CP1L2.Name = "label_ProSetGraph_Threshold_CP1L2";
            this.label_ProSetGraph_Threshold_CP1L2.Size = new System.Drawing.Size(26, 15);
            this.label_ProSetGraph_Threshold_CP1L2.TabIndex = 9;
            this.label_ProSetGraph_Threshold_CP1L2.Text = "[kV]";
            // 
            // label_ProSetGraph_Threshold_CP1H1
            // 
            this.label_ProSetGraph_Threshold_CP1H1.AutoSize = true;
            this.label_ProSetGraph_Threshold_CP1H1.Location = new System.Drawing.Point(2, 15);
            this.label_ProSetGraph_Threshold_CP1H1.Name = "label_ProSetGraph_Threshold_CP1H1";
            this.label_ProSetGraph_Threshold_CP1H1.Size = new System.Drawing.Size(100, 15);
            this.label_ProSetGraph_Threshold_CP1H1.TabIndex = 7;
            this.label_ProSetGraph_Threshold_CP1H1.Text = "Threshold (High)";
            // 
            // label_ProSetGraph_Threshold_CP1H2
            // 
            this.label_ProSetGraph_Threshold_CP1H2.AutoSize = true;
            this.label_ProSetGraph_Threshold_CP1H2.Location = new System.Drawing.Point(55, 35);
            this.label_ProSetGraph_Threshold_CP1H2.Name = "label_ProSetGraph_Threshold_CP1H2";
            this.label_ProSetGraph_Threshold_CP1H2.Size = new System.Drawing.Size(26, 15);
            this.label_ProSetGraph_Threshold_CP1H2.TabIndex = 6;
            this.label_ProSetGraph_Threshold_CP1H2.Text = "[kV]";
            // 
            // groupBox_EasySet
            // 
            this.groupBox_EasySet.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox_EasySet.Controls.Add(this.label_EasySet_Hysteresis2);
            this.groupBox_EasySet.Controls.Add(this.label_EasySet_Hysteresis_PRM);
            this.groupBox_EasySet.Controls.Add(this.label_EasySet_Threshold_PRM);
            this.groupBox_EasySet.Controls.Add(this.label_EasySet_Threshold2);
            this.groupBox_EasySet.Controls.Add(this.label_EasySet_OutputMode_PRM);
            this.groupBox_EasySet.Controls.Add(this.label_EasySet_Hysteresis3);
            this.groupBox_EasySet.Controls.Add(this.label_EasySet_Hysteresis1);
            this.groupBox_EasySet.Controls.Add(this.numericUpDown_EasySet_Hysteresis);
            this.groupBox_EasySet.Controls.Add(this.label_EasySet_Threshold3);
            this.groupBox_EasySet.Controls.Add(this.label_EasySet_Threshold1);
            this.groupBox_EasySet.Controls.Add(this.numericUpDown_EasySet_Threshold);
            this.groupBox_EasySet.Controls.Add(this.comboBox_EasySet_OutputMode);
            this.groupBox_EasySet.Controls.Add(this.label_EasySet_OutputMode);
            this.groupBox_EasySet.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox_EasySet.Location = new System.Drawing.Point(9, 25);
            this.groupBox_EasySet.Name = "groupBox_EasySet";
            this.groupBox_EasySet.Size = new System.Drawing.Size(653, 109);
            this.groupBox_EasySet.TabIndex = 10;
            this.groupBox_EasySet.TabStop = false;
            this.groupBox_EasySet.Visible = false;
            // 
            // label_EasySet_Hysteresis2
            // 
            this.label_EasySet_Hysteresis2.AutoSize = true;
            this.label_EasySet_Hysteresis2.Font = new System.Drawing.Font("Arial", 8F);
            this.label_EasySet_Hysteresis2.Location = new System.Drawing.Point(470, 28);
            this.label_EasySet_Hysteresis2.Name = "label_EasySet_Hysteresis2";
            this.label_EasySet_Hysteresis2.Size = new System.Drawing.Size(89, 14);
            this.label_EasySet_Hysteresis2.TabIndex = 33;
            this.label_EasySet_Hysteresis2.Text = "(0.0 ～ 20.0[kV])";
            // 
            // label_EasySet_Hysteresis_PRM
            // 
            this.label_EasySet_Hysteresis_PRM.AutoSize = true;
            this.label_EasySet_Hysteresis_PRM.Font = new System.Drawing.Font("Arial", 8F);
            this.label_EasySet_Hysteresis_PRM.Location = new System.Drawing.Point(410, 68);
            this.label_EasySet_Hysteresis_PRM.Name = "label_EasySet_Hysteresis_PRM";
            this.label_EasySet_Hysteresis_PRM.Size = new System.Drawing.Size(87, 14);
            this.label_EasySet_Hysteresis_PRM.TabIndex = 32;
            this.label_EasySet_Hysteresis_PRM.Text = "(PRM20, PRM23)";
            // 
            // label_EasySet_Threshold_PRM
            // 
            this.label_EasySet_Threshold_PRM.AutoSize = true;
            this.label_EasySet_Threshold_PRM.Font = new System.Drawing.Font("Arial", 8F);
            this.label_EasySet_Threshold_PRM.Location = new System.Drawing.Point(225, 68);
            this.label_EasySet_Threshold_PRM.Name = "label_EasySet_Threshold_PRM";
            this.label_EasySet_Threshold_PRM.Size = new System.Drawing.Size(87, 14);
            this.label_EasySet_Threshold_PRM.TabIndex = 31;
            this.label_EasySet_Threshold_PRM.Text = "(PRM16, PRM19)";
            // 
            // label_EasySet_Threshold2
            // 
            this.label_EasySet_Threshold2.AutoSize = true;
            this.label_EasySet_Threshold2.Font = new System.Drawing.Font("Arial", 8F);
            this.label_EasySet_Threshold2.Location = new System.Drawing.Point(285, 28);
            this.label_EasySet_Threshold2.Name = "label_EasySet_Threshold2";
            this.label_EasySet_Threshold2.Size = new System.Drawing.Size(99, 14);
            this.label_EasySet_Threshold2.TabIndex = 30;
            this.label_EasySet_Threshold2.Text = "(-20.0 ～ 20.0[kV])";
            // 
            // label_EasySet_OutputMode_PRM
            // 
            this.label_EasySet_OutputMode_PRM.AutoSize = true;
            this.label_EasySet_OutputMode_PRM.Font = new System.Drawing.Font("Arial", 8F);
            this.label_EasySet_OutputMode_PRM.Location = new System.Drawing.Point(58, 70);
            this.label_EasySet_OutputMode_PRM.Name = "label_EasySet_OutputMode_PRM";
            this.label_EasySet_OutputMode_PRM.Size = new System.Drawing.Size(87, 14);
            this.label_EasySet_OutputMode_PRM.TabIndex = 29;
            this.label_EasySet_OutputMode_PRM.Text = "(PRM14, PRM15)";
            // 
            // label_EasySet_Hysteresis3
            // 
            this.label_EasySet_Hysteresis3.AutoSize = true;
            this.label_EasySet_Hysteresis3.Location = new System.Drawing.Point(505, 51);
            this.label_EasySet_Hysteresis3.Name = "label_EasySet_Hysteresis3";
            this.label_EasySet_Hysteresis3.Size = new System.Drawing.Size(26, 15);
            this.label_EasySet_Hysteresis3.TabIndex = 11;
            this.label_EasySet_Hysteresis3.Text = "[kV]";
            // 
            // label_EasySet_Hysteresis1
            // 
            this.label_EasySet_Hysteresis1.AutoSize = true;
            this.label_EasySet_Hysteresis1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label_EasySet_Hysteresis1.Location = new System.Drawing.Point(400, 27);
            this.label_EasySet_Hysteresis1.Name = "label_EasySet_Hysteresis1";
            this.label_EasySet_Hysteresis1.Size = new System.Drawing.Size(68, 15);
            this.label_EasySet_Hysteresis1.TabIndex = 10;
            this.label_EasySet_Hysteresis1.Text = "Hysteresis";
            // 
            // numericUpDown_EasySet_Hysteresis
            // 
            this.numericUpDown_EasySet_Hysteresis.DecimalPlaces = 3;
            this.numericUpDown_EasySet_Hysteresis.Location = new System.Drawing.Point(410, 47);
            this.numericUpDown_EasySet_Hysteresis.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_EasySet_Hysteresis.Name = "numericUpDown_EasySet_Hysteresis";
            this.numericUpDown_EasySet_Hysteresis.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_EasySet_Hysteresis.TabIndex = 13;
            this.numericUpDown_EasySet_Hysteresis.Value = new decimal(new int[] {
            50,
            0,
            0,
            196608});
            this.numericUpDown_EasySet_Hysteresis.ValueChanged += new System.EventHandler(this.numericUpDown_EasySet_ValueChanged);
            this.numericUpDown_EasySet_Hysteresis.Enter += new System.EventHandler(this.numericUpDown_Enter);
            this.numericUpDown_EasySet_Hysteresis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownFocusChange);
            this.numericUpDown_EasySet_Hysteresis.Leave += new System.EventHandler(this.numericUpDown_Leave);
            this.numericUpDown_EasySet_Hysteresis.MouseClick += new System.Windows.Forms.MouseEventHandler(this.numericUpDown_MouseClick);
            // 
            // label_EasySet_Threshold3
            // 
            this.label_EasySet_Threshold3.AutoSize = true;
            this.label_EasySet_Threshold3.Location = new System.Drawing.Point(320, 51);
            this.label_EasySet_Threshold3.Name = "label_EasySet_Threshold3";
            this.label_EasySet_Threshold3.Size = new System.Drawing.Size(26, 15);
            this.label_EasySet_Threshold3.TabIndex = 8;
            this.label_EasySet_Threshold3.Text = "[kV]";
            // 
            // label_EasySet_Threshold1
            // 
            this.label_EasySet_Threshold1.AutoSize = true;
            this.label_EasySet_Threshold1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label_EasySet_Threshold1.Location = new System.Drawing.Point(220, 27);
            this.label_EasySet_Threshold1.Name = "label_EasySet_Threshold1";
            this.label_EasySet_Threshold1.Size = new System.Drawing.Size(64, 15);
            this.label_EasySet_Threshold1.TabIndex = 7;
            this.label_EasySet_Threshold1.Text = "Threshold";
            // 
            // numericUpDown_EasySet_Threshold
            // 
            this.numericUpDown_EasySet_Threshold.DecimalPlaces = 3;
            this.numericUpDown_EasySet_Threshold.Location = new System.Drawing.Point(225, 47);
            this.numericUpDown_EasySet_Threshold.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_EasySet_Threshold.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.numericUpDown_EasySet_Threshold.Name = "numericUpDown_EasySet_Threshold";
            this.numericUpDown_EasySet_Threshold.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_EasySet_Threshold.TabIndex = 12;
            this.numericUpDown_EasySet_Threshold.Value = new decimal(new int[] {
            100,
            0,
            0,
            196608});
            this.numericUpDown_EasySet_Threshold.ValueChanged += new System.EventHandler(this.numericUpDown_EasySet_ValueChanged);
            this.numericUpDown_EasySet_Threshold.Enter += new System.EventHandler(this.numericUpDown_Enter);
            this.numericUpDown_EasySet_Threshold.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownFocusChange);
            this.numericUpDown_EasySet_Threshold.Leave += new System.EventHandler(this.numericUpDown_Leave);
            this.numericUpDown_EasySet_Threshold.MouseClick += new System.Windows.Forms.MouseEventHandler(this.numericUpDown_MouseClick);
            // 
            // comboBox_EasySet_OutputMode
            // 
            this.comboBox_EasySet_OutputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EasySet_OutputMode.FormattingEnabled = true;
            this.comboBox_EasySet_OutputMode.Items.AddRange(new object[] {
            "Easy.High.Low mode",
            "Easy.Inside mode",
            "Easy.Outside mode"});
            this.comboBox_EasySet_OutputMode.Location = new System.Drawing.Point(57, 47);
            this.comboBox_EasySet_OutputMode.Name = "comboBox_EasySet_OutputMode";
            this.comboBox_EasySet_OutputMode.Size = new System.Drawing.Size(140, 23);
            this.comboBox_EasySet_OutputMode.TabIndex = 11;
            this.comboBox_EasySet_OutputMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_EasySet_OutputMode_SelectedIndexChanged);
            this.comboBox_EasySet_OutputMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownFocusChange);
            // 
            // label_EasySet_OutputMode
            // 
            this.label_EasySet_OutputMode.AutoSize = true;
            this.label_EasySet_OutputMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label_EasySet_OutputMode.Location = new System.Drawing.Point(55, 27);
            this.label_EasySet_OutputMode.Name = "label_EasySet_OutputMode";
            this.label_EasySet_OutputMode.Size = new System.Drawing.Size(99, 15);
            this.label_EasySet_OutputMode.TabIndex = 0;
            this.label_EasySet_OutputMode.Text = "Judgment mode";
            // 
            // outputSettingGraph_EasySet
            // 
            this.outputSettingGraph_EasySet.AutoSize = true;
            this.outputSettingGraph_EasySet.Location = new System.Drawing.Point(173, 15);
            this.outputSettingGraph_EasySet.Name = "outputSettingGraph_EasySet";
            this.outputSettingGraph_EasySet.Size = new System.Drawing.Size(191, 181);
            this.outputSettingGraph_EasySet.TabIndex = 0;
            this.outputSettingGraph_EasySet.TabStop = false;
            // 
            // label_EasyPro
            // 
            this.label_EasyPro.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label_EasyPro.AutoSize = true;
            this.label_EasyPro.Font = new System.Drawing.Font("Arial", 9F);
            this.label_EasyPro.Location = new System.Drawing.Point(84, 6);
            this.label_EasyPro.Name = "label_EasyPro";
            this.label_EasyPro.Size = new System.Drawing.Size(80, 15);
            this.label_EasyPro.TabIndex = 7;
            this.label_EasyPro.Text = "Setting mode";
            // 
            // comboBox_EasyPro
            // 
            this.comboBox_EasyPro.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBox_EasyPro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EasyPro.Font = new System.Drawing.Font("Arial", 9F);
            this.comboBox_EasyPro.FormattingEnabled = true;
            this.comboBox_EasyPro.Items.AddRange(new object[] {
            "",
            "Simple judgment",
            "Detailed judgment"});
            this.comboBox_EasyPro.Location = new System.Drawing.Point(170, 2);
            this.comboBox_EasyPro.Name = "comboBox_EasyPro";
            this.comboBox_EasyPro.Size = new System.Drawing.Size(121, 23);
            this.comboBox_EasyPro.TabIndex = 1;
            this.comboBox_EasyPro.SelectedIndexChanged += new System.EventHandler(this.comboBox_EasyPro_SelectedIndexChanged);
            // 
            // button_Send
            // 
            this.button_Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Send.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.button_Send.Location = new System.Drawing.Point(540, 359);
            this.button_Send.Name = "button_Send";
            this.button_Send.Size = new System.Drawing.Size(122, 29);
            this.button_Send.TabIndex = 103;
            this.button_Send.Text = "Send set values";
            this.button_Send.UseVisualStyleBackColor = true;
            this.button_Send.Visible = false;
            this.button_Send.Click += new System.EventHandler(this.button_Send_Click);
            // 
            // button_Initialization
            // 
            this.button_Initialization.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Initialization.Font = new System.Drawing.Font("Arial", 9F);
            this.button_Initialization.Location = new System.Drawing.Point(307, 359);
            this.button_Initialization.Name = "button_Initialization";
            this.button_Initialization.Size = new System.Drawing.Size(82, 29);
            this.button_Initialization.TabIndex = 101;
            this.button_Initialization.Text = "Initialization";
            this.button_Initialization.UseVisualStyleBackColor = true;
            this.button_Initialization.Visible = false;
            this.button_Initialization.Click += new System.EventHandler(this.button_Initialization_Click);
            // 
            // button_Read
            // 
            this.button_Read.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Read.Font = new System.Drawing.Font("Arial", 9F);
            this.button_Read.Location = new System.Drawing.Point(405, 359);
            this.button_Read.Name = "button_Read";
            this.button_Read.Size = new System.Drawing.Size(125, 29);
            this.button_Read.TabIndex = 102;
            this.button_Read.Text = "Receive set values";
            this.button_Read.UseVisualStyleBackColor = true;
            this.button_Read.Visible = false;
            this.button_Read.Click += new System.EventHandler(this.button_Read_Click);
            // 
            // groupBox_EasySet_Graph
            // 
            this.groupBox_EasySet_Graph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_EasySet_Graph.Controls.Add(this.label_EasySetGraph_Hysteresis_Low_Value);
            this.groupBox_EasySet_Graph.Controls.Add(this.label_EasySetGraph_Threshold_Low_Value);
            this.groupBox_EasySet_Graph.Controls.Add(this.label_EasySetGraph_Hysteresis_High_Value);
            this.groupBox_EasySet_Graph.Controls.Add(this.label_EasySetGraph_Threshold_High_Value);
            this.groupBox_EasySet_Graph.Controls.Add(this.button_EasySetGraph_Reduction);
            this.groupBox_EasySet_Graph.Controls.Add(this.button_EasySetGraph_Expansion);
            this.groupBox_EasySet_Graph.Controls.Add(this.label_EasySet_CP2ON);
            this.groupBox_EasySet_Graph.Controls.Add(this.label_EasySet_CP1ON);
            this.groupBox_EasySet_Graph.Controls.Add(this.label_EasySetGraph_Hysteresis_Low1);
            this.groupBox_EasySet_Graph.Controls.Add(this.label_EasySetGraph_Hysteresis_Low2);
            this.groupBox_EasySet_Graph.Controls.Add(this.label_EasySetGraph_Hysteresis_High1);
            this.groupBox_EasySet_Graph.Controls.Add(this.label_EasySetGraph_Hysteresis_High2);
            this.groupBox_EasySet_Graph.Controls.Add(this.label_EasySetGraph_Threshold_Low1);
            this.groupBox_EasySet_Graph.Controls.Add(this.label_EasySetGraph_Threshold_Low2);
            this.groupBox_EasySet_Graph.Controls.Add(this.label_EasySetGraph_Threshold_High1);
            this.groupBox_EasySet_Graph.Controls.Add(this.label_EasySetGraph_Threshold_High2);
            this.groupBox_EasySet_Graph.Controls.Add(this.outputSettingGraph_EasySet);
            this.groupBox_EasySet_Graph.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox_EasySet_Graph.Location = new System.Drawing.Point(9, 135);
            this.groupBox_EasySet_Graph.Name = "groupBox_EasySet_Graph";
            this.groupBox_EasySet_Graph.Size = new System.Drawing.Size(653, 211);
            this.groupBox_EasySet_Graph.TabIndex = 110;
            this.groupBox_EasySet_Graph.TabStop = false;
            this.groupBox_EasySet_Graph.Visible = false;
            this.groupBox_EasySet_Graph.SizeChanged += new System.EventHandler(this.groupBox_Graph_SizeChanged);
            // 
            // label_EasySetGraph_Hysteresis_Low_Value
            // 
            this.label_EasySetGraph_Hysteresis_Low_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_EasySetGraph_Hysteresis_Low_Value.BackColor = System.Drawing.SystemColors.Window;
            this.label_EasySetGraph_Hysteresis_Low_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_EasySetGraph_Hysteresis_Low_Value.Location = new System.Drawing.Point(73, 172);
            this.label_EasySetGraph_Hysteresis_Low_Value.Name = "label_EasySetGraph_Hysteresis_Low_Value";
            this.label_EasySetGraph_Hysteresis_Low_Value.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_EasySetGraph_Hysteresis_Low_Value.Size = new System.Drawing.Size(50, 19);
            this.label_EasySetGraph_Hysteresis_Low_Value.TabIndex = 58;
            this.label_EasySetGraph_Hysteresis_Low_Value.Text = "0.050";
            // 
            // label_EasySetGraph_Threshold_Low_Value
            // 
            this.label_EasySetGraph_Threshold_Low_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_EasySetGraph_Threshold_Low_Value.BackColor = System.Drawing.SystemColors.Window;
            this.label_EasySetGraph_Threshold_Low_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_EasySetGraph_Threshold_Low_Value.Location = new System.Drawing.Point(73, 130);
            this.label_EasySetGraph_Threshold_Low_Value.Name = "label_EasySetGraph_Threshold_Low_Value";
            this.label_EasySetGraph_Threshold_Low_Value.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_EasySetGraph_Threshold_Low_Value.Size = new System.Drawing.Size(50, 19);
            this.label_EasySetGraph_Threshold_Low_Value.TabIndex = 57;
            this.label_EasySetGraph_Threshold_Low_Value.Text = "-0.100";
            // 
            // label_EasySetGraph_Hysteresis_High_Value
            // 
            this.label_EasySetGraph_Hysteresis_High_Value.BackColor = System.Drawing.SystemColors.Window;
            this.label_EasySetGraph_Hysteresis_High_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_EasySetGraph_Hysteresis_High_Value.Location = new System.Drawing.Point(73, 72);
            this.label_EasySetGraph_Hysteresis_High_Value.Name = "label_EasySetGraph_Hysteresis_High_Value";
            this.label_EasySetGraph_Hysteresis_High_Value.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_EasySetGraph_Hysteresis_High_Value.Size = new System.Drawing.Size(50, 19);
            this.label_EasySetGraph_Hysteresis_High_Value.TabIndex = 56;
            this.label_EasySetGraph_Hysteresis_High_Value.Text = "0.050";
            // 
            // label_EasySetGraph_Threshold_High_Value
            // 
            this.label_EasySetGraph_Threshold_High_Value.BackColor = System.Drawing.SystemColors.Window;
            this.label_EasySetGraph_Threshold_High_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_EasySetGraph_Threshold_High_Value.Location = new System.Drawing.Point(73, 30);
            this.label_EasySetGraph_Threshold_High_Value.Name = "label_EasySetGraph_Threshold_High_Value";
            this.label_EasySetGraph_Threshold_High_Value.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_EasySetGraph_Threshold_High_Value.Size = new System.Drawing.Size(50, 19);
            this.label_EasySetGraph_Threshold_High_Value.TabIndex = 55;
            this.label_EasySetGraph_Threshold_High_Value.Text = "+0.100";
            // 
            // button_EasySetGraph_Reduction
            // 
            this.button_EasySetGraph_Reduction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_EasySetGraph_Reduction.BackgroundImage = global::ElectricPotentialSensor_SupportSoftware.Properties.Resources.Reduction;
            this.button_EasySetGraph_Reduction.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_EasySetGraph_Reduction.Location = new System.Drawing.Point(498, 18);
            this.button_EasySetGraph_Reduction.Name = "button_EasySetGraph_Reduction";
            this.button_EasySetGraph_Reduction.Size = new System.Drawing.Size(25, 25);
            this.button_EasySetGraph_Reduction.TabIndex = 112;
            this.button_EasySetGraph_Reduction.TabStop = false;
            this.button_EasySetGraph_Reduction.UseVisualStyleBackColor = true;
            this.button_EasySetGraph_Reduction.Click += new System.EventHandler(this.button_OutputGraph_RangeChrangeIcon_Click);
            // 
            // button_EasySetGraph_Expansion
            // 
            this.button_EasySetGraph_Expansion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_EasySetGraph_Expansion.BackgroundImage = global::ElectricPotentialSensor_SupportSoftware.Properties.Resources.Expansion;
            this.button_EasySetGraph_Expansion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_EasySetGraph_Expansion.Location = new System.Drawing.Point(470, 18);
            this.button_EasySetGraph_Expansion.Name = "button_EasySetGraph_Expansion";
            this.button_EasySetGraph_Expansion.Size = new System.Drawing.Size(25, 25);
            this.button_EasySetGraph_Expansion.TabIndex = 111;
            this.button_EasySetGraph_Expansion.TabStop = false;
            this.button_EasySetGraph_Expansion.UseVisualStyleBackColor = true;
            this.button_EasySetGraph_Expansion.Click += new System.EventHandler(this.button_OutputGraph_RangeChrangeIcon_Click);
            // 
            // label_EasySet_CP2ON
            // 
            this.label_EasySet_CP2ON.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_EasySet_CP2ON.AutoSize = true;
            this.label_EasySet_CP2ON.Font = new System.Drawing.Font("Arial", 10F);
            this.label_EasySet_CP2ON.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label_EasySet_CP2ON.Location = new System.Drawing.Point(489, 101);
            this.label_EasySet_CP2ON.Name = "label_EasySet_CP2ON";
            this.label_EasySet_CP2ON.Size = new System.Drawing.Size(106, 16);
            this.label_EasySet_CP2ON.TabIndex = 49;
            this.label_EasySet_CP2ON.Text = "―――：CP2 ON";
            // 
            // label_EasySet_CP1ON
            // 
            this.label_EasySet_CP1ON.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_EasySet_CP1ON.AutoSize = true;
            this.label_EasySet_CP1ON.Font = new System.Drawing.Font("Arial", 10F);
            this.label_EasySet_CP1ON.ForeColor = System.Drawing.Color.Fuchsia;
            this.label_EasySet_CP1ON.Location = new System.Drawing.Point(489, 77);
            this.label_EasySet_CP1ON.Name = "label_EasySet_CP1ON";
            this.label_EasySet_CP1ON.Size = new System.Drawing.Size(106, 16);
            this.label_EasySet_CP1ON.TabIndex = 48;
            this.label_EasySet_CP1ON.Text = "―――：CP1 ON";
            // 
            // label_EasySetGraph_Hysteresis_Low1
            // 
            this.label_EasySetGraph_Hysteresis_Low1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_EasySetGraph_Hysteresis_Low1.AutoSize = true;
            this.label_EasySetGraph_Hysteresis_Low1.Location = new System.Drawing.Point(71, 157);
            this.label_EasySetGraph_Hysteresis_Low1.Name = "label_EasySetGraph_Hysteresis_Low1";
            this.label_EasySetGraph_Hysteresis_Low1.Size = new System.Drawing.Size(100, 15);
            this.label_EasySetGraph_Hysteresis_Low1.TabIndex = 47;
            this.label_EasySetGraph_Hysteresis_Low1.Text = "Hysteresis (Low)";
            // 
            // label_EasySetGraph_Hysteresis_Low2
            // 
            this.label_EasySetGraph_Hysteresis_Low2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_EasySetGraph_Hysteresis_Low2.AutoSize = true;
            this.label_EasySetGraph_Hysteresis_Low2.Location = new System.Drawing.Point(124, 177);
            this.label_EasySetGraph_Hysteresis_Low2.Name = "label_EasySetGraph_Hysteresis_Low2";
            this.label_EasySetGraph_Hysteresis_Low2.Size = new System.Drawing.Size(26, 15);
            this.label_EasySetGraph_Hysteresis_Low2.TabIndex = 46;
            this.label_EasySetGraph_Hysteresis_Low2.Text = "[kV]";
            // 
            // label_EasySetGraph_Hysteresis_High1
            // 
            this.label_EasySetGraph_Hysteresis_High1.AutoSize = true;
            this.label_EasySetGraph_Hysteresis_High1.Location = new System.Drawing.Point(71, 57);
            this.label_EasySetGraph_Hysteresis_High1.Name = "label_EasySetGraph_Hysteresis_High1";
            this.label_EasySetGraph_Hysteresis_High1.Size = new System.Drawing.Size(103, 15);
            this.label_EasySetGraph_Hysteresis_High1.TabIndex = 44;
            this.label_EasySetGraph_Hysteresis_High1.Text = "Hysteresis (High)";
            // 
            // label_EasySetGraph_Hysteresis_High2
            // 
            this.label_EasySetGraph_Hysteresis_High2.AutoSize = true;
            this.label_EasySetGraph_Hysteresis_High2.Location = new System.Drawing.Point(124, 77);
            this.label_EasySetGraph_Hysteresis_High2.Name = "label_EasySetGraph_Hysteresis_High2";
            this.label_EasySetGraph_Hysteresis_High2.Size = new System.Drawing.Size(26, 15);
            this.label_EasySetGraph_Hysteresis_High2.TabIndex = 43;
            this.label_EasySetGraph_Hysteresis_High2.Text = "[kV]";
            // 
            // label_EasySetGraph_Threshold_Low1
            // 
            this.label_EasySetGraph_Threshold_Low1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_EasySetGraph_Threshold_Low1.AutoSize = true;
            this.label_EasySetGraph_Threshold_Low1.Location = new System.Drawing.Point(71, 115);
            this.label_EasySetGraph_Threshold_Low1.Name = "label_EasySetGraph_Threshold_Low1";
            this.label_EasySetGraph_Threshold_Low1.Size = new System.Drawing.Size(97, 15);
            this.label_EasySetGraph_Threshold_Low1.TabIndex = 41;
            this.label_EasySetGraph_Threshold_Low1.Text = "Threshold (Low)";
            // 
            // label_EasySetGraph_Threshold_Low2
            // 
            this.label_EasySetGraph_Threshold_Low2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_EasySetGraph_Threshold_Low2.AutoSize = true;
            this.label_EasySetGraph_Threshold_Low2.Location = new System.Drawing.Point(124, 133);
            this.label_EasySetGraph_Threshold_Low2.Name = "label_EasySetGraph_Threshold_Low2";
            this.label_EasySetGraph_Threshold_Low2.Size = new System.Drawing.Size(26, 15);
            this.label_EasySetGraph_Threshold_Low2.TabIndex = 40;
            this.label_EasySetGraph_Threshold_Low2.Text = "[kV]";
            // 
            // label_EasySetGraph_Threshold_High1
            // 
            this.label_EasySetGraph_Threshold_High1.AutoSize = true;
            this.label_EasySetGraph_Threshold_High1.Location = new System.Drawing.Point(71, 15);
            this.label_EasySetGraph_Threshold_High1.Name = "label_EasySetGraph_Threshold_High1";
            this.label_EasySetGraph_Threshold_High1.Size = new System.Drawing.Size(100, 15);
            this.label_EasySetGraph_Threshold_High1.TabIndex = 38;
            this.label_EasySetGraph_Threshold_High1.Text = "Threshold (High)";
            // 
            // label_EasySetGraph_Threshold_High2
            // 
            this.label_EasySetGraph_Threshold_High2.AutoSize = true;
            this.label_EasySetGraph_Threshold_High2.Location = new System.Drawing.Point(124, 35);
            this.label_EasySetGraph_Threshold_High2.Name = "label_EasySetGraph_Threshold_High2";
            this.label_EasySetGraph_Threshold_High2.Size = new System.Drawing.Size(26, 15);
            this.label_EasySetGraph_Threshold_High2.TabIndex = 37;
            this.label_EasySetGraph_Threshold_High2.Text = "[kV]";
            // 
            // groupBox_AnalogType
            // 
            this.groupBox_AnalogType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_AnalogType.Controls.Add(this.label_AnalogType);
            this.groupBox_AnalogType.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox_AnalogType.Location = new System.Drawing.Point(9, 25);
            this.groupBox_AnalogType.Name = "groupBox_AnalogType";
            this.groupBox_AnalogType.Size = new System.Drawing.Size(653, 321);
            this.groupBox_AnalogType.TabIndex = 121;
            this.groupBox_AnalogType.TabStop = false;
            this.groupBox_AnalogType.Visible = false;
            // 
            // label_AnalogType
            // 
            this.label_AnalogType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_AnalogType.Font = new System.Drawing.Font("Arial", 18F);
            this.label_AnalogType.Location = new System.Drawing.Point(83, 82);
            this.label_AnalogType.Name = "label_AnalogType";
            this.label_AnalogType.Size = new System.Drawing.Size(503, 205);
            this.label_AnalogType.TabIndex = 0;
            this.label_AnalogType.Text = "label1";
            this.label_AnalogType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_SensorOutputType
            // 
            this.label_SensorOutputType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_SensorOutputType.AutoSize = true;
            this.label_SensorOutputType.Font = new System.Drawing.Font("Arial", 9F);
            this.label_SensorOutputType.Location = new System.Drawing.Point(365, 6);
            this.label_SensorOutputType.Name = "label_SensorOutputType";
            this.label_SensorOutputType.Size = new System.Drawing.Size(150, 15);
            this.label_SensorOutputType.TabIndex = 122;
            this.label_SensorOutputType.Text = "Current sensor setting：――";
            // 
            // label_ThresholdError
            // 
            this.label_ThresholdError.BackColor = System.Drawing.Color.PeachPuff;
            this.label_ThresholdError.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label_ThresholdError.ForeColor = System.Drawing.Color.Red;
            this.label_ThresholdError.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.label_ThresholdError.Location = new System.Drawing.Point(5, 10);
            this.label_ThresholdError.Name = "label_ThresholdError";
            this.label_ThresholdError.Size = new System.Drawing.Size(495, 60);
            this.label_ThresholdError.TabIndex = 123;
            this.label_ThresholdError.Text = "　than the value obtained by adding Threshold Low and Hysteresis Low　";
            // 
            // groupBox_ThresholdError
            // 
            this.groupBox_ThresholdError.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox_ThresholdError.Controls.Add(this.button_ThresholdError);
            this.groupBox_ThresholdError.Controls.Add(this.label_ThresholdError);
            this.groupBox_ThresholdError.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox_ThresholdError.Location = new System.Drawing.Point(85, 140);
            this.groupBox_ThresholdError.Name = "groupBox_ThresholdError";
            this.groupBox_ThresholdError.Size = new System.Drawing.Size(505, 116);
            this.groupBox_ThresholdError.TabIndex = 124;
            this.groupBox_ThresholdError.TabStop = false;
            this.groupBox_ThresholdError.Visible = false;
            // 
            // button_ThresholdError
            // 
            this.button_ThresholdError.Font = new System.Drawing.Font("Arial", 9F);
            this.button_ThresholdError.Location = new System.Drawing.Point(225, 82);
            this.button_ThresholdError.Name = "button_ThresholdError";
            this.button_ThresholdError.Size = new System.Drawing.Size(54, 23);
            this.button_ThresholdError.TabIndex = 124;
            this.button_ThresholdError.Text = "OK";
            this.button_ThresholdError.UseVisualStyleBackColor = true;
            this.button_ThresholdError.Click += new System.EventHandler(this.button_ThresholdError_Click);
            // 
            // Tab_OutputSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_ThresholdError);
            this.Controls.Add(this.label_SensorOutputType);
            this.Controls.Add(this.groupBox_AnalogType);
            this.Controls.Add(this.groupBox_EasySet_Graph);
            this.Controls.Add(this.button_Read);
            this.Controls.Add(this.button_Initialization);
            this.Controls.Add(this.button_Send);
            this.Controls.Add(this.groupBox_ProSet);
            this.Controls.Add(this.groupBox_ProSet_Graph);
            this.Controls.Add(this.groupBox_EasySet);
            this.Controls.Add(this.label_EasyPro);
            this.Controls.Add(this.comboBox_EasyPro);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "Tab_OutputSetting";
            this.Size = new System.Drawing.Size(670, 400);
            this.VisibleChanged += new System.EventHandler(this.Tab_OutputSetting_VisibleChanged);
            this.groupBox_ProSet.ResumeLayout(false);
            this.groupBox_ProSet.PerformLayout();
            this.groupBox_ProsetCPSelect.ResumeLayout(false);
            this.groupBox_ProsetCPSelect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ProSet_HysteresisLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ProSet_HysteresisHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ProSet_ThresholdLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ProSet_ThresholdHigh)).EndInit();
            this.groupBox_ProSet_Graph.ResumeLayout(false);
            this.groupBox_ProSet_Graph.PerformLayout();
            this.groupBox_EasySet.ResumeLayout(false);
            this.groupBox_EasySet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EasySet_Hysteresis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EasySet_Threshold)).EndInit();
            this.groupBox_EasySet_Graph.ResumeLayout(false);
            this.groupBox_EasySet_Graph.PerformLayout();
            this.groupBox_AnalogType.ResumeLayout(false);
            this.groupBox_ThresholdError.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox_ProSet;
        private System.Windows.Forms.GroupBox groupBox_ProsetCPSelect;
        private System.Windows.Forms.RadioButton radioButton_ProsetCPSelect_CP2;
        private System.Windows.Forms.RadioButton radioButton_ProsetCPSelect_CP1;
        private System.Windows.Forms.Label label_ProSet_HysteresisLow1;
        private System.Windows.Forms.Label label_ProSet_HysteresisLow2;
        private System.Windows.Forms.NumericUpDown numericUpDown_ProSet_HysteresisLow;
        private System.Windows.Forms.Label label_ProSet_HysteresisHigh1;
        private System.Windows.Forms.Label label_ProSet_HysteresisHigh2;
        private System.Windows.Forms.Label label_ProSet_Hysteresis1;
        private System.Windows.Forms.NumericUpDown numericUpDown_ProSet_HysteresisHigh;
        private System.Windows.Forms.Label label_ProSet_ThresholdLow1;
        private System.Windows.Forms.Label label_ProSet_ThresholdLow2;
        private System.Windows.Forms.NumericUpDown numericUpDown_ProSet_ThresholdLow;
        private System.Windows.Forms.Label label_ProSet_ThresholdHigh1;
        private System.Windows.Forms.Label label_ProSet_ThresholdHigh2;
        private System.Windows.Forms.Label label_ProSet_Threshold1;
        private System.Windows.Forms.NumericUpDown numericUpDown_ProSet_ThresholdHigh;
        private System.Windows.Forms.Label label_ProSet;
        private System.Windows.Forms.ComboBox comboBox_ProSet_OutputMode;
        private System.Windows.Forms.Label label_ProSet_OutputMode;
        private System.Windows.Forms.GroupBox groupBox_ProSet_Graph;
        private OutputSettingGraph outputSettingGraph_ProSetGraph_CP1;
        private System.Windows.Forms.Label label_ProSetGraph_Threshold_CP1L1;
        private System.Windows.Forms.Label label_ProSetGraph_Threshold_CP1L2;
        private System.Windows.Forms.Label label_ProSetGraph_Threshold_CP1H1;
        private System.Windows.Forms.Label label_ProSetGraph_Threshold_CP1H2;
        private System.Windows.Forms.Label label_EasyPro;
        private System.Windows.Forms.ComboBox comboBox_EasyPro;
        private System.Windows.Forms.GroupBox groupBox_EasySet;
        private System.Windows.Forms.Label label_EasySet_Hysteresis3;
        private System.Windows.Forms.Label label_EasySet_Hysteresis1;
        private System.Windows.Forms.NumericUpDown numericUpDown_EasySet_Hysteresis;
        private System.Windows.Forms.Label label_EasySet_Threshold3;
        private System.Windows.Forms.Label label_EasySet_Threshold1;
        private System.Windows.Forms.NumericUpDown numericUpDown_EasySet_Threshold;
        private System.Windows.Forms.ComboBox comboBox_EasySet_OutputMode;
        private System.Windows.Forms.Label label_EasySet_OutputMode;
        private OutputSettingGraph outputSettingGraph_ProSetGraph_CP2;
        private System.Windows.Forms.Label label_ProSetGraph_Threshold_CP2H1;
        private System.Windows.Forms.Label label_ProSetGraph_Threshold_CP2H2;
        private System.Windows.Forms.Label label_ProsetGraph_CP1;
        private System.Windows.Forms.Label label_ProsetGraph_CP2;
        private System.Windows.Forms.Label label_ProSetGraph_Threshold_CP2L1;
        private System.Windows.Forms.Label label_ProSetGraph_Threshold_CP2L2;
        private System.Windows.Forms.Label label_ProSetGraph_Hysteresis_CP2L1;
        private System.Windows.Forms.Label label_ProSetGraph_Hysteresis_CP2L2;
        private System.Windows.Forms.Label label_ProSetGraph_Hysteresis_CP1L1;
        private System.Windows.Forms.Label label_ProSetGraph_Hysteresis_CP1L2;
        private System.Windows.Forms.Label label_ProSetGraph_Hysteresis_CP2H1;
        private System.Windows.Forms.Label label_ProSetGraph_Hysteresis_CP2H2;
        private System.Windows.Forms.Label label_ProSetGraph_Hysteresis_CP1H1;
        private System.Windows.Forms.Label label_ProSetGraph_Hysteresis_CP1H2;
        private System.Windows.Forms.Button button_Send;
        private System.Windows.Forms.Button button_Initialization;
        private System.Windows.Forms.Label label_ProSet_Threshold2;
        private System.Windows.Forms.Label label_ProSet_Hysteresis2;
        private OutputSettingGraph outputSettingGraph_EasySet;
        private System.Windows.Forms.Button button_Read;
        private System.Windows.Forms.Label label_ProSet_OutputMode_PRM;
        private System.Windows.Forms.Label label_ProSet_ThresholdHigh_PRM;
        private System.Windows.Forms.Label label_ProSet_HysteresisHigh_PRM;
        private System.Windows.Forms.Label label_ProSet_HysteresisLow_PRM;
        private System.Windows.Forms.Label label_ProSet_ThresholdLow_PRM;
        private System.Windows.Forms.GroupBox groupBox_EasySet_Graph;
        private System.Windows.Forms.Label label_EasySetGraph_Hysteresis_Low2;
        private System.Windows.Forms.Label label_EasySetGraph_Hysteresis_High1;
        private System.Windows.Forms.Label label_EasySetGraph_Hysteresis_High2;
        private System.Windows.Forms.Label label_EasySetGraph_Threshold_Low1;
        private System.Windows.Forms.Label label_EasySetGraph_Threshold_Low2;
        private System.Windows.Forms.Label label_EasySetGraph_Threshold_High1;
        private System.Windows.Forms.Label label_EasySetGraph_Threshold_High2;
        private System.Windows.Forms.Label label_EasySetGraph_Hysteresis_Low1;
        private System.Windows.Forms.Label label_EasySet_CP2ON;
        private System.Windows.Forms.Label label_EasySet_CP1ON;
        private System.Windows.Forms.Label label_EasySet_Threshold2;
        private System.Windows.Forms.Label label_EasySet_OutputMode_PRM;
        private System.Windows.Forms.Label label_EasySet_Hysteresis2;
        private System.Windows.Forms.Label label_EasySet_Hysteresis_PRM;
        private System.Windows.Forms.Label label_EasySet_Threshold_PRM;
        private System.Windows.Forms.Button button_EasySetGraph_Reduction;
        private System.Windows.Forms.Button button_EasySetGraph_Expansion;
        private System.Windows.Forms.Button button_ProSetGraph_CP2_Reduction;
        private System.Windows.Forms.Button button_ProSetGraph_CP2_Expansion;
        private System.Windows.Forms.Button button_ProSetGraph_CP1_Reduction;
        private System.Windows.Forms.Button button_ProSetGraph_CP1_Expansion;
        private System.Windows.Forms.Label label_EasySetGraph_Threshold_High_Value;
        private System.Windows.Forms.Label label_EasySetGraph_Hysteresis_High_Value;
        private System.Windows.Forms.Label label_EasySetGraph_Threshold_Low_Value;
        private System.Windows.Forms.Label label_EasySetGraph_Hysteresis_Low_Value;
        private System.Windows.Forms.Label label_ProSetGraph_Threshold_CP1H_Value;
        private System.Windows.Forms.Label label_ProSetGraph_Threshold_CP2H_Value;
        private System.Windows.Forms.Label label_ProSetGraph_Hysteresis_CP1H_Value;
        private System.Windows.Forms.Label label_ProSetGraph_Hysteresis_CP2H_Value;
        private System.Windows.Forms.Label label_ProSetGraph_Threshold_CP1L_Value;
        private System.Windows.Forms.Label label_ProSetGraph_Threshold_CP2L_Value;
        private System.Windows.Forms.Label label_ProSetGraph_Hysteresis_CP1L_Value;
        private System.Windows.Forms.Label label_ProSetGraph_Hysteresis_CP2L_Value;
        private System.Windows.Forms.GroupBox groupBox_AnalogType;
        private System.Windows.Forms.Label label_AnalogType;
        private System.Windows.Forms.Label label_SensorOutputType;
        private System.Windows.Forms.Label label_ThresholdError;
        private System.Windows.Forms.GroupBox groupBox_ThresholdError;
        private System.Windows.Forms.Button button_ThresholdError;
    }
}
