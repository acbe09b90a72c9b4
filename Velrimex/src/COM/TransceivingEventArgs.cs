using Velrimex.Helper;
using System;

namespace Velrimex.COM
{
    /// <summary>
    /// 受信イベントのデータを格納します。
    /// </summary>
    public class TransceivingEventArgs : ReadOnlyEventArgs<string>
    {
        /// <summary>
        /// 受信した文字列で ReadOnlyEventArgs\<String\> クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="input">受信した文字列</param>
        public TransceivingEventArgs(string input)
            : base(input)
        {
        }
    }
}
