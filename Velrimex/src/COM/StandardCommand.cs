/*
 * Builds text commands that end in a carriage return, and provides their default reply parser.
 * Each StandardCommand passes its text plus "\r" to the Command base. StandardReceiveInterpreter
 * decodes the reply bytes as Shift_JIS and turns an OK or ER line into a Reply. The ToList
 * overloads wrap a string array, or one string repeated, into a CommandList, using the default
 * interpreter when none is given.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Velrimex.Text;

namespace Velrimex.COM
{
    public class StandardCommand : Command
    {
        public StandardCommand(string command, ReceiveInterpreter interpreter, object receive_context, int timeout = 1000)
            : base(command + "\r", interpreter, receive_context, timeout)
        {
            // The base constructor has already run with "\r" appended, so this check keeps that
            // appended terminator as the only "\r" in the sent text.
            if (command.Contains("\r"))
            {
                throw new System.ArgumentException(@"command contains '\r'");
            }
        }

        // コンテキストはデフォルト
        public StandardCommand(string command, ReceiveInterpreter interpreter, int timeout = 1000)
            : this(command, interpreter, null, timeout)
        {
        }

        // 返答判断はデフォルト
        public StandardCommand(string command)
            : this(command, StandardReceiveInterpreter, 1000)
        {
        }

        // 受信データ解析（デフォルト）
        public static Reply StandardReceiveInterpreter(byte[] buffer, object context)
        {
            // The pattern is not anchored, so OK or ER anywhere in the buffer, followed later by
            // "\r", is a match; while no "\r" has arrived there is no match and NoReply is
            // returned.
            Regex reply_regex = new Regex("(OK|ER)(.*)\r");

            if (reply_regex.Match(Velrimex.Text.Encoding.Shift_JIS.GetString(buffer), 0).Success)
            {
                // 返答が OK で始まっているか
                string[] words = Velrimex.Text.Encoding.Shift_JIS.GetString(buffer).TrimEnd(new char[] { '\r' }).Split(',');
                // Example: "OK,12,34\r" trims to "OK,12,34" and splits into OK, 12 and 34, giving
                // the value "12,34" and true; "ER\r" gives one word, an empty value and false.
                string reply_value = words.Length == 1 ? string.Empty : string.Join(",", words, 1, words.Length - 1);

                return new Reply(
                        buffer,
                        reply_value,
                        words[0] == "OK"
                    );
            }
            return Reply.NoReply;
        }
        public static CommandList ToList(string[] source, ReceiveInterpreter interpreter)
        {
            CommandList result = new CommandList();
            foreach (string s in source)
            {
                result.Add(new StandardCommand(s, interpreter));
            }
            return result;
        }

        public static CommandList ToList(string[] source)
        {
            return ToList(source, StandardReceiveInterpreter);
        }

        /// <summary>
        /// Repeats the same text count times; zero gives an empty list, and a negative count makes
        /// the List constructor throw.
        /// </summary>
        public static CommandList ToList(string command, int count, ReceiveInterpreter interpreter)
        {
            List<string> list = new List<string>(count);

            for (int i = 0; i < count; i++)
            {
                list.Add(command);
            }

            return ToList(list.ToArray(), interpreter);
        }

        public static CommandList ToList(string source_command, int count)
        {
            return ToList(source_command, count, StandardReceiveInterpreter);
        }
    }
}
