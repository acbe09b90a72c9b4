/*
 * Draws an output-setting preview: one sine period across the configured ± range, colored segment
 * by segment where the output would be on, with orange threshold lines and dashed hysteresis
 * lines. Redraw is the only drawing path: it clears the shared bitmap and draws the axes and wave
 * first, which sets the zero row g_zero_line that every line position depends on, then draws the
 * lines and refreshes. kV values become pixel rows through LinePosition and
 * CoordinateTransformation, and SelectWavePen compares rows, not kV. Setters change pens, mode or
 * data without redrawing, while RangeChange and size changes redraw themselves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace ElectricPotentialSensor_SupportSoftware
{
    public partial class OutputSettingGraph : UserControl
    {
        Bitmap g_bmp_graph;                           // 装置波形描画用のイメージ
        Graphics g_gra_graph;                         // 装置波形描画用の描画領域
        Pen g_pen_axis = null;                        // 軸描画用のペン
        Pen g_pen_wave = null;                        // 通常時波形描画用のペン
        Pen g_pen_wave_on = null;                     // 出力On時波形描画用のペン
        Pen g_pen_wave_on2 = null;                    // 出力On時波形(ローレベル基準)描画用のペン
        Pen g_pen_threshold = null;                   // 閾値線描画用のペン
        Pen g_pen_hysteresis = null;                  // ヒステリシス線描画用のペン
        /// <summary>
        /// When true, the low side of Outside mode uses the second on-pen so the two sides differ
        /// in color.
        /// </summary>
        bool g_easy_high_low_mode = false;
        double g_value_max = 20, g_value_min = -20;
        OutputData g_output_data = null;
        /// <summary>
        /// g_value_width is kV per grid step; g_zero_line is the pixel row of 0 kV, written by
        /// WaveDraw.
        /// </summary>
        double g_value_width = 0.1, g_zero_line = 0;
        #region フォーム作成時初回のみの処理
        public OutputSettingGraph()
        {
            this.InitializeComponent();
            // Default settings so the first Redraw has data until SetOutputData supplies others.
            this.g_output_data = new OutputData(OutputMode.High ,10, -10, 5, 5);
            this.g_bmp_graph = new Bitmap(this.pictureBox_OutputSettingGraph.Width,
                                 this.pictureBox_OutputSettingGraph.Height);
            this.pictureBox_OutputSettingGraph.Image = g_bmp_graph;
            // The Graphics draws into the bitmap the picture box shows, so Refresh after drawing
            // is enough to display it.
            this.g_gra_graph = Graphics.FromImage(this.pictureBox_OutputSettingGraph.Image);

            this.g_pen_axis = new Pen(Color.Black,                1.0f);
            this.g_pen_wave = new Pen(Color.Silver,               2.0f);
            this.g_pen_wave_on = new Pen(Color.Fuchsia,           2.0f);
            this.g_pen_wave_on2 = new Pen(Color.RoyalBlue, 2.0f);
            this.g_pen_threshold = new Pen(Color.DarkOrange,      1.0f);
            this.g_pen_hysteresis = new Pen(Color.DarkOrange,     1.0f);
            this.g_pen_hysteresis.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.Redraw();
        }
        #endregion

        #region 描画処理関数群
        #region 座標変換用関数
        private double CoordinateTransformation(double value)
        {
            // Pixels per kV over the full range; value is in grid steps and times g_value_width
            // gives kV. With Height 173, range ±20 and width 0.1, gain is 4.325 and value 100 (10
            // kV) maps to 86 - 43.25 = 42.75, rows growing downward from the top.
            double gain = pictureBox_OutputSettingGraph.Height / (g_value_max - g_value_min);
            return (0 <= value) ? g_zero_line - (gain * value*g_value_width)
                                : g_zero_line + (gain* (-value) * g_value_width);
        }
        /// <summary>
        /// Finds the step whose band [i·w, (i+1)·w) holds the threshold and returns that step's
        /// row, so lines snap to the grid. A threshold that no band holds, such as one outside the
        /// visible range, gets its own row, above or below the graph. The loop adds w to i, which
        /// also counts steps, so this is slow for small w.
        /// </summary>
        private double LinePosition(double threshold)
        {
            for (double i = -(g_value_max / g_value_width); i < g_value_max / g_value_width; i+=g_value_width)
            {
                if (i * g_value_width <= threshold && threshold < (i + g_value_width) * g_value_width)
                {
                    return CoordinateTransformation(i);
                }
            }
            return CoordinateTransformation(threshold / g_value_width);
        }
        #endregion
        #region 出力波形描画
        /// <summary>
        /// value is the pixel row of the segment start, so smaller means higher voltage; thresholds
        /// are turned into rows the same way, and is_rise means the row is decreasing. pre_on tells
        /// whether the previous segment was on, which Inside and Outside use to hold the output
        /// through the hysteresis band.
        /// </summary>
        Pen SelectWavePen(double value, bool is_rise, bool pre_on)
        {
            if (g_output_data.mode != OutputMode.OFF)
            { 
                double high_threshold = LinePosition(g_output_data.threshold[0]);
                double low_threshold = LinePosition(g_output_data.threshold[1]);
                // Hysteresis rows lie on the side of each threshold toward zero: high minus its
                // hysteresis, low plus its hysteresis.
                double high_hysteresis = LinePosition(g_output_data.threshold[0] - g_output_data.hysteresis[0]);
                double low_hysteresis = LinePosition(g_output_data.threshold[1] + g_output_data.hysteresis[1]);

                if (g_output_data.mode == OutputMode.High)
                {
                    // On at or above the threshold row, and while falling still on down to the
                    // hysteresis row; a threshold above the range turns it off entirely. With
                    // threshold 10 and hysteresis 5 the falling half stays on until 5 kV.
                    if (g_output_data.threshold[0] <= g_value_max 
                        && (value <= high_threshold || !is_rise && value <= high_hysteresis))
                    {
                        return g_pen_wave_on;
                    }
                }
                else if (g_output_data.mode == OutputMode.Low)
                {
                    // Mirrors High: on at or below the low threshold, and while rising still on up
                    // to its hysteresis row.
                    if (-g_value_max <= g_output_data.threshold[1] 
                        && (low_threshold <= value || is_rise && low_hysteresis <= value))
                    {
                        return g_pen_wave_on;
                    }
                }
                else if (g_output_data.mode == OutputMode.Inside)
                {
                    // Both thresholds beyond the range put the whole visible wave inside, so every
                    // segment is on.
                    if (g_output_data.threshold[1] < -g_value_max && g_value_max < g_output_data.threshold[0])
                        return g_pen_wave_on;
                    if ((value <= low_threshold && high_threshold <= value)                 // 閾値内判定
                        || (is_rise && pre_on && high_hysteresis <= value)                  // 立ち上がり時 && 前回On && ヒステリシス値以上
                        || (!is_rise && pre_on && value <= low_hysteresis))                 // 立ち下がり時 && 前回On && ヒステリシス値以下
                    {
                        return g_pen_wave_on;
                    }
                }
                else if (g_output_data.mode == OutputMode.Outside)
                {
                    if (-g_value_max <= g_output_data.threshold[1])
                    {
                        // The low side is tested first and, in easy high/low mode, takes the
                        // second pen; the high side below uses the first pen.
                        if (low_threshold <= value || (is_rise && pre_on && low_hysteresis <= value))
                        {
                            if (!g_easy_high_low_mode)
                            {
                                return g_pen_wave_on;
                            }
                            else
                            {
                                return g_pen_wave_on2;
                            }
                        }
                    }
                    if (g_output_data.threshold[0] <= g_value_max)
                    {
                        if (value <= high_threshold || (!is_rise && pre_on && value <= high_hysteresis))
                        {
                            return g_pen_wave_on;
                        }
                    }
                }
            }
            return g_pen_wave;
        }
        private void WaveDraw()
        {
            #region 変数宣言
            double x = 0, y = 0;                                        // 始点のx,y座標
            double next_x = 0, next_y = 0;                              // 終点のx,y座標
            double multiple = 0, offset = 0, unit_length = 0;
            #endregion
            #region x軸描画
            x = 0;
            // Height / 2 is integer division, so an odd height such as 173 puts the axis at row
            // 86. Since multiple stays 0, each Math.Sin(0 * multiple) is 0 and these expressions
            // reduce to offset.
            offset = pictureBox_OutputSettingGraph.Height / 2;          // x軸のオフセットを算出
            unit_length = offset;                                       // 単位長さを算出
            g_gra_graph.DrawLine(g_pen_axis,                            // ペン作成
                                (float)0,                               // 始点のx座標
                                (float)(offset - unit_length * Math.Sin(0 * multiple)),
                   /* 始点のy座標 */
                                (float)(x + 1 * (pictureBox_OutputSettingGraph.Width)),
                   /* 終点のx座標 */
                                (float)(offset - unit_length * Math.Sin(0.0 * multiple))
                   /* 終点のy座標 */
                            );
            // Read by CoordinateTransformation, so the wave must be drawn before any threshold or
            // hysteresis line.
            g_zero_line = offset - unit_length * Math.Sin(0 * multiple);
            #endregion
            #region y軸生成
            g_gra_graph.DrawLine (g_pen_axis,                   // ペン作成
                                0, 0,                           // 始点のx,y座標
                                0,                              // 終点のx座標
                                pictureBox_OutputSettingGraph.Height        // 終点のy座標
                           );
            #endregion
            #region 装置波形
            y = 0;
            // y holds the segment's start x coordinate and next_y its start row; the first segment
            // starts on the axis at the left edge.
            next_y = offset - unit_length * Math.Sin(0 * multiple);
            double pre_next_y = 0;
            bool pre_on = false;
            // One full period in 360 one-degree steps; the amplitude equals offset, so the peaks
            // touch the top and bottom of the box.
            for (int i = 0; i < 360; i++)
            {
                double angle = (Math.PI * i) / 180;     // 角度を弧度法に変更する
                next_x = x + ((double)i / 360) * (pictureBox_OutputSettingGraph.Width);
                double end_y = offset - unit_length * Math.Sin(angle);
                // Rows grow downward, so a start row smaller than the previous one means rising;
                // on the first step pre_next_y is 0, giving false.
                bool is_rise = (next_y < pre_next_y);
                Pen select_pen = SelectWavePen(next_y, is_rise, pre_on);
                g_gra_graph.DrawLine(select_pen,                    // ペン作成
                                    (float)y,                               // 始点のx座標
                                    (float)next_y,
                                    /* 始点のy座標 */
                                    (float)next_x,
                                    /* 終点のx座標 */
                                    (float)end_y
                                   /* 終点のy座標 */
                                );
                // Recorded after drawing so the next segment's hysteresis tests see whether this
                // one was on.
                pre_on = (select_pen == g_pen_wave_on || select_pen == g_pen_wave_on2);
                pre_next_y = next_y;
                /* 座標更新 */y = next_x;
                 next_y = end_y;
            }
            #endregion
        }
        private void DrawThresholdLine(double threshold)
        {
            if (-g_value_max <= threshold && threshold <= g_value_max)
            {
                double position = LinePosition(threshold);
                // A line on the very top or bottom row would be clipped, so rows near 0 move down
                // one pixel and the bottom row moves up one; +20 kV at Height 173 maps to about
                // -0.5 and is drawn at about 0.5.
                if (-1 <= position && position <= 1) position++;
                else if (position == pictureBox_OutputSettingGraph.Height) position--;
                g_gra_graph.DrawLine(g_pen_threshold,
                                    (float)0,
                                    (float)position,
                                    (float)pictureBox_OutputSettingGraph.Width,
                                    (float)position
                                   );
            }
        }
        private void DrawHysteresisLine(double threshold, double hysteresis, bool is_high)
        {
            // High threshold 10 with hysteresis 5 gives a line at 5 kV, low threshold -10 with 5
            // gives -5 kV; the line is skipped when that value falls outside the range.
            double hysteresis_value = is_high ?  threshold - hysteresis : threshold + hysteresis;
            if (-g_value_max <= hysteresis_value && hysteresis_value <= g_value_max)
            {
                double threshold_position = LinePosition(threshold);
                double hysteresis_position = LinePosition(hysteresis_value);
                if (-1 <= hysteresis_position && hysteresis_position <= 1) hysteresis_position++;
                if (hysteresis_position == pictureBox_OutputSettingGraph.Height) hysteresis_position--;
                if (0 <= hysteresis_position || hysteresis_position <= pictureBox_OutputSettingGraph.Height)
                {
                    g_gra_graph.DrawLine(g_pen_hysteresis,
                                        (float)0,
                                        (float)hysteresis_position,
                                        (float)pictureBox_OutputSettingGraph.Width,
                                        (float)hysteresis_position
                                       );
                }
            }
        }
        #endregion

        /// <summary>
        /// Sets a symmetric range of ±max and refines the grid step to 0.05 kV below 5 kV; for max
        /// 2 the labels read 2[kV] and -2[kV]. The zero label is left as is.
        /// </summary>
        public void RangeChange(double max)
        {
            g_value_max = max;
            g_value_min = -max;
            label_High.Text = g_value_max.ToString() + "[kV]";
            label_Low.Text = g_value_min.ToString() + "[kV]";
            g_value_width = (max < 5 ? 0.05 : 0.1);
            this.Redraw();
        }
        /// <summary>
        /// Lines follow WaveDraw both to lie over the wave and because their rows need the
        /// g_zero_line it sets.
        /// </summary>
        public void Redraw()
        {
            g_gra_graph.Clear(Color.White);
            this.WaveDraw();
            this.DrawThresholdLine(g_output_data.threshold[0]);
            this.DrawThresholdLine(g_output_data.threshold[1]);
            this.DrawHysteresisLine(g_output_data.threshold[0], g_output_data.hysteresis[0], true);
            this.DrawHysteresisLine(g_output_data.threshold[1], g_output_data.hysteresis[1], false);
            Refresh();
        }
        #endregion

        #region 変数設定
        /// <summary>
        /// Pen and mode setters take effect only at the next Redraw.
        /// </summary>
        public void SetPenColor(Color color)
        {
            g_pen_wave_on.Color = color;
        }
        public void SetEasyLowPenColor(Color color)
        {
            g_pen_wave_on2.Color = color;
        }
        public void SetEasyHighLowMode(bool on)
        {
            g_easy_high_low_mode = on;
        }
        /// <summary>
        /// Keeps the given object itself, not a copy, so later changes to its fields show at the
        /// next Redraw; it must not be null, since Redraw reads its arrays.
        /// </summary>
        public void SetOutputData(OutputData data)
        {
            g_output_data = data;
        }
        #endregion

        #region フォームが操作された際に動く関数
        private void OutputSettingGraph_SizeChanged(object sender, EventArgs e)
        {
            // Leaves 39 pixels on the left for the kV labels and 7 pixels of height; resizing the
            // picture box fires its own handler, which rebuilds the bitmap.
            pictureBox_OutputSettingGraph.Width = this.Width - 39;
            pictureBox_OutputSettingGraph.Height = this.Height - 7;
        }

        private void pictureBox_OutputSettingGraph_SizeChanged(object sender, EventArgs e)
        {
            // The replaced bitmap and its Graphics are released once the new ones are in place.
            Bitmap old_bmp = g_bmp_graph;
            Graphics old_gra = g_gra_graph;
           /* 装置波形用 */g_bmp_graph = new Bitmap(this.pictureBox_OutputSettingGraph.Width, this.pictureBox_OutputSettingGraph.Height);
                                this.pictureBox_OutputSettingGraph.Image = g_bmp_graph;
                                g_gra_graph = Graphics.FromImage(this.pictureBox_OutputSettingGraph.Image);
            if (old_gra != null) old_gra.Dispose();
            if (old_bmp != null) old_bmp.Dispose();
            this.Redraw();
        }
        #endregion
    }
}
