/*
 * Runs a fixed list of states one after another as a single state. Update passes calls to the
 * current state until it reports its end, then moves on to the next; IsEnd holds only once the
 * last state has ended.
 */
using System;
using System.Collections.Generic;

namespace Velrimex
{
    /// <summary>状態を連続して実行する状態クラス</summary>
    public class StateSequence<UpdateContext> : Skeleton.IState<UpdateContext> {
        private Queue<Skeleton.IState<UpdateContext>> state_queue;
        private Skeleton.IState<UpdateContext> current;

        /// <summary>コンストラクタ
        /// 順次実行する状態の配列を指定して作成する</summary>
        public StateSequence(Skeleton.IState<UpdateContext>[] sequential_states) {
            state_queue = new Queue<Skeleton.IState<UpdateContext>>(sequential_states);
            // The first state becomes current at once, so the array must not be empty, or Dequeue
            // throws.
            current = state_queue.Dequeue();
        }

        #region IState メンバ

        /// <summary>全ての状態の終了条件を満たすか</summary>
        public bool IsEnd {
            get { return 0 == state_queue.Count && current.IsEnd; }
        }

        /// <summary>状態を現在続行中の状態を更新する
        /// 指定された順次状態がすべて実行済みか中断されている状態で呼ばれた時の動作は不定</summary>
        public void Update(UpdateContext updated) {
            if (true == current.IsEnd && 0 < state_queue.Count) {
                // Switching uses up the call: the new state gets its first Update on the next
                // call, not this one.
                current = state_queue.Dequeue(); return;
            }
            current.Update(updated);
        }

        #endregion

        #region IDisposable メンバ

        /// <summary>実行中の状態オブジェクトをすべてDisposeする</summary>
        public void Dispose() {
            current.Dispose();
            while (0 < state_queue.Count) {
                current = state_queue.Dequeue();
                current.Dispose();
            }
        }

        #endregion

    }

}
