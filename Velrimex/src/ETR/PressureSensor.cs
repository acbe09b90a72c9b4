using System;
using System.Windows.Forms;
using Velrimex.COM;
using Velrimex.Configuration;
using Velrimex.Message;
using Velrimex.Threading;
using DataGridView = Velrimex.Configuration.DataGridView;

namespace Velrimex.ETR
{
    /// <summary>
    /// Linear conversion between A/D readings and kPa, defined by a zero point and a span point.
    /// </summary>
    public class PressureSensor
    {
        /// <summary>
        /// 標準でA/D変換器に与える最初のデューティ
        /// </summary>
        public const int InitialDuty = 10;
        /// <summary>
        /// 圧力センサのサンプリングコマンドの接頭文字列
        /// </summary>
        public const string SamplingCommandPrefix = "exhaust_pressure_signal";

        /// <summary>
        /// 与えられた範囲
        /// </summary>
        public Pressure Range { get { return new Pressure(this.Span.AD - this.Zero.AD, this.Span.KiloPascal - this.Zero.KiloPascal); } }
        /// <summary>
        /// コンストラクタ
        /// <param name="zero">ゼロ基準となる圧力</param>
        /// <param name="span">スパン基準となる圧力</param>
        /// </summary>
        public PressureSensor(Pressure zero, Pressure span)
        {
            this.Zero = zero;
            this.Span = span;
        }
        /// <summary>
        /// スパン基準となる圧力を返す
        /// </summary>
        public Pressure Span { get; private set; }
        /// <summary>
        /// ゼロ基準となる圧力を返す
        /// </summary>
        public Pressure Zero { get; private set; }
		/// <summary>
		/// A/D値からキロパスカルを算出する
		/// </summary>
		/// <param name="ad">A/D値</param>
		/// <returns>キロパスカル</returns>
		public int KiloPascalFrom(int ad)
		{
		    // The A/D value is taken from Zero.AD; a zero A/D range gives infinity or NaN.
		    float ratio = (float)(ad - this.Zero.AD) / this.Range.AD;
		    // Rounded up; for example, with zero 0 kPa at 0 A/D, range 1000 A/D to 500 kPa, an A/D
		    // of 301 gives 150.5, which becomes 151.
		    return (int)Math.Ceiling(Zero.KiloPascal + this.Range.KiloPascal * ratio);
		}
		/// <summary>
		/// キロパスカルからA/D値を算出する
		/// </summary>
		/// <param name="kpa">キロパスカル</param>
		/// <returns>A/D値</returns>
		public int ADFrom(int kpa)
		{
		    // The kPa is taken from Zero.KiloPascal and the part above Zero.AD is truncated toward
		    // zero; with zero 0 kPa at 0 A/D, a kPa of 150 with range 500 kPa to 1000 A/D gives 300.
		    float ratio = (float)(kpa - this.Zero.KiloPascal) / this.Range.KiloPascal;
		    return this.Zero.AD + (int)(this.Range.AD * ratio);
		}
        /// <summary>
        /// ゼロ基準となる圧力を取得するメッセージボックスを出力する
        /// </summary>
        /// <returns></returns>
        public static DialogResult PressureZeroMessageBox()
        {
            return Helper.InputPromptMessageBox("ゼロ基準とする圧力を印加してください。");
        }
        /// <summary>
        /// スパン基準となる圧力を取得するメッセージボックスを出力する
        /// </summary>
        /// <returns></returns>
        public static DialogResult PressureSpanMessageBox()
        {
            return Helper.InputPromptMessageBox("フルスパン基準とする圧力を印加してください。");
        }
        /// <summary>
        /// ゼロ・スパン値を基準とした圧力値を計測する
        /// </summary>
        /// <param name="owner">オーナーウィンドウ</param>
        /// <param name="io">対象とする入出力</param>
        /// <param name="zero">ゼロ点</param>
        /// <param name="span">スパン点</param>
        /// <returns>ユーザーが折れたり想定外の処理の結果で取得に失敗すると偽</returns>
        public static bool ZeroSpanMeasuring(IWin32Window owner, IOStream io, string sampling_command, ref int zero, ref int span, int sampling_interval)
        {
            return PressureSensor.ZeroSpanMeasuring(owner, io, sampling_command, ref zero, ref span, sampling_interval, new Command.ReceiveInterpreter(StandardCommand.StandardReceiveInterpreter));
        }
        /// <summary>
        /// ゼロ・スパン値を基準とした圧力値を計測する
        /// </summary>
        /// <param name="owner">オーナーウィンドウ</param>
        /// <param name="io">対象とする入出力</param>
        /// <param name="zero">ゼロ点</param>
        /// <param name="span">スパン点</param>
        /// <returns>ユーザーが折れたり想定外の処理の結果で取得に失敗すると偽</returns>
        public static bool ZeroSpanMeasuring(IWin32Window owner, IOStream io, string sampling_command, ref int zero, ref int span, int sampling_interval, Command.ReceiveInterpreter interpreter)
        {
            int zero_measure = 0;
            // ゼロ取得
            if (Helper.SamplingAndShowMessageBox(owner, io,
                                                   new Helper.MessageBoxShow(PressureSensor.PressureZeroMessageBox),
                                                   sampling_command,
                                                   ref zero_measure, sampling_interval, interpreter))
            {
                int span_measure = 0;
                if (Helper.SamplingAndShowMessageBox(owner, io,
                                                       new Helper.MessageBoxShow(PressureSensor.PressureSpanMessageBox),
                                                       sampling_command,
                                                       ref span_measure, sampling_interval, interpreter))
                {
                    // Both outputs are written only after both samplings succeed, so a cancel at
                    // the span step leaves zero untouched as well.
                    zero = zero_measure;
                    span = span_measure;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 圧力センサのゼロ・スパンボタンに設定する一連の流れの実装
        /// </summary>
        /// <param name="owner">オーナーウィンドウ</param>
        /// <param name="grid">データグリッド</param>
        /// <param name="adj">独自の調整処理</param>
        public static void ZeroSpanAdjustmentProcedure(ContainerControl owner, DataGridView grid, UniqueAdjustment adj)
        {
            try
            {
                // The custom step runs only if validation passes and both pressure A/D reference
                // cells hold values; otherwise nothing is shown.
                if (owner.Validate()
                    &&
                    null != (string)grid.InputCellOf(DeviceParameterID.PressureSensorZeroAD).Value
                    &&
                    null != (string)grid.InputCellOf(DeviceParameterID.PressureSensorSpanAD).Value)
                {   // 圧力センサ ゼロ・スパンが正常だったら
                    adj();
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox.Show(ex.Message);
                Console.Error.WriteLine(ex);
            }
        }
        /// <summary>
        /// 独自の調整の関数の型
        /// </summary>
        public delegate void UniqueAdjustment();
    }
}
