/*
 * Wraps a SafetySerialPort so that text goes out as Shift_JIS bytes and every write is reported
 * through DataTransmitted with the text decoded from those bytes. When the port signals received
 * data and DataReceived has a subscriber, all buffered input is read as a string and passed on.
 * NewLine, the timeouts, WriteTimeoutOf and Lock/Unlock are passed straight to the port.
 */
using System.Diagnostics;
using System;

namespace Velrimex.COM
{
    public class IOStream
    {
        private SafetySerialPort body;

        /// <summary>
        /// SerialPort型のデータを受信する機能を提供します。
        /// </summary>
        /// <param name="port">SerialPort型の機能。</param>
        public IOStream(SafetySerialPort port)
        {
            body = port;                // 最初にオブジェクトを設定の上
            // The port's receive event is hooked once, at construction, and OnDataReceived turns
            // it into this class's DataReceived.
            body.DataReceived += OnDataReceived;
        }

        [MonitoringDescription("SerialDataReceived")]
        public event EventHandler<TransceivingEventArgs> DataReceived;

        public event EventHandler<TransceivingEventArgs> DataTransmitted;
        
        /// <summary>
        /// 改行表現文字列を取得および設定します。
        /// </summary>
        public string NewLine
        {
            get { return body.NewLine; }
            set { body.NewLine = value; }
        }


        /// <summary>
        /// 指定された文字列と既定の終端記号をポートに書き込みます。
        /// </summary>
        /// <param name="text">出力する文字列。</param>
        public void WriteLine(string text)
        {
            // The terminator is added before encoding, so it is sent as Shift_JIS too and also
            // appears in the DataTransmitted text.
            Write(text + body.NewLine);
        }

        /// <summary>
        /// ポートに出力する文字列を書き込みます。
        /// </summary>
        /// <param name="text">出力する文字列。</param>
        public void Write(string text)
        {
            var text_to_byte = Velrimex.Text.Encoding.Shift_JIS.GetBytes(text);
            Write(text_to_byte, 0, text_to_byte.Length);
        }

        /// <summary>
        /// ポートに出力するデータを書き込みます。
        /// </summary>
        /// <param name="buffer">出力するデータを含んだバイト配列。</param>
        /// <param name="offset">書き込みを開始する、配列のバイト オフセット（0 から始まります）。</param>
        /// <param name="count">書き込むバイト数。</param>
        public void Write(byte[] buffer, int offset, int count)
        {
            // DataTransmitted is raised only after the port write returns, so a write that throws
            // is never reported; the text is decoded from the same slice that was written.
            body.Write(buffer, offset, count);
            if (DataTransmitted != null)
                DataTransmitted(this, new TransceivingEventArgs(Velrimex.Text.Encoding.Shift_JIS.GetString(buffer, offset, count)));
        }

        public int WriteTimeoutOf(int count)
        {
            return body.WriteTimeoutOf(count);
        }

        /// <summary>
        /// ポートに書き込むまでにかかるタイムアウト時間を取得および設定します。
        /// </summary>
        public int WriteTimeout
        {
            get { return body.WriteTimeout; }
            set { body.WriteTimeout = value; }
        }

        /// <summary>
        /// ポートから読み取るまでにかかるタイムアウト時間を取得および設定します。
        /// </summary>
        public int ReadTimeout
        {
            get { return body.ReadTimeout; }
            set { body.ReadTimeout = value; }
        }

        public void Lock()
        {
            body.Lock();
        }

        public void Unlock()
        {
            body.Unlock();
        }

        private void OnDataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            if (DataReceived != null)
            {
                // With no DataReceived subscriber the port buffer is left unread, so bytes stay
                // queued until an event with a subscriber reads everything available at once.
                var read = body.ReadExisting();            // ここでデータを読み取ることで連続受信できない不具合を回避
                DataReceived(this, new TransceivingEventArgs(read));
            }
        }
    }
}
