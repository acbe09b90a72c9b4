/*
 * Shows an error message box with a fixed caption, an OK button only and the hand icon.
 */
using System.Windows.Forms;

namespace Velrimex.Message {
    /// <summary>
    /// ラッパ
    /// </summary>
    public class ErrorMessageBox {
        public static DialogResult Show(string text) {
            return MessageBox.Show(text, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
}
