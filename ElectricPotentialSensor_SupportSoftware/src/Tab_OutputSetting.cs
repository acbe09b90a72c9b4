/*
 * Lets the user edit the judgment settings of two outputs, CP1 and CP2: their mode, threshold and
 * hysteresis. There are two forms. In the simple form one threshold and one hysteresis are
 * mirrored across both outputs; in the detailed form each output is edited on its own. The working
 * values live in g_easyset_data and g_proset_data. Values arrive through
 * OutputSettingInitialization or ReadSettingFile, are pushed into the controls by
 * EasySetInitialize and ProSetInitialize, and flow back through the ValueChanged and
 * SelectedIndexChanged handlers, which hand the data to an OutputSettingGraph and redraw it. The
 * g_initialization flag marks programmatic loads so the detailed threshold check is skipped, and
 * setup that needs the control shown waits for the first VisibleChanged.
 */
using System.Drawing;
using System.Windows.Forms;
using System;

namespace ElectricPotentialSensor_SupportSoftware
{
    public partial class Tab_OutputSetting : UserControl
    {
        /// <summary>
        /// The handler receives a flag, false for simple and true for detailed judgment, chosen
        /// from the text of comboBox_EasyPro, together with the CP1 and CP2 data to send.
        /// </summary>
        public delegate void OutputSettingSendHandler(object sender, OutputSettingSendEventArgs e);
        public delegate void ParameterReadHandler(object sender, ParameterReadEventArgs e);

        /// <summary>
        /// Static, so one subscription serves every instance of this tab; button_Read_Click raises
        /// it with empty arguments and this tab does nothing more for a read.
        /// </summary>
        public static event ParameterReadHandler ParameterReadEvent;
        /// <summary>
        /// Raised by button_Send_Click, and by button_Initialization_Click when g_online_mode is
        /// set.
        /// </summary>
        public static event OutputSettingSendHandler OutputSettingSendEvent;

        /// <summary>
        /// Used only in ProSetInitialize, where GetOutputModePrm turns a stored OutputMode into an
        /// index of comboBox_ProSet_OutputMode.
        /// </summary>
        Data data = new Data();
        /// <summary>
        /// Created once and reused by every click of the initialization button rather than built
        /// per click.
        /// </summary>
        OutputSettingInitializationInfo output_setting_init = new OutputSettingInitializationInfo();

        /// <summary>
        /// Index into g_graph_max for the simple graph's range; GraphRangeInitialization resets it
        /// to 3 (2 kV) and each accepted zoom click moves it by one.
        /// </summary>
        int g_easy_graph_max_index = 0;

        /// <summary>
        /// Element 0 is CP1 and element 1 is CP2. In the simple form both share one magnitude:
        /// threshold[0] is +T and threshold[1] is -T on both, and all four hysteresis slots hold
        /// one value, as numericUpDown_EasySet_ValueChanged writes them.
        /// </summary>
        OutputData[] g_easyset_data = new OutputData[2];
        /// <summary>
        /// Detailed data, indexed 0 for CP1 and 1 for CP2; inside each, index 0 of threshold and
        /// hysteresis is High and index 1 is Low, the same order the label arrays use.
        /// </summary>
        OutputData[] g_proset_data = new OutputData[2];
        /// <summary>
        /// Indexed by casting OutputMode to int when the selected output changes, so its order has
        /// to follow the enum and the combo box items.
        /// </summary>
        string[] g_proset_mode_str = new string[] { "High mode", "Low mode", "Inside mode", "Outside mode", "OFF mode" };

        /// <summary>
        /// First index is the output (0 CP1, 1 CP2), second is High (0) or Low (1). Built in
        /// ProSetInitialize; numericUpDown_ProSet_ValueChanged writes through these arrays, so they
        /// must exist before any detailed value is changed.
        /// </summary>
        Label[][] g_proset_threshold_label = new Label[2][];
        Label[][] g_proset_hysteresis_label = new Label[2][];

        /// <summary>
        /// Ordered from widest to narrowest, so a higher index zooms in; index 3 (2 kV) is the
        /// starting range.
        /// </summary>
        double[] g_graph_max = new double[] { 20, 10, 5, 2, 1, 0.5, 0.2 };  //グラフの上限
        /// <summary>
        /// Paired by index with g_graph_max: at 2 kV (index 3) the step is 0.1, and at 0.5 kV
        /// (index 5) it is 0.01.
        /// </summary>
        double[] g_numericupdown_increment = new double[] { 1, 1, 0.1, 0.1, 0.1, 0.01, 0.01 }; // 各グラフ上限値のときの数値入力欄の増減値

        /// <summary>
        /// Set by OnlineModeSetting; only the initialization click reads it, to decide whether a
        /// reset is sent at once.
        /// </summary>
        bool g_online_mode;
        /// <summary>
        /// True while values are written from the arrays into the controls. During that time
        /// numericUpDown_ProSet_ValueChanged stores each value without the High/Low check, because
        /// a load sets the four boxes one by one and an in-between state may fail it.
        /// </summary>
        bool g_initialization;
        /// <summary>
        /// Set on the first VisibleChanged that finds the control visible; until then
        /// SensorTypeSetting and both Initialize methods return early while the control is hidden.
        /// </summary>
        bool g_initialization_end;
        /// <summary>
        /// Last value given to SensorTypeSetting, kept so the first VisibleChanged can apply it;
        /// true shows the judgment settings, false the analog-type notice.
        /// </summary>
        bool g_switch_output_type = true;

        /// <summary>
        /// True when the next mouse click in a numeric box should select the whole text; Leave sets
        /// it, and a click or a Tab into a box clears it.
        /// </summary>
        bool g_first_focus = true;

        /// <summary>
        /// Zoom indexes into g_graph_max for the CP1 and CP2 detailed graphs. They also set the
        /// step size of the shared boxes when the selected output changes.
        /// </summary>
        int[] g_pro_graph_max_index = new int[2];

        /// <summary>
        /// Size once the designer's layout is scaled. Mono moves only visible anchored controls when
        /// this control is resized, so the hidden ones follow from this size on first show.
        /// </summary>
        Size g_built_size;

        /// <summary>
        /// g_built_size is read right after InitializeComponent, before anything resizes the
        /// control. Selecting index 0 of comboBox_EasyPro fires its handler, which hides every
        /// settings panel and button, so at first only the mode selector shows. CP2's simple mode
        /// is set to Low; the initialization click repeats these two steps.
        /// </summary>
        public Tab_OutputSetting(){
            InitializeComponent();
            g_built_size = Size;

            comboBox_EasyPro.SelectedIndex = 0;

            g_easyset_data[0] = new OutputData();
            g_easyset_data[1] = new OutputData();
            g_easyset_data[1].mode = OutputMode.Low;

            g_proset_data[0] = new OutputData();
            g_proset_data[1] = new OutputData();

            // Sets each graph to the 2 kV range. The CP2 call leaves the step of the shared
            // detailed boxes alone because radioButton_ProsetCPSelect_CP1 starts checked.
            GraphRangeInitialization(outputSettingGraph_EasySet);
            GraphRangeInitialization(outputSettingGraph_ProSetGraph_CP1);
            GraphRangeInitialization(outputSettingGraph_ProSetGraph_CP2);

            label_AnalogType.Text = "The output setting cannot be used with the analog output type.";
            label_ThresholdError.Text = "Threshold error：" + "　\n　The value obtained by subtracting Hysteresis High from Threshold High must be a higher value than the value obtained by adding Threshold Low and Hysteresis Low." + "　";
        }

        /// <summary>
        /// Works on the UI thread through Invoke, so it may be called from another thread. If the
        /// control has never been shown, only the flag is stored and the first VisibleChanged
        /// applies it.
        /// </summary>
        public void SensorTypeSetting(bool switch_type) {
            g_switch_output_type = switch_type;
            if (!g_initialization_end && !Visible) {
                return;
            }
            if (switch_type) {
                Invoke((MethodInvoker)(() => {
                    label_EasyPro.Visible = comboBox_EasyPro.Visible = true;
                    groupBox_AnalogType.Visible = false;
                    label_SensorOutputType.Visible = true;
                    // Shows the panels for the current comboBox_EasyPro choice, which also reloads
                    // that form's controls from the arrays.
                    SettingGroupBoxVisibleChange();
                }));
            }else{
                // The analog notice replaces every settings panel and button. comboBox_EasyPro
                // keeps its index, so switching back shows the same form again.
                Invoke((MethodInvoker)(() => {
                    label_EasyPro.Visible = comboBox_EasyPro.Visible = false;
                    groupBox_AnalogType.Visible = true;
                    //グループボックスの非表示
                    groupBox_EasySet.Visible = groupBox_ProSet.Visible = groupBox_EasySet_Graph.Visible = groupBox_ProSet_Graph.Visible = button_Initialization.Visible = button_Read.Visible = button_Send.Visible = false;
                    label_SensorOutputType.Visible = false;
                }));
            }
        }

        /// <summary>
        /// Going offline resets the label to its placeholder; going online leaves it until
        /// SensorOutputTypeSetting sets it.
        /// </summary>
        public void OnlineModeSetting(bool online_mode) {
            g_online_mode = online_mode;
            if (!online_mode){
                label_SensorOutputType.Text = "Current sensor setting：――";
            }
        }

        /// <summary>
        /// Marshals to the UI thread with Invoke. The label names the type given by pro_mode and is
        /// separate from the choice in comboBox_EasyPro.
        /// </summary>
        public void SensorOutputTypeSetting(bool pro_mode) {
            if (pro_mode) {
                Invoke((MethodInvoker)(() => {
                    label_SensorOutputType.Text = "Current sensor setting：Detailed judgment";
                }));
            }else{
                Invoke((MethodInvoker)(() => {
                    label_SensorOutputType.Text = "Current sensor setting：Simple judgment";
                }));
            }

        }
        
        /// <summary>
        /// Loads received settings. The simple form is derived from CP1's detailed High values: a
        /// CP1 High threshold of 0.3 and High hysteresis of 0.05 give both simple outputs
        /// thresholds +0.3 and -0.3 and hysteresis 0.05 in all four slots. The detailed arrays take
        /// the rest of cp1_data and all of cp2_data. Both forms are then pushed into the controls.
        /// Setting comboBox_EasyPro to 2 or 1 fires SettingGroupBoxVisibleChange, which shows the
        /// matching panels.
        /// </summary>
        public void OutputSettingInitialization(bool pro_mode , OutputMode cp1_pro_mode, OutputMode cp2_pro_mode, OutputMode cp1_easy_mode, OutputMode cp2_easy_mode,  OutputData cp1_data, OutputData cp2_data){
            
            g_proset_data[0].mode = cp1_pro_mode;
            g_proset_data[1].mode = cp2_pro_mode;

            g_easyset_data[0].mode = cp1_easy_mode;
            g_easyset_data[1].mode = cp2_easy_mode;

            g_proset_data[0].threshold[0] = g_easyset_data[0].threshold[0] = g_easyset_data[1].threshold[0] = cp1_data.threshold[0];
            g_easyset_data[0].threshold[1] = g_easyset_data[1].threshold[1] = -cp1_data.threshold[0];
            g_proset_data[0].hysteresis[0] = g_easyset_data[0].hysteresis[0] = g_easyset_data[1].hysteresis[0] = 
                g_easyset_data[0].hysteresis[1] = g_easyset_data[1].hysteresis[1] = cp1_data.hysteresis[0];

            // ここで受信したデータを各配列に格納
            g_proset_data[0].threshold[1] = cp1_data.threshold[1];
            g_proset_data[0].hysteresis[1] = cp1_data.hysteresis[1];

            g_proset_data[1].threshold[0] = cp2_data.threshold[0];
            g_proset_data[1].threshold[1] = cp2_data.threshold[1];
            g_proset_data[1].hysteresis[0] = cp2_data.hysteresis[0];
            g_proset_data[1].hysteresis[1] = cp2_data.hysteresis[1];
            
            EasySetInitialize();
            ProSetInitialize();
            Invoke((MethodInvoker)(() => {
                // Runs on the UI thread because the change shows panels and reloads one form
                // through SettingGroupBoxVisibleChange.
                comboBox_EasyPro.SelectedIndex = (pro_mode ? 2 : 1);
            }));
            SensorOutputTypeSetting(pro_mode);

        }

        /// <summary>
        /// Reuses OutputSettingInitialization, which derives the simple values from CP1's detailed
        /// data and selects Simple judgment. The simple thresholds and hysteresis saved in the file
        /// then replace that derived copy, and both forms are pushed to the controls again. The
        /// simple modes already came through the first call.
        /// </summary>
        public void ReadSettingFile(SaveData setting_data) {
            OutputSettingInitialization(false, setting_data.pro_output_data[0].mode, setting_data.pro_output_data[1].mode, setting_data.easy_output_data[0].mode, setting_data.easy_output_data[1].mode, setting_data.pro_output_data[0],setting_data.pro_output_data[1]);
            g_easyset_data[0].threshold[0] = setting_data.easy_output_data[0].threshold[0];
            g_easyset_data[0].threshold[1] = setting_data.easy_output_data[0].threshold[1];
            g_easyset_data[1].threshold[0] = setting_data.easy_output_data[1].threshold[0];
            g_easyset_data[1].threshold[1] = setting_data.easy_output_data[1].threshold[1];

            g_easyset_data[0].hysteresis[0] = setting_data.easy_output_data[0].hysteresis[0];
            g_easyset_data[0].hysteresis[1] = setting_data.easy_output_data[0].hysteresis[1];
            g_easyset_data[1].hysteresis[0] = setting_data.easy_output_data[1].hysteresis[0];
            g_easyset_data[1].hysteresis[1] = setting_data.easy_output_data[1].hysteresis[1];

            EasySetInitialize();
            ProSetInitialize();
        }
        
        /// <summary>
        /// Resets a graph to the 2 kV range (index 3) and its boxes' step to 0.1. The simple graph
        /// always has its own two boxes. The detailed boxes are shared by CP1 and CP2, so they
        /// change only when the graph's output is the selected one.
        /// </summary>
        private void GraphRangeInitialization(OutputSettingGraph graph) {
            graph.RangeChange(g_graph_max[3]);
            bool process_flag = true;
            NumericUpDown threshold_high = numericUpDown_ProSet_ThresholdHigh, threshold_low = numericUpDown_ProSet_ThresholdLow;
            NumericUpDown hysteresis_high = numericUpDown_ProSet_HysteresisHigh, hysteresis_low = numericUpDown_ProSet_HysteresisLow;
            if(graph == outputSettingGraph_EasySet) {
                threshold_high = threshold_low = numericUpDown_EasySet_Threshold;
                hysteresis_high = hysteresis_low = numericUpDown_EasySet_Hysteresis;
                g_easy_graph_max_index = 3;
            }else if(graph == outputSettingGraph_ProSetGraph_CP1) {
                g_pro_graph_max_index[0] = 3;
                process_flag = radioButton_ProsetCPSelect_CP1.Checked;
            } else if(graph == outputSettingGraph_ProSetGraph_CP2) {
                g_pro_graph_max_index[1] = 3;
                process_flag = radioButton_ProsetCPSelect_CP2.Checked;
            }
            if (process_flag) {
                threshold_high.Increment = threshold_low.Increment = hysteresis_high.Increment = hysteresis_low.Increment = (decimal)g_numericupdown_increment[3];
            }
        }

        /// <summary>
        /// Pushes g_easyset_data into the simple controls on the UI thread. Each assignment fires
        /// its handler: choosing the combo index rewrites both modes, and a changed numeric value
        /// rewrites every threshold or hysteresis slot in the mirrored form. The graph then takes
        /// data from GetEasySetData, and its zoom is reset.
        /// </summary>
        private void EasySetInitialize() {
            g_initialization = true;
            if (!g_initialization_end && !Visible) {
                return;
            }
            Invoke((MethodInvoker)(() => {
                // Only CP1 High with CP2 Low counts as the High/Low form. Otherwise CP1's mode
                // picks Inside or Outside, and any other mode leaves the combo index as it was.
                if (g_easyset_data[0].mode == OutputMode.High && g_easyset_data[1].mode == OutputMode.Low) {
                    outputSettingGraph_EasySet.SetEasyHighLowMode(true);
                    comboBox_EasySet_OutputMode.SelectedIndex = 0;
                    label_EasySet_CP2ON.Text = "―――：CP2 ON";
                } else {
                    outputSettingGraph_EasySet.SetEasyHighLowMode(false);
                    if(g_easyset_data[0].mode == OutputMode.Inside) { 
                        comboBox_EasySet_OutputMode.SelectedIndex = 1;
                    }else if (g_easyset_data[0].mode == OutputMode.Outside) {
                        comboBox_EasySet_OutputMode.SelectedIndex = 2;
                    }
                    label_EasySet_CP2ON.Text = "";
                }

                // Only CP1's High values feed the boxes; the Low slots follow by mirroring. A
                // value outside -20 to 20 for the threshold, or 0 to 20 for the hysteresis, makes
                // NumericUpDown throw ArgumentOutOfRangeException.
                numericUpDown_EasySet_Threshold.Value = (decimal)(g_easyset_data[0].threshold[0]);
                numericUpDown_EasySet_Hysteresis.Value = (decimal)(g_easyset_data[0].hysteresis[0]);

                // Pen colors are taken from the legend labels so the drawn lines match the legend
                // text.
                outputSettingGraph_EasySet.SetPenColor(label_EasySet_CP1ON.ForeColor);
                outputSettingGraph_EasySet.SetEasyLowPenColor(label_EasySet_CP2ON.ForeColor);

                // The graph gets its data before Redraw. GraphRangeInitialization runs last and
                // discards any zoom the user chose.
                outputSettingGraph_EasySet.SetOutputData(GetEasySetData());
                outputSettingGraph_EasySet.Redraw();
                GraphRangeInitialization(outputSettingGraph_EasySet);
            }));
            g_initialization = false;
        }

        /// <summary>
        /// Pushes g_proset_data into the detailed controls and both graphs. The label arrays are
        /// built before the numeric values are set, because those assignments fire
        /// numericUpDown_ProSet_ValueChanged, which writes through them. g_initialization, set
        /// above, stops that handler from rejecting an in-between High/Low state while the four
        /// boxes change one at a time.
        /// </summary>
        private void ProSetInitialize() {
            g_initialization = true;
            if (!g_initialization_end && !Visible) {
                return;
            }
            Invoke((MethodInvoker)(() => {
                // コンボボックスを2つの出力のどちらかに初期化する
                comboBox_ProSet_OutputMode.SelectedIndex = (radioButton_ProsetCPSelect_CP1.Checked ? 
                    data.GetOutputModePrm(g_proset_data[0].mode) :
                    data.GetOutputModePrm(g_proset_data[1].mode));

                g_proset_threshold_label[0] = new Label[2] {
                    label_ProSetGraph_Threshold_CP1H_Value,label_ProSetGraph_Threshold_CP1L_Value      
                };
                g_proset_threshold_label[1] = new Label[2] {
                    label_ProSetGraph_Threshold_CP2H_Value,label_ProSetGraph_Threshold_CP2L_Value
                };

                g_proset_hysteresis_label[0] = new Label[2] {
                    label_ProSetGraph_Hysteresis_CP1H_Value,label_ProSetGraph_Hysteresis_CP1L_Value
                };
                g_proset_hysteresis_label[1] = new Label[2] {
                    label_ProSetGraph_Hysteresis_CP2H_Value,label_ProSetGraph_Hysteresis_CP2L_Value
                };

                // A non-negative threshold gets an explicit plus: 0.1 shows as +0.100, 0 as
                // +0.000, and -0.1 as -0.100. Hysteresis has no sign prefix.
                for(int v = 0; v < 2; v++) {
                    for(int h = 0; h < 2; h++) {
                        g_proset_threshold_label[v][h].Text = (0 <= g_proset_data[v].threshold[h]? "+" : "") + g_proset_data[v].threshold[h].ToString("F3");
                        g_proset_hysteresis_label[v][h].Text = g_proset_data[v].hysteresis[h].ToString("F3");
                    }
                }

                // The four shared boxes show only the selected output; the other output's values
                // appear only in its graph labels.
                int data_identifier = (radioButton_ProsetCPSelect_CP1.Checked ? 0 : 1);
                numericUpDown_ProSet_ThresholdHigh.Value = (decimal)(g_proset_data[data_identifier].threshold[0]);
                numericUpDown_ProSet_ThresholdLow.Value = (decimal)(g_proset_data[data_identifier].threshold[1]);
                numericUpDown_ProSet_HysteresisHigh.Value = (decimal)(g_proset_data[data_identifier].hysteresis[0]);
                numericUpDown_ProSet_HysteresisLow.Value = (decimal)(g_proset_data[data_identifier].hysteresis[1]);
                
                outputSettingGraph_ProSetGraph_CP1.SetPenColor(label_ProsetGraph_CP1.ForeColor);
                outputSettingGraph_ProSetGraph_CP1.SetOutputData(g_proset_data[0]);
                outputSettingGraph_ProSetGraph_CP1.Redraw();
                GraphRangeInitialization(outputSettingGraph_ProSetGraph_CP1);

                outputSettingGraph_ProSetGraph_CP2.SetPenColor(label_ProsetGraph_CP2.ForeColor);
                outputSettingGraph_ProSetGraph_CP2.SetOutputData(g_proset_data[1]);
                outputSettingGraph_ProSetGraph_CP2.Redraw();
                GraphRangeInitialization(outputSettingGraph_ProSetGraph_CP2);
            }));
            g_initialization = false;
        }

        /// <summary>
        /// Packs the four data entries as currently held into a SaveData, without reading the
        /// controls again.
        /// </summary>
        public SaveData GetOutputSetting() {
            SaveData data = new SaveData();
            data.pro_output_data[0] = g_proset_data[0];
            data.pro_output_data[1] = g_proset_data[1];
            data.easy_output_data[0] = g_easyset_data[0];
            data.easy_output_data[1] = g_easyset_data[1];
            return data;
        }

        /// <summary>
        /// Fired by both radio buttons. For the button that becomes checked, it relabels the
        /// parameter numbers, loads that output's mode and four values into the shared boxes, and
        /// sets the step from that output's zoom. For example, CP2 zoomed to index 5 (0.5 kV) gives
        /// a step of 0.01. g_initialization is held true, so loading the four values never opens
        /// the threshold error.
        /// </summary>
        private void radioButton_ProsetCPSelect_CheckedChanged(object sender, EventArgs e) {
            g_initialization = true;
            int select_index = 0;
            OutputSettingGraph graph = outputSettingGraph_ProSetGraph_CP1;
            if (sender == radioButton_ProsetCPSelect_CP1 && radioButton_ProsetCPSelect_CP1.Checked) {
                label_ProSet.Text = "CP1：";
                label_ProSet_OutputMode_PRM.Text = "(PRM11)";
                label_ProSet_ThresholdHigh_PRM.Text = "(PRM16)";
                label_ProSet_ThresholdLow_PRM.Text = "(PRM18)";
                label_ProSet_HysteresisHigh_PRM.Text = "(PRM20)";
                label_ProSet_HysteresisLow_PRM.Text = "(PRM22)";
                select_index = 0;
                graph = outputSettingGraph_ProSetGraph_CP1;

            }else if (sender == radioButton_ProsetCPSelect_CP2 && radioButton_ProsetCPSelect_CP2.Checked) {
                label_ProSet.Text = "CP2：";
                label_ProSet_OutputMode_PRM.Text = "(PRM12)";
                label_ProSet_ThresholdHigh_PRM.Text = "(PRM17)";
                label_ProSet_ThresholdLow_PRM.Text = "(PRM19)";
                label_ProSet_HysteresisHigh_PRM.Text = "(PRM21)";
                label_ProSet_HysteresisLow_PRM.Text = "(PRM23)";
                select_index = 1;
                graph = outputSettingGraph_ProSetGraph_CP2;
            }

            // Setting Text on the drop-down list selects the matching item and fires the mode
            // handler, which stores the mode into the selected output.
            comboBox_ProSet_OutputMode.Text = g_proset_mode_str[(int)(g_proset_data[select_index].mode)];
            numericUpDown_ProSet_ThresholdHigh.Value = (decimal)(g_proset_data[select_index].threshold[0]);
            numericUpDown_ProSet_ThresholdLow.Value = (decimal)(g_proset_data[select_index].threshold[1]);
            numericUpDown_ProSet_HysteresisHigh.Value = (decimal)(g_proset_data[select_index].hysteresis[0]);
            numericUpDown_ProSet_HysteresisLow.Value = (decimal)(g_proset_data[select_index].hysteresis[1]);

            // The boxes are shared, so their step follows the zoom of the output now shown.
            numericUpDown_ProSet_ThresholdHigh.Increment = numericUpDown_ProSet_ThresholdLow.Increment = numericUpDown_ProSet_HysteresisHigh.Increment = numericUpDown_ProSet_HysteresisLow.Increment = (decimal)g_numericupdown_increment[g_pro_graph_max_index[select_index]];

            g_initialization = false;
        }

        /// <summary>
        /// Builds what the simple graph draws. In the High/Low form it merges both outputs into one
        /// Outside-mode entry, with High threshold and hysteresis from CP1 and Low ones from CP2,
        /// e.g. +0.1 and -0.1 with 0.05 hysteresis. In the other forms CP1's entry is returned as
        /// is, since those forms set CP2 to OFF. The combo text is read through Invoke.
        /// </summary>
        private OutputData GetEasySetData() {
            string easy_mode = "";
            Invoke((MethodInvoker)(() => {
                easy_mode = comboBox_EasySet_OutputMode.Text;
            }));
            if (easy_mode == "Easy.High.Low mode") {
                return new OutputData(OutputMode.Outside, g_easyset_data[0].threshold[0], g_easyset_data[1].threshold[1], g_easyset_data[0].hysteresis[0], g_easyset_data[1].hysteresis[1]);
            }else {
                return g_easyset_data[0];
            }
        }

        /// <summary>
        /// Mirrors a simple box into both outputs. A threshold of 0.3 stores +0.3 as High and -0.3
        /// as Low on CP1 and CP2 and shows +0.300 and -0.300. A hysteresis value goes to all four
        /// slots. No High/Low check is made here; the graph is then given fresh data and redrawn.
        /// </summary>
        private void numericUpDown_EasySet_ValueChanged(object sender, EventArgs e) {
            if (sender == numericUpDown_EasySet_Threshold) {
                Invoke((MethodInvoker)(() => {
                    g_easyset_data[0].threshold[0] = g_easyset_data[1].threshold[0] = Decimal.ToDouble(numericUpDown_EasySet_Threshold.Value);
                    g_easyset_data[0].threshold[1] = g_easyset_data[1].threshold[1] = Decimal.ToDouble(numericUpDown_EasySet_Threshold.Value * (-1));
                    label_EasySetGraph_Threshold_High_Value.Text = (0 <= g_easyset_data[0].threshold[0] ? "+" : "") + g_easyset_data[0].threshold[0].ToString("F3");
                    label_EasySetGraph_Threshold_Low_Value.Text = (0 <= g_easyset_data[0].threshold[1] ? "+" : "") + g_easyset_data[0].threshold[1].ToString("F3");
                }));
            }else if(sender == numericUpDown_EasySet_Hysteresis) {
                Invoke((MethodInvoker)(() => {
                    g_easyset_data[0].hysteresis[0] = g_easyset_data[1].hysteresis[0] = g_easyset_data[0].hysteresis[1] = g_easyset_data[1].hysteresis[1] = Decimal.ToDouble(numericUpDown_EasySet_Hysteresis.Value);
                    label_EasySetGraph_Hysteresis_High_Value.Text = g_easyset_data[0].hysteresis[0].ToString("F3");
                    label_EasySetGraph_Hysteresis_Low_Value.Text = g_easyset_data[0].hysteresis[1].ToString("F3");
                }));
            }
            outputSettingGraph_EasySet.SetOutputData(GetEasySetData());
            Invoke((MethodInvoker)(() => {
                outputSettingGraph_EasySet.Redraw();
            }));
        }

        /// <summary>
        /// Handles the four shared detailed boxes for the selected output. Before storing, it
        /// checks that Threshold High minus Hysteresis High is not below Threshold Low plus
        /// Hysteresis Low. High 0.1 and Low -0.1, each with hysteresis 0.05, gives 0.05 against
        /// -0.05 and passes. Raising Low to 0.1 gives 0.05 against 0.15, so the error panel opens,
        /// the box goes back to the stored value, and the graph is not redrawn. Equal sides pass.
        /// </summary>
        private void numericUpDown_ProSet_ValueChanged(object sender, EventArgs e) {
            int data_identifier = radioButton_ProsetCPSelect_CP1.Checked ? 0 : 1;
            OutputSettingGraph graph = radioButton_ProsetCPSelect_CP1.Checked ? outputSettingGraph_ProSetGraph_CP1 : outputSettingGraph_ProSetGraph_CP2;
            if (sender == numericUpDown_ProSet_ThresholdHigh) {
                if(numericUpDown_ProSet_ThresholdHigh.Value - numericUpDown_ProSet_HysteresisHigh.Value < numericUpDown_ProSet_ThresholdLow.Value + numericUpDown_ProSet_HysteresisLow.Value && !g_initialization) {
                    groupBox_ThresholdError.Visible = true;
                    // Restoring the box fires this handler again with the stored value, which is
                    // written back unchanged when the stored values met the rule.
                    numericUpDown_ProSet_ThresholdHigh.Value = (decimal)(g_proset_data[data_identifier].threshold[0]);
                    return;
                }
                g_proset_data[data_identifier].threshold[0] = Decimal.ToDouble(numericUpDown_ProSet_ThresholdHigh.Value);
                g_proset_threshold_label[data_identifier][0].Text = (0 <= g_proset_data[data_identifier].threshold[0] ? "+" : "") + g_proset_data[data_identifier].threshold[0].ToString("F3");
            }else if (sender == numericUpDown_ProSet_ThresholdLow) {
                if (numericUpDown_ProSet_ThresholdHigh.Value - numericUpDown_ProSet_HysteresisHigh.Value < numericUpDown_ProSet_ThresholdLow.Value + numericUpDown_ProSet_HysteresisLow.Value && !g_initialization) {
                    groupBox_ThresholdError.Visible = true;
                    numericUpDown_ProSet_ThresholdLow.Value = (decimal)(g_proset_data[data_identifier].threshold[1]);
                    return;
                }
                g_proset_data[data_identifier].threshold[1] = Decimal.ToDouble(numericUpDown_ProSet_ThresholdLow.Value);
                g_proset_threshold_label[data_identifier][1].Text = (0 <= g_proset_data[data_identifier].threshold[1] ? "+" : "") + g_proset_data[data_identifier].threshold[1].ToString("F3");
            }
            else if (sender == numericUpDown_ProSet_HysteresisHigh) {
                if (numericUpDown_ProSet_ThresholdHigh.Value - numericUpDown_ProSet_HysteresisHigh.Value < numericUpDown_ProSet_ThresholdLow.Value + numericUpDown_ProSet_HysteresisLow.Value && !g_initialization) {
                    groupBox_ThresholdError.Visible = true;
                    numericUpDown_ProSet_HysteresisHigh.Value = (decimal)(g_proset_data[data_identifier].hysteresis[0]);
                    return;
                }
                g_proset_data[data_identifier].hysteresis[0] = Decimal.ToDouble(numericUpDown_ProSet_HysteresisHigh.Value);
                g_proset_hysteresis_label[data_identifier][0].Text = g_proset_data[data_identifier].hysteresis[0].ToString("F3");
            }
            else if (sender == numericUpDown_ProSet_HysteresisLow) {
                if (numericUpDown_ProSet_ThresholdHigh.Value - numericUpDown_ProSet_HysteresisHigh.Value < numericUpDown_ProSet_ThresholdLow.Value + numericUpDown_ProSet_HysteresisLow.Value && !g_initialization) {
                    groupBox_ThresholdError.Visible = true;
                    numericUpDown_ProSet_HysteresisLow.Value = (decimal)(g_proset_data[data_identifier].hysteresis[1]);
                    return;
                }
                g_proset_data[data_identifier].hysteresis[1] = Decimal.ToDouble(numericUpDown_ProSet_HysteresisLow.Value);
                g_proset_hysteresis_label[data_identifier][1].Text = g_proset_data[data_identifier].hysteresis[1].ToString("F3");
            }
            // Reached only when the new value was accepted or g_initialization is set.
            graph.SetOutputData(g_proset_data[data_identifier]);
            Invoke((MethodInvoker)(() => {
                graph.Redraw();
            }));
        }

        /// <summary>
        /// Sets both simple modes from the chosen form and relabels the parameters that form uses.
        /// High/Low drives CP1 High and CP2 Low and shows the CP2 legend; Inside and Outside put
        /// CP1 in that mode and turn CP2 OFF. The graph learns which form to draw before
        /// GetEasySetData gives it new data.
        /// </summary>
        private void comboBox_EasySet_OutputMode_SelectedIndexChanged(object sender, EventArgs e) {
            if (comboBox_EasySet_OutputMode.SelectedIndex == 0) {
                label_EasySet_OutputMode_PRM.Text = "(PRM14, PRM15)";
                label_EasySet_Threshold_PRM.Text = "(PRM16, PRM19)";
                label_EasySet_Hysteresis_PRM.Text = "(PRM20, PRM23)";
                label_EasySet_CP2ON.Text = "―――：CP2 ON";
                g_easyset_data[0].mode = OutputMode.High;
                g_easyset_data[1].mode = OutputMode.Low;
                outputSettingGraph_EasySet.SetEasyHighLowMode(true);
            }
            else if (comboBox_EasySet_OutputMode.SelectedIndex == 1) {
                label_EasySet_OutputMode_PRM.Text = "(PRM14)";
                label_EasySet_Threshold_PRM.Text = "(PRM16, PRM18)";
                label_EasySet_Hysteresis_PRM.Text = "(PRM20, PRM22)";
                label_EasySet_CP2ON.Text = "";
                g_easyset_data[0].mode = OutputMode.Inside;
                g_easyset_data[1].mode = OutputMode.OFF;
                outputSettingGraph_EasySet.SetEasyHighLowMode(false);
            }
            else if (comboBox_EasySet_OutputMode.SelectedIndex == 2) {
                label_EasySet_OutputMode_PRM.Text = "(PRM14)";
                label_EasySet_Threshold_PRM.Text = "(PRM16, PRM18)";
                label_EasySet_Hysteresis_PRM.Text = "(PRM20, PRM22)";
                label_EasySet_CP2ON.Text = "";
                g_easyset_data[0].mode = OutputMode.Outside;
                g_easyset_data[1].mode = OutputMode.OFF;
                outputSettingGraph_EasySet.SetEasyHighLowMode(false);
            }

            outputSettingGraph_EasySet.SetOutputData(GetEasySetData());
            Invoke((MethodInvoker)(() => {
                outputSettingGraph_EasySet.Redraw();
            }));
        }

        /// <summary>
        /// Maps the five items, in the order High, Low, Inside, Outside, OFF, onto the selected
        /// output's mode. With no selection (index -1) the mode is left unchanged, and the graph is
        /// still redrawn.
        /// </summary>
        private void comboBox_ProSet_OutputMode_SelectedIndexChanged(object sender, EventArgs e) {
            int data_identifier = radioButton_ProsetCPSelect_CP1.Checked ? 0 : 1;
            OutputSettingGraph graph = radioButton_ProsetCPSelect_CP1.Checked ? outputSettingGraph_ProSetGraph_CP1 : outputSettingGraph_ProSetGraph_CP2;

            if (comboBox_ProSet_OutputMode.SelectedIndex == 0) {
                g_proset_data[data_identifier].mode = OutputMode.High;
            }
            else if (comboBox_ProSet_OutputMode.SelectedIndex == 1) {
                g_proset_data[data_identifier].mode = OutputMode.Low;
            }
            else if (comboBox_ProSet_OutputMode.SelectedIndex == 2) {
                g_proset_data[data_identifier].mode = OutputMode.Inside;
            }
            else if (comboBox_ProSet_OutputMode.SelectedIndex == 3) {
                g_proset_data[data_identifier].mode = OutputMode.Outside;
            }
            if (comboBox_ProSet_OutputMode.SelectedIndex == 4) {
                g_proset_data[data_identifier].mode = OutputMode.OFF;
            }
            graph.SetOutputData(g_proset_data[data_identifier]);
            Invoke((MethodInvoker)(() => {
                graph.Redraw();
            }));
        }

        /// <summary>
        /// Index 0 is the blank entry and hides all panels and buttons. Indexes 1 and 2 reload the
        /// simple or detailed controls from the arrays before showing them, so the shown values
        /// match the stored ones.
        /// </summary>
        private void SettingGroupBoxVisibleChange() {
            if(comboBox_EasyPro.SelectedIndex == 0) {
                groupBox_EasySet.Visible = false;
                groupBox_ProSet.Visible = false;
                groupBox_EasySet_Graph.Visible = false;
                groupBox_ProSet_Graph.Visible = false;
                button_Send.Visible = false;
                button_Read.Visible = false;
                button_Initialization.Visible = false;
            }else if(comboBox_EasyPro.SelectedIndex == 1) {
                EasySetInitialize();
                groupBox_EasySet.Visible=true;
                groupBox_ProSet.Visible=false;
                groupBox_EasySet_Graph.Visible=true;
                groupBox_ProSet_Graph.Visible=false;
                button_Send.Visible=true;
                button_Read.Visible=true;
                button_Initialization.Visible=true;
            }else if(comboBox_EasyPro.SelectedIndex == 2) {
                ProSetInitialize();
                groupBox_ProSet.Visible=true;
                groupBox_EasySet.Visible=false;
                groupBox_EasySet_Graph.Visible=false;
                groupBox_ProSet_Graph.Visible=true;
                button_Send.Visible=true;
                button_Read.Visible=true;
                button_Initialization.Visible=true;
            }
        }

        private void comboBox_EasyPro_SelectedIndexChanged(System.Object sender, System.EventArgs e) {
            SettingGroupBoxVisibleChange();
        }

        /// <summary>
        /// Highlights the graph labels the focused box drives: both High and Low labels for a
        /// simple box, since one value feeds both, and only the selected output's label for a
        /// detailed box. The whole text is then selected so typing replaces it.
        /// </summary>
        private void numericUpDown_Enter(object sender, EventArgs e) {
            NumericUpDown nud = (NumericUpDown)sender;
            if (sender == numericUpDown_EasySet_Threshold) {
                label_EasySetGraph_Threshold_High_Value.BackColor = label_EasySetGraph_Threshold_Low_Value.BackColor = Color.LightSalmon;
            } else if (sender == numericUpDown_EasySet_Hysteresis) {
                label_EasySetGraph_Hysteresis_High_Value.BackColor = label_EasySetGraph_Hysteresis_Low_Value.BackColor = Color.LightSalmon;
            } else if (sender == numericUpDown_ProSet_ThresholdHigh) {
                if (radioButton_ProsetCPSelect_CP1.Checked) {
                    label_ProSetGraph_Threshold_CP1H_Value.BackColor = Color.LightSalmon;
                } else if (radioButton_ProsetCPSelect_CP2.Checked) {
                    label_ProSetGraph_Threshold_CP2H_Value.BackColor = Color.LightSalmon;
                }
            }
            else if (sender == numericUpDown_ProSet_ThresholdLow) {
                if (radioButton_ProsetCPSelect_CP1.Checked) {
                    label_ProSetGraph_Threshold_CP1L_Value.BackColor = Color.LightSalmon;
                } else if (radioButton_ProsetCPSelect_CP2.Checked) {
                    label_ProSetGraph_Threshold_CP2L_Value.BackColor = Color.LightSalmon;
                }
            }
            else if (sender == numericUpDown_ProSet_HysteresisHigh) {
                if (radioButton_ProsetCPSelect_CP1.Checked) {
                    label_ProSetGraph_Hysteresis_CP1H_Value.BackColor = Color.LightSalmon;
                } else if (radioButton_ProsetCPSelect_CP2.Checked) {
                    label_ProSetGraph_Hysteresis_CP2H_Value.BackColor = Color.LightSalmon;
                }
            }
            else if (sender == numericUpDown_ProSet_HysteresisLow) {
                if (radioButton_ProsetCPSelect_CP1.Checked) {
                    label_ProSetGraph_Hysteresis_CP1L_Value.BackColor = Color.LightSalmon;
                } else if (radioButton_ProsetCPSelect_CP2.Checked) {
                    label_ProSetGraph_Hysteresis_CP2L_Value.BackColor = Color.LightSalmon;
                }
            }

            nud.Select(0, nud.Text.Length);
        }

        /// <summary>
        /// Removes the highlight from numericUpDown_Enter and re-arms g_first_focus so the next
        /// click into a box selects its text.
        /// </summary>
        private void numericUpDown_Leave(object sender, EventArgs e) {
            g_first_focus = true;
            if (sender == numericUpDown_EasySet_Threshold) {
                label_EasySetGraph_Threshold_High_Value.BackColor = label_EasySetGraph_Threshold_Low_Value.BackColor = SystemColors.Window;
            } else if (sender == numericUpDown_EasySet_Hysteresis) {
                label_EasySetGraph_Hysteresis_High_Value.BackColor = label_EasySetGraph_Hysteresis_Low_Value.BackColor = SystemColors.Window;
            }
            else if (sender == numericUpDown_ProSet_ThresholdHigh) {
                if (radioButton_ProsetCPSelect_CP1.Checked) {
                    label_ProSetGraph_Threshold_CP1H_Value.BackColor = SystemColors.Window;
                } else if (radioButton_ProsetCPSelect_CP2.Checked) {
                    label_ProSetGraph_Threshold_CP2H_Value.BackColor = SystemColors.Window;
                }
            }
            else if (sender == numericUpDown_ProSet_ThresholdLow) {
                if (radioButton_ProsetCPSelect_CP1.Checked) {
                    label_ProSetGraph_Threshold_CP1L_Value.BackColor = SystemColors.Window;
                } else if (radioButton_ProsetCPSelect_CP2.Checked) {
                    label_ProSetGraph_Threshold_CP2L_Value.BackColor = SystemColors.Window;
                }
            }
            else if (sender == numericUpDown_ProSet_HysteresisHigh) {
                if (radioButton_ProsetCPSelect_CP1.Checked) {
                    label_ProSetGraph_Hysteresis_CP1H_Value.BackColor = SystemColors.Window;
                } else if (radioButton_ProsetCPSelect_CP2.Checked) {
                    label_ProSetGraph_Hysteresis_CP2H_Value.BackColor = SystemColors.Window;
                }
            }
            else if (sender == numericUpDown_ProSet_HysteresisLow) {
                if (radioButton_ProsetCPSelect_CP1.Checked) {
                    label_ProSetGraph_Hysteresis_CP1L_Value.BackColor = SystemColors.Window;
                } else if (radioButton_ProsetCPSelect_CP2.Checked) {
                    label_ProSetGraph_Hysteresis_CP2L_Value.BackColor = SystemColors.Window;
                }
            }
        }

        /// <summary>
        /// Shows the initialization dialog and, on OK, replaces the chosen entries with new
        /// OutputData. A target of Pro resets CP1, CP2 or both as the dialog names; each reset form
        /// is pushed into its controls. When online, the data for the type now chosen in
        /// comboBox_EasyPro is sent at once; with the blank entry nothing is sent.
        /// </summary>
        private void button_Initialization_Click(object sender, EventArgs e) {
            output_setting_init.StartPosition = FormStartPosition.CenterScreen;

            if (output_setting_init.ShowDialog() == DialogResult.OK) {
                OutputSettingInitializationInfo.InitializationTargetSetting target_setting = output_setting_init.GetInitializationTargetSetting();
                if (target_setting == OutputSettingInitializationInfo.InitializationTargetSetting.Easy || target_setting == OutputSettingInitializationInfo.InitializationTargetSetting.All) {    //EASY
                    g_easyset_data[0] = new OutputData();
                    g_easyset_data[1] = new OutputData();
                    // CP2 of the simple pair goes back to Low, as in the constructor.
                    g_easyset_data[1].mode = OutputMode.Low;
                    EasySetInitialize();
                }
                if (target_setting == OutputSettingInitializationInfo.InitializationTargetSetting.Pro || target_setting == OutputSettingInitializationInfo.InitializationTargetSetting.All) {    //PRO
                    OutputSettingInitializationInfo.InitializationTargetCP target_cp = output_setting_init.GetInitializationTargetCP();
                    // Under a target of All, the CP choice is ignored and both outputs are reset.
                    if (target_setting == OutputSettingInitializationInfo.InitializationTargetSetting.All || target_cp == OutputSettingInitializationInfo.InitializationTargetCP.CP1 || target_cp == OutputSettingInitializationInfo.InitializationTargetCP.All) {   //CP1
                        g_proset_data[0] = new OutputData();
                    }
                    if (target_setting == OutputSettingInitializationInfo.InitializationTargetSetting.All || target_cp == OutputSettingInitializationInfo.InitializationTargetCP.CP2 || target_cp == OutputSettingInitializationInfo.InitializationTargetCP.All) {    //CP2 
                        g_proset_data[1] = new OutputData();
                    }
                    ProSetInitialize();
                }
                if (g_online_mode) {    //オンライン
                    if (comboBox_EasyPro.Text == "Simple judgment") {
                        OutputSettingSendEvent(this, new OutputSettingSendEventArgs(false, g_easyset_data[0], g_easyset_data[1]));
                    } else if (comboBox_EasyPro.Text == "Detailed judgment") {
                        OutputSettingSendEvent(this, new OutputSettingSendEventArgs(true, g_proset_data[0], g_proset_data[1]));
                    }
                }
            }
        }

        private void button_Read_Click(System.Object sender, System.EventArgs e) {
            ParameterReadEvent(this, new ParameterReadEventArgs());
        }

        /// <summary>
        /// Sends according to the text of comboBox_EasyPro: false with the simple pair, or true
        /// with the two detailed outputs. The blank entry sends nothing, and g_online_mode is not
        /// checked here.
        /// </summary>
        private void button_Send_Click(object sender, EventArgs e) {
            if (comboBox_EasyPro.Text == "Simple judgment") {
                OutputSettingSendEvent(this, new OutputSettingSendEventArgs(false, g_easyset_data[0], g_easyset_data[1]));
            }
            else if (comboBox_EasyPro.Text == "Detailed judgment") {
                OutputSettingSendEvent(this, new OutputSettingSendEventArgs(true, g_proset_data[0], g_proset_data[1]));
            }
        }

        /// <summary>
        /// Moves a graph one step through g_graph_max and reports whether it moved; the caller then
        /// updates the stored index, because this method works on a local copy. Expansion raises
        /// the index toward a narrower range (index 3, 2 kV, becomes index 4, 1 kV), and reduction
        /// lowers it. At index 6 or 0 respectively, or for an unknown graph, it returns false and
        /// nothing changes. The step follows the new index, but for a detailed graph only when its
        /// output is selected.
        /// </summary>
        private bool OutputGraphRangeChange(OutputSettingGraph graph, bool expansion) {
            int graph_range = 0;
            bool process_flag = false;

            NumericUpDown threshold_high = numericUpDown_ProSet_ThresholdHigh, threshold_low = numericUpDown_ProSet_ThresholdLow;
            NumericUpDown hysteresis_high = numericUpDown_ProSet_HysteresisHigh, hysteresis_low = numericUpDown_ProSet_HysteresisLow;
            if (graph == outputSettingGraph_EasySet) {
                graph_range = g_easy_graph_max_index;
                threshold_high = threshold_low = numericUpDown_EasySet_Threshold;
                hysteresis_high = hysteresis_low = numericUpDown_EasySet_Hysteresis;
                process_flag = true;
            }else if(graph == outputSettingGraph_ProSetGraph_CP1) {
                graph_range = g_pro_graph_max_index[0];
                if (radioButton_ProsetCPSelect_CP1.Checked) {
                    process_flag = true;
                }
            }else if(graph == outputSettingGraph_ProSetGraph_CP2) {
                graph_range = g_pro_graph_max_index[1];
                if (radioButton_ProsetCPSelect_CP2.Checked) {
                    process_flag = true;
                }
            }else {
                return false;
            }

            if (expansion) {
                if(graph_range < g_graph_max.Length - 1) {
                    graph_range += 1;
                }else {
                    return false;
                }
            }else{
                if(0 < graph_range) {
                    graph_range -= 1;
                }else {
                    return false;
                }
            }
            // The table runs from 20 down to 0.2, so the graph's upper limit shrinks as the index
            // grows.
            graph.RangeChange(g_graph_max[graph_range]);
            
            if (process_flag) {
                threshold_high.Increment = threshold_low.Increment = hysteresis_high.Increment = hysteresis_low.Increment = (decimal)g_numericupdown_increment[graph_range];
            }
            return true;
        }

        /// <summary>
        /// Routes each zoom button to its graph. The stored index is changed only when
        /// OutputGraphRangeChange reports a move, which keeps it within 0 to 6.
        /// </summary>
        private void button_OutputGraph_RangeChrangeIcon_Click(object sender, EventArgs e) {
            if(sender == button_EasySetGraph_Expansion) {
                if (OutputGraphRangeChange(outputSettingGraph_EasySet, true)) {
                    g_easy_graph_max_index++;
                }
            }else if (sender == button_EasySetGraph_Reduction) {
                if (OutputGraphRangeChange(outputSettingGraph_EasySet, false)) {
                    g_easy_graph_max_index--;
                }
            }else if (sender == button_ProSetGraph_CP1_Expansion) {
                if (OutputGraphRangeChange(outputSettingGraph_ProSetGraph_CP1, true)) {
                    g_pro_graph_max_index[0]++;
                }
            }else if (sender == button_ProSetGraph_CP1_Reduction) {
                if (OutputGraphRangeChange(outputSettingGraph_ProSetGraph_CP1, false)) {
                    g_pro_graph_max_index[0]--;
                }
            }else if (sender == button_ProSetGraph_CP2_Expansion) {
                if (OutputGraphRangeChange(outputSettingGraph_ProSetGraph_CP2, true)) {
                    g_pro_graph_max_index[1]++;
                }
            }else if (sender == button_ProSetGraph_CP2_Reduction) {
                if (OutputGraphRangeChange(outputSettingGraph_ProSetGraph_CP2, false)) {
                    g_pro_graph_max_index[1]--;
                }
            }
        }

        /// <summary>
        /// Lays out the graphs when either graph panel resizes. The simple graph takes the panel
        /// width minus 362 and height minus 30, with a minimum of 191 by 181; the designer's 653 by
        /// 211 panel gives 291 by 181. The detailed graphs split the width right of CP1's left
        /// edge, less 100, each at least 191 wide: (662 - 98 - 100) / 2 - 1 = 231. Both detailed
        /// heights come from the simple panel.
        /// </summary>
        private void groupBox_Graph_SizeChanged(object sender, EventArgs e) {
            // EasySet
            int outputdata_graph_width = groupBox_EasySet_Graph.Width - 362;
            int outputdata_graph_height = groupBox_EasySet_Graph.Height - 30;

            // ProSet (Graph CP1&CP2)
            int groupbox_graph_control_width = groupBox_ProSet_Graph.Width;

            outputSettingGraph_EasySet.Width = (outputdata_graph_width > 191 ? outputdata_graph_width : 191);
            outputSettingGraph_EasySet.Height = (outputdata_graph_height > 181 ? outputdata_graph_height : 181);
            outputSettingGraph_ProSetGraph_CP1.Width = outputSettingGraph_ProSetGraph_CP2.Width = ((groupbox_graph_control_width - outputSettingGraph_ProSetGraph_CP1.Location.X - 100) / 2 - 1 > 191 ? (groupbox_graph_control_width - outputSettingGraph_ProSetGraph_CP1.Location.X - 100) / 2 - 1 : 191);
            outputSettingGraph_ProSetGraph_CP1.Height = outputSettingGraph_ProSetGraph_CP2.Height = (outputdata_graph_height > 181 ? outputdata_graph_height : 181);
            // CP2 sits 3 pixels right of CP1. Each output's title follows its graph's left edge,
            // the expansion button sits 57 pixels in from the graph's right edge, and the
            // reduction button sits 28 pixels to its right.
            outputSettingGraph_ProSetGraph_CP2.Location = new Point(outputSettingGraph_ProSetGraph_CP1.Location.X + outputSettingGraph_ProSetGraph_CP1.Width + 3, outputSettingGraph_ProSetGraph_CP2.Location.Y);
            label_ProsetGraph_CP1.Location = new Point(outputSettingGraph_ProSetGraph_CP1.Location.X, label_ProsetGraph_CP1.Location.Y);
            button_ProSetGraph_CP1_Expansion.Location = new Point(outputSettingGraph_ProSetGraph_CP1.Location.X + outputSettingGraph_ProSetGraph_CP1.Width - 57, button_ProSetGraph_CP1_Expansion.Location.Y);
            button_ProSetGraph_CP1_Reduction.Location = new Point(button_ProSetGraph_CP1_Expansion.Location.X + 28, button_ProSetGraph_CP1_Reduction.Location.Y);
            label_ProsetGraph_CP2.Location = new Point(outputSettingGraph_ProSetGraph_CP2.Location.X, label_ProsetGraph_CP2.Location.Y);
            button_ProSetGraph_CP2_Expansion.Location = new Point(outputSettingGraph_ProSetGraph_CP2.Location.X + outputSettingGraph_ProSetGraph_CP2.Width - 57, button_ProSetGraph_CP2_Expansion.Location.Y);
            button_ProSetGraph_CP2_Reduction.Location = new Point(button_ProSetGraph_CP2_Expansion.Location.X + 28, button_ProSetGraph_CP2_Reduction.Location.Y);
        }

        /// <summary>
        /// Only the first click after focus arrives selects the whole text; later clicks place the
        /// caret until Leave re-arms the flag.
        /// </summary>
        private void numericUpDown_MouseClick(object sender, MouseEventArgs e) {
            if (g_first_focus) {
                NumericUpDown nud = (NumericUpDown)sender;
                nud.Select(0, nud.Text.Length);
                g_first_focus = false;
            }
        }

        /// <summary>
        /// Tabbing into a numeric box already selects its text through numericUpDown_Enter, so the
        /// flag is cleared and a later click places the caret instead.
        /// </summary>
        protected override bool ProcessTabKey(bool forward) {
            bool result = base.ProcessTabKey(forward);

            if (ActiveControl is NumericUpDown) {
                g_first_focus = false;
            }

            return result;
        }

        /// <summary>
        /// Enter in any of the wired controls moves focus forward as Tab does, through
        /// ProcessTabKey, so arriving at a numeric box also clears g_first_focus.
        /// </summary>
        private void KeyDownFocusChange(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                ProcessTabKey(true);
            }
        }

        /// <summary>
        /// Runs the deferred setup the first time the control becomes visible: first the Mono
        /// anchor correction, then the stored output type, then both forms loaded into their
        /// controls. Once g_initialization_end is set, later calls to those methods run even while
        /// the control is hidden.
        /// </summary>
        private void Tab_OutputSetting_VisibleChanged(System.Object sender, System.EventArgs e) {
            if (!g_initialization_end && Visible) {
                // Under Mono the panels and buttons hidden until now have not followed this
                // control's size since it was built: they are anchored here as Windows does.
                if (Type.GetType("Mono.Runtime") != null) {
                    // Moves each hidden child by the size change since construction, following its
                    // anchors: Right moves it by dx, no horizontal anchor by dx / 2, and Left with
                    // Right stretches it by dx; the same applies vertically. For example, growing
                    // from 670 by 400 to 770 by 450 moves button_Send (Bottom, Right) by 100 and
                    // 50, and moves groupBox_EasySet (Top only) right by 50.
                    int dx = Width - g_built_size.Width, dy = Height - g_built_size.Height;
                    foreach (Control c in Controls) {
                        if (!c.Visible) {
                            // h and v keep only the horizontal and vertical anchor bits, so each
                            // axis is judged on its own.
                            AnchorStyles h = c.Anchor & (AnchorStyles.Left | AnchorStyles.Right), v = c.Anchor & (AnchorStyles.Top | AnchorStyles.Bottom);
                            c.SetBounds(c.Left + (h == AnchorStyles.Right ? dx : h == AnchorStyles.None ? dx / 2 : 0),
                                c.Top + (v == AnchorStyles.Bottom ? dy : v == AnchorStyles.None ? dy / 2 : 0),
                                c.Width + (h == (AnchorStyles.Left | AnchorStyles.Right) ? dx : 0),
                                c.Height + (v == (AnchorStyles.Top | AnchorStyles.Bottom) ? dy : 0));
                        }
                    }
                }
                // Applies the output type stored while hidden; for a switch type this runs
                // SettingGroupBoxVisibleChange.
                SensorTypeSetting(g_switch_output_type);
                EasySetInitialize();
                ProSetInitialize();
                g_initialization_end = true;
            }
        }

        /// <summary>
        /// Closes the error panel; numericUpDown_ProSet_ValueChanged has already restored the
        /// rejected value.
        /// </summary>
        private void button_ThresholdError_Click(object sender, EventArgs e){
            groupBox_ThresholdError.Visible = false;
        }
        private void groupBox_EasySet_Graph_Enter(object sender, EventArgs e) {

        }

        private void groupBox_AnalogType_Enter(object sender, EventArgs e) {

        }

        private void label_AnalogType_Click(object sender, EventArgs e) {

        }
    }
}
