using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Diagnostics;

namespace Velrimex
{
    public class VersionForm : Form {
        /// <summary>リンクを付加した行を表示するラベルに表示する文字列</summary>
        public class LinkedLabelText {
            public string keyword = null;
            public string link = null;
            /// <summary>
            /// keyword must not be null when used, as IndexOf throws on null; link is passed to
            /// Process.Start when clicked.
            /// </summary>
            public LinkedLabelText(string keyword_, string link_) { keyword = keyword_; link = link_; }
        }
        #region アイコンの取得と描画
        [DllImport("shell32.dll")]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);
        private struct SHFILEINFO {
            public IntPtr hIcon;
            public IntPtr iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        #endregion

        # region アイコン縦横のピクセル数を取得
        /// <summary>
        /// The picture box is sized to this whatever the icon size, so with the default SizeMode a
        /// larger icon image is clipped from its top-left corner.
        /// </summary>
        public static int IconWidth { get { return 32; } }
        public static int IconHeight { get { return IconWidth; } }
        #endregion

        #region バージョン情報ダイアログ表示
        /// <summary> バージョン情報ダイアログ表示 </summary>
        /// <param name="owner"> バージョン情報ダイアログを表示する親ウィンドウ</param>
        /// <param name="message"> バージョン情報内表示メッセージ</param>
        /// <param name="icon"> バージョン情報ダイアログ内アイコンとして表示するアイコン</param>
        /// <param name="linked_text"> message内で、指定した文字列部分を下線付きで強調する文字列と、クリックした時に開くアドレスまたはデバイスを指定する。nullの時は文字列の強調を行わない。</param>
        public static void ShowDialog(IWin32Window owner, Icon icon, string message, LinkedLabelText[] linked_text) {
            Assembly assembly = Assembly.GetEntryAssembly();
            string copyright = "-";
            object[] attribs = assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            if (null != attribs && 0 != attribs.Length) {
                copyright = ((AssemblyCopyrightAttribute)attribs[0]).Copyright;
            }
            // A form shown with ShowDialog is not disposed on close, so using disposes it after
            // the modal loop returns.
            using (Form dialog = new VersionForm(Application.ProductName, "version " + Application.ProductVersion, copyright, message, linked_text, icon))
            {
                dialog.ShowDialog(owner);
            }
        }

        /// <summary>
        /// 内部にリンク付の文字列を持つ<see cref="System.Windows.Forms.LinkLabel.Link"/>を用いないメッセージ付
        /// </summary>
        public static void ShowDialog(IWin32Window owner, Icon icon, string message) {
            ShowDialog(owner, icon, message, new LinkedLabelText[] { });
        }

        /// <summary>メッセージ指定無し</summary>
        public static void ShowDialog(IWin32Window owner, Icon icon) {
            ShowDialog(owner, icon, string.Empty);
        }

        /// <summary>icon指定無し メッセージ指定有り</summary>
        public static void ShowDialog(IWin32Window owner, string message) {
            ShowDialog(owner, message, new LinkedLabelText[] { });
        }

        /// <summary>Icon指定無し メッセージ指定有り(文字列未指定)</summary>
        public static void ShowDialog(IWin32Window owner, string message, LinkedLabelText[] linked_text) {
            Assembly assembly = Assembly.GetEntryAssembly();
            Icon assemblyIcon;

            SHFILEINFO shinfo = new SHFILEINFO();
            // SHGetFileInfo returns zero on failure, and then the standard application icon is
            // used.
            if (SHGetFileInfo(assembly.Location, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo),
                                 /*SHGFI_ICON*/0x000000100) != IntPtr.Zero) {
                assemblyIcon = Icon.FromHandle(shinfo.hIcon);
            } else {
                assemblyIcon = SystemIcons.Application;
            }
            ShowDialog(owner, assemblyIcon, message, linked_text);
        }

        public static void ShowDialog(IWin32Window owner) {
            ShowDialog(owner, string.Empty);
        }
        #endregion

        ////////////protected methods////////////
        # region リソースの破棄
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region private methods
        # region 指定したコンポーネントとフォーム端との位置関係を調整
        private void FittingBy(Control control) {
            FittingBy(control, 0, 0);
        }

        private void FittingBy(Control control, int offset_x, int offset_y) {
            int offset;

            // Growth example: a control at x 63 and 200 wide in a 220-wide client gives offset 43
            // and a new width of 263. Only growth happens here; a control lying inside leaves the
            // size alone.
            offset = control.Location.X + control.Width - ClientSize.Width;
            // 指定したものが右の外側にあるなら
            if (0 < offset) {
                ClientSize = new Size(ClientSize.Width + offset, ClientSize.Height);
            }

            offset = control.Location.Y + control.Height - ClientSize.Height;
            // 指定したものが下の外側にあるなら
            if (0 < offset) {
                ClientSize = new Size(ClientSize.Width, ClientSize.Height + offset);
            }

            // The extra offsets are added every time, after any growth.
            ClientSize = new Size(ClientSize.Width + offset_x, ClientSize.Height + offset_y);
        }
        #endregion
        #endregion

        #region コンストラクタ
        /// <summary> VersionFormのコンストラクタ </summary>
        /// <param name="appname">ソフトウェア名</param>
        /// <param name="version">バージョン</param>
        /// <param name="copyright"> 追加情報</param>
        /// <param name="message"> このアプリケーションに関する情報。リンクURLを直接入力される場合はメール アドレスの文字列にmailto:と表記してください。</param>
        /// <param name="icon"> 表示するアイコン</param>
        /// <param name="linked_text"> message内で、指定した文字列部分を下線付きで強調する文字列と、クリックした時に開くアドレスまたはデバイスを指定する。nullの時は文字列の強調を行わない。</param>
        public VersionForm(string appname, string version, string copyright, string message, Icon icon) : this(appname, version, copyright, message, new LinkedLabelText[] { }, icon) { }
        public VersionForm(string appname, string version, string copyright, string message, LinkedLabelText[] linked_text, Icon icon) {
            // デザインを含めた初期化作業を行う
            InitializeComponent();

            // アイコンの設定
            Bitmap image = new Bitmap(icon.Width, icon.Height);
            // The icon is drawn into a bitmap of its own size so the picture box can show it as an
            // image.
            Graphics g = Graphics.FromImage(image);
            g.DrawIcon(icon, 0, 0);
            g.Dispose();
            icon_picturebox.Image = image;
            // アイコンの大きさを現在使われているアイコンに合うように変更
            icon_picturebox.Width = IconWidth;
            icon_picturebox.Height = IconHeight;
            // 表示する文字列を設定
            this.appname.Text = appname;
            this.version.Text = version;
            this.copyright.Text = copyright;
            // Each label gets its text before fitting because AutoSize labels take their width
            // from their text.
            FittingBy(this.appname);
            FittingBy(this.version);
            FittingBy(this.copyright);

            // メッセージの設定
            int size_adjuster = this.message.Height;
            // size_adjuster holds the message label's height while it still has the placeholder
            // text, so the later difference is the growth caused by the new message.
            this.message.Text = message;
            FittingBy(this.message);

            //下線付きリンクをクリックしたときに、リンク先を開く処理を設定
            this.message.LinkClicked += delegate(object sender, LinkLabelLinkClickedEventArgs e) {
                // Marks the link visited, then hands its data string to Process.Start.
                e.Link.Visited = true;
                Process.Start(e.Link.LinkData.ToString());
            };

            //下線付きリンク付ける
            foreach (var link in linked_text ?? new LinkedLabelText[] { }) {
                //下線付きリンクに出す文字列の、メッセージ内での位置を検出
                int index = this.message.Text.IndexOf(link.keyword, 0, this.message.Text.Length);

                //下線付きリンクを付ける(メッセージにない文字列は付けない)
                if (0 <= index) {
                    // Only the first occurrence of each keyword is linked, since one search from
                    // index 0 is made; positions index into message.Text, which is why the text is
                    // set first.
                    this.message.Links.Add(index, link.keyword.Length, link.link);
                }
            }

            //LinkLabelの高さの調整量を算出
            int height_adjust = this.message.Height;
            //LinkLabelの高さを調整し、ボタンを下に移動
            btn_ok.Location = new Point(
                ClientSize.Width / 2 - btn_ok.Width / 2,
                btn_ok.Location.Y + (height_adjust - size_adjuster)
                );
            // The button moves by the label's growth: a message going from 12 to 36 pixels tall
            // moves it from y 90 to 114. It is centred on the final width, after the labels
            // widened the form, and the form then gets 10 extra pixels below it.
            FittingBy(btn_ok, 0, 10);
        }
        #endregion

        #region デフォルトin_コードで定義

        private System.ComponentModel.IContainer components;
        private PictureBox icon_picturebox;
        private Label appname;
        private Label version;
        private Label copyright;
        private Button btn_ok;
        private LinkLabel message;

        private void InitializeComponent() {
            this.icon_picturebox = new System.Windows.Forms.PictureBox();
            this.appname = new System.Windows.Forms.Label();
            this.version = new System.Windows.Forms.Label();
            this.copyright = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.message = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.icon_picturebox)).BeginInit();
            this.SuspendLayout();
            // 
            // icon_picturebox
            // 
            this.icon_picturebox.Location = new System.Drawing.Point(12, 21);
            this.icon_picturebox.Name = "icon_picturebox";
            this.icon_picturebox.Size = new System.Drawing.Size(32, 32);
            this.icon_picturebox.TabIndex = 0;
            this.icon_picturebox.TabStop = false;
            // 
            // appname
            // 
            this.appname.AutoSize = true;
            this.appname.Location = new System.Drawing.Point(63, 9);
            this.appname.Name = "appname";
            this.appname.Size = new System.Drawing.Size(91, 12);
            this.appname.TabIndex = 1;
            this.appname.Text = "application name";
            // 
            // version
            // 
            this.version.AutoSize = true;
            this.version.Location = new System.Drawing.Point(63, 29);
            this.version.Name = "version";
            this.version.Size = new System.Drawing.Size(42, 12);
            this.version.TabIndex = 2;
            this.version.Text = "version";
            // 
            // copyright
            // 
            this.copyright.AutoSize = true;
            this.copyright.Location = new System.Drawing.Point(63, 50);
            this.copyright.Name = "copyright";
            this.copyright.Size = new System.Drawing.Size(52, 12);
            this.copyright.TabIndex = 3;
            this.copyright.Text = "copyright";
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(76, 90);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 4;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            // 
            // message
            // 
            this.message.AutoSize = true;
            this.message.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.message.Location = new System.Drawing.Point(63, 71);
            this.message.Name = "message";
            this.message.Size = new System.Drawing.Size(21, 12);
            this.message.TabIndex = 6;
            this.message.Text = "    ";
            // 
            // VersionForm
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 125);
            this.Controls.Add(this.message);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.copyright);
            this.Controls.Add(this.version);
            this.Controls.Add(this.appname);
            this.Controls.Add(this.icon_picturebox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "version";
            ((System.ComponentModel.ISupportInitialize)(this.icon_picturebox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
