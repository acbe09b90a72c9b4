namespace ElectricPotentialSensor_SupportSoftware
{
    partial class Tab_SensorSetting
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.button_Calibration = new System.Windows.Forms.Button();
            this.label_WorkSize1 = new System.Windows.Forms.Label();
            this.label_WorkSize2 = new System.Windows.Forms.Label();
            this.label_OutputCycle1 = new System.Windows.Forms.Label();
            this.label_OutputCycle2 = new System.Windows.Forms.Label();
            this.label_Distance1 = new System.Windows.Forms.Label();
            this.label_Distance2 = new System.Windows.Forms.Label();
            this.groupBox_SensorSetting = new System.Windows.Forms.GroupBox();
            this.checkBox_AllSend = new System.Windows.Forms.CheckBox();
            this.label_Annotation_OutputCycle2 = new System.Windows.Forms.Label();
            this.label_Annotation_MeasureModeType2 = new System.Windows.Forms.Label();
            this.label_Annotation_WorkSize2 = new System.Windows.Forms.Label();
            this.label_Annotation_Distance2 = new System.Windows.Forms.Label();
            this.label_Annotation_OutputCycle1 = new System.Windows.Forms.Label();
            this.label_Annotation_MeasureModeType1 = new System.Windows.Forms.Label();
            this.label_Annotation_WorkSize1 = new System.Windows.Forms.Label();
            this.label_Annotation_Distance1 = new System.Windows.Forms.Label();
            this.button_Read = new System.Windows.Forms.Button();
            this.label_OutputCycle4_PRM = new System.Windows.Forms.Label();
            this.label_MesureModeType_PRM = new System.Windows.Forms.Label();
            this.label_WorkSize_PRM = new System.Windows.Forms.Label();
            this.label_Distance_PRM = new System.Windows.Forms.Label();
            this.label_WorkSize4 = new System.Windows.Forms.Label();
            this.label_Distance4 = new System.Windows.Forms.Label();
            this.label_OutputCycle3 = new System.Windows.Forms.Label();
            this.label_MesureModeType1 = new System.Windows.Forms.Label();
            this.button_Initialization = new System.Windows.Forms.Button();
            this.comboBox_OutputCycle = new System.Windows.Forms.ComboBox();
            this.label_OutputCycle5 = new System.Windows.Forms.Label();
            this.button_Send = new System.Windows.Forms.Button();
            this.label_OutputCycle4 = new System.Windows.Forms.Label();
            this.comboBox_MeasureModeType = new System.Windows.Forms.ComboBox();
            this.label_MesureModeType2 = new System.Windows.Forms.Label();
            this.label_WorkSize5 = new System.Windows.Forms.Label();
            this.numericUpDown_WorkSize = new System.Windows.Forms.NumericUpDown();
            this.label_WorkSize3 = new System.Windows.Forms.Label();
            this.label_Distance5 = new System.Windows.Forms.Label();
            this.numericUpDown_Distance = new System.Windows.Forms.NumericUpDown();
            this.label_Distance3 = new System.Windows.Forms.Label();
            this.pictureBox_SensorSetting = new System.Windows.Forms.PictureBox();
            this.label_Annotation = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_DistanceValue = new System.Windows.Forms.Label();
            this.label_WorkSizeValue = new System.Windows.Forms.Label();
            this.label_OutputCycleValue = new System.Windows.Forms.Label();
            this.groupBox_SensorSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WorkSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Distance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SensorSetting)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Calibration
            // 
            this.button_Calibration.Location = new System.Drawing.Point(561, 20);
            this.button_Calibration.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_Calibration.Name = "button_Calibration";
            this.button_Calibration.Size = new System.Drawing.Size(146, 29);
            this.button_Calibration.TabIndex = 25;
            this.button_Calibration.Text = "Zero calibration";
            this.button_Calibration.UseVisualStyleBackColor = true;
            this.button_Calibration.Click += new System.EventHandler(this.button_Calibration_Click);
            // 
            // label_WorkSize1
            // 
            this.label_WorkSize1.AutoSize = true;
            this.label_WorkSize1.Location = new System.Drawing.Point(238, 191);
            this.label_WorkSize1.Name = "label_WorkSize1";
            this.label_WorkSize1.Size = new System.Drawing.Size(90, 15);
            this.label_WorkSize1.TabIndex = 24;
            this.label_WorkSize1.Text = "Workpiece size";
            // 
            // label_WorkSize2
            // 
            this.label_WorkSize2.AutoSize = true;
            this.label_WorkSize2.Location = new System.Drawing.Point(313, 218);
            this.label_WorkSize2.Name = "label_WorkSize2";
            this.label_WorkSize2.Size = new System.Drawing.Size(35, 15);
            this.label_WorkSize2.TabIndex = 23;
            this.label_WorkSize2.Text = "[mm]";
            // 
            // label_OutputCycle1
            // 
            this.label_OutputCycle1.AutoSize = true;
            this.label_OutputCycle1.Location = new System.Drawing.Point(75, 81);
            this.label_OutputCycle1.Name = "label_OutputCycle1";
            this.label_OutputCycle1.Size = new System.Drawing.Size(73, 15);
            this.label_OutputCycle1.TabIndex = 21;
            this.label_OutputCycle1.Text = "Output cycle";
            // 
            // label_OutputCycle2
            // 
            this.label_OutputCycle2.AutoSize = true;
            this.label_OutputCycle2.Location = new System.Drawing.Point(150, 107);
            this.label_OutputCycle2.Name = "label_OutputCycle2";
            this.label_OutputCycle2.Size = new System.Drawing.Size(31, 15);
            this.label_OutputCycle2.TabIndex = 20;
            this.label_OutputCycle2.Text = "[ms]";
            // 
            // label_Distance1
            // 
            this.label_Distance1.AutoSize = true;
            this.label_Distance1.Location = new System.Drawing.Point(382, 67);
            this.label_Distance1.Name = "label_Distance1";
            this.label_Distance1.Size = new System.Drawing.Size(133, 15);
            this.label_Distance1.TabIndex = 18;
            this.label_Distance1.Text = "Measurement distance";
            // 
            // label_Distance2
            // 
            this.label_Distance2.AutoSize = true;
            this.label_Distance2.Location = new System.Drawing.Point(445, 99);
            this.label_Distance2.Name = "label_Distance2";
            this.label_Distance2.Size = new System.Drawing.Size(35, 15);
            this.label_Distance2.TabIndex = 17;
            this.label_Distance2.Text = "[mm]";
            // 
            // groupBox_SensorSetting
            // 
            this.groupBox_SensorSetting.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox_SensorSetting.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_SensorSetting.Controls.Add(this.checkBox_AllSend);
            this.groupBox_SensorSetting.Controls.Add(this.label_Annotation_OutputCycle2);
            this.groupBox_SensorSetting.Controls.Add(this.label_Annotation_MeasureModeType2);
            this.groupBox_SensorSetting.Controls.Add(this.label_Annotation_WorkSize2);
            this.groupBox_SensorSetting.Controls.Add(this.label_Annotation_Distance2);
            this.groupBox_SensorSetting.Controls.Add(this.label_Annotation_OutputCycle1);
            this.groupBox_SensorSetting.Controls.Add(this.label_Annotation_MeasureModeType1);
            this.groupBox_SensorSetting.Controls.Add(this.label_Annotation_WorkSize1);
            this.groupBox_SensorSetting.Controls.Add(this.label_Annotation_Distance1);
            this.groupBox_SensorSetting.Controls.Add(this.button_Read);
            this.groupBox_SensorSetting.Controls.Add(this.label_OutputCycle4_PRM);
            this.groupBox_SensorSetting.Controls.Add(this.label_MesureModeType_PRM);
            this.groupBox_SensorSetting.Controls.Add(this.label_WorkSize_PRM);
            this.groupBox_SensorSetting.Controls.Add(this.label_Distance_PRM);
            this.groupBox_SensorSetting.Controls.Add(this.label_WorkSize4);
            this.groupBox_SensorSetting.Controls.Add(this.label_Distance4);
            this.groupBox_SensorSetting.Controls.Add(this.label_OutputCycle3);
            this.groupBox_SensorSetting.Controls.Add(this.label_MesureModeType1);
            this.groupBox_SensorSetting.Controls.Add(this.button_Initialization);
            this.groupBox_SensorSetting.Controls.Add(this.comboBox_OutputCycle);
            this.groupBox_SensorSetting.Controls.Add(this.label_OutputCycle5);
            this.groupBox_SensorSetting.Controls.Add(this.button_Send);
            this.groupBox_SensorSetting.Controls.Add(this.label_OutputCycle4);
            this.groupBox_SensorSetting.Controls.Add(this.comboBox_MeasureModeType);
            this.groupBox_SensorSetting.Controls.Add(this.label_MesureModeType2);
            this.groupBox_SensorSetting.Controls.Add(this.label_WorkSize5);
            this.groupBox_SensorSetting.Controls.Add(this.numericUpDown_WorkSize);
            this.groupBox_SensorSetting.Controls.Add(this.label_WorkSize3);
            this.groupBox_SensorSetting.Controls.Add(this.label_Distance5);
            this.groupBox_SensorSetting.Controls.Add(this.numericUpDown_Distance);
            this.groupBox_SensorSetting.Controls.Add(this.label_Distance3);
            this.groupBox_SensorSetting.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox_SensorSetting.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_SensorSetting.Location = new System.Drawing.Point(16, 10);
            this.groupBox_SensorSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_SensorSetting.Name = "groupBox_SensorSetting";
            this.groupBox_SensorSetting.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_SensorSetting.Size = new System.Drawing.Size(730, 193);
            this.groupBox_SensorSetting.TabIndex = 15;
            this.groupBox_SensorSetting.TabStop = false;
            this.groupBox_SensorSetting.Text = "Setting";
            // 
            // checkBox_AllSend
            // 
            this.checkBox_AllSend.AutoSize = true;
            this.checkBox_AllSend.Location = new System.Drawing.Point(577, 113);
            this.checkBox_AllSend.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_AllSend.Name = "checkBox_AllSend";
            this.checkBox_AllSend.Size = new System.Drawing.Size(130, 19);
            this.checkBox_AllSend.TabIndex = 118;
            this.checkBox_AllSend.Text = "Send all set values";
            this.checkBox_AllSend.UseVisualStyleBackColor = true;
            // 
            // label_Annotation_OutputCycle2
            // 
            this.label_Annotation_OutputCycle2.AutoSize = true;
            this.label_Annotation_OutputCycle2.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Annotation_OutputCycle2.ForeColor = System.Drawing.Color.LightSalmon;
            this.label_Annotation_OutputCycle2.Location = new System.Drawing.Point(299, 101);
            this.label_Annotation_OutputCycle2.Name = "label_Annotation_OutputCycle2";
            this.label_Annotation_OutputCycle2.Size = new System.Drawing.Size(30, 20);
            this.label_Annotation_OutputCycle2.TabIndex = 117;
            this.label_Annotation_OutputCycle2.Text = "✓";
            this.label_Annotation_OutputCycle2.Visible = false;
            // 
            // label_Annotation_MeasureModeType2
            // 
            this.label_Annotation_MeasureModeType2.AutoSize = true;
            this.label_Annotation_MeasureModeType2.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Annotation_MeasureModeType2.ForeColor = System.Drawing.Color.LightSalmon;
            this.label_Annotation_MeasureModeType2.Location = new System.Drawing.Point(8, 102);
            this.label_Annotation_MeasureModeType2.Name = "label_Annotation_MeasureModeType2";
            this.label_Annotation_MeasureModeType2.Size = new System.Drawing.Size(30, 20);
            this.label_Annotation_MeasureModeType2.TabIndex = 116;
            this.label_Annotation_MeasureModeType2.Text = "✓";
            this.label_Annotation_MeasureModeType2.Visible = false;
            // 
            // label_Annotation_WorkSize2
            // 
            this.label_Annotation_WorkSize2.AutoSize = true;
            this.label_Annotation_WorkSize2.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Annotation_WorkSize2.ForeColor = System.Drawing.Color.LightSalmon;
            this.label_Annotation_WorkSize2.Location = new System.Drawing.Point(298, 16);
            this.label_Annotation_WorkSize2.Name = "label_Annotation_WorkSize2";
            this.label_Annotation_WorkSize2.Size = new System.Drawing.Size(30, 20);
            this.label_Annotation_WorkSize2.TabIndex = 115;
            this.label_Annotation_WorkSize2.Text = "✓";
            this.label_Annotation_WorkSize2.Visible = false;
            // 
            // label_Annotation_Distance2
            // 
            this.label_Annotation_Distance2.AutoSize = true;
            this.label_Annotation_Distance2.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Annotation_Distance2.ForeColor = System.Drawing.Color.LightSalmon;
            this.label_Annotation_Distance2.Location = new System.Drawing.Point(6, 16);
            this.label_Annotation_Distance2.Name = "label_Annotation_Distance2";
            this.label_Annotation_Distance2.Size = new System.Drawing.Size(30, 20);
            this.label_Annotation_Distance2.TabIndex = 114;
            this.label_Annotation_Distance2.Text = "✓";
            this.label_Annotation_Distance2.Visible = false;
            // 
            // label_Annotation_OutputCycle1
            // 
            this.label_Annotation_OutputCycle1.AutoSize = true;
            this.label_Annotation_OutputCycle1.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Annotation_OutputCycle1.ForeColor = System.Drawing.Color.Gray;
            this.label_Annotation_OutputCycle1.Location = new System.Drawing.Point(301, 141);
            this.label_Annotation_OutputCycle1.Name = "label_Annotation_OutputCycle1";
            this.label_Annotation_OutputCycle1.Size = new System.Drawing.Size(30, 20);
            this.label_Annotation_OutputCycle1.TabIndex = 113;
            this.label_Annotation_OutputCycle1.Text = "④";
            // 
            // label_Annotation_MeasureModeType1
            // 
            this.label_Annotation_MeasureModeType1.AutoSize = true;
            this.label_Annotation_MeasureModeType1.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Annotation_MeasureModeType1.ForeColor = System.Drawing.Color.Gray;
            this.label_Annotation_MeasureModeType1.Location = new System.Drawing.Point(6, 141);
            this.label_Annotation_MeasureModeType1.Name = "label_Annotation_MeasureModeType1";
            this.label_Annotation_MeasureModeType1.Size = new System.Drawing.Size(30, 20);
            this.label_Annotation_MeasureModeType1.TabIndex = 113;
            this.label_Annotation_MeasureModeType1.Text = "③";
            // 
            // label_Annotation_WorkSize1
            // 
            this.label_Annotation_WorkSize1.AutoSize = true;
            this.label_Annotation_WorkSize1.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Annotation_WorkSize1.ForeColor = System.Drawing.Color.Gray;
            this.label_Annotation_WorkSize1.Location = new System.Drawing.Point(301, 54);
            this.label_Annotation_WorkSize1.Name = "label_Annotation_WorkSize1";
            this.label_Annotation_WorkSize1.Size = new System.Drawing.Size(30, 20);
            this.label_Annotation_WorkSize1.TabIndex = 112;
            this.label_Annotation_WorkSize1.Text = "②";
            // 
            // label_Annotation_Distance1
            // 
            this.label_Annotation_Distance1.AutoSize = true;
            this.label_Annotation_Distance1.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Annotation_Distance1.ForeColor = System.Drawing.Color.LightSalmon;
            this.label_Annotation_Distance1.Location = new System.Drawing.Point(6, 54);
            this.label_Annotation_Distance1.Name = "label_Annotation_Distance1";
            this.label_Annotation_Distance1.Size = new System.Drawing.Size(30, 20);
            this.label_Annotation_Distance1.TabIndex = 111;
            this.label_Annotation_Distance1.Text = "①";
            // 
            // button_Read
            // 
            this.button_Read.Font = new System.Drawing.Font("Arial", 9F);
            this.button_Read.Location = new System.Drawing.Point(595, 56);
            this.button_Read.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_Read.Name = "button_Read";
            this.button_Read.Size = new System.Drawing.Size(111, 26);
            this.button_Read.TabIndex = 105;
            this.button_Read.Text = "Receive set values";
            this.button_Read.UseVisualStyleBackColor = true;
            this.button_Read.Click += new System.EventHandler(this.button_Read_Click);
            // 
            // label_OutputCycle4_PRM
            // 
            this.label_OutputCycle4_PRM.AutoSize = true;
            this.label_OutputCycle4_PRM.Font = new System.Drawing.Font("Arial", 8F);
            this.label_OutputCycle4_PRM.Location = new System.Drawing.Point(450, 125);
            this.label_OutputCycle4_PRM.Name = "label_OutputCycle4_PRM";
            this.label_OutputCycle4_PRM.Size = new System.Drawing.Size(48, 14);
            this.label_OutputCycle4_PRM.TabIndex = 109;
            this.label_OutputCycle4_PRM.Text = "(PRM34)";
            // 
            // label_MesureModeType_PRM
            // 
            this.label_MesureModeType_PRM.AutoSize = true;
            this.label_MesureModeType_PRM.Font = new System.Drawing.Font("Arial", 8F);
            this.label_MesureModeType_PRM.Location = new System.Drawing.Point(191, 126);
            this.label_MesureModeType_PRM.Name = "label_MesureModeType_PRM";
            this.label_MesureModeType_PRM.Size = new System.Drawing.Size(48, 14);
            this.label_MesureModeType_PRM.TabIndex = 108;
            this.label_MesureModeType_PRM.Text = "(PRM31)";
            // 
            // label_WorkSize_PRM
            // 
            this.label_WorkSize_PRM.AutoSize = true;
            this.label_WorkSize_PRM.Font = new System.Drawing.Font("Arial", 8F);
            this.label_WorkSize_PRM.Location = new System.Drawing.Point(454, 36);
            this.label_WorkSize_PRM.Name = "label_WorkSize_PRM";
            this.label_WorkSize_PRM.Size = new System.Drawing.Size(48, 14);
            this.label_WorkSize_PRM.TabIndex = 107;
            this.label_WorkSize_PRM.Text = "(PRM90)";
            // 
            // label_Distance_PRM
            // 
            this.label_Distance_PRM.AutoSize = true;
            this.label_Distance_PRM.Font = new System.Drawing.Font("Arial", 8F);
            this.label_Distance_PRM.Location = new System.Drawing.Point(154, 36);
            this.label_Distance_PRM.Name = "label_Distance_PRM";
            this.label_Distance_PRM.Size = new System.Drawing.Size(48, 14);
            this.label_Distance_PRM.TabIndex = 106;
            this.label_Distance_PRM.Text = "(PRM91)";
            // 
            // label_WorkSize4
            // 
            this.label_WorkSize4.AutoSize = true;
            this.label_WorkSize4.Font = new System.Drawing.Font("Arial", 8F);
            this.label_WorkSize4.Location = new System.Drawing.Point(331, 36);
            this.label_WorkSize4.Name = "label_WorkSize4";
            this.label_WorkSize4.Size = new System.Drawing.Size(117, 14);
            this.label_WorkSize4.TabIndex = 29;
            this.label_WorkSize4.Text = "（Initial value：300[mm]）";
            // 
            // label_Distance4
            // 
            this.label_Distance4.AutoSize = true;
            this.label_Distance4.Font = new System.Drawing.Font("Arial", 8F);
            this.label_Distance4.Location = new System.Drawing.Point(33, 36);
            this.label_Distance4.Name = "label_Distance4";
            this.label_Distance4.Size = new System.Drawing.Size(111, 14);
            this.label_Distance4.TabIndex = 28;
            this.label_Distance4.Text = "（Initial value：50[mm]）";
            // 
            // label_OutputCycle3
            // 
            this.label_OutputCycle3.AutoSize = true;
            this.label_OutputCycle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label_OutputCycle3.Location = new System.Drawing.Point(333, 108);
            this.label_OutputCycle3.Name = "label_OutputCycle3";
            this.label_OutputCycle3.Size = new System.Drawing.Size(176, 15);
            this.label_OutputCycle3.TabIndex = 24;
            this.label_OutputCycle3.Text = "Output cycle ( 50～1000[ms] )";
            // 
            // label_MesureModeType1
            // 
            this.label_MesureModeType1.AutoSize = true;
            this.label_MesureModeType1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label_MesureModeType1.Location = new System.Drawing.Point(39, 108);
            this.label_MesureModeType1.Name = "label_MesureModeType1";
            this.label_MesureModeType1.Size = new System.Drawing.Size(128, 15);
            this.label_MesureModeType1.TabIndex = 23;
            this.label_MesureModeType1.Text = "Measurement modes";
            // 
            // button_Initialization
            // 
            this.button_Initialization.Font = new System.Drawing.Font("Arial", 9F);
            this.button_Initialization.Location = new System.Drawing.Point(595, 16);
            this.button_Initialization.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_Initialization.Name = "button_Initialization";
            this.button_Initialization.Size = new System.Drawing.Size(111, 26);
            this.button_Initialization.TabIndex = 104;
            this.button_Initialization.Text = "Initialization";
            this.button_Initialization.UseVisualStyleBackColor = true;
            this.button_Initialization.Click += new System.EventHandler(this.button_Initialization_Click);
            // 
            // comboBox_OutputCycle
            // 
            this.comboBox_OutputCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OutputCycle.FormattingEnabled = true;
            this.comboBox_OutputCycle.Items.AddRange(new object[] {
            "10",
            "50",
            "100",
            "200",
            "500",
            "1000"});
            this.comboBox_OutputCycle.Location = new System.Drawing.Point(334, 140);
            this.comboBox_OutputCycle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_OutputCycle.Name = "comboBox_OutputCycle";
            this.comboBox_OutputCycle.Size = new System.Drawing.Size(111, 23);
            this.comboBox_OutputCycle.TabIndex = 103;
            this.comboBox_OutputCycle.TextChanged += new System.EventHandler(this.SensorSettingControl_Changed);
            this.comboBox_OutputCycle.Enter += new System.EventHandler(this.SensorSettingControl_Enter);
            this.comboBox_OutputCycle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownFocusChange);
            this.comboBox_OutputCycle.Leave += new System.EventHandler(this.SensorSettingControl_Leave);
            // 
            // label_OutputCycle5
            // 
            this.label_OutputCycle5.AutoSize = true;
            this.label_OutputCycle5.Location = new System.Drawing.Point(458, 151);
            this.label_OutputCycle5.Name = "label_OutputCycle5";
            this.label_OutputCycle5.Size = new System.Drawing.Size(31, 15);
            this.label_OutputCycle5.TabIndex = 20;
            this.label_OutputCycle5.Text = "[ms]";
            // 
            // button_Send
            // 
            this.button_Send.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.button_Send.Location = new System.Drawing.Point(567, 140);
            this.button_Send.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_Send.Name = "button_Send";
            this.button_Send.Size = new System.Drawing.Size(139, 39);
            this.button_Send.TabIndex = 106;
            this.button_Send.Text = "Send set values";
            this.button_Send.UseVisualStyleBackColor = true;
            this.button_Send.Click += new System.EventHandler(this.button_Send_Click);
            // 
            // label_OutputCycle4
            // 
            this.label_OutputCycle4.AutoSize = true;
            this.label_OutputCycle4.Font = new System.Drawing.Font("Arial", 8F);
            this.label_OutputCycle4.Location = new System.Drawing.Point(331, 125);
            this.label_OutputCycle4.Name = "label_OutputCycle4";
            this.label_OutputCycle4.Size = new System.Drawing.Size(111, 14);
            this.label_OutputCycle4.TabIndex = 18;
            this.label_OutputCycle4.Text = "(Initial value：100[ms])";
            // 
            // comboBox_MeasureModeType
            // 
            this.comboBox_MeasureModeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MeasureModeType.FormattingEnabled = true;
            this.comboBox_MeasureModeType.Items.AddRange(new object[] {
            "Standard mode",
            "High voltage mode",
            "Ion balance mode"});
            this.comboBox_MeasureModeType.Location = new System.Drawing.Point(36, 140);
            this.comboBox_MeasureModeType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_MeasureModeType.Name = "comboBox_MeasureModeType";
            this.comboBox_MeasureModeType.Size = new System.Drawing.Size(157, 23);
            this.comboBox_MeasureModeType.TabIndex = 102;
            this.comboBox_MeasureModeType.SelectedIndexChanged += new System.EventHandler(this.SensorSettingControl_Changed);
            this.comboBox_MeasureModeType.Enter += new System.EventHandler(this.SensorSettingControl_Enter);
            this.comboBox_MeasureModeType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownFocusChange);
            this.comboBox_MeasureModeType.Leave += new System.EventHandler(this.SensorSettingControl_Leave);
            // 
            // label_MesureModeType2
            // 
            this.label_MesureModeType2.AutoSize = true;
            this.label_MesureModeType2.Font = new System.Drawing.Font("Arial", 8F);
            this.label_MesureModeType2.Location = new System.Drawing.Point(39, 123);
            this.label_MesureModeType2.Name = "label_MesureModeType2";
            this.label_MesureModeType2.Size = new System.Drawing.Size(150, 14);
            this.label_MesureModeType2.TabIndex = 14;
            this.label_MesureModeType2.Text = "（Initial value：Standard mode）";
            // 
            // label_WorkSize5
            // 
            this.label_WorkSize5.AutoSize = true;
            this.label_WorkSize5.Location = new System.Drawing.Point(454, 59);
            this.label_WorkSize5.Name = "label_WorkSize5";
            this.label_WorkSize5.Size = new System.Drawing.Size(35, 15);
            this.label_WorkSize5.TabIndex = 13;
            this.label_WorkSize5.Text = "[mm]";
            // 
            // numericUpDown_WorkSize
            // 
            this.numericUpDown_WorkSize.Location = new System.Drawing.Point(336, 53);
            this.numericUpDown_WorkSize.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numericUpDown_WorkSize.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numericUpDown_WorkSize.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_WorkSize.Name = "numericUpDown_WorkSize";
            this.numericUpDown_WorkSize.Size = new System.Drawing.Size(112, 21);
            this.numericUpDown_WorkSize.TabIndex = 101;
            this.numericUpDown_WorkSize.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown_WorkSize.ValueChanged += new System.EventHandler(this.SensorSettingControl_Changed);
            this.numericUpDown_WorkSize.Enter += new System.EventHandler(this.SensorSettingControl_Enter);
            this.numericUpDown_WorkSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownFocusChange);
            this.numericUpDown_WorkSize.Leave += new System.EventHandler(this.SensorSettingControl_Leave);
            this.numericUpDown_WorkSize.MouseClick += new System.Windows.Forms.MouseEventHandler(this.numericUpDown_MouseClick);
            // 
            // label_WorkSize3
            // 
            this.label_WorkSize3.AutoSize = true;
            this.label_WorkSize3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label_WorkSize3.Location = new System.Drawing.Point(331, 21);
            this.label_WorkSize3.Name = "label_WorkSize3";
            this.label_WorkSize3.Size = new System.Drawing.Size(190, 15);
            this.label_WorkSize3.TabIndex = 11;
            this.label_WorkSize3.Text = "Workpiece size ( 20～400[mm] )";
            // 
            // label_Distance5
            // 
            this.label_Distance5.AutoSize = true;
            this.label_Distance5.Location = new System.Drawing.Point(154, 59);
            this.label_Distance5.Name = "label_Distance5";
            this.label_Distance5.Size = new System.Drawing.Size(35, 15);
            this.label_Distance5.TabIndex = 7;
            this.label_Distance5.Text = "[mm]";
            // 
            // numericUpDown_Distance
            // 
            this.numericUpDown_Distance.Location = new System.Drawing.Point(36, 54);
            this.numericUpDown_Distance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numericUpDown_Distance.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDown_Distance.Name = "numericUpDown_Distance";
            this.numericUpDown_Distance.Size = new System.Drawing.Size(112, 21);
            this.numericUpDown_Distance.TabIndex = 100;
            this.numericUpDown_Distance.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDown_Distance.ValueChanged += new System.EventHandler(this.SensorSettingControl_Changed);
            this.numericUpDown_Distance.Enter += new System.EventHandler(this.SensorSettingControl_Enter);
            this.numericUpDown_Distance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownFocusChange);
            this.numericUpDown_Distance.Leave += new System.EventHandler(this.SensorSettingControl_Leave);
            this.numericUpDown_Distance.MouseClick += new System.Windows.Forms.MouseEventHandler(this.numericUpDown_MouseClick);
            // 
            // label_Distance3
            // 
            this.label_Distance3.AutoSize = true;
            this.label_Distance3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label_Distance3.Location = new System.Drawing.Point(33, 21);
            this.label_Distance3.Name = "label_Distance3";
            this.label_Distance3.Size = new System.Drawing.Size(226, 15);
            this.label_Distance3.TabIndex = 5;
            this.label_Distance3.Text = "Measurement distance ( 6～100[mm] )";
            // 
            // pictureBox_SensorSetting
            // 
            this.pictureBox_SensorSetting.Image = global::ElectricPotentialSensor_SupportSoftware.Properties.Resources.Sensor;
            this.pictureBox_SensorSetting.Location = new System.Drawing.Point(32, 0);
            this.pictureBox_SensorSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox_SensorSetting.Name = "pictureBox_SensorSetting";
            this.pictureBox_SensorSetting.Size = new System.Drawing.Size(344, 206);
            this.pictureBox_SensorSetting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_SensorSetting.TabIndex = 14;
            this.pictureBox_SensorSetting.TabStop = false;
            // 
            // label_Annotation
            // 
            this.label_Annotation.AutoSize = true;
            this.label_Annotation.BackColor = System.Drawing.Color.LightSalmon;
            this.label_Annotation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Annotation.Font = new System.Drawing.Font("Arial", 9F);
            this.label_Annotation.Location = new System.Drawing.Point(385, 144);
            this.label_Annotation.Name = "label_Annotation";
            this.label_Annotation.Size = new System.Drawing.Size(33, 62);
            this.label_Annotation.TabIndex = 26;
            this.label_Annotation.Text = "――\r――\r――\r――";
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel1.Controls.Add(this.label_DistanceValue);
            this.panel1.Controls.Add(this.label_WorkSizeValue);
            this.panel1.Controls.Add(this.label_OutputCycleValue);
            this.panel1.Controls.Add(this.label_Distance2);
            this.panel1.Controls.Add(this.label_Annotation);
            this.panel1.Controls.Add(this.label_Distance1);
            this.panel1.Controls.Add(this.button_Calibration);
            this.panel1.Controls.Add(this.label_WorkSize1);
            this.panel1.Controls.Add(this.label_OutputCycle2);
            this.panel1.Controls.Add(this.label_WorkSize2);
            this.panel1.Controls.Add(this.label_OutputCycle1);
            this.panel1.Controls.Add(this.pictureBox_SensorSetting);
            this.panel1.Font = new System.Drawing.Font("Arial", 9F);
            this.panel1.Location = new System.Drawing.Point(16, 211);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(730, 252);
            this.panel1.TabIndex = 30;
            // 
            // label_DistanceValue
            // 
            this.label_DistanceValue.BackColor = System.Drawing.SystemColors.Window;
            this.label_DistanceValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_DistanceValue.Location = new System.Drawing.Point(385, 91);
            this.label_DistanceValue.Name = "label_DistanceValue";
            this.label_DistanceValue.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.label_DistanceValue.Size = new System.Drawing.Size(54, 23);
            this.label_DistanceValue.TabIndex = 32;
            this.label_DistanceValue.Text = "50";
            // 
            // label_WorkSizeValue
            // 
            this.label_WorkSizeValue.BackColor = System.Drawing.SystemColors.Window;
            this.label_WorkSizeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_WorkSizeValue.Location = new System.Drawing.Point(253, 210);
            this.label_WorkSizeValue.Name = "label_WorkSizeValue";
            this.label_WorkSizeValue.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.label_WorkSizeValue.Size = new System.Drawing.Size(54, 23);
            this.label_WorkSizeValue.TabIndex = 31;
            this.label_WorkSizeValue.Text = "100";
            // 
            // label_OutputCycleValue
            // 
            this.label_OutputCycleValue.BackColor = System.Drawing.SystemColors.Window;
            this.label_OutputCycleValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_OutputCycleValue.Location = new System.Drawing.Point(90, 99);
            this.label_OutputCycleValue.Name = "label_OutputCycleValue";
            this.label_OutputCycleValue.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.label_OutputCycleValue.Size = new System.Drawing.Size(54, 23);
            this.label_OutputCycleValue.TabIndex = 30;
            this.label_OutputCycleValue.Text = "100";
            // 
            // Tab_SensorSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox_SensorSetting);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Tab_SensorSetting";
            this.Size = new System.Drawing.Size(770, 480);
            this.VisibleChanged += new System.EventHandler(this.Tab_SensorSetting_VisibleChanged);
            this.groupBox_SensorSetting.ResumeLayout(false);
            this.groupBox_SensorSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WorkSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Distance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SensorSetting)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button button_Calibration;
        private System.Windows.Forms.Label label_WorkSize1;
        private System.Windows.Forms.Label label_WorkSize2;
        private System.Windows.Forms.Label label_OutputCycle1;
        private System.Windows.Forms.Label label_OutputCycle2;
        private System.Windows.Forms.Label label_Distance1;
        private System.Windows.Forms.Label label_Distance2;
        private System.Windows.Forms.GroupBox groupBox_SensorSetting;
        private System.Windows.Forms.Label label_WorkSize4;
        private System.Windows.Forms.Label label_Distance4;
        private System.Windows.Forms.Label label_OutputCycle3;
        private System.Windows.Forms.Label label_MesureModeType1;
        private System.Windows.Forms.Button button_Initialization;
        private System.Windows.Forms.ComboBox comboBox_OutputCycle;
        private System.Windows.Forms.Label label_OutputCycle5;
        private System.Windows.Forms.Button button_Send;
        private System.Windows.Forms.Label label_OutputCycle4;
        private System.Windows.Forms.ComboBox comboBox_MeasureModeType;
        private System.Windows.Forms.Label label_MesureModeType2;
        private System.Windows.Forms.Label label_WorkSize5;
        private System.Windows.Forms.NumericUpDown numericUpDown_WorkSize;
        private System.Windows.Forms.Label label_WorkSize3;
        private System.Windows.Forms.Label label_Distance5;
        private System.Windows.Forms.NumericUpDown numericUpDown_Distance;
        private System.Windows.Forms.Label label_Distance3;
        private System.Windows.Forms.PictureBox pictureBox_SensorSetting;
        private System.Windows.Forms.Label label_OutputCycle4_PRM;
        private System.Windows.Forms.Label label_MesureModeType_PRM;
        private System.Windows.Forms.Label label_WorkSize_PRM;
        private System.Windows.Forms.Label label_Distance_PRM;
        private System.Windows.Forms.Button button_Read;
        private System.Windows.Forms.Label label_Annotation_Distance1;
        private System.Windows.Forms.Label label_Annotation_OutputCycle1;
        private System.Windows.Forms.Label label_Annotation_MeasureModeType1;
        private System.Windows.Forms.Label label_Annotation_WorkSize1;
        private System.Windows.Forms.Label label_Annotation;
        private System.Windows.Forms.Label label_Annotation_Distance2;
        private System.Windows.Forms.Label label_Annotation_OutputCycle2;
        private System.Windows.Forms.Label label_Annotation_MeasureModeType2;
        private System.Windows.Forms.Label label_Annotation_WorkSize2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_OutputCycleValue;
        private System.Windows.Forms.Label label_DistanceValue;
        private System.Windows.Forms.Label label_WorkSizeValue;
        private System.Windows.Forms.CheckBox checkBox_AllSend;
    }
}
