/*
 * Measures wall-clock time since construction or the last Reset against a limit in milliseconds;
 * the exception type is for callers whose work runs past that limit.
 */
using System;

namespace Velrimex
{
	/// <summary>
	/// 経過時間計測クラス
	/// 指定した初期値を0として、経過した時間をミリ秒で取得する
	/// 単位は指定したクラスのインスタンスを使用
	/// 使用例：指定した秒数に到達するまでloopを回し続けるとき
	/// </summary>
	public class WatchdogTimer {
		private int limit;
		private DateTime old;

		public WatchdogTimer(int time) {
			limit = time;
			old = DateTime.Now;
		}

		/// <summary>
		/// 初期化時に指定した値を過ぎたらtrueを返す
		/// </summary>
		public bool IsOver {
			get {
				// A limit of zero or less is over at once, and DateTime.Now follows changes to the
				// system clock.
				return limit <= (DateTime.Now - old).TotalMilliseconds;
			}
		}

		/// <summary>
		/// 経過時間計測開始
		/// </summary>
		public void Reset() {
			old = DateTime.Now;
		}
	}

	/// <summary>
	/// ウォッチドッグタイマタイムオーバーエラー
	/// ウォッチドッグタイム内に処理が終わらなかったときに投げられる
	/// </summary>
	public class WatchdogTimeOverException : Exception {
		public WatchdogTimeOverException() { }
		public WatchdogTimeOverException(string message) : base(message) { }
		public WatchdogTimeOverException(string message, Exception innerException) : base(message, innerException) { }
	}

}
