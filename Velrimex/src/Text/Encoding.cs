using System.Text;

namespace Velrimex.Text {
    /// <summary>
    /// よく使われているencoding
    /// </summary>
    public abstract class Encoding : System.Text.Encoding {
        /// <summary>
        /// 日本語WindowsのShift_JIS
        /// velrimexの拡張
        /// </summary>
        public static System.Text.Encoding Shift_JIS { get { return GetEncoding("Shift_JIS"); } }
    }
}
