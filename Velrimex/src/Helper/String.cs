/*
 * String helpers for counting a character, finding the longest line, checking for upper-case
 * hexadecimal digits and turning line breaks into another string.
 */
using System;
using System.Text.RegularExpressions;

namespace Velrimex.Helper
{
    /// <summary>
    /// 文字列操作
    /// </summary>
    public static class String
    {

        /// <summary>
        /// 文字sを文字cがいくつ詰まっているか取得する
        /// </summary>
        /// <param name="s">参照される文字列</param>
        /// <param name="c">参照する文字</param>
        public static int CountChar(string s, char c)
        {
            // Removing every c and taking the length difference gives the count: "banana" with 'a'
            // is 6 - 3 = 3.
            return s.Length - s.Replace(c.ToString(), "").Length;
        }
        /// <summary>
        /// 改行コードで区切った上で、最大文字数を返す
        /// 例：あ\nabcd\naa\naa\n => 4
        /// </summary>
        /// <param name="s">対象とする文字列</param>
        public static int MaxCharactersPerLine(string s)
        {
            int maxLength = 0;
            // Only the newline character splits lines, so a carriage return before it in CRLF text
            // adds one to that line's length.
            foreach (string lineStr in s.Split('\n'))
            {
                maxLength = System.Math.Max(maxLength, lineStr.Length);
            }
            return maxLength;
        }

        /// <summary>
        /// 16進数(0-9, A-F)の文字だけでできた文字列かどうか
        /// </summary>
        /// <param name="inData">文字列</param>
        /// <returns>入力が、16進数と認められた場合は true、認められなかった場合は false</returns>
        public static bool IsHexaDecimal(string inData)
        {
            for (int n = 0; n < inData.Length; n++)
            {
                Char c = inData[n];

                // Only upper-case A to F pass; lower-case letters return false, and an empty
                // string returns true because the loop never runs.
                if (c < '0' || c > '9')
                {
                    if (c < 'A' || c > 'F')
                    {
                        return false;
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// 文字列に含まれる"\r\n""\n"を指定した文字列に置き換えます
        /// </summary>
        /// <param name="input">元の文字列</param>
        /// <param name="replacement">文字列に含まれる"\r\n""\n"を置換する文字列</param>
        /// <returns>置換した結果の文字列</returns>
        public static string ReplaceLineCode(string input, string replacement)
        {
            // At a carriage return the first alternative fails and the second matches the CR LF
            // pair, so the pair becomes a single replacement: "a", CR LF, "b" with "|" gives
            // "a|b". A lone carriage return is left as it is.
            return Regex.Replace(input, "\\n|\\r\\n", replacement);
        }
    }
}
