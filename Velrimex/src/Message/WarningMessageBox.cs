/*
 * Shows a warning message box with a fixed caption, an OK button only and the exclamation icon.
 */
using System.Windows.Forms;

namespace Velrimex.Message {
    /// <summary>
    /// ラッパ
    /// </summary>
    public class WarningMessageBox {
        public static DialogResult Show(string text) {
            return MessageBox.Show(text, "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}
