/*
 * Implements the line protocol used by these devices. Every command is sent with a carriage return
 * appended, and a reply is complete once "OK" or "ERR" followed by a carriage return appears in
 * it; everything before that status is taken as data. The ToList overloads wrap strings into
 * CommandLists, and the count overloads repeat one command, as sampling does.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Velrimex.COM;
using Velrimex.Text;

namespace Velrimex.ETR
{
    /// <summary>
    /// 標準のコマンド
    /// </summary>
    public class StandardCommand : Command
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="command">コマンドの内容</param>
        /// <param name="interpreter">変換インターフェース</param>
        /// <param name="timelimit">コマンドのタイムリミット時間</param>
        public StandardCommand(string command, Command.ReceiveInterpreter interpreter, int timelimit = 1000)
            : base(command + "\r", interpreter, timelimit)
        {
            // This check runs after the base constructor has already received the text plus a
            // carriage return. The appended carriage return is the only terminator allowed, so a
            // command that contains one is rejected.
            if (command.Contains("\r")) { throw new ArgumentException("command contains '\\r'"); }
        }
        /// <summary>
        /// コンストラクタ
        /// 変換インターフェースと制限時間は初期値
        /// </summary>
        /// <param name="command">コマンドの内容</param>
        public StandardCommand(string command)
            : this(command, new Command.ReceiveInterpreter(StandardReceiveInterpreter), 1000) { }
        public override string ToString()
        {
            // Returns the command as written, by trimming the carriage return the constructor
            // added.
            return this.String.TrimEnd('\r');
        }
        /// <summary>
        /// 標準の変換インターフェース
        /// </summary>
        /// <param name="buffer">バッファ</param>
        /// <returns>値を送出する</returns>
        public static Reply StandardReceiveInterpreter(byte[] buffer, object context)
        {
            // The status may appear anywhere in the decoded buffer; until it does, NoReply is
            // returned.
            Regex rgx = new Regex("(OK|ERR)" + "\r");
            Match match = rgx.Match(Encoding.Shift_JIS.GetString(buffer), 0);
            if (true == match.Success)
            {
                string[] array = Encoding.Shift_JIS.GetString(buffer).Split('\r');
                // For example, "123\rOK\r" splits into "123", "OK" and an empty tail, so the data
                // is "123". "OK\r" alone gives two parts and empty data, and "a\rb\rOK\r" keeps
                // "a\rb".
                string data = 2 == array.Length ? string.Empty : string.Join("\r", array, 0, array.Length - 2);  // OK/ERR の前の\r
                // Success is reported only for OK; ERR still yields a Reply, with is_ok false.
                return new COM.Reply(buffer, data, match.Groups[1].Value == "OK");
            }
            else
            {
                return Reply.NoReply;
            }
        }
        /// <summary>
        /// コマンド リストに変換する
        /// </summary>
        /// <param name="source">配列</param>
        /// <returns>コマンド リスト</returns>
        public static CommandList ToList(string[] source, Command.ReceiveInterpreter interpreter)
        {
            CommandList list = new CommandList();
            foreach (string command in source)
            {
                // Each command gets the default 1000 ms limit.
                list.Add(new StandardCommand(command, interpreter));
            }
            return list;
        }
        /// <summary>
        /// コマンド リストに変換する
        /// </summary>
        /// <param name="source">配列</param>
        /// <returns>コマンド リスト</returns>
        public static CommandList ToList(string[] source)
        {
            return ToList(source, new Command.ReceiveInterpreter(StandardReceiveInterpreter));
        }
        /// <summary>
        /// 指定した個数のコマンドリストに変換する
        /// </summary>
        /// <param name="command">配列</param>
        /// <param name="count">指定した個数</param>
        /// <param name="interpreter">変換インターフェース</param>
        /// <returns>コマンドリスト</returns>
        public static CommandList ToList(string command, int count, Command.ReceiveInterpreter interpreter)
        {
            List<string> list = new List<string>(count);
            // A count of 0 gives an empty list.
            for (int i = 0; i < count; ++i) { list.Add(command); }
            return ToList(list.ToArray(), interpreter);
        }
        /// <summary>
        /// 指定した個数のコマンドリストに変換する
        /// </summary>
        /// <param name="source_command"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static CommandList ToList(string source_command, int count)
        {
            return ToList(source_command, count, new Command.ReceiveInterpreter(StandardReceiveInterpreter));
        }
    }
}
