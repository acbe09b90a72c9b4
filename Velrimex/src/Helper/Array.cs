/*
 * Static helpers for string and byte arrays: order-free comparison and difference of string
 * arrays, copying the tail of a byte array, searching a byte pattern from the end, and the minimum
 * or maximum of doubles. The byte search is split in two: LastIndexOf walks backwards over
 * positions of the pattern's first byte and asks Contains whether the whole pattern starts there.
 * Strings are compared with ==, and no method sorts or changes its inputs.
 */
using System;
using System.Collections.Generic;

namespace Velrimex.Helper
{
    /// <summary>
    /// 配列操作
    /// </summary>
    public static class Array
    {

        /// <summary>
        /// 文字列の配列の中身が同じかどうか
        /// 配列の中にある文字列は順不同
        /// </summary>
        public static bool UnorderedEquals(string[] lhs, string[] rhs)
        {
            // Each lhs element only needs some equal element in rhs, so duplicates are not
            // counted: {a,a,b} against {a,b,b} gives true.
            if (lhs.Length == rhs.Length)
            {
                foreach (var set in lhs)
                {
                    int i = 0;
                    while (i < rhs.Length && set != rhs[i]) i++;
                    if (i == rhs.Length) return false;
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// 配列を後ろから指定した長さ分を取得する
        /// </summary>
        /// <param name="source">元の配列</param>
        /// <param name="length">長さ</param>
        /// <returns>生成された配列</returns>
        public static byte[] CreateInstanceFromBack(byte[] source, int length)
        {
            // Start and length are clamped so a request longer than the source returns the whole
            // array: with 5 bytes, length 3 copies indices 2 to 4 and length 10 copies all 5. A
            // negative length is not allowed, since the result size would be negative.
            int index = System.Math.Max(0, source.Length - length);
            int len = System.Math.Min(length, source.Length);

            byte[] result = new byte[len];
            System.Array.Copy(source, index, result, 0, len);
            return result;
        }


        /// <summary>
        /// 指定したバイト列の最後に指定したバイト列が現れた場所を返します
        /// </summary>
        /// <param name="buffer">対象のバイト列</param>
        /// <param name="findlist">探すバイト列</param>
        /// <returns>バイト列があった場所</returns>
        public static int LastIndexOf(byte[] buffer, byte[] findlist)
        {
            // An empty buffer gives -1, because the start index is then -1 and the loop never
            // runs.
            return LastIndexOf(buffer, findlist, buffer.Length - 1);
        }

        /// <summary>
        /// 指定したバイト列の指定した場所から後方に向かって、指定したバイト列が現れた場所を返します
        /// </summary>
        /// <param name="buffer">対象のバイト列</param>
        /// <param name="findlist">探すバイト列</param>
        /// <param name="start_index">先頭の文字列の位置</param>
        /// <returns>バイト列があった場所</returns>
        public static int LastIndexOf(byte[] buffer, byte[] findlist, int start_index)
        {
            // Trace for buffer {1,2,3,1,2} and pattern {1,2}: byte 1 is found at 3, two bytes fit
            // from there and match, so 3 is returned; on a mismatch the search would go on from 2.
            // findlist must hold at least one byte, as findlist[0] is read.
            while ((0 <= start_index) && (start_index < buffer.Length))
            {
                // findlistの先頭のバイトが見つかるまで回し続ける
                int index = System.Array.LastIndexOf(buffer, findlist[0], start_index);
                if (index < 0) { break; } // 見つからなかったとき、検索を終了

                if (findlist.Length <= (buffer.Length - index))
                {
                    // findlistが丸ごと格納可能なスペースがあるときだけ、検索を行う
                    if (Array.Contains(buffer, findlist, index)) { return index; }
                } // 全スペースがfindlistの大きさに満たない時は、調べず次の候補へ
                // 次の候補として、末尾優先にしてみました

                start_index = index - 1;
            }
            return -1;
        }

        /// <summary>
        /// 文字列がその文字列配列に存在するか
        /// </summary>
        public static bool Contains(string[] array, string x)
        {
            foreach (var set in array)
                if (set == x) return true;
            return false;
        }

        /// <summary>
        /// 指定したバイト列の指定した場所に指定したバイト列が現れるかどうかを返します
        /// </summary>
        /// <param name="buffer">対象のバイト列</param>
        /// <param name="findlist">探すバイト列</param>
        /// <param name="start_index">先頭の文字列の位置</param>
        /// <returns>バイト列が現れる場合は true</returns>
        public static bool Contains(byte[] buffer, byte[] findlist, int start_index)
        {
            // Compares from start_index and stops at the first mismatch; running past the end of
            // buffer counts as a mismatch rather than an error. An empty pattern gives true, and
            // start_index must not be negative.
            for (int n = 0; n < findlist.Length; n++)
            {
                if (buffer.Length <= start_index + n || findlist[n] != buffer[start_index + n])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 第1引数にあるもの中で、第2引数に存在しないもの
        /// </summary>
        /// <param name="first">第1引数</param>
        /// <param name="second">第2引数</param>
        /// <returns>Except</returns>
        public static string[] Except(string[] first, string[] second)
        {
            // Keeps the order and duplicates of first: first {a,b,a,c} with second {b} gives
            // {a,a,c}.
            List<string> list = new List<string>();
            foreach (var set in first)
            {
                int i = 0;
                while (i < second.Length && set != second[i]) i++;
                if (i == second.Length) list.Add(set);
            }
            return list.ToArray();
        }

        /// <summary>
        /// 配列から最小のものを取得する
        /// </summary>
        public static double Min(double[] array)
        {
            // Seeded with the first element, so the array must hold at least one value.
            double tmp = array[0];
            foreach (var set in array)
            {
                tmp = (set < tmp) ? set : tmp;
            }
            return tmp;
        }

        /// <summary>
        /// 配列から最大のものを取得する
        /// </summary>
        public static double Max(double[] array)
        {
            // Same seed as Min, so an empty array is not allowed here either.
            double tmp = array[0];
            foreach (var set in array)
            {
                tmp = (tmp < set) ? set : tmp;
            }
            return tmp;
        }
    }
}
