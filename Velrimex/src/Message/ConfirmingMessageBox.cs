/*
 * Message box wrapper with a fixed confirmation caption; the shorter overloads fill in defaults
 * and pass down to the three-argument form.
 */
using System.Windows.Forms;

namespace Velrimex.Message {
    /// <summary>
    /// ラッパ
    /// </summary>
    public class ConfirmingMessageBox {
        public static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon) {
            return MessageBox.Show(text, "確認", buttons, icon);
        }

        public static DialogResult Show(string text, MessageBoxButtons buttons) {
            return Show(text, buttons, MessageBoxIcon.None);
        }

        /// <summary>
        /// Without buttons given, OK and Cancel are shown; without an icon, none is.
        /// </summary>
        public static DialogResult Show(string text, MessageBoxIcon icon) {
            return Show(text, MessageBoxButtons.OKCancel, icon);
        }

        public static DialogResult Show(string text) {
            return Show(text, MessageBoxIcon.None);
        }
    }
}
