/*
 * Event argument types carrying one value of type T: ReadOnlyEventArgs fixes it at construction,
 * while EventArgs<T> lets handlers replace it.
 */
using System;

namespace Velrimex.Helper {
    /// <summary>型を情報に追加する
    /// イベント登録中に引数を追加したいとき便利
    /// </summary>
    public class ReadOnlyEventArgs<T> : EventArgs {
        public ReadOnlyEventArgs(T input) { Parameter = input; }
        public T Parameter { get; private set; }
    }

    public class EventArgs<T> : EventArgs {
        public EventArgs(T input) { Parameter = input; }
        public T Parameter { get; set; }
    }

}
