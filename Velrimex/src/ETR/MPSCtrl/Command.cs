using System.Text.RegularExpressions;
using Velrimex.COM;
using Velrimex.Text;

namespace Velrimex.ETR.MPSCtrl
{
    /// <summary>
    /// MPSコントローラー用のコマンド
    /// </summary>
    public class Command : StandardCommand
    {
        /// <summary>
        /// Replies have the form "id node [data] OK|ERR\r" separated by spaces; a non-integer node
        /// field makes int.Parse throw.
        /// </summary>
        public static Reply MPSCtrlReceiveInterpreter(byte[] buffer, object context)
        {
            string read = Encoding.Shift_JIS.GetString(buffer);
            Regex rgx = new Regex(" (OK|ERR)" + "\r");
            Match match = rgx.Match(read, 0);
            if (true == match.Success)
            {
                string[] array = read.Split(' ');
                if (array.Length >= 3)
                {
                    string data = string.Empty;
                    if (array.Length > 3)
                    {
                        // With four parts the data is the third part; with more parts the
                        // parts between the node and the trailing status are joined.
                        data = 4 == array.Length ? array[2] : string.Join(" ", array, 2, array.Length - 3);
                    }
                    return new MPSCtrlReply(buffer, array[0], int.Parse(array[1]), data, match.Groups[1].Value == "OK");
                }
                else { throw new System.ArgumentException("Wrong reply format."); }
            }
            else
            {
                return Reply.NoReply;
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="command">コマンドの内容</param>
        public Command(string command)
            : base(command, new ReceiveInterpreter(MPSCtrlReceiveInterpreter), 1000) { }
        /// <summary>
        /// 圧力の接頭文字列
        /// </summary>
        public static string PressurePrefix = "GP ";
        /// <summary>
        /// 圧力の接頭文字列（指令）
        /// </summary>
        public static string PressureOrder_Prefix = "OP ";
        /// <summary>
        /// 圧力値の書式
        /// </summary>
        public static string PressureFormat = "+00.00;-00.00";
        /// <summary>
        /// MPSコントローラから返ってくるデータの構造をもたせたもの
        /// </summary>
        private class MPSCtrlReply : Reply
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="buffer">受信データ</param>
            /// <param name="reply_command_id">返答のためのコマンド</param>
            /// <param name="node_address">ノードアドレス</param>
            /// <param name="data">通信で受けとったデータ</param>
            /// <param name="is_ok">通信ができたか</param>
            internal MPSCtrlReply(byte[] buffer, string reply_command_id, int node_address, string data, bool is_ok)
                : base(buffer, data, is_ok)
            {
                this.ReplyCommandID = reply_command_id;
                this.NodeAddress = node_address;
            }
            /// <summary>
            /// 返答のために実行したコマンドが返る
            /// </summary>
            public string ReplyCommandID { get; private set; }
            /// <summary>
            /// 返答できたノードアドレスがかえる
            /// </summary>
            public int NodeAddress { get; private set; }
        }
    }
}
