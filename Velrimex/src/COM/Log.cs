/*
 * A WinForms control that logs serial traffic in a RichTextBox, writing transmitted text in blue
 * and received text in green. A call from another thread is queued to the UI thread and run there.
 * The text is normalized to LF and split at each newline. Every new line starts with a black
 * timestamp. Each timestamp and each piece of text is also raised through the Logging event. After
 * every append, the oldest lines are cut so that at most LimitLines remain.
 */
using Velrimex.Helper;
using System;
using System.Drawing;

namespace Velrimex.COM
{
	/// <summary>COMポート通信ログを出すテキストボックスです。</summary>
	public partial class Log : System.Windows.Forms.UserControl
	{
		/// <summary>スレッドセーフに処理を行うオブジェクトです。</summary>
		private object sync_obj = new object();

		/// <summary>行の上限数値です。</summary>
		private int limit_lines = 100;

		/// <summary>初期化子</summary>
		public Log()
		{
			InitializeComponent();
		}


		// 送信 送信 送信 送信 送信 送信 送信 送信
		public void WriteTransmittedData(object sender, TransceivingEventArgs e)
		{
			// The signature matches EventHandler<TransceivingEventArgs>, so this method and
			// WriteReceivedData can be subscribed directly to transceiving events.
			OnDataTransceiving(sender, e, Color.Blue);
		}

		// 受信 受信 受信 受信 受信 受信 受信 受信
		public void WriteReceivedData(object sender, TransceivingEventArgs e)
		{
			OnDataTransceiving(sender, e, Color.Green);
		}

		/// <summary>送受信された内容を追加します。</summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">受け渡しの情報</param>
		/// <param name="color">送受信に対応する色</param>
		private void OnDataTransceiving(object sender, TransceivingEventArgs e, Color color)
		{
			// Off the UI thread, the call is queued with BeginInvoke and the caller returns at
			// once. The queued action re-enters this method on the UI thread under sync_obj and
			// then reaches AppendText.
			if(InvokeRequired)
			{
				BeginInvoke(new Action
				  (
					()=>
					{
					  lock(sync_obj)
					  {
						OnDataTransceiving(sender, e, color);
					  }
					}
				  ));
				return;
			}
			AppendText(e.Parameter, color);
		}

		/// <summary>指定した色でテキストを追加します。</summary>
		/// <param name="src">文字列</param>
		/// <param name="col">色</param>
		private void AppendText(string src, Color col)
		{
			// Every CR LF, and every other CR, becomes one LF.
			var data = src.Replace("\r\n", "\n").Replace("\r", "\n");

			Action print_time;
			Action<string> append_text;

			// The time is read once per call, so every line added by one call has the same
			// timestamp.
			DateTime time = DateTime.Now;
		  // With no CustomFormat, the built-in pattern is used. A trailing space separates the
		  // stamp from the text.
		  var date = time.ToString((CustomFormat == null ? "yy/MM/dd HH:mm:ss" : CustomFormat) + " ");

		  // This local delegate has the same name as the Logging event, and this.Logging inside it
		  // refers to the event. It raises the event only when the event has subscribers.
		  Action<string> Logging = new Action<string>((string t)=>
		  {
			  if(this.Logging != null)
			  {
				this.Logging(this, new LoggingEventArgs(t));
			  }
		  });

		  print_time = () =>
			{
				this.body.AppendText(date, Color.Black);
			  Logging(date);
				RestrictTextToLimitLine();
			};

			append_text = (string t) =>
			{
				// Newlines go back to CRLF before the text is appended and logged, so subscribers
				// receive CRLF line ends.
				var raw_data = t.Replace("\n", "\r\n");
				this.body.AppendText(raw_data, col);
			  Logging(raw_data);
				RestrictTextToLimitLine();
			};

			// A timestamp starts this call only when the box is empty or its text ends in a
			// newline. Otherwise the text continues the unfinished last line.
			var last_index = this.body.Text.LastIndexOf("\n");

			if(this.body.Text == string.Empty || (0 <= last_index && last_index + "\n".Length == this.body.Text.Length))
			{
				// 一行目 or 最後が改行
				print_time();
			}

			// Trace for "a\nb": "a\n" is appended, a timestamp follows, then "b" is appended and
			// the loop returns. For "a\n" the newline is the last character, so the else branch
			// appends it whole, and the next timestamp waits for the check above on the next call.
			// Empty data skips the loop.
			for(var index = 0; index < data.Length;)
			{
				var index_result = data.IndexOf("\n", index);

				if(0 <= index_result && index_result + "\n".Length < data.Length)
				{
					// 改行があった場合...最終データじゃない場合のみ
					string substring = data.Substring(index, (index_result + "\n".Length) - index);
					append_text(substring);
					print_time();
					index = index_result + "\n".Length;
				}
				else
				{
					// 改行がなかった場合、最終データの場合
					string substring = data.Substring(index);
					append_text(substring);
					return;
				}
			}
		}

		/// <summary>行数の最大文字数を反映します。</summary>
		private void RestrictTextToLimitLine()
		{
			// For example, with limit 100 and 103 lines, the first 3 lines are selected and
			// deleted.
			if(limit_lines < this.body.Lines.Length)
			{
				var remove_line = this.body.Lines.Length - limit_lines;

				this.body.Select(0, CharacterCount(this.body.Lines, remove_line));
				this.body.SelectedText = string.Empty;
			}
		}

		/// <summary>指定した値未満の行数のバイト数を算出します。</summary>
		/// <param name="lines">行</param>
		/// <param name="last_index">終わりの行数</param>
		/// <returns>指定場所までの文字数</returns>
		private static int CharacterCount(string[] lines, int last_index)
		{
			int count = 0;
			for(var i = 0; i < last_index; i++)
			{
				// Adds 1 per line for the newline that Lines drops, so the count assumes
				// one-character line breaks.
				count += lines[i].Length + 1;
			}

			return count;
		}

    /// <summary>ログが追加された時に発生します。</summary>
    public event EventHandler<LoggingEventArgs> Logging;

    /// <summary>カスタムの日付/時刻書式を表す文字列。 既定値は、null です。</summary>
    [System.ComponentModel.Description("カスタムの日付/時刻書式を表す文字列。 既定値は、null です。")]
    public string CustomFormat { get; set; }

    /// <summary>行数の最大文字数。</summary>
    public int LimitLines
	  {
		get
		{
		  return limit_lines;
		}
		set
		{
		  // Lowering the limit trims the existing text at once, not only on the next append.
		  limit_lines = value;

		  RestrictTextToLimitLine();
		}
	  }
	}

  /// <summary>ログ変更時に使用するイベント情報。</summary>
  public class LoggingEventArgs : ReadOnlyEventArgs<string>
  {
    /// <summary>ログが追加された時に使用するイベント情報。</summary>
    /// <param name="input">追加されたログ</param>
    public LoggingEventArgs(string input)
      : base(input)
    { }

  }
}
