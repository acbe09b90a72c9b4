/*
 * A control with two toggle buttons that open and close the charge and exhaust valves, arranged so
 * that opening one closes the other. A click sends "<command> 96" when the button became checked
 * and "<command> 0" when it became unchecked, and raises PreChargeOrExhaust first. If the other
 * button was checked, it is unchecked and its handler is called with IgnoreExclusion arguments.
 * That call closes the other valve without trying to close this one in turn. Initialize must run
 * before any click.
 */
using System;
using Velrimex.COM;
using Velrimex.Configuration;
using Velrimex.Message;
using System.Windows.Forms;
using DataGridView = Velrimex.Configuration.DataGridView;

namespace Velrimex.ETR
{
    /// <summary>
    /// 装置の給排気制御のための標準情報
    /// </summary>
    public class ValveChageOrExhaust : UserControl
    {
        /// <summary>
        /// 標準の設定ON/OFFコマンド
        /// </summary>
        public const string DefaultChargeCommand = "charge";

        /// <summary>
        /// 標準の排気ON/OFFコマンド
        /// </summary>
        public const string DefaultExhaustCommand = "exhaust";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValveChageOrExhaust()
        {
            // Creates the buttons and labels; the stream and commands come later from Initialize.
            InitializeComponent();
        }
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="owner">オーナーウィンドウ</param>
        /// <param name="grid">対象となるグリッド</param>
        /// <param name="io">対象となるシリアル</param>
        public void Initialize(ContainerControl owner, DataGridView grid, IOStream io)
        {
            // Defaults to the "charge" and "exhaust" commands and the standard reply format.
            this.Initialize(owner, grid, io, DefaultChargeCommand, DefaultExhaustCommand, new Command.ReceiveInterpreter(StandardCommand.StandardReceiveInterpreter));
        }
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="owner">オーナーウィンドウ</param>
        /// <param name="grid">対象となるグリッド</param>
        /// <param name="io">対象となるシリアル</param>
        /// <param name="charge_command">給気のコマンド</param>
        /// <param name="exhaust_command">排気のコマンド</param>
        /// <param name="interpreter">解析インターフェース</param>
        public void Initialize(ContainerControl owner, DataGridView grid, IOStream io, string charge_command, string exhaust_command, Command.ReceiveInterpreter interpreter)
        {
            // Only stores the values; no command is sent until a button is clicked.
            this.Owner = owner;
            this.Grid = grid;
            this.IO = io;
            this.charge_command = charge_command;
            this.exhaust_command = exhaust_command;
            this.ReceiveInterpreter = interpreter;
        }
        /// <summary>
        /// 解析のためのインターフェース
        /// </summary>
        private Command.ReceiveInterpreter ReceiveInterpreter { get; set; }
        /// <summary>
        /// ボタンのオーナーウィンドウ
        /// </summary>
        private ContainerControl Owner { get; set; }
        /// <summary>
        /// 対象となるグリッド
        /// </summary>
        private DataGridView Grid { get; set; }
        /// <summary>
        /// 対象となる入出力
        /// </summary>
        private IOStream IO { get; set; }
        /// <summary>
        /// 給気のコマンド
        /// </summary>
        private string charge_command;
        /// <summary>
        /// 排気のコマンド
        /// </summary>
        private string exhaust_command;
        /// <summary>
        /// 開閉
        /// </summary>
        /// <param name="master">操作されたボタン</param>
        /// <param name="slave">閉まる</param>
        /// <param name="master_command">主なコマンド</param>
        /// <param name="slave_checked_changed">閉じられるボタンの変化の処理</param>
        /// <param name="e">引数</param>
        private void OpenOrClose(CheckBox master, CheckBox slave,
                                 string master_command, CheckedChanged slave_checked_changed, EventArgs e)
        {
            try
            {
                if (Owner.Validate())
                {
                    // Raised before any command is sent, and raised again by the nested call when
                    // the other valve is closed first.
                    if (this.PreChargeOrExhaust != null) { this.PreChargeOrExhaust(this, new EventArgs()); }
                    // A Transceiver is created on each click, on the stream stored by Initialize.
                    Transceiver transceiver = new Transceiver(IO, 0);
                    // Read before any state changes, because the catch below needs to know whether
                    // this click closed the other button.
                    bool slave_is_checked = slave.Checked;
                    // IgnoreExclusion marks a call made from the other button's handler. Skipping
                    // the exclusion step in that case stops the two handlers from calling each
                    // other without end.
                    if (slave_is_checked && false == (e is IgnoreExclusion))
                    {
                        // The other button is unchecked before its handler runs, so that handler
                        // sends its close level of 0.
                        slave.Checked = false;
                        // The nested call runs synchronously, so the other valve's close command
                        // is sent before this button's own command.
                        slave_checked_changed(this, new IgnoreExclusion());
                    }
                    try
                    {
                        TransmitResult result;
                        if (master.Checked)
                        {
                            // The open level is fixed at 96 and 0 closes.
                            result = transceiver.Transmit(Owner, new StandardCommand(master_command + " 96", this.ReceiveInterpreter));
                        }
                        else
                        {
                            // An unchecked button closes its valve.
                            result = transceiver.Transmit(Owner, new StandardCommand(master_command + " 0", this.ReceiveInterpreter));
                        }
                        // A command the valve did not take is handled as a failed transmit.
                        if (TransmitResult.OK != result) { throw new Exception(TransmitResult.FormatMessage(result)); }
                        // The caption names the next action: 閉じる while the button is checked, 開く
                        // while it is not.
                        master.Text = master.Checked ? "閉じる" : "開く";
                    }
                    catch (Exception)
                    {
                        // When this click had closed the other button, that button's handler is
                        // called again with plain EventArgs before the exception moves to the
                        // outer catch.
                        if (slave_is_checked && false == (e is IgnoreExclusion)) { slave_checked_changed(this, new EventArgs()); }
                        // Rethrown so that the outer catch changes this button's state and reports
                        // the error.
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                // Inverts this button's Checked, then shows and logs the failure; this also runs
                // for exceptions raised before any command was sent.
                master.Checked = !master.Checked;
                ErrorMessageBox.Show(ex.Message);
                Console.Error.WriteLine(ex);
            }
        }
        /// <summary>
        /// 給気の開閉
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">引数</param>
        private void charge_switch_Click(object sender, EventArgs e)
        {
            // For the charge button, the exhaust button is the other side.
            OpenOrClose(this.btn_charge_switch, this.btn_exhaust_switch,
                        charge_command,
                        new CheckedChanged(this.exhaust_switch_Click),
                        e);
        }
        /// <summary>
        /// 排気の開閉
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">引数</param>
        private void exhaust_switch_Click(object sender, EventArgs e)
        {
            // The exhaust button's handler, with the roles of the two buttons swapped.
            OpenOrClose(this.btn_exhaust_switch, this.btn_charge_switch,
                        exhaust_command,
                        new CheckedChanged(this.charge_switch_Click),
                        e);
        }
        /// <summary>
        /// 同時に閉じるチェックボタンのチェックの変化をすること No コンストラクタ
        /// </summary>
        private class IgnoreExclusion : EventArgs { }
        /// <summary>
        /// チェックボタンのチェックの変化
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">引数</param>
        private delegate void CheckedChanged(object sender, EventArgs e);
        /// <summary>
        /// コマンド前実行の開かれる前のイベント
        /// </summary>
        public EventHandler PreChargeOrExhaust;

        /// <summary>
        /// デザイナーのコンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Button-style CheckBoxes; OpenOrClose reads Checked to choose between the open level and
        /// the close level.
        /// </summary>
        private CheckBox btn_exhaust_switch;
        private CheckBox btn_charge_switch;
        private Label label12;
        private Label label13;
        /// <summary>
        /// 使用中のリソースを解放する
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は真</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// コントロールの配置
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_exhaust_switch = new System.Windows.Forms.CheckBox();
            this.btn_charge_switch = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_exhaust_switch
            // 
            this.btn_exhaust_switch.Appearance = System.Windows.Forms.Appearance.Button;
            this.btn_exhaust_switch.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_exhaust_switch.Location = new System.Drawing.Point(53, 29);
            this.btn_exhaust_switch.Name = "btn_exhaust_switch";
            this.btn_exhaust_switch.Size = new System.Drawing.Size(75, 22);
            this.btn_exhaust_switch.TabIndex = 2;
            this.btn_exhaust_switch.Text = "開く";
            this.btn_exhaust_switch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_exhaust_switch.UseVisualStyleBackColor = true;
            this.btn_exhaust_switch.Click += new System.EventHandler(this.exhaust_switch_Click);
            // 
            // btn_charge_switch
            // 
            this.btn_charge_switch.Appearance = System.Windows.Forms.Appearance.Button;
            this.btn_charge_switch.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_charge_switch.Location = new System.Drawing.Point(53, 1);
            this.btn_charge_switch.Name = "btn_charge_switch";
            this.btn_charge_switch.Size = new System.Drawing.Size(74, 22);
            this.btn_charge_switch.TabIndex = 1;
            this.btn_charge_switch.Text = "開く";
            this.btn_charge_switch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_charge_switch.UseVisualStyleBackColor = true;
            this.btn_charge_switch.Click += new System.EventHandler(this.charge_switch_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 6);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 23;
            this.label12.Text = "給気";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 34);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 24;
            this.label13.Text = "排気";
            // 
            // ValveChageOrExhaust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_exhaust_switch);
            this.Controls.Add(this.btn_charge_switch);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label13);
            this.Name = "ValveChageOrExhaust";
            this.Size = new System.Drawing.Size(130, 52);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
