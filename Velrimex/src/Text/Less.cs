/*
 * Orders values by their string form, splitting off the text before the first digit run and
 * comparing that run as a number when the prefixes match.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace Velrimex.Text
{
	/// <summary>
	/// 文字列で比較するデリゲートのサンプル
	/// 30.txt, 4.txtで数値の大小で比較する
	/// </summary>
	public class Less : IComparer {
		#region IComparer メンバ

		/// <summary>
		/// The lazy prefix makes group 2 the first digit run: "img12b3" splits into "img" and 12. A
		/// run too large for a decimal makes Convert.ToDecimal throw an OverflowException.
		/// </summary>
		static Regex regex = new Regex(@"^(.*?)([0-9]+).*?$");
		public int Compare(object x, object y) {
			string lhs = Convert.ToString(x);
			string rhs = Convert.ToString(y);

			string lhs_src = lhs;
			string rhs_src = rhs;

			if (lhs == rhs) { return 0; }

			decimal?
				lhs_n = null,
				rhs_n = null;
			Match m;

			if ((m = regex.Match(lhs)).Success) {
				lhs = m.Groups[1].Value;
				// A decimal holds a digit run of up to 28 digits, such as a timestamp.
				lhs_n = Convert.ToDecimal(m.Groups[2].Value);
			}

			if ((m = regex.Match(rhs)).Success) {
				rhs = m.Groups[1].Value;
				rhs_n = Convert.ToDecimal(m.Groups[2].Value);
			}

			int result = String.Compare(lhs, rhs);

			if (result == 0) {
				// With equal prefixes a string without digits comes first, so "abc" sorts before
				// "abc1".
				if (lhs_n == null && rhs_n != null) return -1;
				if (lhs_n != null && rhs_n == null) return 1;

				// どちらもnullのときは文字列比較
				if (lhs_n == null && rhs_n == null) {
					return String.Compare(lhs_src, rhs_src);
				}

				result = lhs_n.Value.CompareTo(rhs_n.Value);
				// Equal numbers, as in "a01" and "a1", fall back to comparing the whole strings.
				if (result == 0) { result = String.Compare(lhs_src, rhs_src); }
				return result;

			} else {
				return result;
			}
		}

		#endregion
	}

}
