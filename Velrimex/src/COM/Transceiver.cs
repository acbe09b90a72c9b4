/*
 * Runs a list of commands over an IOStream on a worker thread: each command is written, incoming
 * bytes are collected, and a small state object decides when a reply is complete, whether to
 * resend and when to give up. Operation handles one command with its timeout and retry count, and
 * Idling waits the configured interval between commands. TransceivingTask drives these states in a
 * 1 ms polling loop, holding the stream lock for the whole run and stopping after the last
 * command, at the first failure or on interruption. Callers either start a run with TransmitAsync
 * and poll IsEnd and TransmitResult, or use the Transmit and Wait overloads that block or show a
 * progress dialog.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Text;
using System;

namespace Velrimex.COM
{
    /// <summary>
    /// シリアル通信により、何らかの処理を行うことを表現するクラスです。
    /// </summary>
    public class Transceiver : Velrimex.Threading.IThreadEndable
    {
        /// <summary>
        /// Carries the command list and the gap between commands into the worker thread as its
        /// context object; TransceivingTask casts it back.
        /// </summary>
        internal class TransceivingDeliveryContext : Velrimex.Skeleton.IContext
        {
            public TransceivingDeliveryContext(CommandList data, int interval)
            {
                CommandList = data;
                Interval = interval;
            }

            public CommandList CommandList
            {
                get;
                private set;
            }

            public int Interval
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Common shape of the two states the task loop switches between; the loop reads
        /// TransmitResult only after IsEnd turns true.
        /// </summary>
        private interface ITransceivingState
            : Velrimex.Skeleton.IState<Transceiver.UpdateContext>, System.IDisposable, Velrimex.Skeleton.IEndable
        {
            /// <summary>
            /// 送信結果を取得します。
            /// </summary>
            TransmitResult TransmitResult
            {
                get;
            }
        }

        /// <summary>
        /// Snapshot of every byte received since the last send, handed to the current state on each
        /// poll.
        /// </summary>
        private class UpdateContext
            : Velrimex.Skeleton.IUpdateContext, Velrimex.Skeleton.IContext
        {
            public UpdateContext(byte[] collection)
            {
                ReceivedData = collection;
            }

            public byte[] ReceivedData
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Handles one command: it ends with OK on a good reply, resends on a bad or missing reply
        /// while retries remain, and otherwise ends with an error result.
        /// </summary>
        private class Operation : ITransceivingState
        {
            public Operation(Command command, int retry, System.Action<Command> transmit)
            {
                Command = command;
                Retry = retry;
                RetryNumber = 0;
                IsEnd = false;
                TransmitResult = TransmitResult.OK;
                Transmit = transmit;
                OldTime = System.DateTime.Now;
                // Creating an Operation already sends the command; OldTime is set just before, so
                // the timeout window covers this first send.
                Transmit(command);
            }

            /// <summary>
            /// 送信結果を取得します。
            /// </summary>
            public TransmitResult TransmitResult
            {
                get;
                private set;
            }

            /// <summary>
            /// With Retry 2 the command can be sent up to three times: RetryNumber goes 0, 1, 2,
            /// and resending stops once it reaches 2.
            /// </summary>
            private bool IsRetryable
            {
                get { return RetryNumber < Retry; }
            }

            private bool TimeIsOver
            {
                // Timeout is in milliseconds and is measured from the latest send, because OldTime
                // is reset on each resend, so every attempt gets the full Timeout.
                get { return Command.Timeout < (System.DateTime.Now - OldTime).TotalMilliseconds; }
            }

            public void Update(UpdateContext updated)
            {
                // After the end, further updates are ignored, so TransmitResult keeps the value
                // set when it ended.
                if (IsEnd)
                    return;

                System.Action<System.Func<TransmitResult>> Finally =
                    (Result) => 
                        { TransmitResult = Result(); IsEnd = true; };

                System.Action Error =
                        () =>
                        {
                            // When Retry is zero or less, the outcome is Timeout if the command's
                            // Reply holds raw bytes and NoResponse if it is empty; with any
                            // retries configured, the outcome is RetryOver.
                            System.Func<int, Command, TransmitResult.Enumerator> ResultOf =
                                (int retry, Command command)
                                    => 0 >= Retry ? 0 != command.Reply.Raw.Length ? TransmitResult.Enumerator.Timeout : TransmitResult.Enumerator.NoResponse : TransmitResult.Enumerator.RetryOver;

                            Finally(() =>
                                { return new TransmitResult(ResultOf(Retry, Command), Command); });
                        }; 

                System.Action ReTransmit = null;
                ReTransmit =
                    () =>
                    {
                        // The attempt is counted and the timeout window restarted before sending
                        // again; the transmit delegate supplied by TransceivingTask also clears
                        // the shared receive buffer.
                        ++RetryNumber;
                        OldTime = System.DateTime.Now;
                        Transmit(Command);
                    };

                // The reply is checked before the clock, so a reply completed on the same pass as
                // the timeout still counts. The buffer is cleared at each send, so a resend is
                // judged by its own reply alone.
                if (Command.Receive(updated.ReceivedData))
                {
                    // A reply that is accepted but not OK is handled like a timeout: resend while
                    // retries remain, otherwise end with Error.
                    if (Command.Reply.IsOK)
                    {
                        Finally(() => { return new TransmitResult(TransmitResult.Enumerator.OK, Command); } );
                    }
                    else
                    { 
                        if (IsRetryable)
                            ReTransmit();
                        else
                            Error();
                    }
                }
                else if (TimeIsOver)
                {
                    if (IsRetryable)
                        ReTransmit();
                    else
                        Error();
                }
            }
 
            public bool IsEnd
            {
                get;
                set;
            }

            #region IDisposable メンバ

            /// <summary>
            /// Nothing to release; the method exists to satisfy the state interface.
            /// </summary>
            public void Dispose()
            { 
            }

            #endregion // IDisposable メンバ

            private System.Action<Command> Transmit
            {
                get;
                set;
            }

            private System.DateTime OldTime
            {
                get;
                set;
            }

            private Command Command
            {
                get;
                set;
            }

            private int Retry
            {
                get;
                set;
            }

            private int RetryNumber
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Pause between commands: it ignores received data, always reports OK and ends once more
        /// than the given milliseconds have passed since it was created.
        /// </summary>
        private class Idling : ITransceivingState
        {
            public Idling(int time)
            {
                OldTime = System.DateTime.Now;
                TimeLimit = time;
            }

            /// <summary>
            /// 送信結果を取得します。
            /// </summary>
            public TransmitResult TransmitResult
            {
                get { return TransmitResult.OK; }
            }

            public void Update(UpdateContext updated)
            {
            }

            public bool IsEnd
            {
                get { return TimeLimit < (System.DateTime.Now - OldTime).TotalMilliseconds; }
            }

            #region IDisposable メンバ

            public void Dispose()
            {
            }

            #endregion // IDisposable メンバ

            private System.DateTime OldTime
            {
                get;
                set;
            }

            private int TimeLimit
            {
                get;
                set;
            }
        }
        private IOStream io;
        /// <summary>
        /// Holds the most recently started worker; while it is null, IsEnd is true and
        /// TransmitResult is OK.
        /// </summary>
        private Velrimex.Threading.SafetyThread<TransmitResult> thread;

        /// <summary>
        /// COM.IOStreamを受け取り、Transceiver.Transmitメソッド実行時に何らかの処理を行います。
        /// </summary>
        /// <param name="io">通信の入出力機能。</param>
        /// <param name="retry">応答がなかったときのリトライ回数。<br />
        /// 0を設定すると失敗時のリトライを行いません。</param>
        public Transceiver(IOStream io, int retry = 0)
        {
            this.io = io;
            Retry = retry;
        }

        /// <summary>
        /// Read each time an Operation is created, so a change takes effect from the next command
        /// sent.
        /// </summary>
        public int Retry
        {
            set;
            get;
        }

        /// <summary>
        /// 送信結果を取得します。
        /// </summary>
        public TransmitResult TransmitResult
        {
            get
            {
                // Before any run this is OK; after that, the result comes from the worker thread.
                return (thread == null)
                    ? TransmitResult.OK
                    : thread.ThreadState;
            }
        }

        #region Velrimex.Threading.IThreadEndable メンバ

        /// <summary>
        /// 送信処理を終了しているか否かを取得します。
        /// </summary>
        public bool IsEnd
        {
            get
            {
                // True before any run, which lets the first TransmitAsync start.
                return (thread == null)
                    ? true
                    : thread.IsEnd;
            }
        }

        #endregion

        #region 非同期（スレッド使用）
        /// <summary>
        /// 送信／受信処理を非同期で実行します。
        /// </summary>
        /// <param name="data">處理要求</param>
        public void TransmitAsync(Command data)
        {
            // A single command is wrapped in a one-element list, so it follows the same path as a
            // list.
            TransmitAsync(new CommandList(new Command[] { data }));
        }

        /// <summary>
        /// 送信／受信処理を非同期で実行します。
        /// </summary>
        /// <param name="data_list">送受信要求コレクション</param>
        public void TransmitAsync(CommandList data_list)
        {
            TransmitAsync(data_list, 0);
        }

        /// <summary>
        /// 送信／受信処理を非同期で実行します。
        /// </summary>
        /// <param name="data_list">送受信要求コレクション</param>
        /// <param name="interval">送受信要求間の間隔（ミリ秒）</param>
        public void TransmitAsync(CommandList data_list, int interval)
        {
            TransmitAsync(data_list, interval, System.Threading.ThreadPriority.Normal);
        }

        /// <summary>
        /// 送信／受信処理を非同期で実行します。
        /// </summary>
        /// <param name="data_list">送受信要求コレクション</param>
        /// <param name="interval">送受信要求間の間隔（ミリ秒）</param>
        /// <param name="priority">スレッドの優先度</param>
        public void TransmitAsync(CommandList data_list, int interval, ThreadPriority priority)
        {
            // Only one run at a time: a new worker is created only after the previous one has
            // ended; otherwise InvalidOperationException is thrown.
            if (IsEnd)
            {
                thread = new Velrimex.Threading.SafetyThread<TransmitResult>(TransceivingTask, new TransceivingDeliveryContext(data_list, interval));
                thread.Priority = priority;
                thread.Start();
            }
            else
            {
                throw new System.InvalidOperationException("Transmit and receive now.");
            }
        }
        #endregion 非同期（スレッド使用）

        #region 同期
        public TransmitResult Transmit(ref bool is_interrupted, Command data)
        {
            return Transmit(ref is_interrupted, new CommandList(new Command[] { data }));
        }
        public TransmitResult Transmit(ref bool is_interrupted, CommandList data_list)
        {
            return Transmit(ref is_interrupted, data_list, 0);
        }
        public TransmitResult Transmit(ref bool is_interrupted, CommandList data_list, int interval)
        {
            // The flag-based overloads run the worker at Highest priority and poll for its end;
            // the dialog overloads below use BelowNormal.
            TransmitAsync(data_list, interval, ThreadPriority.Highest);
            return Wait(ref is_interrupted);
        }
        public TransmitResult Transmit(IWin32Window owner, Command data)
        {
            return Transmit(owner, data, Velrimex.Threading.ProgressForm.CancelButtonStatus.Enable);
        }
        public TransmitResult Transmit(IWin32Window owner, Command data, Velrimex.Threading.ProgressForm.CancelButtonStatus cancel_status)
        {
            return Transmit(owner, new CommandList(new Command[] { data }), cancel_status);
        }
        public TransmitResult Transmit(IWin32Window owner, CommandList data_list)
        {
            return Transmit(owner, data_list, Velrimex.Threading.ProgressForm.CancelButtonStatus.Enable, 0);
        }
        public TransmitResult Transmit(IWin32Window owner, CommandList data_list, Velrimex.Threading.ProgressForm.CancelButtonStatus cancel_status)
        {
            return Transmit(owner, data_list, cancel_status, 0);
        }
        public TransmitResult Transmit(IWin32Window owner, CommandList data_list, int interval)
        {
            return Transmit(owner, data_list, Velrimex.Threading.ProgressForm.CancelButtonStatus.Enable, interval);
        }
        public TransmitResult Transmit(IWin32Window owner, CommandList data_list, Velrimex.Threading.ProgressForm.CancelButtonStatus cancel_status, int interval)
        {
            TransmitAsync(data_list, interval, ThreadPriority.BelowNormal);
            return WaitWithShowDialog(owner, cancel_status);
        }
        public TransmitResult ForceTransmit(IWin32Window owner, Command data)
        {
            return ForceTransmit(owner, new CommandList() { data });
        }
        public TransmitResult ForceTransmit(IWin32Window owner, CommandList data_list)
        {
            // Same as the dialog Transmit, but with the dialog's cancel button disabled.
            return Transmit(owner, data_list, Velrimex.Threading.ProgressForm.CancelButtonStatus.Disable);
        }


        /// <summary>
        /// 送信処理の終了まで待機します。
        /// </summary>
        public TransmitResult WaitWithShowDialog(IWin32Window owner)
        {
            return WaitWithShowDialog(owner, Velrimex.Threading.ProgressForm.CancelButtonStatus.Enable);
        }

        /// <summary>
        /// 送信処理の終了まで待機します。
        /// </summary>
        public TransmitResult WaitWithShowDialog(IWin32Window owner, Velrimex.Threading.ProgressForm.CancelButtonStatus cancel_status)
        {
            using (var progress = new Velrimex.Threading.ProgressForm())
            {
                progress.ShowDialog(owner, this, "通信中", cancel_status);
                // Must follow a TransmitAsync: thread is read here without a null check.
                return thread.ThreadState;
            }
        }
        
        /// <summary>
        /// 送信処理の終了まで待機します。
        /// </summary>
        /// <param name="is_interrupted">処理を中断する場合はtrueを設定してください。</param>
        /// <returns>送信結果</returns>
        public TransmitResult Wait(ref bool is_interrupted)
        {
            // Polls every 1 ms; once the caller's flag is true, the worker is interrupted and the
            // loop exits without waiting for the worker to finish.
            while (!IsEnd)
            {
                if (is_interrupted)
                {
                    thread.Interrupt();
                    break;
                }
                System.Threading.Thread.Sleep(1);
            }
            return thread.ThreadState;
        }

        /// <summary>
        /// 送信処理の終了まで待機します。
        /// </summary>
        /// <returns>送信結果</returns>
        public TransmitResult Wait()
        {
            // Waits with no way to cancel, until the worker ends.
            bool is_interrupted = false;
            return Wait(ref is_interrupted);
        }
        #endregion 同期

        #region 実作業
        /// <summary>
        /// Worker body: returns the OK result of the last command, the first non-OK result, Cancel
        /// when interrupted, or Error after an exception or an empty list.
        /// </summary>
        private TransmitResult TransceivingTask(ref bool is_interrupted, object context)
        {
            try
            {
                // Filled by the DataReceived handler and read or cleared by this loop, so every
                // access locks the list itself.
                var received_data = new List<byte>();
                System.EventHandler<TransceivingEventArgs> CachingReceivedData =
                    (sender, e) =>
                        { lock (received_data) received_data.AddRange(Velrimex.Text.Encoding.Shift_JIS.GetBytes(e.Parameter)); };

                try
                {
                    #region 通信処理
                    // The finally block below undoes both the lock and the subscription, whether
                    // the run returns or throws.
                    io.Lock();
                    io.DataReceived += CachingReceivedData;

                    // 送信を担う処理を生成する関数
                    System.Func<Command, ITransceivingState> Operations =
                        (Command command) =>
                        {
                            // Port timeouts are set to the command's own Timeout before its
                            // Operation sends.
                            io.WriteTimeout = command.Timeout;
                            io.ReadTimeout = command.Timeout;
                            return new Operation(command, Retry, (Command transmit_target) =>
                                {
                                    // Clearing right before each write makes the buffer hold only
                                    // the reply to this send.
                                    lock (received_data) received_data.Clear();
                                    io.Write(transmit_target.Raw, 0, transmit_target.Raw.Length);
                                });
                        };

                    var delivery_context = (TransceivingDeliveryContext)context;
                    var command_enumerator = delivery_context.CommandList.GetEnumerator();
                    // An empty list writes a message to stderr and falls through to the Error
                    // result at the end.
                    if (!command_enumerator.MoveNext())
                    {
                        System.Console.Error.WriteLine("CommandList.Enumerator.MoveNext() was failed.");
                    }
                    else
                    {
                        var transmitting = Operations(command_enumerator.Current);

                        while (!is_interrupted)
                        {
                            System.Threading.Thread.Sleep(1);
                            // Idling always reports OK, so it never stops the run, and MoveNext is
                            // called only after an OK Operation, which advances the enumerator
                            // once per completed command.
                            if (transmitting.IsEnd)
                            {
                                // 送受信処理の終了を行う
                                if ((TransmitResult.OK == transmitting.TransmitResult)
                                    && transmitting is Operation
                                    && !command_enumerator.MoveNext())
                                {
                                    return transmitting.TransmitResult;               // 末尾要素の処理終了
                                }
                                else if (TransmitResult.OK != transmitting.TransmitResult)
                                {
                                    return transmitting.TransmitResult;               // 送信失敗
                                }

                                // 次の要素の準備を行う
                                lock (received_data) received_data.Clear();
                                // Example with interval 50 and commands A, B, C: Operation A,
                                // Idling 50, Operation B, Idling 50, Operation C, then the run
                                // ends; with interval 0 each Operation follows the previous one
                                // directly, using the command MoveNext already selected.
                                transmitting = (transmitting is Operation) && 0 < delivery_context.Interval
                                                ? new Idling(delivery_context.Interval)
                                                : Operations(command_enumerator.Current);
                            }
                            else
                            {
                                byte[] receive_data;
                                // Copied under the lock so the state inspects a stable snapshot
                                // while the handler keeps appending.
                                lock (received_data) receive_data = received_data.ToArray();
                                transmitting.Update(new UpdateContext(receive_data));
                            }
                        }
                        // Names the command in progress, or the one due to start after the current
                        // interval.
                        return new TransmitResult(TransmitResult.Enumerator.Cancel, command_enumerator.Current);
                    }
                    #endregion // 通信処理
                }
                catch (System.Exception)
                {
                    // Rethrown so that the finally block releases the stream first and the outer
                    // catch then logs the message.
                    throw;
                }
                finally
                {
                    io.DataReceived -= CachingReceivedData;
                    io.Unlock();
                }
            }
            catch(System.Exception ex)
            {
                System.Console.Error.WriteLine(ex.Message);
            }
            // Reached after an exception or an empty list; the Error result carries no command.
            return new TransmitResult(TransmitResult.Enumerator.Error, null);
        }
        #endregion // 実作業
    }
}
