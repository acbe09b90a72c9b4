/*
 * Appends coloured text to a rich text box from any thread, acting on some control characters the
 * way a terminal would and dropping the rest.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Velrimex
{
	/// <summary>
	/// カラー表示テキストボックス
	/// </summary>
	public class RichTextBox : System.Windows.Forms.RichTextBox
	{
		public RichTextBox() : base()
		{
		}

		/// <summary>
		/// A call from another thread is re-sent to the UI thread through Invoke and then returns.
		/// </summary>
		public void AppendText(string text, Color color)
		{
			System.Windows.Forms.MethodInvoker method = new System.Windows.Forms.MethodInvoker(() => this.AppendText(text, color));

			if (this.InvokeRequired)
			{
				this.Invoke(method);
				return;
			}

			var base_color = this.SelectionColor;
			var remaining_text = text;

			while (remaining_text != string.Empty)
			{
				// Each pass appends the text before the next control character (code 0x1F or
				// lower) in the given colour, acts on that character, and removes it. For example,
				// "ab\bc" ends as "ac".
				var pos = Array.FindIndex(remaining_text.ToCharArray(), x => x <= 0x1F);

				if (pos >= 0)
				{
					if (pos > 0)
					{
						this.SelectionLength = 0;
						this.SelectionColor = color;
						base.AppendText(remaining_text.Substring(0, pos));
					}

					switch ((byte)remaining_text[pos])
					{
						case 0x08:// BackSpace(１文字減らす)
							// Removes the last character of the whole text, not the one at the
							// caret; an empty text stays empty.
							if (this.Text.Length > 0)
							{
								this.Select(this.Text.Length - 1, 1);
								this.SelectedText = "";
							}
							break;
						case 0x0A:// LF(そのまま追加)
							base.AppendText(remaining_text.Substring(pos, 1));
							break;
						case 0x0D:// CR(直前の改行位置を選択)
							// Selects an empty range at the last '\r' in the text, or at the start
							// when there is none.
							int prev_head_pos = this.Text.LastIndexOf('\r');
							if (prev_head_pos < 0)
							{
								prev_head_pos = 0;
							}

							this.Select(prev_head_pos, 0);
							break;
						default:// 制御文字、未定義文字(捨てる)
							break;
					}

					remaining_text = remaining_text.Remove(0, pos + 1);
				}
				else
				{
					this.SelectionLength = 0;
					this.SelectionColor = color;
					base.AppendText(remaining_text);
					remaining_text = remaining_text.Remove(0);
				}
			}

			// Restores the selection colour from before the call, then scrolls to the caret.
			this.SelectionColor = base_color;
			this.ScrollToCaret();
		}
	}
}
