/*
 * Modal progress dialog that waits for an IThreadEndable to finish. One timer polls the thread's
 * IsEnd and closes the dialog with OK once it ends; a second timer, set to 33 ms, steps an
 * animation index that the Paint handler uses to cut one frame out of a horizontal image strip.
 * The cancel button closes with Cancel, and both the cancel handler and the checker stop the two
 * timers as they close.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Velrimex.Plugin;
using Velrimex.Properties;

namespace Velrimex.Threading
{
    public class ProgressForm : Form {
        public enum CancelButtonStatus {
            Enable, Disable 
        }
        private IThreadEndable thread;
        private int animation_index;
        /// <summary>
        /// Frame count; the index cycles from 0 to 23.
        /// </summary>
        private readonly int animation_number = 24;

        public ProgressForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Closing from here also stops both timers so no tick runs on a closed form.
        /// </summary>
        private void cancel_Click(object sender, EventArgs e) {
            Close();
            this.tm_checker.Stop();
            this.tm_drawer.Stop();
        }

        public System.Windows.Forms.DialogResult ShowDialog(IWin32Window owner, IThreadEndable thread, string notice_message) {
            return ShowDialog(owner, thread, notice_message, CancelButtonStatus.Enable);
        }

        /// <summary>
        /// Timers start before the blocking ShowDialog call because it returns only once the dialog
        /// closes; their ticks run on the UI thread during the modal loop.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowDialog(IWin32Window owner, IThreadEndable thread, string notice_message, CancelButtonStatus cancel_status) {
            this.Text = notice_message;
            this.thread = thread;
            this.tm_checker.Start();
            this.tm_drawer.Start();
            this.cancel.Enabled = (cancel_status == CancelButtonStatus.Enable);
            return this.ShowDialog(owner);

        }

        protected override void OnTextChanged(EventArgs e) {
            base.OnTextChanged(e);
            if (Type.GetType("Mono.Runtime") != null) {
                // Without a control box Mono leaves the caption out of the window's size while the text is
                // empty, and keeps that size when the text comes; the size is taken again from the client size.
                this.ClientSize = this.ClientSize;
            }
        }

        private void tm_checker_Tick(object sender, EventArgs e) {
            if (null != thread) {
                // A finished thread gives OK, the result callers test to tell completion from
                // cancellation.
                if (thread.IsEnd) {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    this.tm_checker.Stop();
                    this.tm_drawer.Stop();
                }
            } else {
                // Without a thread there is nothing to wait for, so the dialog closes on the first
                // tick without setting OK.
                this.Close();
                this.tm_checker.Stop();
                this.tm_drawer.Stop();
            }
        }

        private void ProgressForm_Paint(object sender, PaintEventArgs e) {
            // One frame is the strip width divided by animation_number, at the full strip height.
            // Each read of the resource makes a new bitmap, so the strip is read once.
            Bitmap strip = Velrimex.Properties.Resources.communicating;
            Bitmap shown = new Bitmap(
                strip.Size.Width / animation_number,
                strip.Size.Height
                );
            Graphics shown_graph = Graphics.FromImage(shown);

            // 描画する元の領域と先の領域
            Rectangle destrect = new Rectangle(0, 0, shown.Size.Width, shown.Size.Height);
            // Source x is the frame width times the index: with a 768-pixel strip each frame is 32
            // wide, and index 5 reads x 160 to 191.
            Rectangle absrect  = new Rectangle(shown.Size.Width * animation_index, 0, shown.Size.Width, shown.Size.Height);

            // bmpの該当範囲を描画
            shown_graph.DrawImage(strip, destrect, absrect, GraphicsUnit.Pixel);
            e.Graphics.DrawImage(shown, 0, 0);

            shown_graph.Dispose();
            shown.Dispose();
            strip.Dispose();
        }

        private void tm_drawer_Tick(object sender, EventArgs e) {
            // Wraps after the last frame: 23 becomes 0.
            animation_index = (animation_index + 1) % (animation_number);
            this.Invalidate();
        }

        #region リソース解放
        /// <summary> 使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns both timers, so disposing it disposes them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region デザイナサポート用にコード定義

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Timer tm_checker;
        private System.Windows.Forms.Timer tm_drawer;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            cancel = new System.Windows.Forms.Button();
            tm_checker = new System.Windows.Forms.Timer(components);
            tm_drawer = new System.Windows.Forms.Timer(components);
            this.SuspendLayout();
            // 
            // cancel
            // 
            cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancel.Location = new System.Drawing.Point(45, 23);
            cancel.Name = "cancel";
            cancel.Size = new System.Drawing.Size(75, 22);
            cancel.TabIndex = 0;
            cancel.Text = "キャンセル";
            cancel.UseVisualStyleBackColor = true;
            cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // tm_checker
            // 
            this.tm_checker.Tick += new System.EventHandler(this.tm_checker_Tick);
            this.tm_drawer.Interval = 33;
            this.tm_drawer.Tick += new System.EventHandler(this.tm_drawer_Tick);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = cancel;
            this.ClientSize = new System.Drawing.Size(160, 46);
            this.ControlBox = false;
            this.Controls.Add(cancel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "実行中";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ProgressForm_Paint);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
