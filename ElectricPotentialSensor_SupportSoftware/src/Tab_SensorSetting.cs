/*
 * Lets the user edit four sensor settings (measurement distance, workpiece size, measurement mode
 * and output cycle), mirrors the edited numbers in value labels over the sensor picture, and shows
 * a ✓ beside each field whose value differs from g_sensor_data, the last values read from or
 * confirmed as sent to the device. The host fills the page through SensorSettingInitialization;
 * the Enter, Changed and Leave handlers then keep the value labels, help text and ✓ marks in step.
 * Send builds a SensorData from the value labels and raises SensorSettingSendEvent with per-field
 * flags. The host calls SettingSendCompletion afterwards, which makes the sent values the new
 * baseline. Read, calibration and initialization requests go out the same way through static
 * events.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ElectricPotentialSensor_SupportSoftware
{
    public partial class Tab_SensorSetting : UserControl
    {
        /// <summary>
        /// Handler signatures for the three requests this page raises; the page builds the event
        /// args and leaves the device work to subscribers.
        /// </summary>
        public delegate void CalibrationSendHandler(object sender, CalibrationSendEventArgs e);
        public delegate void ParameterReadHandler(object sender, ParameterReadEventArgs e);
        public delegate void SensorSettingSendHandler(object sender,SensorSettingSendEventArgs e);

        /// <summary>
        /// Static events: subscribers attach to the class, so every instance raises into the same
        /// handler lists.
        /// </summary>
        public static event CalibrationSendHandler CalibrationSendEvent;
        public static event ParameterReadHandler ParameterReadEvent;
        public static event SensorSettingSendHandler SensorSettingSendEvent;

        /// <summary>
        /// Used only to turn measurement mode and output cycle values into the combo box indexes
        /// that select them.
        /// </summary>
        private Data data = new Data();

        /// <summary>
        /// Help texts for fields ① to ④, in the same order as the send flags; label_Annotation
        /// shows whichever belongs to the focused field.
        /// </summary>
        private string[] g_annotation_text = new string[4];
        /// <summary>
        /// Read only by the Initialization button, which sends the default values only when this is
        /// true.
        /// </summary>
        private bool g_online_mode;
        /// <summary>
        /// Baseline of device values; every ✓ mark and every send flag is decided by comparing
        /// against it.
        /// </summary>
        private SensorData g_sensor_data = new SensorData();
        /// <summary>
        /// Values of the latest send request; they become the baseline only when
        /// SettingSendCompletion runs.
        /// </summary>
        private SensorData g_send_sensor_data = new SensorData();
        /// <summary>
        /// Set once the controls have first been filled; after that SensorSettingInitialization
        /// updates them even while hidden and GetSensorSetting reads the labels.
        /// </summary>
        private bool g_initialization_end;
        /// <summary>
        /// True when the next mouse click on a numeric box should select its whole number; Leave
        /// sets it and the click or a Tab move clears it.
        /// </summary>
        private bool g_first_focus = true;

        public Tab_SensorSetting()
        {
            // Must run first, because the lines below use controls it creates.
            InitializeComponent();

            // 注意文を設定する変数に値を入れる
            g_annotation_text[0] = "①　Set the distance from the object for measurement " + "\r" +
                                       "    to the electrostatic potential sensor.\r　　Setting not required if using ion balance mode.";
            g_annotation_text[1] = "②　Set the diameter on a diagonal line " + "\r" +
                                       "    to the object being measured.";
            g_annotation_text[2] = "③　Set the measurement mode according to " + "\r" +
                                       "    the target measurement or the amount of " + "\r" +
                                       "    charge on the object being measured.";
            g_annotation_text[3] = "④　The data (each 10 ms) measured during the output " + "\r" +
                                       "    cycle is averaged and output externally.\r　  Ion balance mode has a fixed output cycle of 100 ms.";

            // 初期値をコントロールとテキストに入れる
            label_Annotation.Text = g_annotation_text[0];

            // Setting SelectedIndex already raises the Changed handler, so the ✓ marks are worked
            // out against the default baseline here too.
            comboBox_MeasureModeType.SelectedIndex = 0;
            // Index 2 of the output cycle list is "100", matching the initial value shown in the
            // designer text.
            comboBox_OutputCycle.SelectedIndex = 2;
        }

        //=============================================
        /// <summary>
        /// オンラインモードの設定
        /// </summary>
        /// <param name="online_mode">true：オンライン、false：オフライン</param>
        public void OnlineModeSetting(bool online_mode)
        {
            g_online_mode = online_mode;
        }

        //=============================================
        /// <summary>
        /// センサ設定の初期値設定
        /// </summary>
        public void SensorSettingInitialization(SensorData sensor_data, bool is_read_setting)
        {
            // With false, the values are only shown as edits and the baseline stays; the
            // Initialization button relies on this, so each default that differs from the last
            // read value gets a ✓.
            if (is_read_setting)
            {
                g_sensor_data = sensor_data;
            }

            // While the page is hidden and never filled, only the baseline is stored;
            // VisibleChanged fills the controls from it when the page first appears.
            if (g_initialization_end || this.Visible)
            {
                // Invoke runs the block on the thread that owns the control and waits for it, so
                // this method can be called from outside the UI thread once the handle exists.
                this.Invoke(new MethodInvoker(delegate
                {
                    // Assigning Value throws if it lies outside 6–100 (work size 20–400), and
                    // raises ValueChanged only when the value actually changes, so the label is
                    // set explicitly as well.
                    numericUpDown_Distance.Value = sensor_data.distance;
                    label_DistanceValue.Text = sensor_data.distance.ToString();

                    numericUpDown_WorkSize.Value = sensor_data.work_size;
                    label_WorkSizeValue.Text = sensor_data.work_size.ToString();

                    // The index change raises SelectedIndexChanged, which updates the mode ✓
                    // through GetMeasurementMode.
                    comboBox_MeasureModeType.SelectedIndex = data.GetMeasurementModePrm(sensor_data.measurement_mode);

                    comboBox_OutputCycle.SelectedIndex = data.GetOutputCyclePrm(sensor_data.output_cycle);
                    label_OutputCycleValue.Text = sensor_data.output_cycle.ToString();

                    // Resets the help text and highlight to field ①, whatever field was focused
                    // before.
                    label_Annotation.Text = g_annotation_text[0];
                    label_Annotation_Distance1.ForeColor = Color.LightSalmon;

                    // The marks are recomputed here because handlers do not fire for values that
                    // stayed the same, yet the baseline may have changed.
                    label_Annotation_Distance2.Visible = g_sensor_data.distance == (int)numericUpDown_Distance.Value ? false : true;
                    label_Annotation_WorkSize2.Visible = g_sensor_data.work_size == (int)numericUpDown_WorkSize.Value ? false : true;
                    label_Annotation_MeasureModeType2.Visible = GetMeasurementMode() == g_sensor_data.measurement_mode ? false : true;
                    label_Annotation_OutputCycle2.Visible = int.Parse(label_OutputCycleValue.Text) == g_sensor_data.output_cycle ? false : true;

                    // Set last, inside the UI block, so a hidden page counts as filled only after
                    // its controls hold values.
                    g_initialization_end = true;
                }));
            }
        }

        //=============================================
        /// <summary>
        /// 現在のセンサ設定値を返す
        /// </summary>
        /// <returns>センサ設定値</returns>
        public SensorData GetSensorSetting()
        {
            // Before the page is first filled the labels still hold their designer texts.
            if (!g_initialization_end) return g_sensor_data;
            // The value labels hold the committed numbers; they are always written from rounded
            // whole values or from the integer list items, so int.Parse succeeds on them.
            return new SensorData(int.Parse(label_DistanceValue.Text),
                                  int.Parse(label_WorkSizeValue.Text),
                                  this.GetMeasurementMode(),
                                  int.Parse(label_OutputCycleValue.Text));
        }

        //=============================================
        /// <summary>
        /// 送信完了
        /// </summary>
        public void SettingSendCompletion()
        {
            // The sent values become the baseline; the host should call this only once the device
            // has accepted them, since every mark is then cleared.
            g_sensor_data = this.g_send_sensor_data;
            this.Invoke(new MethodInvoker(delegate
            {
                label_Annotation_Distance2.Visible = label_Annotation_WorkSize2.Visible
                                                   = label_Annotation_MeasureModeType2.Visible
                                                   = label_Annotation_OutputCycle2.Visible
                                                   = false;
            }));
        }

        //=============================================
        /// <summary>
        /// クリックしたときにテキストを全選択→フォーカスが外れたら解除
        /// </summary>
        private void numericUpDown_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the first click after focus selects the number, e.g. value 300 selects 3
            // characters; later clicks place the caret normally.
            if (g_first_focus)
            {
                NumericUpDown num = (NumericUpDown)sender;
                num.Select(0, num.Value.ToString().Length);
                g_first_focus = false;
            }
        }

        //=============================================
        /// <summary>
        /// コントロールが選択されている時
        /// </summary>
        private void SensorSettingControl_Enter(object sender, EventArgs e)
        {
            // Highlights the focused field's value label and number and switches the help text;
            // field ① is greyed here when another control gains focus, while the other numbers are
            // greyed in Leave.
            if (sender == numericUpDown_Distance)
            {
                label_DistanceValue.BackColor = Color.LightSalmon;
                label_Annotation_Distance1.ForeColor = Color.LightSalmon;

                label_Annotation.Text = g_annotation_text[0];
                // Selecting the digits lets typed input replace the whole value.
                numericUpDown_Distance.Select(0, numericUpDown_Distance.Value.ToString().Length);
            }
            else
            {
                label_Annotation_Distance1.ForeColor = Color.Gray;
            }

            if (sender == numericUpDown_WorkSize)
            {
                label_WorkSizeValue.BackColor = Color.LightSalmon;
                label_Annotation_WorkSize1.ForeColor = Color.LightSalmon;
                label_Annotation.Text = g_annotation_text[1];
                numericUpDown_WorkSize.Select(0, numericUpDown_WorkSize.Value.ToString().Length);
            }

            // The mode has no value label on the picture, so only its number and help text change.
            if (sender == comboBox_MeasureModeType)
            {
                label_Annotation_MeasureModeType1.ForeColor = Color.LightSalmon;
                label_Annotation.Text = g_annotation_text[2];
            }

            if (sender == comboBox_OutputCycle)
            {
                label_OutputCycleValue.BackColor = Color.LightSalmon;
                label_Annotation_OutputCycle1.ForeColor = Color.LightSalmon;
                label_Annotation.Text = g_annotation_text[3];
            }
        }
        
        //=============================================
        /// <summary>
        /// 文字入力、選択時
        /// </summary>
        private void SensorSettingControl_Changed(object sender, EventArgs e)
        {
            if (sender == numericUpDown_Distance)
            {
                // Rounds typed decimals to whole numbers, e.g. 12.5 becomes 13; assigning the
                // rounded value raises ValueChanged once more, but that pass finds a whole number
                // and stops.
                numericUpDown_Distance.Value = Math.Round(numericUpDown_Distance.Value, MidpointRounding.AwayFromZero);
                label_DistanceValue.Text = Convert.ToString(numericUpDown_Distance.Value);

                // The ✓ shows whenever the edited value differs from the baseline, and hides again
                // when the user returns to it.
                label_Annotation_Distance2.Visible = g_sensor_data.distance == (int)numericUpDown_Distance.Value
                                                     ? false : true;
            }

            if (sender == numericUpDown_WorkSize)
            {
                numericUpDown_WorkSize.Value = Math.Round(numericUpDown_WorkSize.Value, MidpointRounding.AwayFromZero);
                label_WorkSizeValue.Text = Convert.ToString(numericUpDown_WorkSize.Value);

                label_Annotation_WorkSize2.Visible = g_sensor_data.work_size == (int)numericUpDown_WorkSize.Value
                                                     ? false : true;
            }

            if (sender == comboBox_MeasureModeType)
            {
                label_Annotation_MeasureModeType2.Visible = GetMeasurementMode() == g_sensor_data.measurement_mode
                                                            ? false : true;
            }

            if (sender == comboBox_OutputCycle)
            {
                // This handler is wired to TextChanged for the output cycle box, so the combo text
                // is copied straight into the value label.
                label_OutputCycleValue.Text = comboBox_OutputCycle.Text;

                label_Annotation_OutputCycle2.Visible = int.Parse(label_OutputCycleValue.Text) == g_sensor_data.output_cycle
                                                        ? false : true;
            }
        }

        //=============================================
        /// <summary>
        /// 選択が外されたとき
        /// </summary>
        private void SensorSettingControl_Leave(object sender, EventArgs e)
        {
            // Reset on every Leave so the next click after focus returns selects the whole number
            // again.
            g_first_focus = true;

            if (sender == numericUpDown_Distance)
            {
                // After the user erases the digits the box can show empty text while Value keeps
                // the old number; writing it back keeps display and value equal.
                if (numericUpDown_Distance.Text == "")
                {
                    numericUpDown_Distance.Text = numericUpDown_Distance.Value.ToString();
                }

                label_DistanceValue.BackColor = SystemColors.Window;
                label_DistanceValue.Text = Convert.ToString(numericUpDown_Distance.Value);
                label_Annotation_Distance1.ForeColor = Color.Gray;
            }

            if (sender == numericUpDown_WorkSize)
            {
                if (numericUpDown_WorkSize.Text == "")
                {
                    numericUpDown_WorkSize.Text = numericUpDown_WorkSize.Value.ToString();
                }

                label_WorkSizeValue.BackColor = SystemColors.Window;
                label_WorkSizeValue.Text = Convert.ToString(numericUpDown_WorkSize.Value);
                label_Annotation_WorkSize1.ForeColor = Color.Gray;
            }

            if (sender == comboBox_MeasureModeType)
            {
                // コンボボックスにない文字を入力した場合、コンボボックスの選択を初期状態にする
                if (comboBox_MeasureModeType.FindStringExact(comboBox_MeasureModeType.Text) == -1)
                {
                    comboBox_MeasureModeType.SelectedIndex = 0;
                }

                label_Annotation_MeasureModeType1.ForeColor = Color.Gray;
            }

            if (sender == comboBox_OutputCycle)
            {
                label_OutputCycleValue.BackColor = SystemColors.Window;

                // コンボボックスにない文字を入力した場合、コンボボックスの選択を初期状態にする
                if (comboBox_OutputCycle.FindStringExact(comboBox_OutputCycle.Text) == -1)
                {
                    // The first item of this list is "10", not the initial value of 100.
                    comboBox_OutputCycle.SelectedIndex = 0;
                }

                label_OutputCycleValue.Text = comboBox_OutputCycle.Text;
                label_Annotation_OutputCycle1.ForeColor = Color.Gray;
            }
        }

        //=============================================
        /// <summary>
        /// Tabキーフォーカス移動オーバーライド
        /// </summary>
        protected override bool ProcessTabKey(bool forward)
        {
            // Tab navigation already selects the text in Enter, so the next mouse click must not
            // select it again. The flag is cleared after the move, whose Leave sets it.
            bool result = base.ProcessTabKey(forward);
            g_first_focus = false;

            return result;
        }

        //=============================================
        /// <summary>
        /// エンターキーでフォーカスを移動させる
        /// </summary>
        private void KeyDownFocusChange(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return moves focus like Tab, so it also clears g_first_focus through ProcessTabKey.
            if (e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
        }

        //=============================================
        /// <summary>
        /// 電位モードの取得
        /// </summary>
        private MeasurementMode GetMeasurementMode()
        {
            // Maps by display text, so these strings must match the designer items exactly; any
            // other text, including empty, gives Normal.
            if (comboBox_MeasureModeType.Text == "Standard mode")
            {
                return MeasurementMode.Normal;
            }
            if (comboBox_MeasureModeType.Text == "High voltage mode")
            {
                return MeasurementMode.HighVoltage;
            }
            if (comboBox_MeasureModeType.Text == "Ion balance mode")
            {
                return MeasurementMode.IonBalance;
            }
            return MeasurementMode.Normal;
        }
        
        #region 各ボタン処理

        //=============================================
        /// <summary>
        /// [Send set values]ボタンクリック
        /// </summary>
        private void button_Send_Click(object sender, EventArgs e)
        {
            // Built from the value labels, which Leave and Changed keep equal to the committed
            // control values.
            g_send_sensor_data = new SensorData(int.Parse(label_DistanceValue.Text),
                                                int.Parse(label_WorkSizeValue.Text),
                                                this.GetMeasurementMode(),
                                                int.Parse(label_OutputCycleValue.Text));

            // Flag order is distance, work size, measurement mode, output cycle, the same order as
            // fields ① to ④.
            bool[] send_flg = new bool[4];

            if (checkBox_AllSend.Checked)
            {
                for (int i = 0; i < send_flg.Length; i++)
                {
                    send_flg[i] = true;
                }
            }
            else
            {
                // Only fields that differ from the baseline are flagged; if nothing changed, all
                // four are false and the event is still raised.
                send_flg[0] = g_send_sensor_data.distance == g_sensor_data.distance ? false : true;
                send_flg[1] = g_send_sensor_data.work_size == g_sensor_data.work_size ? false : true;
                send_flg[2] = g_send_sensor_data.measurement_mode == g_sensor_data.measurement_mode ? false : true;
                send_flg[3] = g_send_sensor_data.output_cycle == g_sensor_data.output_cycle ? false : true;
            }

            // The baseline is not updated here; it changes only when SettingSendCompletion is
            // called.
            SensorSettingSendEvent(this, new SensorSettingSendEventArgs(g_send_sensor_data, send_flg));
        }

        //=============================================
        /// <summary>
        /// [Zero calibration]ボタンクリック
        /// </summary>
        private void button_Calibration_Click(object sender, EventArgs e)
        {
            //ゼロ校正値送信
            CalibrationSendEvent(this, new CalibrationSendEventArgs());
        }

        //=============================================
        /// <summary>
        /// [Initialization]ボタンクリック
        /// </summary>
        private void button_Initialization_Click(object sender, EventArgs e)
        {
            // Nothing changes unless the user confirms with OK.
            if (MessageBox.Show("Do you want to initialize the set values?", "Check",
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                //初期値設定
                this.SensorSettingInitialization(new SensorData(), false);

                //オンラインモード(初期値送信)
                if (g_online_mode)
                {
                    // All four fields are flagged and a fresh default SensorData is sent, the same
                    // defaults just shown in the controls.
                    bool[] send_flg = new bool[] { true, true, true, true };
                    g_send_sensor_data = new SensorData();
                    SensorSettingSendEvent(this, new SensorSettingSendEventArgs(g_send_sensor_data, send_flg));
                }
            }
        }

        //=============================================
        /// <summary>
        /// [Receive set values]ボタンクリック
        /// </summary>
        private void button_Read_Click(object sender, EventArgs e)
        {
            //パラメータ取得
            ParameterReadEvent(this, new ParameterReadEventArgs());
        }

        #endregion

        //=============================================
        /// <summary>
        /// 可視/不可視
        /// </summary>
        private void Tab_SensorSetting_VisibleChanged(object sender, EventArgs e)
        {
            // On first display, fills the controls from the baseline stored by an earlier hidden
            // call, or from the default SensorData.
            if (!g_initialization_end && this.Visible == true)
            {
                // Passing true stores the same object again as the baseline, so no ✓ marks appear
                // after this first fill.
                SensorSettingInitialization(g_sensor_data, true);
            }
        }
    }
}
