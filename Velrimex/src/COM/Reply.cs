/*
 * Represents a command reply. The whole received buffer goes to the ByteData base, the value part
 * is kept separately as Data, and a flag records whether the reply was OK. NoReply stands for a
 * missing reply: an empty buffer, an empty value, and not OK.
 */
namespace Velrimex.COM
{
	/// <summary>コマンドに対する返答を表します。</summary>
	public class Reply : ByteData
	{
		/// <summary>返答が得られていないことを表します。</summary>
		public static readonly Reply NoReply = new Reply(new byte[0], string.Empty, false);

		/// <summary>新しく、返答を初期化します。</summary>
		/// <param name="buffer">受信データ</param>
		/// <param name="value">返答の値の部分</param>
		/// <param name="is_ok">返答がOKかどうか</param>
		public Reply(byte[] buffer, string value, bool is_ok)
			: base(buffer)
		{
			Data = new ByteData(value);
			IsOK = is_ok;
		}

		/// <summary>返答がOKかどうかを取得します。</summary>
		public bool IsOK { get; private set; }

		/// <summary>返答の値の部分を取得します。</summary>
		public ByteData Data { get; private set; }
	}
}
