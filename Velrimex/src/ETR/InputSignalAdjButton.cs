/*
 * A one-button control that runs input signal zero and span auto adjustment on the device.
 * Initialize must run first, because the click handler uses the owner, grid, stream, command,
 * interval and interpreter it stores. A click validates the owner, requires both reference A/D
 * cells, asks for confirmation and sends the input signal type. It then samples the zero point and
 * the span point and sends each reference minus its measured average as the zero and span
 * corrections. The grid shows the corrections only after the device accepted both.
 */
using Velrimex.COM;
using Velrimex.Configuration;
using Velrimex.Message;
using System;
using System.Windows.Forms;
using DataGridView = Velrimex.Configuration.DataGridView;

namespace Velrimex.ETR
{
    /// <summary>
    /// 入力信号の調整ボタン
    /// </summary>
    public class InputSignalAdjButton : UserControl
    {
        /// <summary>
        /// 標準の入力信号 A/Dのサンプリングコマンド
        /// </summary>
        public const string DefaultSamplingCommand = "input_signal";
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="owner">オーナーウィンドウ</param>
        /// <param name="grid">対象とするデータグリッド</param>
        /// <param name="io">対象とする入出力</param>
        /// <param name="sampling_interval">サンプリング時のインターバル</param>
        public void Initialize(ContainerControl owner, DataGridView grid, IOStream io, int sampling_interval)
        {
            // Defaults to the "input_signal" sampling command and the standard reply format.
            this.Initialize(owner, grid, io, DefaultSamplingCommand, sampling_interval, new Command.ReceiveInterpreter(StandardCommand.StandardReceiveInterpreter));
        }
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="grid"></param>
        /// <param name="io"></param>
        /// <param name="sampling_command"></param>
        /// <param name="sampling_interval"></param>
        /// <param name="receiver"></param>
        public void Initialize(ContainerControl owner, DataGridView grid, IOStream io, string sampling_command, int sampling_interval, Command.ReceiveInterpreter receiver)
        {
            // Only stores the values; nothing is sent until the button is clicked.
            this.Owner = owner;
            this.Grid = grid;
            this.IO = io;
            this.sampling_interval = sampling_interval;
            this.sampling_command = sampling_command;
            this.Receiver = receiver;
        }
        /// <summary>
        /// 装置パラメータ情報の取得のインターフェース
        /// </summary>
        private Command.ReceiveInterpreter Receiver { get; set; }
        /// <summary>
        /// ボタンのオーナーウィンドウ
        /// </summary>
        private ContainerControl Owner { get; set; }
        /// <summary>
        /// 対象となるグリッド
        /// </summary>
        private DataGridView Grid { get; set; }
        /// <summary>
        /// 対象となる入出力
        /// </summary>
        private IOStream IO { get; set; }
        /// <summary>
        /// サンプリング実行時のインターバル
        /// </summary>
        private int sampling_interval;
        /// <summary>
        /// サンプリング実行時のコマンド
        /// </summary>
        private string sampling_command;

        /// <summary>
        /// Builds the button; the stream and commands come later from Initialize.
        /// </summary>
        public InputSignalAdjButton()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 装置パラメータのボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Click(object sender, EventArgs e)
        {
            try
            {
                // Validate commits pending edits in the owner; when it returns false, nothing is
                // sent and no message is shown.
                if (Owner.Validate())
                {
                    // Both reference A/D values must be present before anything goes to the
                    // device. The cast throws if a cell holds a non-string value, and the catch
                    // below reports that.
                    if (null != (string)Grid.InputCellOf(DeviceParameterID.InputSignalZeroAD).Value
                        &&
                        null != (string)Grid.InputCellOf(DeviceParameterID.InputSignalSpanAD).Value)
                    {
                        if (DialogResult.OK == ConfirmingMessageBox.Show(
                            "入力信号のゼロ・スパン自動調整を開始します。\n" +
                            "調整のために入力信号種類を初期化します。", System.Windows.Forms.MessageBoxIcon.Exclamation))
                        {
                            // Sends the input signal type currently in the grid, built by
                            // SetCommandOf, before any sampling starts; the flow then goes on to
                            // the zero prompt.
                            new Transceiver(IO, 0).Transmit(Owner, new StandardCommand(Helper.SetCommandOf(Grid, DeviceParameterID.InputSignalType),
                                Receiver, 1000));
                            // Stays 0 unless sampling succeeds, and is only read after success.
                            int zero = 0;
                            if (Helper.SamplingAndShowMessageBox(this.Owner, this.IO, () =>
                                Helper.InputPromptMessageBox("ゼロ点電圧 を入力してください。"), this.sampling_command, ref zero, sampling_interval, Receiver))
                            {
                                // The correction is the reference minus the measured average: a
                                // reference of 1000 with a measurement of 980 gives 20, and a
                                // measurement of 1030 gives -30. A reference that is not an
                                // integer makes int.Parse throw.
                                int zero_far = int.Parse((string)Grid.InputCellOf(DeviceParameterID.InputSignalZeroAD).Value) - zero;
                                int span = 0;
                                if (Helper.SamplingAndShowMessageBox(this.Owner, this.IO, () =>
                                    Helper.InputPromptMessageBox("スパン点電圧 を入力してください。"), this.sampling_command, ref span, sampling_interval, Receiver))
                                {
                                    // Same rule for the span point: a reference of 3000 with a
                                    // measurement of 2950 gives 50.
                                    int span_far = int.Parse((string)Grid.InputCellOf(DeviceParameterID.InputSignalSpanAD).Value) - span;
                                    // The grid is updated only when the device took both
                                    // offsets; a failure is reported instead.
                                    if (TransmitResult.CheckAndNotify(new Transceiver(IO, 0).Transmit(Owner, StandardCommand.ToList(new string[] {
                                    Grid.ReadOnlyDeviceInfo.Find(DeviceParameterID.InputSignalSZero).Command + " " + zero_far.ToString(),
                                    Grid.ReadOnlyDeviceInfo.Find(DeviceParameterID.InputSignalSSpan).Command + " " + span_far.ToString()
                                }, Receiver))))
                                    {
                                        // 表示の更新
                                        Grid.InputCellOf(DeviceParameterID.InputSignalSZero).Value = zero_far.ToString();
                                        // The cells get the same strings that were sent, so the
                                        // grid matches what the device accepted.
                                        Grid.InputCellOf(DeviceParameterID.InputSignalSSpan).Value = span_far.ToString();
                                        // The end message appears only after both cells hold the
                                        // new corrections.
                                        Helper.SelfAdjustmentEndMessageBox();
                                    }
                                }
                                else { Helper.OperationCanceledMessageBox(); }
                            }
                            else { Helper.OperationCanceledMessageBox(); }
                        }
                        else { Helper.OperationCanceledMessageBox(); }
                    }
                    else
                    {
                        ErrorMessageBox.Show("入力信号 ゼロ・スパン A/D値を設定してください");
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception, such as a parse or cast failure, ends the click with its message;
                // commands already sent to the device are not undone.
                ErrorMessageBox.Show(ex.Message);
            }


        }
        /// <summary>
        /// デザイナーのコンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 調整ボタン
        /// </summary>
        private Button button;
        /// <summary>
        /// 使用中のリソースを解放する
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は真</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components before the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// コントロールの配置
        /// </summary>
        private void InitializeComponent()
        {
            this.button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button
            // 
            this.button.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button.Location = new System.Drawing.Point(0, 0);
            this.button.Name = "button";
            this.button.Size = new System.Drawing.Size(126, 23);
            this.button.TabIndex = 0;
            this.button.Text = "入力信号 自動調整";
            this.button.UseVisualStyleBackColor = true;
            this.button.Click += new System.EventHandler(this.button_Click);
            // 
            // InputSignalAdjButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button);
            this.Name = "InputSignalAdjButton";
            this.Size = new System.Drawing.Size(126, 23);
            this.ResumeLayout(false);
        }
    }
}
