/*
 * Combo box helpers: one copies the items' ToString texts into an array in item order, the other
 * measures every item's text in the box's font to find the width the widest item needs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velrimex.Helper {
    /// <summary>
    /// コンボボックスのヘルパーメソッド
    /// </summary>
    public static class ComboBox {

        /// <summary>
        /// 文字列を持つオブジェクトのコレクションを、文字列の配列に変換する
        /// 文字列はToStringによって取得される
        /// </summary>
        public static string[] ConvertToStringArray(System.Windows.Forms.ComboBox.ObjectCollection items) {
            string[] s = new string[items.Count];
            for (int n = 0; n < items.Count; ++n) {
                s[n] = items[n].ToString();
            }
            return s;
        }

        /// <summary>
        /// アイテムの大きさに合わせたコンボボックスの幅を返す
        /// </summary>
        public static int RequiredItemWidth(System.Windows.Forms.ComboBox combobox) {
            using (var graphics = combobox.CreateGraphics()) {
                int maxWidth = 0;
                foreach (var s in combobox.Items) {
                    // MeasureString returns a float, so the maximum is taken as a float and
                    // truncated back to int on each pass.
                    maxWidth = (int)System.Math.Max(maxWidth, graphics.MeasureString(s.ToString(), combobox.Font).Width);
                }
                // A fixed 20 pixels is added to the widest text; an empty item list gives 20.
                return maxWidth + 20;
            }
        }
    }
}
