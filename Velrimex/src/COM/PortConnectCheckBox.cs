/*
 * A button-style checkbox used as a connect toggle. Checking it raises Opened, unchecking raises
 * Closed, and the caption then shows the next action: "切断" while checked, "接続" otherwise. If an
 * Opened or Closed handler throws, the error is shown in a message box and the box is forced back
 * to unchecked. Checked, CheckState, CheckedChanged and Text pass through to the inner CheckBox.
 */
using System;
using System.Windows.Forms;

namespace Velrimex.COM
{
	/// <summary> COMポート接続を行うCheckBoxです。</summary>
	public partial class PortConnectCheckBox : System.Windows.Forms.UserControl
	{
        /// <summary>初期化子</summary>
        public PortConnectCheckBox()
		{
            InitializeComponent();

            // This handler is attached before any subscriber added through the forwarded
            // CheckedChanged, so Opened or Closed fires before those subscribers run.
            this.checkBox.CheckedChanged += CheckedChangedEvent;

			// Sets the caption for the initial unchecked state.
			UpdateText();
        }

        /// <summary>ポートチェックボックスのテキストを現在の状態に基づいて更新します。</summary>
        private void UpdateText()
		{
			this.checkBox.Text = Checked ? "切断" : "接続";
		}

		/// <summary> COMポートの接続が開始された時に発生します。</summary>
		public event EventHandler<System.EventArgs> Opened;

		/// <summary> COMポートの接続が終了された時に発生します。</summary>
		public event EventHandler<System.EventArgs> Closed;

		/// <summary> CheckedChangedを呼び、Open,Closeのイベントを発生させます。</summary>
		/// <param name="sender">状態を変更したオブジェクト</param>
		/// <param name="e">状態変更の情報</param>
		private void CheckedChangedEvent(object sender, System.EventArgs e)
		{
			try
			{
				if(Checked)
				{
					if(Opened != null)
					{
						Opened(this, new EventArgs());
					}
				}
				else
				{
					if(Closed != null)
					{
						Closed(this, new EventArgs());
					}
				}
				// The caption changes only after the Opened or Closed handlers return without
				// throwing.
				UpdateText();
			}
			catch(Exception exception)
			{
				// The message box is modal, so the UI thread waits here until the user dismisses
				// it.
				MessageBox.Show(exception.Message + ":" + exception.StackTrace, "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Unchecking re-enters CheckedChangedEvent and raises Closed, but only if the box
				// was still checked; the label follows the box either way.
				this.Checked = false;
				UpdateText();
			}
		}

		/// <summary>チェック状態かどうかを取得または設定する値</summary>
		[System.ComponentModel.Browsable(false)]
		public new bool Checked
		{
			get
			{
				return this.checkBox.Checked;
			}
			set
			{
				this.checkBox.Checked = value;
			}
		}
		/// <summary>チェック状態かどうかを取得または設定する値</summary>
		[System.ComponentModel.Browsable(false)]
		public new CheckState CheckState
		{
			get
			{
				return this.checkBox.CheckState;
			}
			set
			{
				this.checkBox.CheckState = value;
			}
		}

		/// <summary>Checkedの変更が行われた時に発生します。</summary>
		public new event System.EventHandler CheckedChanged
		{
			add
			{
				// Handlers are attached to the inner CheckBox, so the sender they receive is that
				// box, not this control.
				this.checkBox.CheckedChanged += value;
			}
			remove
			{
				this.checkBox.CheckedChanged -= value;
			}
		}

		/// <summary>コントロールに関連付けられているテキストを取得する値</summary>
		public new string Text
		{
			get
			{
				return this.checkBox.Text;
			}
		}
	}
}
