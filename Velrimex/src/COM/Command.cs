/*
 * Wraps one outgoing command, stored as its Shift_JIS bytes through the ByteData base, together
 * with a delegate that turns received bytes into a Reply and the Reply that delegate last
 * produced. Receive runs the delegate and keeps its result. CommandList gathers commands and
 * summarizes their last replies: whether every reply is OK, the first reply that is not, and the
 * integer average of the reply data read as numbers.
 */
using System;

namespace Velrimex.COM
{
	/// <summary>通信で使用される送受信に使用されるコマンドを操作します。</summary>
	public class Command : ByteData
	{
	  /// <summary>コマンドを解釈して値を返します。</summary>
	  /// <param name="buffer">受信データ</param>
	  /// <param name="context">コンテキスト情報</param>
	  /// <returns>解釈したコマンド</returns>
	  public delegate Reply ReceiveInterpreter(byte[] buffer, object context);

		/// <summary>新しく、コマンドを初期化します。</summary>
		/// <param name="command">送信するコマンド</param>
		/// <param name="interpreter">受信を解釈する処理</param>
		/// <param name="timeout">待機時間</param>
		public Command(string command, ReceiveInterpreter interpreter, int timeout = 1000)
			: this(command, interpreter, null, timeout)
		{
		}

		/// <summary>新しく、コマンドを初期化します。</summary>
		/// <param name="command">送信するコマンド</param>
		/// <param name="interpreter">受信を解釈する処理</param>
		/// <param name="receive_context">受信を解釈する時に与える文脈</param>
		/// <param name="timeout">待機時間</param>
		public Command(string command, ReceiveInterpreter interpreter, object receive_context,
					   int timeout = 1000) :
			base(Velrimex.Text.Encoding.Shift_JIS.GetBytes(command))
		{
			// Until Receive yields an answer, Reply stays NoReply, so IsOK and FirstErrorCommand
			// in CommandList judge an unsent command by NoReply.
			Reply = Reply.NoReply;
			Timeout = timeout;
			this.Interpreter = interpreter;
			this.ReceiveContext = receive_context;
		}

		/// <summary>最後の受信を解析した結果</summary>
		public Reply Reply { get; private set; }

		/// <summary>受信を解釈する処理</summary>
		private ReceiveInterpreter Interpreter { get; set; }

		/// <summary>受信を解釈する時に与える情報</summary>
		private object ReceiveContext { get; set; }

		/// <summary>受信を解釈します。</summary>
		/// <param name="buffer">受信データ</param>
		/// <returns>受信を解釈した結果、返答が得られた場合はtrue,
		/// できなかった場合はfalse。</returns>
		public bool Receive(byte[] buffer)
		{
			// Each call overwrites Reply, even when the interpreter returns NoReply, so a buffer
			// that cannot be parsed clears any earlier answer. The same ReceiveContext object is
			// passed on every call.
			this.Reply = Interpreter(buffer, ReceiveContext);

			// Returns true only when the interpreter produced something other than NoReply.
			return (this.Reply != Reply.NoReply);
		}

		/// <summary>受信を解釈する制限時間(ミリ秒)</summary>
		public int Timeout { get; private set; }

		/// <summary>コマンドの内容を文字列で取得します。</summary>
		/// <returns>コマンド内容</returns>
		public override string ToString()
		{
			return String;
		}
	}

	/// <summary>通信で使用される送受信に使用されるコマンドを保持する。</summary>
	public class CommandList : System.Collections.Generic.List<Command>
	{
		/// <summary>空の<see cref="CommandList"/>クラスのインスタンスを初期化します。</summary>
		public CommandList()
		{
		}

		/// <summary>指定したコレクション、またはシーケンスからの要素を格納して、
		/// <see cref="CommandList"/>クラスのインスタンスを初期化します。</summary>
		/// <param name="collection">新しいListに要素を格納する、コレクションまたはシーケンス。</param>
		public CommandList(Command[] collection)
		{
			// List.AddRange throws ArgumentNullException for a null array, so this constructor
			// does too.
			AddRange(collection);
		}

		/// <summary>指定したリストの実行結果がOKかどうかを取得します。</summary>
		public bool IsOK
		{
			get
			{
				// An empty list reports true. The scan stops at the first command whose reply is
				// not OK.
				foreach(var command in this)
				{
					if(!command.Reply.IsOK)
					{
						return false;
					}
				}
				return true;
			}
		}

		/// <summary>先頭のError ReplyがあるCommandインスタンスを取得します。</summary>
		/// <returns>先頭のError ReplyがあるCommandインスタンス</returns>
		public Command FirstErrorCommand()
		{
			// Checks replies in the same order as IsOK, so this throws exactly when IsOK is true.
			// Call it only after IsOK has returned false.
			foreach(var command in this)
			{
				if(!command.Reply.IsOK)
				{
					return command;
				}
			}

			throw new InvalidOperationException("Error command was not found");
		}

		/// <summary>実施した結果の平均を取得します。</summary>
		/// <returns>リスト内容の平均</returns>
		public int Average()
		{
			// Replies are parsed with int.Parse and summed, then divided with integer division.
			// For example, replies "3" and "4" give 7 / 2 = 3. An empty list divides by zero, and
			// non-numeric data throws FormatException.
			int ave = 0;
			foreach(var command in this)
			{
				ave += int.Parse(command.Reply.Data.String);
			}
			return ave / Count;
		}
	}
}
