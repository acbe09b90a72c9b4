/*
 * Builds and runs the serial command sequences that the device setting screens share, and each
 * exchange goes through a Transceiver made on the given IOStream. SetCommandOf turns a grid input
 * cell into "<command> <value>". FlashWriteCommandList queues one such command per writable
 * parameter, followed by a flash write. Sampling sends one command five times and keeps the reply
 * average, and SamplingAndShowMessageBox puts a confirming prompt in front of it. Reading goes the
 * other way: the public FlashRead packs its arguments into a FlashReadContext and hands the
 * private FlashRead to SafetyThread, which fills the visible parameters' cells in order and stops
 * at the first failure.
 */
using System;
using System.Windows.Forms;
using Velrimex.COM;
using Velrimex.Configuration;
using Velrimex.Configuration.Xml;
using Velrimex.Message;
using Velrimex.Skeleton;
using Velrimex.Text;
using Velrimex.Threading;
using DataGridView = Velrimex.Configuration.DataGridView;

namespace Velrimex.ETR
{
    /// <summary>
    /// Holds only static members and nested types; every method takes the window, stream or grid it
    /// works on as arguments, so nothing is kept between calls.
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// メンテナンスモードに移行するための標準コマンド
        /// </summary>
        public const string MaintenanceModeCommand = "maint";
        /// <summary>
        /// フラッシュメモリ書き込みの標準コマンド
        /// </summary>
        public const string FlashWriteCommand = "flash_write";

        /// <summary>
        /// 入力プロンプトを促すメッセージボックス
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult InputPromptMessageBox(string message)
        {
            // A fixed notice that measuring begins is appended to the caller's text.
            // SamplingAndShowMessageBox only goes on to sample when this returns DialogResult.OK.
            return ConfirmingMessageBox.Show(message + "\n計測を開始します。");
        }
        /// <summary>
        /// 自動調整が終了したというメッセージを出力
        /// </summary>
        /// <returns></returns>
        public static DialogResult SelfAdjustmentEndMessageBox()
        {
            // Offers only an OK button; InputSignalAdjButton calls it after both corrections are
            // stored and ignores the result.
            return ConfirmingMessageBox.Show("自動調整が終了しました。", MessageBoxButtons.OK);
        }
        /// <summary>
        /// 成功のメッセージボックスを出力
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="caption">箱のタイトル</param>
        /// <returns>ダイアログの結果</returns>
        public static DialogResult SuccessMessageBox(string message, string caption)
        {
            return MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// 操作がキャンセルされたというメッセージを出力
        /// </summary>
        /// <returns></returns>
        public static DialogResult OperationCanceledMessageBox()
        {
            // InputSignalAdjButton shows this both when the user declines a prompt and when a
            // sampling step returns false, so a failed transmission and a cancel look the same to
            // the user.
            return ErrorMessageBox.Show("処理を中断しました。");
        }
        /// <summary>
        /// 圧力センサゼロ・スパン調整開始時のセフティチェック（データ初期化についての確認）
        /// </summary>
        /// <returns></returns>
        public static DialogResult PressureZeroSpanAdjustmentStartConfirmingMessageBox()
        {
            string message = "圧力センサのゼロ・スパン自動調整を開始します。\n"
                           + "調整のためにゼロ設定値およびスパン設定値を初期化します。";
            // The exclamation icon marks that going on resets the stored zero and span settings;
            // the result is returned for the caller to check before adjusting.
            return ConfirmingMessageBox.Show(message, MessageBoxIcon.Exclamation);
        }
        /// <summary>
        /// 標準設定コマンド生成
        /// </summary>
        /// <param name="grid">対象とするデータグリッド</param>
        /// <param name="id">あて先のID</param>
        /// <returns>設定コマンド</returns>
        public static string SetCommandOf(DataGridView grid, int id)
        {
            // The parameter definition and its input cell are both looked up by the same id, so
            // the command word and the value come from one row of the grid's parameter info.
            DeviceParameter parameter = grid.ReadOnlyDeviceInfo.Find(id);
            DataGridViewCell cell = grid.InputCellOf(id);
            // List parameters are sent as the zero-based position of the shown text in the item
            // list. The text is read from EditedFormattedValue so that a pending edit counts. With
            // items "OFF","ON" and "ON" shown, the result is "<command> 1"; a text that is not in
            // the list gives -1.
            if (parameter.ParameterType == ParameterType.List)
            {
                return parameter.Command + " "
                     + ((List)parameter.Object).Items.FindIndex(item => item == (string)cell.EditedFormattedValue);
            }
            else
            {
                // Every other type sends the cell's committed Value as it stands, so the text must
                // already be in the form the device takes; a non-string Value makes the cast
                // throw.
                return parameter.Command + " " + (string)cell.Value;
            }
        }
        /// <summary>
        /// 標準のサンプリング処理のインスタンスを生成
        /// </summary>
        /// <param name="sampling_command_name">サンプリングのコマンド</param>
        /// <returns>標準サンプリングのコマンドリスト</returns>
        public static CommandList new_SamplingList(string sampling_command_name)
        {
            // Uses StandardReceiveInterpreter, so each reply must end with OK or ERR followed by a
            // carriage return.
            return new_SamplingList(sampling_command_name, new Command.ReceiveInterpreter(StandardCommand.StandardReceiveInterpreter));
        }
        /// <summary>
        /// 標準のサンプリング処理のインスタンスを生成
        /// </summary>
        /// <param name="sampling_command_name">サンプリングのコマンド</param>
        /// <returns>標準サンプリングのコマンドリスト</returns>
        public static CommandList new_SamplingList(string sampling_command_name, Command.ReceiveInterpreter interpreter)
        {
            // Five identical sampling commands make up one measurement; Sampling later reduces
            // their replies to a single average.
            return StandardCommand.ToList(sampling_command_name, 5, interpreter);
        }
        /// <summary>
        /// 標準のサンプリングをメッセージボックスの表示をしつつ実行
        /// </summary>
        /// <param name="owner">オーナーウィンドウ</param>
        /// <param name="io">対象とする入出力</param>
        /// <param name="show">メッセージボックスを出力</param>
        /// <param name="sampling_command">対象とするサンプリングコマンド</param>
        /// <param name="average">出力するサンプリング平均値</param>
        /// <returns>ユーザーが同意して処理が成功すれば真</returns>
        public static bool SamplingAndShowMessageBox(IWin32Window owner, IOStream io, MessageBoxShow show, string sampling_command, ref int average, int interval, COM.Command.ReceiveInterpreter interpreter)
        {
            // Sampling only runs when the prompt returns OK; any other answer, or a sampling that
            // fails, returns false and leaves average unchanged.
            if (DialogResult.OK == show())
            {
                return Sampling(owner, io, sampling_command, ref average, interval, interpreter);
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 標準のサンプリング
        /// </summary>
        /// <param name="owner">オーナーウィンドウ</param>
        /// <param name="io">対象とする入出力</param>
        /// <param name="sampling_command">対象とするサンプリングコマンド</param>
        /// <param name="average">出力するサンプリング平均値</param>
        /// <returns>全ての返答が揃えば真。偽の時は平均値を変えない</returns>
        public static bool Sampling(IWin32Window owner, IOStream io, string sampling_command, ref int average, int interval, Command.ReceiveInterpreter interpreter)
        {
            // A fresh five-command list is built on each call, so replies from an earlier sampling
            // never enter this average.
            CommandList communication = new_SamplingList(sampling_command, interpreter);
            // The whole list and the interval go to one Transmit call. Any result other than OK
            // returns false before average is touched, so the caller's value stays as it was.
            if (TransmitResult.OK != new Transceiver(io, 0).Transmit(owner, communication, interval))
            {
                return false;
            }
            // average is written only here, after every command has answered, using the value
            // CommandList.Average derives from the replies.
            average = communication.Average();
            return true;
        }
        /// <summary>
        /// 標準のメンテナンスモードに移行する
        /// </summary>
        /// <param name="owner">オーナーウィンドウ</param>
        /// <param name="io">対象とする入出力</param>
        /// <returns>メンテナンスモードに移行したかどうか</returns>
        public static bool ShiftToMaintenanceMode(IWin32Window owner, IOStream io)
        {
            // Uses the standard "maint" command.
            return ShiftToMaintenanceMode(owner, io, Helper.MaintenanceModeCommand);
        }
        /// <summary>
        /// 任意のメンテナンスモードに移行する
        /// </summary>
        /// <param name="owner">オーナーウィンドウ</param>
        /// <param name="io">対象とする入出力</param>
        /// <param name="command">メンテナンスモードに移行するためのコマンド</param>
        /// <returns>メンテナンスモードに移行したかどうか</returns>
        public static bool ShiftToMaintenanceMode(IWin32Window owner, IOStream io, string command)
        {
            // Chains to the overload that takes an interpreter, supplying the standard reply
            // format.
            return ShiftToMaintenanceMode(owner, io, command,
                new Command.ReceiveInterpreter(StandardCommand.StandardReceiveInterpreter));
        }
        /// <summary>
        /// 任意のメンテナンスモードに移行する
        /// </summary>
        /// <param name="owner">オーナーウィンドウ</param>
        /// <param name="io">対象とする入出力</param>
        /// <param name="command">メンテナンスモードに移行するためのコマンド</param>
        /// <returns>メンテナンスモードに移行したかどうか</returns>
        public static bool ShiftToMaintenanceMode(IWin32Window owner, IOStream io, string command, Command.ReceiveInterpreter interpreter)
        {
            // Switching modes gets a 3000 ms limit, three times the 1000 ms used for ordinary
            // commands here.
            var result = new Transceiver(io, 0).Transmit(owner, new StandardCommand(command, interpreter, 3000));
            // Both outcomes show a dialog, so callers only need the returned flag. On success the
            // user is told not to apply input signal or pressure until asked.
            if (TransmitResult.OK == result)
            {
                SuccessMessageBox("メンテナンスモードに移行しました。\n" +
                                  "指示があるまで入力信号および圧力を入力しないで下さい。\n", "メンテナンスモード開始");
                return true;
            }
            else
            {
                ErrorMessageBox.Show("メンテナンスモードに移行できませんでした。");
                return false;
            }
        }
        /// <summary>
        /// 標準的なコマンド生成関数
        /// 
        /// データグリッドのパラメーターのコマンド情報とセルの変計情報を利用して生成する
        /// </summary>
        /// <param name="grid">対象とするグリッドコントロール</param>
        /// <param name="parameter">パラメーター</param>
        /// <returns>生成したコマンド</returns>
        public static Command Default_new_Command(DataGridView grid, DeviceParameter parameter)
        {
            // Matches the new_Command delegate so it can be passed to FlashWriteCommandList. It
            // uses the reply interpreter and the 1000 ms limit of StandardCommand's one-argument
            // constructor.
            return new StandardCommand(SetCommandOf(grid, parameter.Id));
        }
        /// <summary>
        /// 設定値の書き込みコマンドを生成する
        /// </summary>
        /// <param name="grid">書き込むコマンド情報を保有するDataGridView</param>
        /// <param name="new_command">コマンドを生成する関数</param>
        /// <returns>書き込みコマンドの書き込みコマンド</returns>
        public static CommandList FlashWriteCommandList(DataGridView grid, new_Command new_command)
        {
            // Uses the standard "flash_write" command.
            return FlashWriteCommandList(grid, new_command, Helper.FlashWriteCommand);
        }
        /// <summary>
        /// 設定値の書き込みコマンドを生成する
        /// </summary>
        /// <param name="grid">書き込むコマンド情報を保有するDataGridView</param>
        /// <param name="new_command">コマンドを生成する関数</param>
        /// <param name="write_command">フラッシュメモリに書き込むコマンド</param>
        /// <returns>設定値の書き込みコマンド</returns>
        public static CommandList FlashWriteCommandList(DataGridView grid, new_Command new_command, string write_command)
        {
            // Supplies the standard reply format for the flash write command.
            return FlashWriteCommandList(grid, new_command, write_command, new StandardCommand.ReceiveInterpreter(StandardCommand.StandardReceiveInterpreter));
        }
        /// <summary>
        /// 設定値の書き込みコマンドを生成する
        /// </summary>
        /// <param name="grid">書き込むコマンド情報を保有するDataGridView</param>
        /// <param name="new_command">コマンドを生成する関数</param>
        /// <param name="write_command">フラッシュメモリに書き込むコマンド</param>
        /// <returns>設定値の書き込みコマンド</returns>
        public static CommandList FlashWriteCommandList(DataGridView grid, new_Command new_command, string write_command, StandardCommand.ReceiveInterpreter interpreter)
        {
            // The set commands follow the order of DeviceParameters, and the flash write is
            // appended after the loop so that it runs after every value has been sent.
            CommandList list = new CommandList();
            foreach (DeviceParameter parameter in grid.ReadOnlyDeviceInfo.DeviceParameters)
            {
                // Read-only parameters and parameters with no command word are skipped; if none
                // remain, the list holds only the flash write.
                if (false == parameter.ReadOnly
                    &&
                    parameter.Command != string.Empty)
                {
                    list.Add(new_command(grid, parameter));
                }
            }
            // The flash write gets its own 1000 ms limit and the given interpreter, separate from
            // whatever new_command builds.
            list.Add(new StandardCommand(write_command, interpreter, 1000));
            return list;
        }
        /// <summary>
        /// 読み込んだパラメーターの表示を標準的に実装する
        /// </summary>
        /// <param name="dest">取り込むセル</param>
        /// <param name="src">取り込んだコマンド</param>
        /// <param name="parameter">読み込んだパラメタ</param>
        public static void DefaultSetDataGridViewCell(DataGridViewCell dest, Command src, DeviceParameter parameter)
        {
            // Copies the reply's data text unchanged. List parameters never reach this, because
            // ReadAllParameters handles them itself.
            dest.Value = src.Reply.Data.String;
        }
        /// <summary>
        /// 読み込みに使用する
        /// </summary>
        internal class FlashReadContext : IContext
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="grid"></param>
            /// <param name="io"></param>
            /// <param name="set"></param>
            public FlashReadContext(IOStream io, DataGridView grid, SetDataGridViewCell set, Command.ReceiveInterpreter interpreter)
            {
                // The values are bundled into one object because the call through SafetyThread
                // hands FlashRead a single context argument.
                this.IO = io;
                this.Grid = grid;
                this.SetDataGridViewCell = set;
                this.ReceiveInterpreter = interpreter;
            }
            /// <summary>
            /// 対象となるグリッド
            /// </summary>
            public DataGridView Grid { get; private set; }
            /// <summary>
            /// 対象となる入出力ストリーム
            /// </summary>
            public IOStream IO { get; private set; }
            /// <summary>
            /// 変換インターフェース
            /// </summary>
            public Command.ReceiveInterpreter ReceiveInterpreter { get; private set; }
            /// <summary>
            /// 変換関数
            /// </summary>
            public SetDataGridViewCell SetDataGridViewCell { get; private set; }
        }
        /// <summary>
        /// セルにデータを設定する標準的な手法の関数指定
        /// </summary>
        /// <param name="dest">送信先のセル</param>
        /// <param name="src">送る値</param>
        public delegate void SetDataGridViewCell(DataGridViewCell dest, Command src, DeviceParameter parameter);
        /// <summary>
        /// データグリッドの対象と読み込み対象のパラメータからコマンドを生成する
        /// </summary>
        /// <param name="grid">参照するグリッドコントロール</param>
        /// <param name="parameter">参照するグリッドコントロール</param>
        /// <returns>新規に生成したコマンド</returns>
        public delegate Command new_Command(DataGridView grid, DeviceParameter parameter);
        /// <summary>
        /// 1つのメッセージボックスの表示
        /// </summary>
        /// <returns></returns>
        public delegate DialogResult MessageBoxShow();
        /// <summary>
        /// 指定したパラメータのフラッシュメモリ上の設定をすべて読み込む
        /// </summary>
        /// <param name="is_interrupted"></param>
        /// <param name="transceiver"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        private static bool ReadAllParameters(ref bool is_interrupted, Transceiver transceiver, FlashReadContext context)
        {
            // Reading selects parameters by Visible, while FlashWriteCommandList selects by
            // ReadOnly, so the two walks can cover different parameters.
            foreach (DeviceParameter parameter in context.Grid.ReadOnlyDeviceInfo.DeviceParameters)
            {
                if (parameter.Visible && parameter.Command != string.Empty)
                {   // 送信
                    // The parameter's command word is sent bare, with no value, and the reply data
                    // is taken as the current setting.
                    StandardCommand command = new StandardCommand(parameter.Command, context.ReceiveInterpreter, 1000);
                    // is_interrupted is passed by reference so that Transmit can see an
                    // interruption raised while the loop runs.
                    if (TransmitResult.OK == transceiver.Transmit(ref is_interrupted, command))
                    {   // 返信の確認
                        // An empty reply counts as failure and stops the walk; cells filled in
                        // earlier iterations keep their new values.
                        if (command.Reply.String != string.Empty)
                        {   // 入力
                            DataGridViewCell cell = context.Grid.InputCellOf(parameter.Id);
                            if (ParameterType.List == parameter.ParameterType)
                            {
                                int index;
                                // The device answers List parameters with an item index, so a
                                // reply of "2" puts the third item's text in the cell; a
                                // non-numeric reply stops the read.
                                if (int.TryParse(command.Reply.Data.String, out index))
                                {
                                    cell.Value = ((List)parameter.Object).Items[index];
                                }
                                else { Console.Error.WriteLine("TryParse was failed. String is " + command.Reply.Data.String + "."); return false; }
                            }
                            else
                            {
                                // Other types go through the caller's setter, which receives the
                                // whole command so it can use more of the reply than the data
                                // text.
                                context.SetDataGridViewCell(cell, command, parameter);
                            }
                        }
                        else { Console.Error.WriteLine("Reply string was empty."); return false; }
                    }
                    else { Console.Error.WriteLine("Transmit was failed."); return false; }
                }
            }
            // Reached only when every visible parameter that has a command word answered and was
            // stored.
            return true;
        }
        /// <summary>
        /// Has the shape SafetyThread&lt;bool&gt;.Start expects. It casts the context back, builds
        /// its own Transceiver, and turns any exception, including a bad cast or a failing setter,
        /// into a logged false.
        /// </summary>
        private static bool FlashRead(ref bool is_interrupted, object context)
        {
            try
            {
                FlashReadContext cast_context = (FlashReadContext)context;
                Transceiver transceiver = new Transceiver(cast_context.IO, 0);
                if (ReadAllParameters(ref is_interrupted, transceiver, cast_context) == false)
                {
                    Console.Error.WriteLine("ReadAllParameters() was failed.");
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
            return false;
        }
        public static bool FlashRead(IWin32Window owner, IOStream io, DataGridView grid, SetDataGridViewCell set_func)
        {
            // Supplies the standard reply interpreter.
            return Helper.FlashRead(owner, io, grid, set_func, new Command.ReceiveInterpreter(StandardCommand.StandardReceiveInterpreter));
        }
        /// <summary>
        /// フラッシュからの設定を読む
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="io"></param>
        /// <param name="grid"></param>
        /// <param name="set_func"></param>
        /// <returns></returns>
        public static bool FlashRead(IWin32Window owner, IOStream io, DataGridView grid, SetDataGridViewCell set_func, Command.ReceiveInterpreter interpreter)
        {
            FlashReadContext context = new FlashReadContext(io, grid, set_func, interpreter);
            // The owner and caption text go to SafetyThread together with the context; the bool it
            // returns is the outcome of FlashRead.
            return SafetyThread<bool>.Start(FlashRead, context, owner, "通信中");
        }
    }
}
