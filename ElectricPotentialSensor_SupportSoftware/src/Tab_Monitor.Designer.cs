namespace ElectricPotentialSensor_SupportSoftware
{
    partial class Tab_Monitor
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series12 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series13 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series14 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series15 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series16 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series17 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series18 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series19 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series20 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series21 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.groupBox_SettingInformation = new System.Windows.Forms.GroupBox();
            this.label_CP2Mode = new System.Windows.Forms.Label();
            this.label_CP1Mode = new System.Windows.Forms.Label();
            this.label_WorkSize = new System.Windows.Forms.Label();
            this.label_Range = new System.Windows.Forms.Label();
            this.label_Distance = new System.Windows.Forms.Label();
            this.label_MeasurementMode = new System.Windows.Forms.Label();
            this.groupBox_LEDAndOutput = new System.Windows.Forms.GroupBox();
            this.label_LED_Status = new System.Windows.Forms.Label();
            this.pictureBox_Input_ZC = new System.Windows.Forms.PictureBox();
            this.label_Input_ZC = new System.Windows.Forms.Label();
            this.label_Input = new System.Windows.Forms.Label();
            this.label_LED = new System.Windows.Forms.Label();
            this.label_LED_Output = new System.Windows.Forms.Label();
            this.pictureBox_LED_Yellow = new System.Windows.Forms.PictureBox();
            this.label_LED_Mode = new System.Windows.Forms.Label();
            this.pictureBox_LED_Blue = new System.Windows.Forms.PictureBox();
            this.pictureBox_LED_Green = new System.Windows.Forms.PictureBox();
            this.pictureBox_LED_Red = new System.Windows.Forms.PictureBox();
            this.label_LED_Aralm = new System.Windows.Forms.Label();
            this.button_ZeroCalibration = new System.Windows.Forms.Button();
            this.chart_PotentialValue = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.groupBox_Output = new System.Windows.Forms.GroupBox();
            this.pictureBox_Output_CP2 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Output_CP1 = new System.Windows.Forms.PictureBox();
            this.label_Output = new System.Windows.Forms.Label();
            this.label_OutputCP2 = new System.Windows.Forms.Label();
            this.label_OutputCP1 = new System.Windows.Forms.Label();
            this.label_ValueMonitor2 = new System.Windows.Forms.Label();
            this.label_Chart1 = new System.Windows.Forms.Label();
            this.label_Chart2 = new System.Windows.Forms.Label();
            this.label_Chart3 = new System.Windows.Forms.Label();
            this.label_Chart4 = new System.Windows.Forms.Label();
            this.pictureBox_Line = new System.Windows.Forms.PictureBox();
            this.groupBox_Monitor = new System.Windows.Forms.GroupBox();
            this.label_SensorError1 = new System.Windows.Forms.Label();
            this.button_Port = new System.Windows.Forms.Button();
            this.label_ValueMonitor1 = new System.Windows.Forms.Label();
            this.label_SensorType = new System.Windows.Forms.Label();
            this.groupBox_SensorInformation = new System.Windows.Forms.GroupBox();
            this.groupBox_SettingInformation.SuspendLayout();
            this.groupBox_LEDAndOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Input_ZC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LED_Yellow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LED_Blue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LED_Green)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LED_Red)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_PotentialValue)).BeginInit();
            this.groupBox_Output.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Output_CP2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Output_CP1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line)).BeginInit();
            this.groupBox_Monitor.SuspendLayout();
            this.groupBox_SensorInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_SettingInformation
            // 
            this.groupBox_SettingInformation.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.groupBox_SettingInformation.Controls.Add(this.label_CP2Mode);
            this.groupBox_SettingInformation.Controls.Add(this.label_CP1Mode);
            this.groupBox_SettingInformation.Controls.Add(this.label_WorkSize);
            this.groupBox_SettingInformation.Controls.Add(this.label_Range);
            this.groupBox_SettingInformation.Controls.Add(this.label_Distance);
            this.groupBox_SettingInformation.Controls.Add(this.label_MeasurementMode);
            this.groupBox_SettingInformation.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox_SettingInformation.Location = new System.Drawing.Point(5, 357);
            this.groupBox_SettingInformation.Name = "groupBox_SettingInformation";
            this.groupBox_SettingInformation.Size = new System.Drawing.Size(762, 77);
            this.groupBox_SettingInformation.TabIndex = 17;
            this.groupBox_SettingInformation.TabStop = false;
            this.groupBox_SettingInformation.Text = "Setting information";
            // 
            // label_CP2Mode
            // 
            this.label_CP2Mode.AutoSize = true;
            this.label_CP2Mode.ForeColor = System.Drawing.Color.Blue;
            this.label_CP2Mode.Location = new System.Drawing.Point(233, 59);
            this.label_CP2Mode.Name = "label_CP2Mode";
            this.label_CP2Mode.Size = new System.Drawing.Size(151, 15);
            this.label_CP2Mode.TabIndex = 26;
            this.label_CP2Mode.Text = "CP2 judgment mode：――";
            // 
            // label_CP1Mode
            // 
            this.label_CP1Mode.AutoSize = true;
            this.label_CP1Mode.ForeColor = System.Drawing.Color.Red;
            this.label_CP1Mode.Location = new System.Drawing.Point(6, 59);
            this.label_CP1Mode.Name = "label_CP1Mode";
            this.label_CP1Mode.Size = new System.Drawing.Size(151, 15);
            this.label_CP1Mode.TabIndex = 25;
            this.label_CP1Mode.Text = "CP1 judgment mode：――";
            // 
            // label_WorkSize
            // 
            this.label_WorkSize.AutoSize = true;
            this.label_WorkSize.Location = new System.Drawing.Point(233, 39);
            this.label_WorkSize.Name = "label_WorkSize";
            this.label_WorkSize.Size = new System.Drawing.Size(120, 15);
            this.label_WorkSize.TabIndex = 24;
            this.label_WorkSize.Text = "Workpiece size：――";
            // 
            // label_Range
            // 
            this.label_Range.AutoSize = true;
            this.label_Range.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label_Range.Location = new System.Drawing.Point(443, 39);
            this.label_Range.Name = "label_Range";
            this.label_Range.Size = new System.Drawing.Size(131, 15);
            this.label_Range.TabIndex = 2;
            this.label_Range.Text = "Measured range：――";
            // 
            // label_Distance
            // 
            this.label_Distance.AutoSize = true;
            this.label_Distance.Location = new System.Drawing.Point(7, 39);
            this.label_Distance.Name = "label_Distance";
            this.label_Distance.Size = new System.Drawing.Size(163, 15);
            this.label_Distance.TabIndex = 1;
            this.label_Distance.Text = "Measurement distance：――";
            // 
            // label_MeasurementMode
            // 
            this.label_MeasurementMode.AutoSize = true;
            this.label_MeasurementMode.Location = new System.Drawing.Point(6, 18);
            this.label_MeasurementMode.Name = "label_MeasurementMode";
            this.label_MeasurementMode.Size = new System.Drawing.Size(155, 15);
            this.label_MeasurementMode.TabIndex = 0;
            this.label_MeasurementMode.Text = "Measurement modes：――";
            this.label_MeasurementMode.Click += new System.EventHandler(this.label_MeasurementMode_Click);
            // 
            // groupBox_LEDAndOutput
            // 
            this.groupBox_LEDAndOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_LEDAndOutput.Controls.Add(this.label_LED_Status);
            this.groupBox_LEDAndOutput.Controls.Add(this.pictureBox_Input_ZC);
            this.groupBox_LEDAndOutput.Controls.Add(this.label_Input_ZC);
            this.groupBox_LEDAndOutput.Controls.Add(this.label_Input);
            this.groupBox_LEDAndOutput.Controls.Add(this.label_LED);
            this.groupBox_LEDAndOutput.Controls.Add(this.label_LED_Output);
            this.groupBox_LEDAndOutput.Controls.Add(this.pictureBox_LED_Yellow);
            this.groupBox_LEDAndOutput.Controls.Add(this.label_LED_Mode);
            this.groupBox_LEDAndOutput.Controls.Add(this.pictureBox_LED_Blue);
            this.groupBox_LEDAndOutput.Controls.Add(this.pictureBox_LED_Green);
            this.groupBox_LEDAndOutput.Controls.Add(this.pictureBox_LED_Red);
            this.groupBox_LEDAndOutput.Controls.Add(this.label_LED_Aralm);
            this.groupBox_LEDAndOutput.Location = new System.Drawing.Point(464, 237);
            this.groupBox_LEDAndOutput.Name = "groupBox_LEDAndOutput";
            this.groupBox_LEDAndOutput.Size = new System.Drawing.Size(294, 85);
            this.groupBox_LEDAndOutput.TabIndex = 16;
            this.groupBox_LEDAndOutput.TabStop = false;
            // 
            // label_LED_Status
            // 
            this.label_LED_Status.AutoSize = true;
            this.label_LED_Status.Location = new System.Drawing.Point(53, 26);
            this.label_LED_Status.Name = "label_LED_Status";
            this.label_LED_Status.Size = new System.Drawing.Size(42, 15);
            this.label_LED_Status.TabIndex = 22;
            this.label_LED_Status.Text = "Status";
            // 
            // pictureBox_Input_ZC
            // 
            this.pictureBox_Input_ZC.Image = global::ElectricPotentialSensor_SupportSoftware.Properties.Resources.OutputRed;
            this.pictureBox_Input_ZC.Location = new System.Drawing.Point(225, 44);
            this.pictureBox_Input_ZC.Name = "pictureBox_Input_ZC";
            this.pictureBox_Input_ZC.Size = new System.Drawing.Size(30, 30);
            this.pictureBox_Input_ZC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Input_ZC.TabIndex = 21;
            this.pictureBox_Input_ZC.TabStop = false;
            // 
            // label_Input_ZC
            // 
            this.label_Input_ZC.AutoSize = true;
            this.label_Input_ZC.Location = new System.Drawing.Point(199, 26);
            this.label_Input_ZC.Name = "label_Input_ZC";
            this.label_Input_ZC.Size = new System.Drawing.Size(92, 15);
            this.label_Input_ZC.TabIndex = 20;
            this.label_Input_ZC.Text = "ZeroCalibration";
            // 
            // label_Input
            // 
            this.label_Input.AutoSize = true;
            this.label_Input.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label_Input.Location = new System.Drawing.Point(206, 9);
            this.label_Input.Name = "label_Input";
            this.label_Input.Size = new System.Drawing.Size(70, 15);
            this.label_Input.TabIndex = 19;
            this.label_Input.Text = "InputSignal";
            // 
            // label_LED
            // 
            this.label_LED.AutoSize = true;
            this.label_LED.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label_LED.Location = new System.Drawing.Point(76, 9);
            this.label_LED.Name = "label_LED";
            this.label_LED.Size = new System.Drawing.Size(29, 15);
            this.label_LED.TabIndex = 18;
            this.label_LED.Text = "LED";
            // 
            // label_LED_Output
            // 
            this.label_LED_Output.AutoSize = true;
            this.label_LED_Output.Location = new System.Drawing.Point(131, 26);
            this.label_LED_Output.Name = "label_LED_Output";
            this.label_LED_Output.Size = new System.Drawing.Size(43, 15);
            this.label_LED_Output.TabIndex = 17;
            this.label_LED_Output.Text = "Output";
            // 
            // pictureBox_LED_Yellow
            // 
            this.pictureBox_LED_Yellow.Image = global::ElectricPotentialSensor_SupportSoftware.Properties.Resources.OutputYellow;
            this.pictureBox_LED_Yellow.Location = new System.Drawing.Point(135, 44);
            this.pictureBox_LED_Yellow.Name = "pictureBox_LED_Yellow";
            this.pictureBox_LED_Yellow.Size = new System.Drawing.Size(30, 30);
            this.pictureBox_LED_Yellow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_LED_Yellow.TabIndex = 16;
            this.pictureBox_LED_Yellow.TabStop = false;
            // 
            // label_LED_Mode
            // 
            this.label_LED_Mode.AutoSize = true;
            this.label_LED_Mode.Location = new System.Drawing.Point(95, 26);
            this.label_LED_Mode.Name = "label_LED_Mode";
            this.label_LED_Mode.Size = new System.Drawing.Size(37, 15);
            this.label_LED_Mode.TabIndex = 15;
            this.label_LED_Mode.Text = "Mode";
            // 
            // pictureBox_LED_Blue
            // 
            this.pictureBox_LED_Blue.Image = global::ElectricPotentialSensor_SupportSoftware.Properties.Resources.OutputBlue;
            this.pictureBox_LED_Blue.Location = new System.Drawing.Point(98, 44);
            this.pictureBox_LED_Blue.Name = "pictureBox_LED_Blue";
            this.pictureBox_LED_Blue.Size = new System.Drawing.Size(30, 30);
            this.pictureBox_LED_Blue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_LED_Blue.TabIndex = 14;
            this.pictureBox_LED_Blue.TabStop = false;
            // 
            // pictureBox_LED_Green
            // 
            this.pictureBox_LED_Green.Image = global::ElectricPotentialSensor_SupportSoftware.Properties.Resources.OutputGreen;
            this.pictureBox_LED_Green.Location = new System.Drawing.Point(56, 44);
            this.pictureBox_LED_Green.Name = "pictureBox_LED_Green";
            this.pictureBox_LED_Green.Size = new System.Drawing.Size(30, 30);
            this.pictureBox_LED_Green.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_LED_Green.TabIndex = 12;
            this.pictureBox_LED_Green.TabStop = false;
            // 
            // pictureBox_LED_Red
            // 
            this.pictureBox_LED_Red.Image = global::ElectricPotentialSensor_SupportSoftware.Properties.Resources.OutputRed;
            this.pictureBox_LED_Red.Location = new System.Drawing.Point(16, 44);
            this.pictureBox_LED_Red.Name = "pictureBox_LED_Red";
            this.pictureBox_LED_Red.Size = new System.Drawing.Size(30, 30);
            this.pictureBox_LED_Red.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_LED_Red.TabIndex = 10;
            this.pictureBox_LED_Red.TabStop = false;
            // 
            // label_LED_Aralm
            // 
            this.label_LED_Aralm.AutoSize = true;
            this.label_LED_Aralm.Location = new System.Drawing.Point(13, 26);
            this.label_LED_Aralm.Name = "label_LED_Aralm";
            this.label_LED_Aralm.Size = new System.Drawing.Size(39, 15);
            this.label_LED_Aralm.TabIndex = 0;
            this.label_LED_Aralm.Text = "Alarm";
            // 
            // button_ZeroCalibration
            // 
            this.button_ZeroCalibration.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.button_ZeroCalibration.Location = new System.Drawing.Point(571, 88);
            this.button_ZeroCalibration.Name = "button_ZeroCalibration";
            this.button_ZeroCalibration.Size = new System.Drawing.Size(140, 23);
            this.button_ZeroCalibration.TabIndex = 15;
            this.button_ZeroCalibration.Text = "Zero calibration";
            this.button_ZeroCalibration.UseVisualStyleBackColor = true;
            this.button_ZeroCalibration.Click += new System.EventHandler(this.button_ZeroCalibration_Click);
            // 
            // chart_PotentialValue
            // 
            this.chart_PotentialValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.AxisX.Interval = 10D;
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisX.Maximum = 100D;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisY.Interval = 5D;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.Maximum = 20D;
            chartArea1.AxisY.Minimum = -20D;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 80F;
            chartArea1.InnerPlotPosition.Width = 75F;
            chartArea1.InnerPlotPosition.X = 15F;
            chartArea1.InnerPlotPosition.Y = 5F;
            chartArea1.Name = "ChartArea1";
            this.chart_PotentialValue.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart_PotentialValue.Legends.Add(legend1);
            this.chart_PotentialValue.Location = new System.Drawing.Point(13, 16);
            this.chart_PotentialValue.Name = "chart_PotentialValue";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Color = System.Drawing.Color.Gray;
            series1.Legend = "Legend1";
            series1.Name = "Series_OFF";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series2.Color = System.Drawing.Color.Red;
            series2.Legend = "Legend1";
            series2.Name = "Series_CP1ON";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series3.Color = System.Drawing.Color.Red;
            series3.Legend = "Legend1";
            series3.Name = "Series_CP1ONfromOFF";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series4.Color = System.Drawing.Color.Red;
            series4.Legend = "Legend1";
            series4.Name = "Series_CP1OFFfromON";
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series5.Color = System.Drawing.Color.Red;
            series5.Legend = "Legend1";
            series5.Name = "Series_CP1Spare1";
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series6.Color = System.Drawing.Color.Red;
            series6.Legend = "Legend1";
            series6.Name = "Series_CP1Spare2";
            series7.ChartArea = "ChartArea1";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series7.Color = System.Drawing.Color.Red;
            series7.Legend = "Legend1";
            series7.Name = "Series_CP1Spare3";
            series8.ChartArea = "ChartArea1";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series8.Color = System.Drawing.Color.Red;
            series8.Legend = "Legend1";
            series8.Name = "Series_CP1Spare4";
            series9.ChartArea = "ChartArea1";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series9.Color = System.Drawing.Color.Red;
            series9.Legend = "Legend1";
            series9.Name = "Series_CP1Spare5";
            series10.ChartArea = "ChartArea1";
            series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series10.Color = System.Drawing.Color.Red;
            series10.Legend = "Legend1";
            series10.Name = "Series_CP1Spare6";
            series11.ChartArea = "ChartArea1";
            series11.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series11.Color = System.Drawing.Color.Red;
            series11.Legend = "Legend1";
            series11.Name = "Series_CP1Spare7";
            series12.ChartArea = "ChartArea1";
            series12.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series12.Color = System.Drawing.Color.Blue;
            series12.Legend = "Legend1";
            series12.Name = "Series_CP2ON";
            series13.ChartArea = "ChartArea1";
            series13.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series13.Color = System.Drawing.Color.Blue;
            series13.Legend = "Legend1";
            series13.Name = "Series_CP2ONfromOFF";
            series14.ChartArea = "ChartArea1";
            series14.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series14.Color = System.Drawing.Color.Blue;
            series14.Legend = "Legend1";
            series14.Name = "Series_CP2OFFfromON";
            series15.ChartArea = "ChartArea1";
            series15.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series15.Color = System.Drawing.Color.Blue;
            series15.Legend = "Legend1";
            series15.Name = "Series_CP2Spare1";
            series16.ChartArea = "ChartArea1";
            series16.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series16.Color = System.Drawing.Color.Blue;
            series16.Legend = "Legend1";
            series16.Name = "Series_CP2Spare2";
            series17.ChartArea = "ChartArea1";
            series17.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series17.Color = System.Drawing.Color.Blue;
            series17.Legend = "Legend1";
            series17.Name = "Series_CP2Spare3";
            series18.ChartArea = "ChartArea1";
            series18.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series18.Color = System.Drawing.Color.Blue;
            series18.Legend = "Legend1";
            series18.Name = "Series_CP2Spare4";
            series19.ChartArea = "ChartArea1";
            series19.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series19.Color = System.Drawing.Color.Blue;
            series19.Legend = "Legend1";
            series19.Name = "Series_CP2Spare5";
            series20.ChartArea = "ChartArea1";
            series20.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series20.Color = System.Drawing.Color.Blue;
            series20.Legend = "Legend1";
            series20.Name = "Series_CP2Spare6";
            series21.ChartArea = "ChartArea1";
            series21.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series21.Color = System.Drawing.Color.Blue;
            series21.Legend = "Legend1";
            series21.Name = "Series_CP2Spare7";
            this.chart_PotentialValue.Series.Add(series1);
            this.chart_PotentialValue.Series.Add(series2);
            this.chart_PotentialValue.Series.Add(series3);
            this.chart_PotentialValue.Series.Add(series4);
            this.chart_PotentialValue.Series.Add(series5);
            this.chart_PotentialValue.Series.Add(series6);
            this.chart_PotentialValue.Series.Add(series7);
            this.chart_PotentialValue.Series.Add(series8);
            this.chart_PotentialValue.Series.Add(series9);
            this.chart_PotentialValue.Series.Add(series10);
            this.chart_PotentialValue.Series.Add(series11);
            this.chart_PotentialValue.Series.Add(series12);
            this.chart_PotentialValue.Series.Add(series13);
            this.chart_PotentialValue.Series.Add(series14);
            this.chart_PotentialValue.Series.Add(series15);
            this.chart_PotentialValue.Series.Add(series16);
            this.chart_PotentialValue.Series.Add(series17);
            this.chart_PotentialValue.Series.Add(series18);
            this.chart_PotentialValue.Series.Add(series19);
            this.chart_PotentialValue.Series.Add(series20);
            this.chart_PotentialValue.Series.Add(series21);
            this.chart_PotentialValue.Size = new System.Drawing.Size(446, 229);
            this.chart_PotentialValue.TabIndex = 14;
            this.chart_PotentialValue.TabStop = false;
            this.chart_PotentialValue.Text = "chart1";
            // 
            // groupBox_Output
            // 
            this.groupBox_Output.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.groupBox_Output.Controls.Add(this.pictureBox_Output_CP2);
            this.groupBox_Output.Controls.Add(this.pictureBox_Output_CP1);
            this.groupBox_Output.Controls.Add(this.label_Output);
            this.groupBox_Output.Controls.Add(this.label_OutputCP2);
            this.groupBox_Output.Controls.Add(this.label_OutputCP1);
            this.groupBox_Output.Location = new System.Drawing.Point(519, 117);
            this.groupBox_Output.Name = "groupBox_Output";
            this.groupBox_Output.Size = new System.Drawing.Size(222, 124);
            this.groupBox_Output.TabIndex = 13;
            this.groupBox_Output.TabStop = false;
            // 
            // pictureBox_Output_CP2
            // 
            this.pictureBox_Output_CP2.Image = global::ElectricPotentialSensor_SupportSoftware.Properties.Resources.OutputOff;
            this.pictureBox_Output_CP2.Location = new System.Drawing.Point(129, 55);
            this.pictureBox_Output_CP2.Name = "pictureBox_Output_CP2";
            this.pictureBox_Output_CP2.Size = new System.Drawing.Size(50, 50);
            this.pictureBox_Output_CP2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Output_CP2.TabIndex = 10;
            this.pictureBox_Output_CP2.TabStop = false;
            // 
            // pictureBox_Output_CP1
            // 
            this.pictureBox_Output_CP1.Image = global::ElectricPotentialSensor_SupportSoftware.Properties.Resources.OutputOff;
            this.pictureBox_Output_CP1.Location = new System.Drawing.Point(29, 55);
            this.pictureBox_Output_CP1.Name = "pictureBox_Output_CP1";
            this.pictureBox_Output_CP1.Size = new System.Drawing.Size(50, 50);
            this.pictureBox_Output_CP1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Output_CP1.TabIndex = 9;
            this.pictureBox_Output_CP1.TabStop = false;
            // 
            // label_Output
            // 
            this.label_Output.AutoSize = true;
            this.label_Output.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.label_Output.Location = new System.Drawing.Point(24, 9);
            this.label_Output.Name = "label_Output";
            this.label_Output.Size = new System.Drawing.Size(168, 22);
            this.label_Output.TabIndex = 2;
            this.label_Output.Text = "Judgment output";
            // 
            // label_OutputCP2
            // 
            this.label_OutputCP2.AutoSize = true;
            this.label_OutputCP2.Font = new System.Drawing.Font("Arial", 15F);
            this.label_OutputCP2.Location = new System.Drawing.Point(129, 35);
            this.label_OutputCP2.Name = "label_OutputCP2";
            this.label_OutputCP2.Size = new System.Drawing.Size(48, 23);
            this.label_OutputCP2.TabIndex = 5;
            this.label_OutputCP2.Text = "CP2";
            // 
            // label_OutputCP1
            // 
            this.label_OutputCP1.AutoSize = true;
            this.label_OutputCP1.Font = new System.Drawing.Font("Arial", 15F);
            this.label_OutputCP1.Location = new System.Drawing.Point(31, 35);
            this.label_OutputCP1.Name = "label_OutputCP1";
            this.label_OutputCP1.Size = new System.Drawing.Size(48, 23);
            this.label_OutputCP1.TabIndex = 4;
            this.label_OutputCP1.Text = "CP1";
            // 
            // label_ValueMonitor2
            // 
            this.label_ValueMonitor2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_ValueMonitor2.AutoSize = true;
            this.label_ValueMonitor2.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.label_ValueMonitor2.Location = new System.Drawing.Point(645, 44);
            this.label_ValueMonitor2.Name = "label_ValueMonitor2";
            this.label_ValueMonitor2.Size = new System.Drawing.Size(53, 26);
            this.label_ValueMonitor2.TabIndex = 12;
            this.label_ValueMonitor2.Text = "[kV]";
            // 
            // label_Chart1
            // 
            this.label_Chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Chart1.AutoSize = true;
            this.label_Chart1.Font = new System.Drawing.Font("Arial", 9F);
            this.label_Chart1.ForeColor = System.Drawing.Color.Fuchsia;
            this.label_Chart1.Location = new System.Drawing.Point(15, 256);
            this.label_Chart1.Name = "label_Chart1";
            this.label_Chart1.Size = new System.Drawing.Size(0, 15);
            this.label_Chart1.TabIndex = 18;
            // 
            // label_Chart2
            // 
            this.label_Chart2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Chart2.AutoSize = true;
            this.label_Chart2.Font = new System.Drawing.Font("Arial", 9F);
            this.label_Chart2.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label_Chart2.Location = new System.Drawing.Point(15, 273);
            this.label_Chart2.Name = "label_Chart2";
            this.label_Chart2.Size = new System.Drawing.Size(0, 15);
            this.label_Chart2.TabIndex = 19;
            // 
            // label_Chart3
            // 
            this.label_Chart3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Chart3.AutoSize = true;
            this.label_Chart3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label_Chart3.ForeColor = System.Drawing.Color.Red;
            this.label_Chart3.Location = new System.Drawing.Point(175, 256);
            this.label_Chart3.Name = "label_Chart3";
            this.label_Chart3.Size = new System.Drawing.Size(0, 15);
            this.label_Chart3.TabIndex = 20;
            // 
            // label_Chart4
            // 
            this.label_Chart4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Chart4.AutoSize = true;
            this.label_Chart4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label_Chart4.ForeColor = System.Drawing.Color.Blue;
            this.label_Chart4.Location = new System.Drawing.Point(175, 273);
            this.label_Chart4.Name = "label_Chart4";
            this.label_Chart4.Size = new System.Drawing.Size(0, 15);
            this.label_Chart4.TabIndex = 21;
            // 
            // pictureBox_Line
            // 
            this.pictureBox_Line.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pictureBox_Line.Image = global::ElectricPotentialSensor_SupportSoftware.Properties.Resources.Line;
            this.pictureBox_Line.Location = new System.Drawing.Point(10, 340);
            this.pictureBox_Line.Name = "pictureBox_Line";
            this.pictureBox_Line.Size = new System.Drawing.Size(750, 10);
            this.pictureBox_Line.TabIndex = 22;
            this.pictureBox_Line.TabStop = false;
            // 
            // groupBox_Monitor
            // 
            this.groupBox_Monitor.Controls.Add(this.label_SensorError1);
            this.groupBox_Monitor.Controls.Add(this.button_Port);
            this.groupBox_Monitor.Controls.Add(this.label_ValueMonitor1);
            this.groupBox_Monitor.Controls.Add(this.chart_PotentialValue);
            this.groupBox_Monitor.Controls.Add(this.label_Chart4);
            this.groupBox_Monitor.Controls.Add(this.label_ValueMonitor2);
            this.groupBox_Monitor.Controls.Add(this.label_Chart3);
            this.groupBox_Monitor.Controls.Add(this.groupBox_Output);
            this.groupBox_Monitor.Controls.Add(this.label_Chart2);
            this.groupBox_Monitor.Controls.Add(this.button_ZeroCalibration);
            this.groupBox_Monitor.Controls.Add(this.label_Chart1);
            this.groupBox_Monitor.Controls.Add(this.groupBox_LEDAndOutput);
            this.groupBox_Monitor.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox_Monitor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_Monitor.Location = new System.Drawing.Point(5, 0);
            this.groupBox_Monitor.Name = "groupBox_Monitor";
            this.groupBox_Monitor.Size = new System.Drawing.Size(765, 328);
            this.groupBox_Monitor.TabIndex = 23;
            this.groupBox_Monitor.TabStop = false;
            // 
            // label_SensorError1
            // 
            this.label_SensorError1.AutoSize = true;
            this.label_SensorError1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_SensorError1.ForeColor = System.Drawing.Color.Red;
            this.label_SensorError1.Location = new System.Drawing.Point(61, 88);
            this.label_SensorError1.Name = "label_SensorError1";
            this.label_SensorError1.Size = new System.Drawing.Size(156, 16);
            this.label_SensorError1.TabIndex = 25;
            this.label_SensorError1.Text = "Sensor error exists";
            this.label_SensorError1.Visible = false;
            // 
            // button_Port
            // 
            this.button_Port.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Port.Enabled = false;
            this.button_Port.Location = new System.Drawing.Point(9, 292);
            this.button_Port.Name = "button_Port";
            this.button_Port.Size = new System.Drawing.Size(145, 23);
            this.button_Port.TabIndex = 24;
            this.button_Port.Text = "COM port close";
            this.button_Port.UseVisualStyleBackColor = true;
            this.button_Port.Click += new System.EventHandler(this.button_Port_Click);
            // 
            // label_ValueMonitor1
            // 
            this.label_ValueMonitor1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_ValueMonitor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ValueMonitor1.Font = new System.Drawing.Font("Arial", 25F, System.Drawing.FontStyle.Bold);
            this.label_ValueMonitor1.Location = new System.Drawing.Point(493, 29);
            this.label_ValueMonitor1.Name = "label_ValueMonitor1";
            this.label_ValueMonitor1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_ValueMonitor1.Size = new System.Drawing.Size(146, 41);
            this.label_ValueMonitor1.TabIndex = 22;
            this.label_ValueMonitor1.Text = "+0.000";
            // 
            // label_SensorType
            // 
            this.label_SensorType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_SensorType.AutoSize = true;
            this.label_SensorType.Font = new System.Drawing.Font("Arial", 9F);
            this.label_SensorType.Location = new System.Drawing.Point(6, 18);
            this.label_SensorType.Name = "label_SensorType";
            this.label_SensorType.Size = new System.Drawing.Size(129, 15);
            this.label_SensorType.TabIndex = 23;
            this.label_SensorType.Text = "Sensor model type：――";
            // 
            // groupBox_SensorInformation
            // 
            this.groupBox_SensorInformation.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.groupBox_SensorInformation.Controls.Add(this.label_SensorType);
            this.groupBox_SensorInformation.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox_SensorInformation.Location = new System.Drawing.Point(5, 441);
            this.groupBox_SensorInformation.Name = "groupBox_SensorInformation";
            this.groupBox_SensorInformation.Size = new System.Drawing.Size(762, 37);
            this.groupBox_SensorInformation.TabIndex = 25;
            this.groupBox_SensorInformation.TabStop = false;
            this.groupBox_SensorInformation.Text = "Sensor information";
            // 
            // Tab_Monitor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox_SensorInformation);
            this.Controls.Add(this.groupBox_Monitor);
            this.Controls.Add(this.pictureBox_Line);
            this.Controls.Add(this.groupBox_SettingInformation);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Tab_Monitor";
            this.Size = new System.Drawing.Size(770, 480);
            this.VisibleChanged += new System.EventHandler(this.Tab_Monitor_VisibleChanged);
            this.groupBox_SettingInformation.ResumeLayout(false);
            this.groupBox_SettingInformation.PerformLayout();
            this.groupBox_LEDAndOutput.ResumeLayout(false);
            this.groupBox_LEDAndOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Input_ZC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LED_Yellow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LED_Blue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LED_Green)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LED_Red)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_PotentialValue)).EndInit();
            this.groupBox_Output.ResumeLayout(false);
            this.groupBox_Output.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Output_CP2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Output_CP1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line)).EndInit();
            this.groupBox_Monitor.ResumeLayout(false);
            this.groupBox_Monitor.PerformLayout();
            this.groupBox_SensorInformation.ResumeLayout(false);
            this.groupBox_SensorInformation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_SettingInformation;
        private System.Windows.Forms.Label label_Range;
        private System.Windows.Forms.Label label_Distance;
        private System.Windows.Forms.Label label_MeasurementMode;
        private System.Windows.Forms.GroupBox groupBox_LEDAndOutput;
        private System.Windows.Forms.PictureBox pictureBox_Input_ZC;
        private System.Windows.Forms.Label label_Input_ZC;
        private System.Windows.Forms.Label label_Input;
        private System.Windows.Forms.Label label_LED;
        private System.Windows.Forms.Label label_LED_Output;
        private System.Windows.Forms.PictureBox pictureBox_LED_Yellow;
        private System.Windows.Forms.Label label_LED_Mode;
        private System.Windows.Forms.PictureBox pictureBox_LED_Blue;
        private System.Windows.Forms.PictureBox pictureBox_LED_Green;
        private System.Windows.Forms.PictureBox pictureBox_LED_Red;
        private System.Windows.Forms.Label label_LED_Aralm;
        private System.Windows.Forms.Button button_ZeroCalibration;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_PotentialValue;
        private System.Windows.Forms.GroupBox groupBox_Output;
        private System.Windows.Forms.PictureBox pictureBox_Output_CP2;
        private System.Windows.Forms.PictureBox pictureBox_Output_CP1;
        private System.Windows.Forms.Label label_Output;
        private System.Windows.Forms.Label label_OutputCP2;
        private System.Windows.Forms.Label label_OutputCP1;
        private System.Windows.Forms.Label label_ValueMonitor2;
        private System.Windows.Forms.Label label_Chart1;
        private System.Windows.Forms.Label label_Chart2;
        private System.Windows.Forms.Label label_Chart3;
        private System.Windows.Forms.Label label_Chart4;
        private System.Windows.Forms.PictureBox pictureBox_Line;
        private System.Windows.Forms.GroupBox groupBox_Monitor;
        private System.Windows.Forms.Label label_ValueMonitor1;
        private System.Windows.Forms.Label label_LED_Status;
        private System.Windows.Forms.Label label_SensorType;
        private System.Windows.Forms.Button button_Port;
        private System.Windows.Forms.Label label_WorkSize;
        private System.Windows.Forms.GroupBox groupBox_SensorInformation;
        private System.Windows.Forms.Label label_CP1Mode;
        private System.Windows.Forms.Label label_CP2Mode;
        private System.Windows.Forms.Label label_SensorError1;
    }
}
