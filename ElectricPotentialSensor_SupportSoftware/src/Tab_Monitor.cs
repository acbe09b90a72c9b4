/*
 * Drives the monitor tab: it shows the latest sensor reading as text, plots the last 100 samples
 * and, for switch-output sensors, draws coloured CP1/CP2 judgment segments over that trace using a
 * per-channel state machine. Other code feeds it through GraphInitialization (thresholds, mode,
 * range), DataRegister (each new reading), DOandDIUpdate (seven on/off indicators) and the online,
 * sensor-type, error and port-button setters. It answers through two static events, one for zero
 * calibration and one for COM port open/close. DataRegister passes each value to MonitorUpdate,
 * which calls DataPointAdd once per channel; DataPointAdd reads and updates g_pre_state and
 * g_pre_value, so each sample is judged against the one before. Most setters return early until
 * the tab has been shown once, and the first VisibleChanged replays the stored settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ElectricPotentialSensor_SupportSoftware
{
    /// <summary>
    /// 監視タブon form1クラス
    /// </summary>
    public partial class Tab_Monitor : UserControl
    {

        #region 定数
        /// <summary>監視モニターGroupboxの横幅最大値</summary>
        private const int MONITOR_GROUP_WIDTH_MAX = 750;

        /// <summary>監視モニターGroupboxの高さ最大値</summary>
        private const int MONITOR_GROUP_HEIGHT_MAX = 500;

        /// <summary>DO出力数</summary>
        private const int DO_NUM = 6;

        /// <summary>DI出力数</summary>
        private const int DI_NUM = 1;

        /// <summary>回路図系列数</summary>
        private const int GRAPH_SERIES_NUM = 21;

        /// <summary>回路図系列としてカウントする最大データ数</summary>
        private const int MAX_DATA = 100;
        #endregion

        #region 変数

        /// <summary>
        /// 計測モード(Standard/HighVoltage/IonBalance)
        /// </summary>
        MeasurementMode g_measurement_mode;

        /// <summary>
        /// DO/DI(Input11の状態を反映させる
        /// </summary>
        private PictureBox[] g_monitor_box;

        /// <summary>
        /// Sensorの出力を反映させるための画像
        /// </summary>
        private Image[] g_on_picture;


        /// <summary>監視モニタータブの回路図の表示状態</summary>
        private bool g_switch_output_type;

        /// <summary>オンライン/オフラインモードを切り替えるフラグ</summary>
        private bool g_online_mode;

        /// <summary>モニタータブの初期化ができているか</summary>
        private bool g_initialization_end;

        /// <summary>監視タブの初期サイズ</summary>
        private const int TAB_WIDTH_INITIAL = 670;
        /// <summary>
        /// Tab width and height at or above which GroupBoxMonitorResize grows the monitor group one
        /// pixel per extra tab pixel; below them the group snaps back to its initial size.
        /// </summary>
        private const int TAB_HEIGHT_INITIAL = 400;

        /// <summary>監視GroupBoxの初期サイズ</summary>
        private const int MONITOR_GROUP_WIDTH_INITIAL = 650;
        /// <summary>
        /// Monitor group height used while the tab is shorter than TAB_HEIGHT_INITIAL, and the base
        /// to which any extra tab height is added.
        /// </summary>
        private const int MONITOR_GROUP_HEIGHT_INITIAL = 260;
        /// <summary>
        /// Left offset of the monitor group; GroupBoxMonitorResize adds half of any width beyond
        /// MONITOR_GROUP_WIDTH_MAX to it, which keeps the capped group centred.
        /// </summary>
        private const int MONITOR_GROUP_LOCATION_X_INITIAL = 11;
        /// <summary>
        /// Top offset of the monitor group, shifted by half of any height beyond
        /// MONITOR_GROUP_HEIGHT_MAX in the same way.
        /// </summary>
        private const int MONITOR_GROUP_LOCATION_Y_INITIAL = 3;

        /// <summary>
        /// Per-channel judgment settings indexed by CPList. The constructor fills both slots, and
        /// GraphInitialization replaces them with the caller's data. DataPointAdd, the label method
        /// and the line method read mode, threshold and hysteresis from here.
        /// </summary>
        private OutputData[] g_output_data = new OutputData[(int)CPList.CPNUM];

        /// <summary>
        /// Last sensor data given to GraphInitialization. It is kept so that VisibleChanged and the
        /// offline path can run initialization again with the same values.
        /// </summary>
        private SensorData g_sensor_data = new SensorData();

        /// <summary>
        /// Button captions: index 0 is shown while the port is open and offers to close it, index 1
        /// while it is closed. button_Port_Click compares the caption with index 0 to pick its
        /// request, so the caption also serves as the port state.
        /// </summary>
        private string[] g_port_button_str = new string[] { "COM port close", "COM port open" };


        /// <summary>直前の値</summary>
        private double g_pre_value;

        #region グラフ用
        /// <summary>
        /// Per-channel judgment state after the previous sample. DataPointAdd reads it to tell
        /// whether the output was on (ON, ONfromOFF, both ONfromOFFfromON states) or off (OFF,
        /// OFFfromON, OFFfromONfromOFF), and writes the new state on each call. GraphInitialization
        /// resets both entries to OFF.
        /// </summary>
        private GraphLineState[] g_pre_state = new GraphLineState[(int)CPList.CPNUM];

        /// <summary>回路図IDに対応する空のポイント</summary>
        private DataPoint g_empty_point;

        /// <summary>回路図系列数（High/Low）</summary>
        private const int GRAPH_SERIES_HIGH_LOW_NUM = 3;

        /// <summary>回路図系列数（Inside）</summary>
        private const int GRAPH_SERIES_INSIDE_NUM = 10;

        /// <summary>回路図系列数（Outside）</summary>
        private const int GRAPH_SERIES_OUTSIDE_NUM = 10;

        /// <summary>回路図系列名（High/Low）</summary>
        private string[,] g_high_low_series = new string[,]
        {
            {"Series_CP1ON","Series_CP1ONfromOFF","Series_CP1OFFfromON"},
            {"Series_CP2ON","Series_CP2ONfromOFF","Series_CP2OFFfromON"}
        };

        /// <summary>回路図系列名（Inside）</summary>
        private string[,] g_inside_series = new string[,]
        {
            {"Series_CP1ON","Series_CP1ONfromOFF","Series_CP1OFFfromON","Series_CP1Spare1",
             "Series_CP1Spare2","Series_CP1Spare3","Series_CP1Spare4","Series_CP1Spare5",
             "Series_CP1Spare6","Series_CP1Spare7",},

            {"Series_CP2ON","Series_CP2ONfromOFF","Series_CP2OFFfromON","Series_CP2Spare1",
             "Series_CP2Spare2","Series_CP2Spare3","Series_CP2Spare4","Series_CP2Spare5",
             "Series_CP2Spare6","Series_CP2Spare7"}
        };

        /// <summary>回路図系列名（Outside）</summary>
        private string[,] g_outside_series = new string[,]
        {
            {"Series_CP1ON","Series_CP1ONfromOFF","Series_CP1OFFfromON","Series_CP1Spare1",
             "Series_CP1Spare2","Series_CP1Spare3","Series_CP1Spare4","Series_CP1Spare5",
             "Series_CP1Spare6","Series_CP1Spare7",},

            {"Series_CP2ON","Series_CP2ONfromOFF","Series_CP2OFFfromON","Series_CP2Spare1",
             "Series_CP2Spare2","Series_CP2Spare3","Series_CP2Spare4","Series_CP2Spare5",
             "Series_CP2Spare6","Series_CP2Spare7"}
        };
        #endregion
        #endregion

        #region 列挙型
        /// <summary>
        /// 閾値ラインの状態
        /// </summary>
        private enum GraphLineState
        {
            /// <summary>
            /// ON means the output stayed on, and ONfromOFF means it has just switched on.
            /// OFFfromON means it has just switched off, and OFFfromONfromOFF means the value
            /// crossed the whole Inside window in one sample and ended off.
            /// </summary>
            ON, ONfromOFF, OFFfromON, OFFfromONfromOFF,
            /// <summary>
            /// The two ONfromOFFfromON states are set only in Outside mode, after a jump from one
            /// on side to the other within one sample: Rise from the lower side up, Fall from the
            /// upper side down. OFF means no segment was drawn.
            /// </summary>
            ONfromOFFfromON_Rise, ONfromOFFfromON_Fall, OFF
        }

        /// <summary>
        /// 回路図系列
        /// </summary>
        private enum GraphSeriesHighLow
        {
            /// <summary>
            /// Column indexes into g_high_low_series for High and Low modes, naming which of the
            /// three series receives a segment.
            /// </summary>
            ON, ONfromOFF, OFFfromON
        }

        /// <summary>
        /// 回路図系列
        /// </summary>
        private enum GraphSeriesInside
        {
            /// <summary>
            /// Column indexes into g_inside_series for Inside mode. The numbered variants give
            /// DataPointAdd alternatives, because a series can take a new segment only when its
            /// last two slots are empty (see PointEmptyCheck).
            /// </summary>
            ON, OFFfromON_Rise1, OFFfromON_Rise2, OFFfromON_Fall1, OFFfromON_Fall2,
            /// <summary>
            /// The enum names need not match the series names they index; all series of one channel
            /// share one colour, so which one is used only matters for finding a free one.
            /// </summary>
            ONfromOFF1, ONfromOFF2, ONfromOFF3, OFFfromONfromOFF_Rise, OFFfromONfromOFF_Fall
        }

        /// <summary>
        /// 回路図系列
        /// </summary>
        private enum GraphSeriesOutside
        {
            /// <summary>
            /// Column indexes into g_outside_series. ON_Upper1 and ON_Lower1 hold continuous on
            /// runs above the upper and below the lower threshold; ON_Upper2/3 and ON_Lower2/3 hold
            /// switch-off segments and the halves of side-to-side jumps.
            /// </summary>
            ON_Upper1, ONfromOFF, OFFfromON, ON_Upper2, ON_Upper3,
            /// <summary>
            /// ON_Reserve1 and ON_Reserve2 are fallbacks for when the preferred series have no free
            /// slot. In Outside mode, switch-on segments from the off state go into the OFFfromON
            /// column.
            /// </summary>
            ON_Lower1, ON_Lower2, ON_Lower3, ON_Reserve1, ON_Reserve2
        }
        #endregion

        #region イベント
        /// <summary>
        /// ゼロ点補正用イベント
        /// </summary>
        public delegate void CalibrationSendHandler(object sender, CalibrationSendEventArgs e);
        public static event CalibrationSendHandler CalibrationSendEvent;

        /// <summary>
        /// COMポートの開閉用イベント
        /// </summary>
        public delegate void PortStateChangeHandler(object sender, PortStateChangeEventArgs e);
        /// <summary>
        /// Static event raised by button_Port_Click; its argument is true to ask for the port to
        /// open and false to ask for it to close.
        /// </summary>
        public static event PortStateChangeHandler PortStateChangeEvent;
        #endregion

        /// <summary>
        /// 監視タブクラス
        /// </summary>
        public Tab_Monitor()
        {
            // Creates the designer controls first, because everything below refers to them.
            InitializeComponent();

            // Gives both channels a settings object, so the label and line methods have something
            // to read before GraphInitialization supplies the real data.
            g_output_data[(int)CPList.CP1] = new OutputData();
            g_output_data[(int)CPList.CP2] = new OutputData();

            // The order of the boxes must match g_on_picture and the order of the output_state
            // entries read in DOandDIUpdate.
            g_monitor_box = new PictureBox[] { pictureBox_Output_CP1,pictureBox_Output_CP2,pictureBox_LED_Red,
                                                                 pictureBox_LED_Green,pictureBox_LED_Blue,
                                                                 pictureBox_LED_Yellow,
                                                                 pictureBox_Input_ZC };

            // On-state image for each box in g_monitor_box, matched by index: yellow for the two
            // judgment outputs, then red, green, blue and yellow for the LEDs, and red for the
            // zero-calibration input.
            g_on_picture = new Image[] { Properties.Resources.OutputYellow,  Properties.Resources.OutputYellow,
                                                               Properties.Resources.OutputRed,   Properties.Resources.OutputGreen,
                                                               Properties.Resources.OutputBlue,  Properties.Resources.OutputYellow,
                                                               Properties.Resources.OutputRed };
            // Starts every indicator with the off image, which replaces the coloured images the
            // designer assigned.
            PictureBoxOff();

            //chartの描画設定
            //グラフ描画エリアの自動調整を解除
            chart_PotentialValue.ChartAreas[0].InnerPlotPosition.Auto = false;
            //横軸の描画を解除
            chart_PotentialValue.ChartAreas[0].InnerPlotPosition.X = 20;
            // Pins the plot to the top edge and 20 percent from the left, replacing the designer's
            // 15 and 5 percent, to leave room for the custom axis labels.
            chart_PotentialValue.ChartAreas[0].InnerPlotPosition.Y = 0;

            // Removes the designer's legend; label_Chart1 to label_Chart4 under the chart,
            // coloured like the lines, act as the key instead.
            chart_PotentialValue.Legends.Clear();

            //数値ラベルをカスタム
            int gap = (int)chart_PotentialValue.ChartAreas[0].AxisX.Interval;
            // With the designer's interval of 10 and maximum of 100, loop is 100 / 10 + 1 = 11,
            // giving one label per grid line from 0 to 100.
            int loop = (int)chart_PotentialValue.ChartAreas[0].AxisX.Maximum / gap + 1;
            for (int i = 0; i < loop; i++)
            {
                // Each label spans 5 units either side of its grid line and shows i * gap / 10 in
                // integer arithmetic, so position 30 is labelled 3 and the axis reads 0 to 10. Row
                // 0 is the tick label row.
                chart_PotentialValue.ChartAreas[0].AxisX.CustomLabels.Add(new CustomLabel(-5 + i * gap, 5 + i * gap, (i * gap / 10).ToString(), 0, LabelMarkStyle.None));
            }
            // Adds a "[kV]" caption on label row 1 of the Y axis. It spans the range the designer
            // set, -20 to 20, and keeps that span when GraphInitialization later changes the axis
            // range.
            chart_PotentialValue.ChartAreas[0].AxisY.CustomLabels.Add(new CustomLabel((int)chart_PotentialValue.ChartAreas[0].AxisY.Minimum,
                                                                                      (int)chart_PotentialValue.ChartAreas[0].AxisY.Maximum, "[kV]", 1, LabelMarkStyle.None));
            // Adds the X caption "[s]" on row 1 in the same way, spanning 0 to 100.
            chart_PotentialValue.ChartAreas[0].AxisX.CustomLabels.Add(new CustomLabel((int)chart_PotentialValue.ChartAreas[0].AxisX.Minimum,
                                                                                      (int)chart_PotentialValue.ChartAreas[0].AxisX.Maximum, "[s]", 1, LabelMarkStyle.None));

            // Both axes share one tick-label font object.
            chart_PotentialValue.ChartAreas[0].AxisY.LabelStyle.Font
                = chart_PotentialValue.ChartAreas[0].AxisX.LabelStyle.Font
                = new Font("Microsoft Sans Serif", 8);

            //センサーエラーの文字
            label_SensorError1.Text = "Sensor error exists \n Check sensor status.";
        }


        /// <summary>
        /// DO/DIボックスをOFFにする
        /// </summary>
        private void PictureBoxOff()
        {
            // Covers all seven boxes: the two outputs, the four LEDs and the input. It is used on
            // construction and when going offline.
            for (int i = 0; i < g_monitor_box.Length; i++)
            {
                g_monitor_box[i].Image = Properties.Resources.OutputOff;
            }
        }


        /// <summary>
        /// センサ出力方式を変更する(アナログ出力/スイッチ出力)
        /// ※オフラインの場合は機種不明として制御する
        /// </summary>
        /// <param name="switch_type">true:スイッチ出力</param>
        public void SensorTypeSetting(bool switch_type)
        {
            // The flag is stored before the guard, so that the first VisibleChanged can replay it
            // through this method.
            g_switch_output_type = switch_type;

            //初期化がまだなら以下の処理はスキップ（初期化はVisibleChanged()で行う）
            if (!g_initialization_end && !this.Visible) return;

            // Refreshes the key labels under the chart first, since what they show depends on the
            // output type just stored.
            GraphInformationLabelChange();

            if (switch_type)
            {
                //スイッチ出力の回路を表示
                this.Invoke((MethodInvoker)(() =>
                {
                    // Switch type: the output box is shown, and the base trace is grey so the red
                    // and blue judgment segments drawn over it stand out.
                    groupBox_Output.Visible = true;
                    chart_PotentialValue.Series["Series_OFF"].Color = Color.Gray;
                    label_SensorType.Text = "Sensor model type：Switch output type";
                    label_CP1Mode.Visible = label_CP2Mode.Visible = true;
                }));
            }
            else
            {
                //スイッチ出力の回路を非表示
                this.Invoke((MethodInvoker)(() =>
                {
                    groupBox_Output.Visible = false;
                    // Analog type: DataPointAdd draws no judgment segments, so the base trace is
                    // the only line and gets a strong colour.
                    chart_PotentialValue.Series["Series_OFF"].Color = Color.OrangeRed;
                    label_SensorType.Text = "Sensor model type：Analog output type";
                    label_CP1Mode.Visible = label_CP2Mode.Visible = false;
                }));
            }

            //オフラインモードの場合はセンサの機種不明として以下の情報を上書きする
            if (!g_online_mode)
            {
                // The offline block runs after the type-specific block and overwrites its labels.
                // Because of this, the CP mode labels stay visible with placeholders offline even
                // when the type is analog.
                this.Invoke((MethodInvoker)(() =>
                {
                    //Sensorの機種不明を表示し、回路図を非表示にする
                    label_SensorType.Text = "Sensor model type：――";
                    label_CP1Mode.Text = "CP1 judgment mode：――";
                    label_CP2Mode.Text = "CP2 judgment mode：――";
                    label_CP1Mode.Visible = label_CP2Mode.Visible = true;
                }));
            }
        }


        /// <summary>
        /// Sensorとの接続状態でオンライン/オフラインを切り替える
        /// </summary>
        /// <param name="online_mode">true:オンライン</param>
        public void OnlineModeSetting(bool online_mode)
        {
            // Stored before any guard, so GraphInformationLabelChange,
            // DrawThresholdAndHysteresisLine and GraphInitialization see the new mode the next
            // time they run.
            g_online_mode = online_mode;

            if (!online_mode)
            {
                //オフラインモードのときは初期状態としてスイッチ出力のセットアップを行う
                g_switch_output_type = true;

                //初期化がまだなら以下の処理はスキップ（初期化はVisibleChanged()で行う）
                if (!g_initialization_end && !this.Visible) return;

                // Clears all sensor details, disables the port button and resets the graph with
                // the stored data. GraphInitialization runs inside this Invoke, and its own Invoke
                // calls then run directly, because the code is already on the UI thread.
                this.Invoke((MethodInvoker)(() =>
                {
                    //情報表示を消去
                    label_Chart1.Text
                        = label_Chart2.Text
                        = label_Chart3.Text
                        = label_Chart4.Text = "";
                    // Offline is handled as switch type (g_switch_output_type was set true above),
                    // so the output box is shown with its indicators turned off.
                    groupBox_Output.Visible = true;
                    label_SensorType.Text = "Sensor model type：――";
                    label_CP1Mode.Text = "CP1 judgment mode：――";
                    label_CP2Mode.Text = "CP2 judgment mode：――";
                    label_CP1Mode.Visible = label_CP2Mode.Visible = true;

                    // The port cannot be toggled from this tab while offline;
                    // PortButtonEnableChange turns the button back on.
                    button_Port.Enabled = false;

                    //グラフ点の初期化
                    GraphInitialization(g_output_data[(int)CPList.CP1], g_output_data[(int)CPList.CP2], g_sensor_data);

                    //DO/DIをOFFにする
                    PictureBoxOff();
                }));
            }
            else
            {
                //初期化がまだなら以下の処理はスキップ（初期化はVisibleChanged()で行う）
                if (!g_initialization_end && !this.Visible) return;

                // g_online_mode is already true here, so the caption is always index 0, "COM port
                // close". Unlike the offline branch, this assignment is not wrapped in Invoke.
                button_Port.Text = g_online_mode ? g_port_button_str[0] : g_port_button_str[1] ;
            }
        }


        /// <summary>
        /// COMポート開閉ボタンのenable状態を変更する
        /// </summary>
        /// <param name="enable">true:enable状態</param>
        public void PortButtonEnableChange(bool enable)
        {
            // Marshalled onto the UI thread, so callers on other threads can use it.
            this.Invoke((MethodInvoker)(() =>
            {
                button_Port.Enabled = enable;
            }));
        }

        /// <summary>
        /// センサーエラーの表示を切り替える
        /// </summary>
        /// <param name="error">true:エラーあり</param>
        public void SensorErrorChange(bool error)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                // The error label starts hidden in the designer and is shown only while error is
                // true.
                label_SensorError1.Visible = error;
            }));
        }


        /// <summary>
        /// タブ自体のサイズを変更する(anchor.all で実装)
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void TabResize(int width, int height)
        {
            // Setting the size lets anchored controls follow the tab; GroupBoxMonitorResize then
            // sizes the monitor group, whose growth is capped.
            Width = width;
            Height = height;

            GroupBoxMonitorResize();
        }


        /// <summary>
        /// 監視タブcontrolのサイズ調整
        /// </summary>
        private void GroupBoxMonitorResize()
        {
            //タブが縮小したとき、横幅を元のサイズまで戻す
            if (Width < TAB_WIDTH_INITIAL)
            {
                // Below the initial tab width the group keeps its initial width of 650, even if
                // the tab is narrower than that.
                groupBox_Monitor.Width = MONITOR_GROUP_WIDTH_INITIAL;
                // Resets X to the initial offset, which undoes any centring shift from an earlier,
                // wider size.
                groupBox_Monitor.Location = new Point(MONITOR_GROUP_LOCATION_X_INITIAL, groupBox_Monitor.Location.Y);
            }
            else
            {
                // Extra tab width is added one for one; for example, a 700-pixel tab gives 650 +
                // 30 = 680.
                int GroupBoxWidth = MONITOR_GROUP_WIDTH_INITIAL + (Width - TAB_WIDTH_INITIAL);

                if (GroupBoxWidth < MONITOR_GROUP_WIDTH_MAX)
                {
                    groupBox_Monitor.Width = GroupBoxWidth;
                    groupBox_Monitor.Location = new Point(MONITOR_GROUP_LOCATION_X_INITIAL, groupBox_Monitor.Location.Y);
                }
                else
                {
                    groupBox_Monitor.Width = MONITOR_GROUP_WIDTH_MAX;
                    // Past the cap the width stays at 750, and half the excess moves the group
                    // right to centre it. For example, a 900-pixel tab gives 880, so X = 11 + (880
                    // - 750) / 2 = 76.
                    groupBox_Monitor.Location = new Point(MONITOR_GROUP_LOCATION_X_INITIAL + (GroupBoxWidth - MONITOR_GROUP_WIDTH_MAX) / 2, groupBox_Monitor.Location.Y);
                }
            }

            //タブが縮小したとき、縦幅を元のサイズまで戻す
            if (Height < TAB_HEIGHT_INITIAL)
            {
                // The vertical rule mirrors the horizontal one, using 400, 260 and 500 in place of
                // 670, 650 and 750.
                groupBox_Monitor.Height = MONITOR_GROUP_HEIGHT_INITIAL;
                groupBox_Monitor.Location = new Point(groupBox_Monitor.Location.X, MONITOR_GROUP_LOCATION_Y_INITIAL);
            }
            else
            {
                int GroupBoxHeight = MONITOR_GROUP_HEIGHT_INITIAL + (Height - TAB_HEIGHT_INITIAL);

                if (GroupBoxHeight < MONITOR_GROUP_HEIGHT_MAX)
                {
                    groupBox_Monitor.Height = GroupBoxHeight;
                    groupBox_Monitor.Location = new Point(groupBox_Monitor.Location.X, MONITOR_GROUP_LOCATION_Y_INITIAL);
                }
                else
                {
                    groupBox_Monitor.Height = MONITOR_GROUP_HEIGHT_MAX;
                    // For example, a 700-pixel-high tab gives 260 + 300 = 560, so the height
                    // becomes 500 and Y = 3 + 60 / 2 = 33.
                    groupBox_Monitor.Location = new Point(groupBox_Monitor.Location.X, MONITOR_GROUP_LOCATION_Y_INITIAL + (GroupBoxHeight - MONITOR_GROUP_HEIGHT_MAX) / 2);
                }
            }
        }


        /// <summary>
        /// 回路図の全点を消去する
        /// </summary>
        private void GraphPointsClear()
        {
            // Clears all 21 series by index, the base trace at index 0 and the 20 judgment series,
            // so the shared point index restarts at 0 for every series.
            this.Invoke((MethodInvoker)(() =>
            {
                for (int i = 0; i < GRAPH_SERIES_NUM; i++)
                {
                    chart_PotentialValue.Series[i].Points.Clear();
                }
            }));
        }


        /// <summary>
        /// グラフ下部に表示される情報を変更する
        /// </summary>
        private void GraphInformationLabelChange()
        {
            //初期化がまだなら以下の処理はスキップ（初期化はVisibleChanged()で行う）
            if (!g_initialization_end && !this.Visible) return;

            // Both channels follow the same rule. The key labels are blanked when the sensor is
            // analog, offline, or the channel is in OFF mode. Otherwise label_Chart1/2 name the
            // threshold line (fuchsia or royal blue) and label_Chart3/4 name the on segments (the
            // channel's red or blue).
            this.Invoke((MethodInvoker)(() =>
            {
                //CP1
                if (!g_switch_output_type
                    || !g_online_mode || g_output_data[(int)CPList.CP1].mode == OutputMode.OFF)
                {
                    label_Chart1.Text = label_Chart3.Text = "";

                    // OFF mode is written to the setting label even for analog or offline. For
                    // other modes in the blanked case, the setting label keeps whatever text it
                    // had, such as the placeholders set by SensorTypeSetting and
                    // OnlineModeSetting.
                    if (g_output_data[(int)CPList.CP1].mode == OutputMode.OFF)
                    {
                        label_CP1Mode.Text = "CP1 judgment mode：OFF mode";
                    }
                }
                else
                {
                    label_Chart1.Text = "―― ：CP1 Threshold";

                    // Each mode sets both the key text and the setting label; a mode outside these
                    // four leaves both labels unchanged.
                    if (g_output_data[(int)CPList.CP1].mode == OutputMode.High)
                    {
                        label_Chart3.Text = "―― ：CP1ON(High mode)";
                        label_CP1Mode.Text = "CP1 judgment mode：High mode";
                    }
                    else if (g_output_data[(int)CPList.CP1].mode == OutputMode.Low)
                    {
                        label_Chart3.Text = "―― ：CP1ON(Low mode)";
                        label_CP1Mode.Text = "CP1 judgment mode：Low mode";
                    }
                    else if (g_output_data[(int)CPList.CP1].mode == OutputMode.Inside)
                    {
                        label_Chart3.Text = "―― ：CP1ON(Inside mode)";
                        label_CP1Mode.Text = "CP1 judgment mode：Inside mode";
                    }
                    else if (g_output_data[(int)CPList.CP1].mode == OutputMode.Outside)
                    {
                        label_Chart3.Text = "―― ：CP1ON(Outside mode)";
                        label_CP1Mode.Text = "CP1 judgment mode：Outside mode";
                    }
                }

                //CP2
                if (!g_switch_output_type
                    || !g_online_mode || g_output_data[(int)CPList.CP2].mode == OutputMode.OFF)
                {
                    label_Chart2.Text = label_Chart4.Text = "";

                    // Same rule as CP1, applied to label_Chart2, label_Chart4 and label_CP2Mode.
                    if(g_output_data[(int)CPList.CP2].mode == OutputMode.OFF)
                    {
                        label_CP2Mode.Text = "CP2 judgment mode：OFF mode";
                    }
                }
                else
                {
                    label_Chart2.Text = "―― ：CP2 Threshold";

                    if (g_output_data[(int)CPList.CP2].mode == OutputMode.High)
                    {
                        label_Chart4.Text = "―― ：CP2ON(High mode)";
                        label_CP2Mode.Text = "CP2 judgment mode：High mode";
                    }
                    else if (g_output_data[(int)CPList.CP2].mode == OutputMode.Low)
                    {
                        label_Chart4.Text = "―― ：CP2ON(Low mode)";
                        label_CP2Mode.Text = "CP2 judgment mode：Low mode";
                    }
                    else if (g_output_data[(int)CPList.CP2].mode == OutputMode.Inside)
                    {
                        label_Chart4.Text = "―― ：CP2ON(Inside mode)";
                        label_CP2Mode.Text = "CP2 judgment mode：Inside mode";
                    }
                    else if (g_output_data[(int)CPList.CP2].mode == OutputMode.Outside)
                    {
                        label_Chart4.Text = "―― ：CP2ON(Outside mode)";
                        label_CP2Mode.Text = "CP2 judgment mode：Outside mode";
                    }
                }
            }));
        }


        /// <summary>
        /// グラフ上に閾値ラインと中立帯ラインを描画する
        /// </summary>
        private void DrawThresholdAndHysteresisLine()
        {
            // Old lines are removed in every case, so offline and analog end with no threshold
            // lines on the chart.
            this.Invoke((MethodInvoker)(() =>
            {
                chart_PotentialValue.Annotations.Clear();
            }));


            //null回避のため処理を終わる
            if (!g_online_mode) return;

            // Lines are built for all four levels of both channels, and then only the ones that
            // match each channel's mode are added.
            if (g_switch_output_type)
            {
                //閾値の描画
                HorizontalLineAnnotation ThresholdLine_CP1H
                    = new_HorizontalLineAnnotation(chart_PotentialValue.ChartAreas[0],
                                                   g_output_data[(int)CPList.CP1].threshold[(int)MODE.HIGH],
                                                   Color.Fuchsia);

                HorizontalLineAnnotation ThresholdLine_CP1L
                    = new_HorizontalLineAnnotation(chart_PotentialValue.ChartAreas[0],
                                                   g_output_data[(int)CPList.CP1].threshold[(int)MODE.LOW],
                                                   Color.Fuchsia);

                HorizontalLineAnnotation ThresholdLine_CP2H
                    = new_HorizontalLineAnnotation(chart_PotentialValue.ChartAreas[0],
                                                   g_output_data[(int)CPList.CP2].threshold[(int)MODE.HIGH],
                                                   Color.RoyalBlue);

                HorizontalLineAnnotation ThresholdLine_CP2L
                    = new_HorizontalLineAnnotation(chart_PotentialValue.ChartAreas[0],
                                                   g_output_data[(int)CPList.CP2].threshold[(int)MODE.LOW],
                                                   Color.RoyalBlue);

                //中立帯の描画
                HorizontalLineAnnotation HysteresisLine_CP1H
                    = new_HorizontalLineAnnotation(chart_PotentialValue.ChartAreas[0],
                                                   g_output_data[(int)CPList.CP1].threshold[(int)MODE.HIGH]
                                                 - g_output_data[(int)CPList.CP1].hysteresis[(int)MODE.HIGH],
                                                   Color.Fuchsia);

                // Hysteresis lines mark where an on output switches off: the high threshold minus
                // its hysteresis and the low threshold plus its hysteresis. For example, a high
                // threshold of 5.0 with hysteresis 0.5 gives a dashed line at 4.5. DataPointAdd
                // uses the same two levels as hysteresis_l and hysteresis_h.
                HorizontalLineAnnotation HysteresisLine_CP1L
                    = new_HorizontalLineAnnotation(chart_PotentialValue.ChartAreas[0],
                                                   g_output_data[(int)CPList.CP1].threshold[(int)MODE.LOW]
                                                 + g_output_data[(int)CPList.CP1].hysteresis[(int)MODE.LOW],
                                                   Color.Fuchsia);

                HorizontalLineAnnotation HysteresisLine_CP2H
                    = new_HorizontalLineAnnotation(chart_PotentialValue.ChartAreas[0],
                                                   g_output_data[(int)CPList.CP2].threshold[(int)MODE.HIGH]
                                                 - g_output_data[(int)CPList.CP2].hysteresis[(int)MODE.HIGH],
                                                   Color.RoyalBlue);

                HorizontalLineAnnotation HysteresisLine_CP2L
                    = new_HorizontalLineAnnotation(chart_PotentialValue.ChartAreas[0],
                                                   g_output_data[(int)CPList.CP2].threshold[(int)MODE.LOW]
                                                 + g_output_data[(int)CPList.CP2].hysteresis[(int)MODE.LOW],
                                                   Color.RoyalBlue);

                // Dashed so the hysteresis lines can be told apart from the solid threshold lines
                // of the same colour.
                HysteresisLine_CP1H.LineDashStyle = HysteresisLine_CP1L.LineDashStyle
                    = HysteresisLine_CP2H.LineDashStyle = HysteresisLine_CP2L.LineDashStyle
                    = ChartDashStyle.Dash;

                //CP1/CP2のモード切替に合わせて、表示する線を切り替える
                this.Invoke((MethodInvoker)(() =>
                {
                    // Cleared again inside the UI call, so the chart ends up with only this call's
                    // lines.
                    chart_PotentialValue.Annotations.Clear();

                    // High shows the upper pair, Low the lower pair, and Inside and Outside both
                    // pairs; OFF or any other mode adds nothing for that channel.
                    if (g_output_data[(int)CPList.CP1].mode == OutputMode.High)
                    {
                        chart_PotentialValue.Annotations.Add(ThresholdLine_CP1H);
                        chart_PotentialValue.Annotations.Add(HysteresisLine_CP1H);
                    }
                    else if (g_output_data[(int)CPList.CP1].mode == OutputMode.Low)
                    {
                        chart_PotentialValue.Annotations.Add(ThresholdLine_CP1L);
                        chart_PotentialValue.Annotations.Add(HysteresisLine_CP1L);
                    }
                    else if (g_output_data[(int)CPList.CP1].mode == OutputMode.Inside
                          || g_output_data[(int)CPList.CP1].mode == OutputMode.Outside)
                    {
                        chart_PotentialValue.Annotations.Add(ThresholdLine_CP1H);
                        chart_PotentialValue.Annotations.Add(ThresholdLine_CP1L);
                        chart_PotentialValue.Annotations.Add(HysteresisLine_CP1H);
                        chart_PotentialValue.Annotations.Add(HysteresisLine_CP1L);
                    }

                    if (g_output_data[(int)CPList.CP2].mode == OutputMode.High)
                    {
                        chart_PotentialValue.Annotations.Add(ThresholdLine_CP2H);
                        chart_PotentialValue.Annotations.Add(HysteresisLine_CP2H);
                    }
                    else if (g_output_data[(int)CPList.CP2].mode == OutputMode.Low)
                    {
                        chart_PotentialValue.Annotations.Add(ThresholdLine_CP2L);
                        chart_PotentialValue.Annotations.Add(HysteresisLine_CP2L);
                    }
                    else if (g_output_data[(int)CPList.CP2].mode == OutputMode.Inside
                          || g_output_data[(int)CPList.CP2].mode == OutputMode.Outside)
                    {
                        chart_PotentialValue.Annotations.Add(ThresholdLine_CP2H);
                        chart_PotentialValue.Annotations.Add(ThresholdLine_CP2L);
                        chart_PotentialValue.Annotations.Add(HysteresisLine_CP2H);
                        chart_PotentialValue.Annotations.Add(HysteresisLine_CP2L);
                    }
                }));
            }
        }


        /// <summary>
        /// グラフを初期化する
        /// </summary>
        public void GraphInitialization(OutputData cp1_data, OutputData cp2_data, SensorData sensor_data)
        {
            // Stored for DataPointAdd, the label and line methods, and any later re-initialization
            // from VisibleChanged or offline mode.
            g_output_data[(int)CPList.CP1] = cp1_data;
            g_output_data[(int)CPList.CP2] = cp2_data;
            g_sensor_data = sensor_data;

            // DataRegister reads this to choose between kilovolt and volt display.
            g_measurement_mode = sensor_data.measurement_mode;

            // Both channels restart in OFF before the guard, so the first sample after this is
            // checked for a switch-on even when the rest of the work is deferred.
            g_pre_state[(int)CPList.CP1] = g_pre_state[(int)CPList.CP2] = GraphLineState.OFF;

            //初期化がまだなら以下の処理はスキップ（初期化はVisibleChanged()で行う）
            if (!g_initialization_end && !this.Visible) return;

            // All points are cleared so the new thresholds and range apply to a fresh trace.
            GraphPointsClear();

            this.Invoke((MethodInvoker)(() =>
            {
                //ラベルの変更
                if (!g_online_mode)
                {
                    label_MeasurementMode.Text = "Measurement modes：――";
                    label_Distance.Text = "Measurement distance：――";
                    label_WorkSize.Text = "Workpiece size：――";
                    label_Range.Text = "Measured range：――";
                    // This return only leaves the lambda; the label and line refreshes below still
                    // run, and the Y axis keeps its last range.
                    return;
                }
                else
                {
                    label_Distance.Text = "Measurement distance：" + sensor_data.distance.ToString() + "[mm]";
                    label_WorkSize.Text = "Workpiece size：" + sensor_data.work_size.ToString() + "[mm]";
                }

                // The mode sets the display unit and the Y range. Standard and Ion balance display
                // volts, High voltage displays kilovolts, but the axis stays in the kilovolt value
                // passed to DataRegister, so a maximum of 1 means 1 kV.
                if (sensor_data.measurement_mode == MeasurementMode.Normal)
                {
                    label_MeasurementMode.Text = "Measurement modes：Standard mode";
                    label_ValueMonitor2.Text = "[V]";

                    // A distance of 15 mm or less selects the narrower range: ±1 kV with grid
                    // steps of 0.2, otherwise ±2 kV with steps of 0.5.
                    if (sensor_data.distance <= 15)
                    {
                        label_Range.Text = "Measured range：+/- 1.0[kV]";
                        chart_PotentialValue.ChartAreas[0].AxisY.Maximum = 1;
                        chart_PotentialValue.ChartAreas[0].AxisY.Minimum = -1;
                        chart_PotentialValue.ChartAreas[0].AxisY.Interval = 0.2;

                    }
                    else
                    {
                        label_Range.Text = "Measured range：+/- 2.0[kV]";
                        chart_PotentialValue.ChartAreas[0].AxisY.Maximum = 2;
                        chart_PotentialValue.ChartAreas[0].AxisY.Minimum = -2;
                        chart_PotentialValue.ChartAreas[0].AxisY.Interval = 0.5;
                    }
                }
                else if (sensor_data.measurement_mode == MeasurementMode.HighVoltage)
                {
                    label_MeasurementMode.Text = "Measurement modes：High voltage mode";
                    label_ValueMonitor2.Text = "[kV]";

                    // Same distance rule: ±10 kV with steps of 2 at 15 mm or less, ±20 kV with
                    // steps of 5 beyond that.
                    if (sensor_data.distance <= 15)
                    {
                        label_Range.Text = "Measured range：+/- 10.0[kV]";
                        chart_PotentialValue.ChartAreas[0].AxisY.Maximum = 10;
                        chart_PotentialValue.ChartAreas[0].AxisY.Minimum = -10;
                        chart_PotentialValue.ChartAreas[0].AxisY.Interval = 2;
                    }
                    else
                    {
                        label_Range.Text = "Measured range：+/- 20.0[kV]";
                        chart_PotentialValue.ChartAreas[0].AxisY.Maximum = 20;
                        chart_PotentialValue.ChartAreas[0].AxisY.Minimum = -20;
                        chart_PotentialValue.ChartAreas[0].AxisY.Interval = 5;
                    }
                }
                else if (sensor_data.measurement_mode == MeasurementMode.IonBalance)
                {
                    // Ion balance uses ±1 kV whatever the distance.
                    label_MeasurementMode.Text = "Measurement modes：Ion balance mode";
                    label_ValueMonitor2.Text = "[V]";
                    label_Range.Text = "Measured range：+/- 1.0[kV]";
                    chart_PotentialValue.ChartAreas[0].AxisY.Maximum = 1;
                    chart_PotentialValue.ChartAreas[0].AxisY.Minimum = -1;
                    chart_PotentialValue.ChartAreas[0].AxisY.Interval = 0.2;
                }
            }));

            // Runs after the new data is stored, so the key labels and threshold lines match it;
            // offline or analog, these calls leave the key blank and the chart without lines.
            GraphInformationLabelChange();
            DrawThresholdAndHysteresisLine();
        }


        /// <summary>
        /// 水平線を返す
        /// </summary>
        /// <param name="target"></param>
        /// <param name="y"></param>
        /// <param name="line_color"></param>
        /// <returns></returns>
        private static HorizontalLineAnnotation new_HorizontalLineAnnotation(ChartArea target, double y, Color line_color)
        {
            // IsInfinitive stretches the line across the whole plot, and binding AxisY makes Y a
            // data value, so the line sits exactly at the given voltage. ClipToChartArea keeps it
            // inside the named area.
            return new HorizontalLineAnnotation()
            {
                IsInfinitive = true,
                ClipToChartArea = target.Name,
                LineColor = line_color,
                LineWidth = 1,
                AxisY = target.AxisY,
                Y = y
            };
        }


        #region グラフ状態遷移管理
        /// <summary>
        /// Appends one sample to every series in use. It keeps point n of each padded series tied
        /// to the same sample, so segments in different series line up; DataPointAdd draws the real
        /// points and pads the rest with an empty point. DataRegister calls it inside Invoke.
        /// </summary>
        private void MonitorUpdate(double value)
        {
            // One empty placeholder per sample. It carries the value but is flagged empty so the
            // line breaks there, and DataPointAdd adds it to every series it did not draw in.
            g_empty_point = new DataPoint(0, value);
            g_empty_point.IsEmpty = true;

            //共通で持っているSeries_OFF(横軸目盛表示用)を更新
            chart_PotentialValue.Series["Series_OFF"].Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint(0, value));

            // Both channels see the same previous value, which is updated only after both have
            // run.
            for (int i = 0; i < (int)CPList.CPNUM; i++)
            {
                DataPointAdd((CPList)i, value, g_pre_value);
            }

            g_pre_value = value;

            //一定数を超えたら古い点から削除する
            if (chart_PotentialValue.Series[0].Points.Count > MAX_DATA)
            {                
                // Series_OFF at index 0 gains one point per sample. Once it passes MAX_DATA, every
                // series longer than 100 drops its oldest point, which keeps the chart at 100
                // samples and shifts all series together. For example, after sample 101 the base
                // trace has 101 points, drops one and is back to 100.
                for (int i = 0; i < GRAPH_SERIES_NUM; i++)
                {
                    // Series still at 100 points or fewer, such as ones not padded in the current
                    // mode, are left alone.
                    if (chart_PotentialValue.Series[i].Points.Count > MAX_DATA)
                    {
                        chart_PotentialValue.Series[i].Points.RemoveAt(0);
                    }
                }
            }
        }


        /// <summary>
        /// 連続して空点が追加されているかどうかを確認する
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool PointEmptyCheck(int index, string series)
        {
            // index is the reference series' length before this sample. The series counts as free
            // when slots index-1 and index-2 are both empty, so a segment written into index-1 and
            // index cannot join an earlier visible segment of the same series. With index 0 or 1
            // there are not two earlier slots, and it reports not free.
            if (index > 1 && chart_PotentialValue.Series[series].Points.Count >= index - 1)
            {
                if (chart_PotentialValue.Series[series].Points[index - 1].IsEmpty
                 && chart_PotentialValue.Series[series].Points[index - 2].IsEmpty)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// 引数から、どの領域にデータが追加されるかが決まる
        /// 追加したデータに空点が含まれる場合はEmptyPointを超えて全ての系列に追加される
        /// </summary>
        private void DataPointAdd(CPList cp, double value, double pre_value)
        {
            //回路図形式が「アナログ出力」の場合は何も追加しない
            if (!g_switch_output_type) return;

            bool falling;
            // falling is true when the output was on after the previous sample. The three off
            // states give false, so the code below looks for a switch-on; the on states give true,
            // so it looks for a switch-off.
            if (g_pre_state[(int)cp] == GraphLineState.OFFfromON
             || g_pre_state[(int)cp] == GraphLineState.OFF
             || g_pre_state[(int)cp] == GraphLineState.OFFfromONfromOFF)
            {
                falling = false;
            }
            else
            {
                falling = true;
            }

            // index is the point count before this sample, which is the slot this sample takes.
            // High and Low use the ON series as reference; Inside and Outside reassign index from
            // their own tables.
            int index = chart_PotentialValue.Series[g_high_low_series[(int)cp,
                                                    (int)GraphSeriesHighLow.ON]].Points.Count;
            // add_num and gs choose which series are padded at the end. They default to the
            // High/Low table, which OFF mode also pads.
            int add_num = GRAPH_SERIES_HIGH_LOW_NUM;
            var gs = g_high_low_series;

            // The switch-off levels: an output that is on above the high threshold turns off below
            // hysteresis_l, and one on below the low threshold turns off above hysteresis_h. For
            // example, high 5.0 with hysteresis 0.5 gives 4.5, and low -5.0 with hysteresis 0.5
            // gives -4.5.
            double hysteresis_l = g_output_data[(int)cp].threshold[(int)MODE.HIGH] - g_output_data[(int)cp].hysteresis[(int)MODE.HIGH];
            double hysteresis_h = g_output_data[(int)cp].threshold[(int)MODE.LOW] + g_output_data[(int)cp].hysteresis[(int)MODE.LOW];

            // High mode: on at or above the high threshold, off once the value drops below
            // hysteresis_l.
            if (g_output_data[(int)cp].mode == OutputMode.High)
            {
                if (falling)
                {
                    // Below the release level: the segment runs from the previous value down to
                    // hysteresis_l in OFFfromON. For example, 4.8 then 4.0 with a level of 4.5
                    // draws 4.8 to 4.5.
                    if (value < hysteresis_l)
                    {
                        // Slot index-1 holds the empty padding point from the previous sample;
                        // overwriting it with the previous value gives the segment its start. The
                        // very first sample has no such slot and is skipped.
                        if (index != 0)
                        {
                            chart_PotentialValue.Series[g_high_low_series[(int)cp,
                                                        (int)GraphSeriesHighLow.OFFfromON]].Points[index - 1]
                                = new DataPoint(0, pre_value);
                        }

                        chart_PotentialValue.Series[g_high_low_series[(int)cp,
                                                    (int)GraphSeriesHighLow.OFFfromON]].Points.Add(
                                                    new DataPoint(0, hysteresis_l));
                        g_pre_state[(int)cp] = GraphLineState.OFFfromON;
                    }
                    else
                    {
                        // Still on: the ON series continues from the previous value to this one,
                        // joining up with any segment that ended at that value.
                        if (index != 0)
                        {
                            chart_PotentialValue.Series[g_high_low_series[(int)cp,
                                                        (int)GraphSeriesHighLow.ON]].Points[index - 1]
                                = new DataPoint(0, pre_value);
                        }

                        chart_PotentialValue.Series[g_high_low_series[(int)cp,
                                                    (int)GraphSeriesHighLow.ON]].Points.Add(
                                                    new DataPoint(0, value));
                        g_pre_state[(int)cp] = GraphLineState.ON;
                    }
                }
                else//立ち上がり
                {
                    // Was off: it switches on at or above the high threshold, drawn from the
                    // threshold up to the value in ONfromOFF. For example, with a threshold of
                    // 5.0, previous 4.0 and now 6.0 draws 5.0 to 6.0.
                    if (g_output_data[(int)cp].threshold[(int)MODE.HIGH] <= value)
                    {
                        if (index != 0)
                        {
                            chart_PotentialValue.Series[g_high_low_series[(int)cp,
                                        (int)GraphSeriesHighLow.ONfromOFF]].Points[index - 1]
                                = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0, g_output_data[(int)cp].threshold[(int)MODE.HIGH]);
                        }

                        chart_PotentialValue.Series[g_high_low_series[(int)cp,
                                                    (int)GraphSeriesHighLow.ONfromOFF]].Points.Add(
                                                         new DataPoint(0, value));
                        g_pre_state[(int)cp] = GraphLineState.ONfromOFF;
                    }
                    else
                    {
                        // Below the threshold nothing is drawn; only the base trace shows the
                        // value.
                        g_pre_state[(int)cp] = GraphLineState.OFF;
                    }
                }
            }
            else if (g_output_data[(int)cp].mode == OutputMode.Low)
            {
                // Low mode mirrors High: on at or below the low threshold, off once the value
                // rises above hysteresis_h.
                if (falling)
                {
                    if (hysteresis_h < value)
                    {
                        if (index != 0)
                        {
                            chart_PotentialValue.Series[g_high_low_series[(int)cp,
                                                        (int)GraphSeriesHighLow.OFFfromON]].Points[index - 1]
                                = new DataPoint(0, pre_value);
                        }

                        chart_PotentialValue.Series[g_high_low_series[(int)cp,
                                                    (int)GraphSeriesHighLow.OFFfromON]].Points.Add(
                                                    new DataPoint(0, hysteresis_h));
                        g_pre_state[(int)cp] = GraphLineState.OFFfromON;
                    }
                    else
                    {
                        if (index != 0)
                        {
                            chart_PotentialValue.Series[g_high_low_series[(int)cp,
                                                        (int)GraphSeriesHighLow.ON]].Points[index - 1]
                                = new DataPoint(0, pre_value);
                        }

                        chart_PotentialValue.Series[g_high_low_series[(int)cp,
                                                    (int)GraphSeriesHighLow.ON]].Points.Add(
                                                    new DataPoint(0, value));
                        g_pre_state[(int)cp] = GraphLineState.ON;
                    }
                }
                else
                {
                    // The switch-on segment runs from the low threshold down to the value.
                    if (value <= g_output_data[(int)cp].threshold[(int)MODE.LOW])
                    {
                        if (index != 0)
                        {
                            chart_PotentialValue.Series[g_high_low_series[(int)cp,
                                        (int)GraphSeriesHighLow.ONfromOFF]].Points[index - 1]
                                = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0, g_output_data[(int)cp].threshold[(int)MODE.LOW]);
                        }

                        chart_PotentialValue.Series[g_high_low_series[(int)cp,
                                                    (int)GraphSeriesHighLow.ONfromOFF]].Points.Add(
                                                         new DataPoint(0, value));
                        g_pre_state[(int)cp] = GraphLineState.ONfromOFF;
                    }
                    else
                    {
                        g_pre_state[(int)cp] = GraphLineState.OFF;
                    }
                }

            }
            else if (g_output_data[(int)cp].mode == OutputMode.Inside)
            {
                // Inside mode: on while the value lies between the low and high thresholds, both
                // inclusive; hysteresis is not used. It has ten series and its own reference
                // index.
                index = chart_PotentialValue.Series[g_inside_series[(int)cp,
                                                                   (int)GraphSeriesInside.ON]].Points.Count;
                add_num = GRAPH_SERIES_INSIDE_NUM;
                gs = g_inside_series;

                if (falling)
                {
                    // Still inside the window: the ON series continues from the previous value.
                    if (g_output_data[(int)cp].threshold[(int)MODE.LOW] <= value
                     && value <= g_output_data[(int)cp].threshold[(int)MODE.HIGH])
                    {
                        if (index != 0)
                        {
                            chart_PotentialValue.Series[g_inside_series[(int)cp,
                                                        (int)GraphSeriesInside.ON]].Points[index - 1]
                                = new DataPoint(0, pre_value);
                        }

                        chart_PotentialValue.Series[g_inside_series[(int)cp,
                                                    (int)GraphSeriesInside.ON]].Points.Add(
                                                    new DataPoint(0, value));
                        g_pre_state[(int)cp] = GraphLineState.ON;
                    }
                    else if (g_output_data[(int)cp].threshold[(int)MODE.HIGH] < value)
                    {
                        // Left the window upward: draw from the previous value to the high
                        // threshold in the first free of two rise series. Two are needed because a
                        // series just drawn in has non-empty recent slots and stays busy for the
                        // next few samples.
                        string write_series = "";
                        if (PointEmptyCheck(index, g_inside_series[(int)cp,
                                                (int)GraphSeriesInside.OFFfromON_Rise1]))
                        {
                            write_series = g_inside_series[(int)cp,
                                                (int)GraphSeriesInside.OFFfromON_Rise1];
                        }
                        else if (PointEmptyCheck(index, g_inside_series[(int)cp,
                                                    (int)GraphSeriesInside.OFFfromON_Rise2]))
                        {
                            write_series = g_inside_series[(int)cp,
                                                (int)GraphSeriesInside.OFFfromON_Rise2];
                        }

                        // If neither series is free the crossing is not drawn, but the state still
                        // changes.
                        if (write_series != "" && index != 0)
                        {
                            chart_PotentialValue.Series[write_series].Points[index - 1]
                                = new DataPoint(0, pre_value);
                            chart_PotentialValue.Series[write_series].Points.Add(
                                                 new DataPoint(0, g_output_data[(int)cp].threshold[(int)MODE.HIGH]));
                        }
                        g_pre_state[(int)cp] = GraphLineState.OFFfromON;
                    }
                    else
                    {
                        // Left the window downward: the same approach with the fall series, ending
                        // the segment at the low threshold.
                        string write_series = "";
                        if (PointEmptyCheck(index, g_inside_series[(int)cp,
                                                    (int)GraphSeriesInside.OFFfromON_Fall1]))
                        {
                            write_series = g_inside_series[(int)cp,
                                                (int)GraphSeriesInside.OFFfromON_Fall1];
                        }
                        else if (PointEmptyCheck(index, g_inside_series[(int)cp,
                                                    (int)GraphSeriesInside.OFFfromON_Fall2]))
                        {
                            write_series = g_inside_series[(int)cp,
                                                (int)GraphSeriesInside.OFFfromON_Fall2];
                        }

                        if (write_series != "" && index != 0)
                        {
                            chart_PotentialValue.Series[write_series].Points[index - 1]
                                = new DataPoint(0, pre_value);
                            chart_PotentialValue.Series[write_series].Points.Add(
                                                 new DataPoint(0, g_output_data[(int)cp].threshold[(int)MODE.LOW]));
                        }
                        g_pre_state[(int)cp] = GraphLineState.OFFfromON;
                    }
                }
                else
                {
                    // Was off and has entered the window: a switch-on segment goes into the first
                    // free of three ONfromOFF series.
                    if (g_output_data[(int)cp].threshold[(int)MODE.LOW] <= value
                     && value <= g_output_data[(int)cp].threshold[(int)MODE.HIGH])
                    {
                        string write_series = "";
                        if (PointEmptyCheck(index, g_inside_series[(int)cp,
                                                    (int)GraphSeriesInside.ONfromOFF1]))
                        {
                            write_series = g_inside_series[(int)cp,
                                                (int)GraphSeriesInside.ONfromOFF1];
                        }
                        else if (PointEmptyCheck(index, g_inside_series[(int)cp,
                                                    (int)GraphSeriesInside.ONfromOFF2]))
                        {
                            write_series = g_inside_series[(int)cp,
                                                (int)GraphSeriesInside.ONfromOFF2];
                        }
                        else if (PointEmptyCheck(index, g_inside_series[(int)cp,
                            (int)GraphSeriesInside.ONfromOFF3]))
                        {
                            write_series = g_inside_series[(int)cp,
                                                (int)GraphSeriesInside.ONfromOFF3];
                        }

                        if (write_series != "" && index != 0)
                        {
                            // The start is set to the threshold that was crossed, low when coming
                            // from below and high when coming from above. For example, with
                            // thresholds -1 and 1, previous -2 and now 0 draws -1 to 0. If neither
                            // case applies, the slot keeps its empty point.
                            if (pre_value < g_output_data[(int)cp].threshold[(int)MODE.LOW])
                            {
                                chart_PotentialValue.Series[write_series].Points[index - 1]
                                    = new DataPoint(0, g_output_data[(int)cp].threshold[(int)MODE.LOW]);
                            }
                            else if (g_output_data[(int)cp].threshold[(int)MODE.HIGH] < pre_value)
                            {
                                chart_PotentialValue.Series[write_series].Points[index - 1]
                                    = new DataPoint(0, g_output_data[(int)cp].threshold[(int)MODE.HIGH]);
                            }

                            chart_PotentialValue.Series[write_series].Points.Add(
                                new DataPoint(0, value));
                        }
                        g_pre_state[(int)cp] = GraphLineState.ONfromOFF;
                    }
                    else if (pre_value < g_output_data[(int)cp].threshold[(int)MODE.LOW]
                     && g_output_data[(int)cp].threshold[(int)MODE.HIGH] < value)
                    {
                        // Jumped from below to above the window in one sample: the output was on
                        // only during the crossing. The part between the thresholds is drawn low
                        // to high in ON or the rise crossing series, and the state ends off.
                        string write_series = "";
                        if (PointEmptyCheck(index, g_inside_series[(int)cp,
                                                    (int)GraphSeriesInside.ON]))
                        {
                            write_series = g_inside_series[(int)cp,
                                                (int)GraphSeriesInside.ON];
                        }
                        else if (PointEmptyCheck(index, g_inside_series[(int)cp,
                                                    (int)GraphSeriesInside.OFFfromONfromOFF_Rise]))
                        {
                            write_series = g_inside_series[(int)cp,
                                                (int)GraphSeriesInside.OFFfromONfromOFF_Rise];
                        }

                        if (write_series != "" && index != 0)
                        {
                            chart_PotentialValue.Series[write_series].Points[index - 1]
                                = new DataPoint(0, g_output_data[(int)cp].threshold[(int)MODE.LOW]);
                            chart_PotentialValue.Series[write_series].Points.Add(
                                                 new DataPoint(0, g_output_data[(int)cp].threshold[(int)MODE.HIGH]));
                        }
                        g_pre_state[(int)cp] = GraphLineState.OFFfromONfromOFF;
                    }
                    else if (g_output_data[(int)cp].threshold[(int)MODE.HIGH] < pre_value
                     && value < g_output_data[(int)cp].threshold[(int)MODE.LOW])
                    {
                        // Jumped from above to below the window: drawn high to low in ON or the
                        // fall crossing series.
                        string write_series = "";
                        if (PointEmptyCheck(index, g_inside_series[(int)cp,
                                                    (int)GraphSeriesInside.ON]))
                        {
                            write_series = g_inside_series[(int)cp,
                                                (int)GraphSeriesInside.ON];
                        }
                        else if (PointEmptyCheck(index, g_inside_series[(int)cp,
                                                    (int)GraphSeriesInside.OFFfromONfromOFF_Fall]))
                        {
                            write_series = g_inside_series[(int)cp,
                                                (int)GraphSeriesInside.OFFfromONfromOFF_Fall];
                        }

                        if (write_series != "" && index != 0)
                        {
                            chart_PotentialValue.Series[write_series].Points[index - 1]
                                = new DataPoint(0, g_output_data[(int)cp].threshold[(int)MODE.HIGH]);
                            chart_PotentialValue.Series[write_series].Points.Add(
                                                 new DataPoint(0, g_output_data[(int)cp].threshold[(int)MODE.LOW]));
                        }
                        g_pre_state[(int)cp] = GraphLineState.OFFfromONfromOFF;
                    }
                    else
                    {
                        // Staying outside the window while off draws nothing.
                        g_pre_state[(int)cp] = GraphLineState.OFF;
                    }
                }
            }
            else if (g_output_data[(int)cp].mode == OutputMode.Outside)
            {
                // Outside mode: on at or above the high threshold or at or below the low one. An
                // upper-side on turns off below hysteresis_l and a lower-side on turns off above
                // hysteresis_h; the previous value tells which side the output was on.
                index = chart_PotentialValue.Series[g_outside_series[(int)cp,
                                                                    (int)GraphSeriesOutside.ON_Upper1]].Points.Count;
                add_num = GRAPH_SERIES_OUTSIDE_NUM;
                gs = g_outside_series;

                // On, with the previous value at or above hysteresis_l: the output is on the upper
                // side.
                if (falling && hysteresis_l <= pre_value)
                {
                    // Fell into the off band between the low threshold and hysteresis_l: the
                    // release is drawn from the previous value down to hysteresis_l, in a series
                    // chosen by how the output came to be on.
                    if (value < hysteresis_l &&  g_output_data[(int)cp].threshold[(int)MODE.LOW] < value )
                    {
                        // After a run of ON samples, ON_Upper2 is written directly with no free
                        // check; the run itself is in ON_Upper1.
                        if (g_pre_state[(int)cp] == GraphLineState.ON)
                        {
                            //一個前の値に空点を追加
                            if (index != 0)
                            {
                                chart_PotentialValue.Series[g_outside_series[(int)cp,
                                                            (int)GraphSeriesOutside.ON_Upper2]].Points[index - 1]
                                        = new DataPoint(0, pre_value);

                                chart_PotentialValue.Series[g_outside_series[(int)cp,
                                        (int)GraphSeriesOutside.ON_Upper2]].Points.Add(
                                                            new DataPoint(0, hysteresis_l));
                            }
                        }
                        else if (g_pre_state[(int)cp] == GraphLineState.ONfromOFF)
                        {
                            // Switched on in the previous sample: use ON_Upper2 or ON_Upper3,
                            // whichever is free.
                            string write_series = "";
                            if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                                    (int)GraphSeriesOutside.ON_Upper2]))
                            {
                                write_series = g_outside_series[(int)cp,
                                                                (int)GraphSeriesOutside.ON_Upper2];
                            }
                            else if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                                        (int)GraphSeriesOutside.ON_Upper3]))
                            {
                                write_series = g_outside_series[(int)cp,
                                                                (int)GraphSeriesOutside.ON_Upper3];
                            }

                            if (write_series != "" && index != 0)
                            {
                                chart_PotentialValue.Series[write_series].Points[index - 1]
                                    = new DataPoint(0, pre_value);

                                chart_PotentialValue.Series[write_series].Points.Add(
                                                             new DataPoint(0, hysteresis_l));
                            }
                        }
                        else if (g_pre_state[(int)cp] == GraphLineState.ONfromOFFfromON_Rise)
                        {
                            // Reached the upper side by a jump from the lower side: ON_Reserve1 is
                            // allowed as a third choice, since more series may be busy.
                            string write_series = "";
                            if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                                    (int)GraphSeriesOutside.ON_Upper2]))
                            {
                                write_series = g_outside_series[(int)cp,
                                                                (int)GraphSeriesOutside.ON_Upper2];
                            }
                            else if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                                        (int)GraphSeriesOutside.ON_Upper3]))
                            {
                                write_series = g_outside_series[(int)cp,
                                                                (int)GraphSeriesOutside.ON_Upper3];
                            }
                            else if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                                        (int)GraphSeriesOutside.ON_Reserve1]))
                            {
                                write_series = g_outside_series[(int)cp,
                                                                (int)GraphSeriesOutside.ON_Reserve1];
                            }

                            if (write_series != "" && index != 0)
                            {
                                chart_PotentialValue.Series[write_series].Points[index - 1]
                                    = new DataPoint(0, pre_value);

                                chart_PotentialValue.Series[write_series].Points.Add(
                                                             new DataPoint(0, hysteresis_l));
                            }
                        }

                        // Other earlier states draw nothing here but still end as OFFfromON.
                        g_pre_state[(int)cp] = GraphLineState.OFFfromON;
                    }
                    else if (value <= g_output_data[(int)cp].threshold[(int)MODE.LOW])
                    {
                        // Dropped from the upper side straight to the low threshold or below:
                        // still on, but now on the lower side. Two segments are drawn in separate
                        // free series: the release from the previous value to hysteresis_l, and
                        // the new on part from the low threshold to the value. For example, 6 to
                        // -6 with levels 4.5 and -5 draws 6 to 4.5 and -5 to -6.
                        string write_series_1 = "";
                        string write_series_2 = "";
                        
                        if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                                    (int)GraphSeriesOutside.ON_Upper2]))
                        {
                            write_series_1 = g_outside_series[(int)cp,
                                                (int)GraphSeriesOutside.ON_Upper2];
                        }
                        else if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                                    (int)GraphSeriesOutside.ON_Reserve1]))
                        {
                            write_series_1 = g_outside_series[(int)cp,
                                                (int)GraphSeriesOutside.ON_Reserve1];
                        }

                        if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                                    (int)GraphSeriesOutside.ON_Upper3]))
                        {
                            write_series_2 = g_outside_series[(int)cp,
                                                (int)GraphSeriesOutside.ON_Upper3];
                        }
                        else if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                                    (int)GraphSeriesOutside.ON_Reserve2]))
                        {
                            write_series_2 = g_outside_series[(int)cp,
                                                (int)GraphSeriesOutside.ON_Reserve2];
                        }

                        if (write_series_1 != "" && index != 0)
                        {
                            chart_PotentialValue.Series[write_series_1].Points[index - 1]
                                = new DataPoint(0, pre_value);

                            chart_PotentialValue.Series[write_series_1].Points.Add(
                                                         new DataPoint(0, hysteresis_l));
                        }

                        if (write_series_2 != "" && index != 0)
                        {
                            chart_PotentialValue.Series[write_series_2].Points[index - 1]
                                = new DataPoint(0, g_output_data[(int)cp].threshold[(int)MODE.LOW]);

                            chart_PotentialValue.Series[write_series_2].Points.Add(
                                                         new DataPoint(0, value));
                        }

                        // Recorded as a jump, so a later release on the lower side may use
                        // ON_Reserve1.
                        g_pre_state[(int)cp] = GraphLineState.ONfromOFFfromON_Fall;
                    }
                    else
                    {
                        //一個前の値に空点を追加
                        if (index != 0)
                        {
                            // Still on the upper side: ON_Upper1 continues from the previous
                            // value.
                            chart_PotentialValue.Series[g_outside_series[(int)cp,
                                                        (int)GraphSeriesOutside.ON_Upper1]].Points[index - 1]
                                    = new DataPoint(0, pre_value);
                        }
                        chart_PotentialValue.Series[g_outside_series[(int)cp,
                                                (int)GraphSeriesOutside.ON_Upper1]].Points.Add(
                                                new DataPoint(0, value));

                        g_pre_state[(int)cp] = GraphLineState.ON;
                    }
                }
                else if (falling && pre_value <= hysteresis_h)
                {
                    // Rose into the off band between hysteresis_h and the high threshold: the
                    // release is drawn from the previous value up to hysteresis_h.
                    if (hysteresis_h < value && value < g_output_data[(int)cp].threshold[(int)MODE.HIGH])
                    {
                        if (g_pre_state[(int)cp] == GraphLineState.ON)
                        {
                            //一個前の値に空点を追加
                            if (index != 0)
                            {
                                chart_PotentialValue.Series[g_outside_series[(int)cp,
                                                            (int)GraphSeriesOutside.ON_Lower2]].Points[index - 1]
                                    = new DataPoint(0, pre_value);
                                chart_PotentialValue.Series[g_outside_series[(int)cp,
                                                            (int)GraphSeriesOutside.ON_Lower2]].Points.Add(
                                                            new DataPoint(0, hysteresis_h));
                            }
                        }
                        else if (g_pre_state[(int)cp] == GraphLineState.ONfromOFF)
                        {
                            string write_series = "";

                            if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                                    (int)GraphSeriesOutside.ON_Lower2]))
                            {
                                write_series = g_outside_series[(int)cp,
                                                                (int)GraphSeriesOutside.ON_Lower2];
                            }
                            else if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                                        (int)GraphSeriesOutside.ON_Lower3]))
                            {
                                write_series = g_outside_series[(int)cp,
                                                                (int)GraphSeriesOutside.ON_Lower3];
                            }

                            if (write_series != "" && index != 0)
                            {
                                chart_PotentialValue.Series[write_series].Points[index - 1]
                                    = new DataPoint(0, pre_value);
                                chart_PotentialValue.Series[write_series].Points.Add(
                                                             new DataPoint(0, hysteresis_h));
                            }
                        }
                        else if (g_pre_state[(int)cp] == GraphLineState.ONfromOFFfromON_Fall)
                        {
                            string write_series = "";
                            if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                                    (int)GraphSeriesOutside.ON_Lower2]))
                            {
                                write_series = g_outside_series[(int)cp,
                                                                (int)GraphSeriesOutside.ON_Lower2];
                            }
                            else if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                                        (int)GraphSeriesOutside.ON_Lower3]))
                            {
                                write_series = g_outside_series[(int)cp,
                                                                (int)GraphSeriesOutside.ON_Lower3];
                            }
                            else if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                                        (int)GraphSeriesOutside.ON_Reserve1]))
                            {
                                write_series = g_outside_series[(int)cp,
                                                                (int)GraphSeriesOutside.ON_Reserve1];
                            }

                            if (write_series != "" && index != 0)
                            {
                                chart_PotentialValue.Series[write_series].Points[index - 1]
                                    = new DataPoint(0, pre_value);
                                chart_PotentialValue.Series[write_series].Points.Add(
                                                             new DataPoint(0, hysteresis_h));
                            }
                        }

                        g_pre_state[(int)cp] = GraphLineState.OFFfromON;
                    }
                    else if (g_output_data[(int)cp].threshold[(int)MODE.HIGH] <= value)
                    {
                        // Jumped from the lower side to the high threshold or above: draw the
                        // release to hysteresis_h, then a segment from the high threshold to the
                        // value.
                        string write_series_1 = "";
                        string write_series_2 = "";
                            
                        if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                                    (int)GraphSeriesOutside.ON_Lower2]))
                        {
                            write_series_1 = g_outside_series[(int)cp,
                                                (int)GraphSeriesOutside.ON_Lower2];
                        }
                        else if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                                    (int)GraphSeriesOutside.ON_Reserve1]))
                        {
                            write_series_1 = g_outside_series[(int)cp,
                                                (int)GraphSeriesOutside.ON_Reserve1];
                        }

                        if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                                    (int)GraphSeriesOutside.ON_Lower3]))
                        {
                            write_series_2 = g_outside_series[(int)cp,
                                                (int)GraphSeriesOutside.ON_Lower3];
                        }
                        else if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                                    (int)GraphSeriesOutside.ON_Reserve2]))
                        {
                            write_series_2 = g_outside_series[(int)cp,
                                                (int)GraphSeriesOutside.ON_Reserve2];
                        }

                        if (write_series_1 != "" && index != 0)
                        {
                            chart_PotentialValue.Series[write_series_1].Points[index - 1]
                                = new DataPoint(0, pre_value);
                            chart_PotentialValue.Series[write_series_1].Points.Add(
                                                         new DataPoint(0, hysteresis_h));
                        }

                        if (write_series_2 != "" && index != 0)
                        {
                            chart_PotentialValue.Series[write_series_2].Points[index - 1]
                                = new DataPoint(0, g_output_data[(int)cp].threshold[(int)MODE.HIGH]);
                            chart_PotentialValue.Series[write_series_2].Points.Add(
                                                         new DataPoint(0, value));
                        }

                        g_pre_state[(int)cp] = GraphLineState.ONfromOFFfromON_Rise;
                    }
                    else
                    {
                        //一個前の値に空点を追加
                        if (index != 0)
                        {
                            // Still on the lower side: ON_Lower1 continues from the previous
                            // value.
                            chart_PotentialValue.Series[g_outside_series[(int)cp,
                                                        (int)GraphSeriesOutside.ON_Lower1]].Points[index - 1]
                                    = new DataPoint(0, pre_value);
                        }
                        chart_PotentialValue.Series[g_outside_series[(int)cp,
                                                (int)GraphSeriesOutside.ON_Lower1]].Points.Add(
                                                new DataPoint(0, value));

                        g_pre_state[(int)cp] = GraphLineState.ON;
                    }
                }
                else if (g_output_data[(int)cp].threshold[(int)MODE.HIGH] <= value)
                {
                    // Reached when the output was off, or on with the previous value between the
                    // two release levels. At or above the high threshold it switches on, drawn
                    // from the high threshold to the value in OFFfromON, or in ON_Reserve1 if that
                    // one is busy.
                    string write_series = "";
                    if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                            (int)GraphSeriesOutside.OFFfromON]))
                    {
                        write_series = g_outside_series[(int)cp,
                                        (int)GraphSeriesOutside.OFFfromON];
                    }
                    else if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                                (int)GraphSeriesOutside.ON_Reserve1]))
                    {
                        write_series = g_outside_series[(int)cp,
                                        (int)GraphSeriesOutside.ON_Reserve1];
                    }

                    if (write_series != "" && index != 0)
                    {
                        chart_PotentialValue.Series[write_series].Points[index - 1]
                            = new DataPoint(0, g_output_data[(int)cp].threshold[(int)MODE.HIGH]);
                        chart_PotentialValue.Series[write_series].Points.Add(
                                             new DataPoint(0, value));
                    }

                    g_pre_state[(int)cp] = GraphLineState.ONfromOFF;
                }
                else if (value <= g_output_data[(int)cp].threshold[(int)MODE.LOW])
                {
                    // Switch-on on the lower side, drawn from the low threshold down to the value
                    // using the same series choice.
                    string write_series = "";
                    if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                            (int)GraphSeriesOutside.OFFfromON]))
                    {
                        write_series = g_outside_series[(int)cp,
                                        (int)GraphSeriesOutside.OFFfromON];
                    }
                    else if (PointEmptyCheck(index, g_outside_series[(int)cp,
                                                (int)GraphSeriesOutside.ON_Reserve1]))
                    {
                        write_series = g_outside_series[(int)cp,
                                        (int)GraphSeriesOutside.ON_Reserve1];
                    }

                    if (write_series != "" && index != 0)
                    {
                        chart_PotentialValue.Series[write_series].Points[index - 1]
                            = new DataPoint(0, g_output_data[(int)cp].threshold[(int)MODE.LOW]);
                        chart_PotentialValue.Series[write_series].Points.Add(
                                             new DataPoint(0, value));
                    }

                    g_pre_state[(int)cp] = GraphLineState.ONfromOFF;
                }
                else
                {
                    // Inside the window while off: nothing is drawn.
                    g_pre_state[(int)cp] = GraphLineState.OFF;
                }
            }
            else
            {
                // OFF mode, or any other mode, draws nothing, although the High/Low series still
                // get padding below.
                g_pre_state[(int)cp] = GraphLineState.OFF;
            }

            //空点追加判定
            for (int i = 0; i < add_num; i++)
            {                
                // Pads each series in the current mode's table that did not take this sample, so
                // all reach index + 1 points. For example, with index 10, a series with 10 points
                // gets the empty point at slot 10, while one just drawn in already has 11. A later
                // sample may overwrite that slot to start a segment.
                if (chart_PotentialValue.Series[gs[(int)cp, i]].Points.Count < index + 1)
                {
                    chart_PotentialValue.Series[gs[(int)cp, i]].Points.Add(g_empty_point);
                }
            }
        }
        #endregion


        /// <summary>
        /// PC出力電圧の表示更新
        /// ※グラフも更新
        /// </summary>
        /// <param name="value">出力電圧[kV]</param>
        public void DataRegister(double value)
        {
            // Zero and positive values get an explicit plus sign; negative values already carry
            // the minus from ToString.
            string value_str = (0.0 <= value) ? "+" : "";

            this.Invoke((MethodInvoker)(() =>
            {
                // High voltage shows kilovolts to three decimals, for example 1.5 as "+1.500".
                // Other modes show whole volts, value * 1000, for example -0.25 as "-250",
                // matching the unit GraphInitialization puts in label_ValueMonitor2.
                if (g_measurement_mode == MeasurementMode.HighVoltage)
                {
                    label_ValueMonitor1.Text = value_str + value.ToString("F3");
                }
                else
                {
                    label_ValueMonitor1.Text = value_str + (value * 1000).ToString("F0");
                }

                // Charting happens in the same UI call, so all chart edits in MonitorUpdate and
                // DataPointAdd run on the UI thread.
                MonitorUpdate(value);
            }));
        }


        /// <summary>
        /// DOのLEDを点灯させる
        /// </summary>
        /// <param name="output_state">DO出力状態</param>
        public void DOandDIUpdate(int[] output_state)
        {
            // Reads entries 0 to 6 of output_state, so the array needs at least seven entries.
            // Zero shows the off image, and any other value shows that entry's on image from
            // g_on_picture.
            this.Invoke((MethodInvoker)(() =>
            {
                for (int i = 0; i < (DO_NUM + DI_NUM); i++)
                {
                    g_monitor_box[i].Image = (output_state[i] == 0) ? Properties.Resources.OutputOff : g_on_picture[i];
                }
            }));
        }


        private void button_ZeroCalibration_Click(object sender, EventArgs e)
        {
            // Raises the static calibration event; what calibration does is up to whoever handles
            // it.
            CalibrationSendEvent(this, new CalibrationSendEventArgs());
        }


        /// <summary>
        /// COMポート開閉ボタンの表示を変更する
        /// </summary>
        /// <param name="is_open">COMポートの開閉状態</param>
        public void PortButtonTextChange(bool is_open)
        {
            // Not marshalled with Invoke, unlike most setters here. The caption offers the
            // opposite action, so an open port shows "COM port close".
            button_Port.Text = is_open ? g_port_button_str[0] : g_port_button_str[1];
        }


        /// <summary>
        /// シリアルボタンを変更する
        /// ※イベントの引数は反転して発行する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Port_Click(object sender, EventArgs e)
        {
            // Caption "COM port close" means the port is open: ask to close it and change the
            // caption at once. Otherwise ask to open and leave the caption for
            // PortButtonTextChange or OnlineModeSetting to change.
            if (button_Port.Text == g_port_button_str[0])
            {
                PortStateChangeEvent(this, new PortStateChangeEventArgs(false));
                button_Port.Text = g_port_button_str[1];
            }
            else
            {
                PortStateChangeEvent(this, new PortStateChangeEventArgs(true));
            }
        }


        /// <summary>
        /// タブ選択時に初期化しているかチェックして、
        /// 初期化に失敗している場合は初期化する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tab_Monitor_VisibleChanged(object sender, EventArgs e)
        {
            // Runs only the first time the tab becomes visible. Visible is already true, so the
            // guards in the three calls let them through even though g_initialization_end is still
            // false; this replays the settings stored while the tab was hidden.
            if (!g_initialization_end && this.Visible)
            {
                //回路図の下部情報を表示
                GraphInformationLabelChange();

                //センサタイプに応じて切り替える
                SensorTypeSetting(g_switch_output_type);

                //値のリセット
                GraphInitialization(g_output_data[(int)CPList.CP1], g_output_data[(int)CPList.CP2], g_sensor_data);

                // Set only after the replay. While it is false and the tab is hidden, guarded
                // calls skip their UI work and leave their settings for this handler.
                g_initialization_end = true;
            }
        }

        /// <summary>
        /// The designer wires this to the measurement-mode label's Click; the body is empty, so
        /// clicking the label does nothing.
        /// </summary>
        private void label_MeasurementMode_Click(object sender, EventArgs e)
        {

        }
    }
}
