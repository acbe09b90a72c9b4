/*
 * Runs a delegate on a background thread and keeps its return value in ThreadState. The delegate
 * receives the is_interrupted field by reference and is expected to poll it; Interrupt sets the
 * flag and waits with Join, while InterruptAsync only sets it. The static Start runs a task under
 * ProgressForm and interrupts it when the dialog ends with anything but OK.
 */
using System;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;

namespace Velrimex.Threading
{

    /// <summary>スレッドの終了状態も格納できるスレッド
    /// </summary>
    /// <typeparam name="T">スレッド終了後の状態</typeparam>
    public class SafetyThread<T> : IThread, IThreadEndable {

        /// <summary>スレッド内で動作する、スレッド終了状態を返すタスク
        /// </summary>
        /// <param name="is_interrupted">このタスクの実行を中断するフラグ</param>
        public delegate T Task(ref bool is_interrupted, object context);

        // スレッド
        private Thread worker_thread;
        // 実行するタスク
        private Task task;
        // タスク中断フラグ
        private bool is_interrupted;

        /// <summary>終了状態</summary>
        public T ThreadState { get; private set; }

        /// <summary>動作させるタスクを指定してオブジェクトを作成する</summary>
        public SafetyThread(Task task)
            : this(task, null) { }

        public static T Start(Task task, object context, IWin32Window owner, string progress_caption) {
            var thread = new SafetyThread<T>(task, context);
            thread.Start();
            // OK means the thread ended by itself; otherwise Interrupt waits for the task to
            // return, so ThreadState is read only after the worker has stopped.
            if (DialogResult.OK != new ProgressForm().ShowDialog(owner, thread, progress_caption)) {
                thread.Interrupt();
            }
            return thread.ThreadState;
        }

        /// <summary>動作させるタスクとコンテキストを指定してオブジェクトを作成する</summary>
        public SafetyThread(Task task, object context) {
            this.task = task;
            // IsBackground lets the process exit without waiting for this thread.
            worker_thread = new Thread(delegate() { RunMediation(context); });
            worker_thread.IsBackground = true;
            // The thread is named after the method two frames up the stack, such as the caller of
            // Start, with type and method names joined without a separator.
            StackFrame method_info = new StackFrame(2);
            worker_thread.Name = method_info.GetMethod().ReflectedType.FullName + method_info.GetMethod().Name;
        }

        /// <summary>デストラクタ</summary>
        ~SafetyThread() {
            if (false == IsEnd) {
                Interrupt();
            }
        }

        #region ThreadBase メンバ

        /// <summary>スレッドが停止しているか中断されているかを調べる</summary>
        public bool IsEnd {
            // Also true before Start, since a thread that never started is not alive.
            get { return !worker_thread.IsAlive; }
        }

        /// <summary>
        /// スレッドを中断させる
        /// インスタンスが壊れているときは呼ばない
        /// (このタイミングでnullpointerが発見されたことがある)
        /// </summary>
        public void Interrupt() {
            if (false == IsEnd) {
                is_interrupted = true;
                worker_thread.Join();
            }
        }

        public void Start() {
            // A thread that has already ended is not alive either, and starting it again makes
            // Thread.Start throw.
            if (!worker_thread.IsAlive) {
                worker_thread.Start();
            } else {
                throw new InvalidOperationException("thread is alived");
            }

        }

        public ThreadPriority Priority {
            get { return worker_thread.Priority; }
            set { worker_thread.Priority = value; }
        }

        /// <summary>
        /// スレッドをInterruptを待たない切断を行う
        /// スレッド内でフラグを監視して処理が進んでいる場合、スレッドはゾンビスレッド化する
        /// </summary>
        public void InterruptAsync() {
            is_interrupted = true;
        }

        #endregion

        private void RunMediation(object context) {
            do {
            } while (false == worker_thread.IsAlive);
            this.ThreadState = task.Invoke(ref is_interrupted, context);
        }

    }

}
