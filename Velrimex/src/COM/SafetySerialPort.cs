using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System;
using System.Windows.Forms;

namespace Velrimex.COM
{
    /// <summary>
    /// スレッドセーフな SerialPort
    /// </summary>
    public class SafetySerialPort
        : Component
    {
        // IO アクセス進行中のポートのリスト
        private static List<SafetySerialPort> lock_entries = new List<SafetySerialPort>();

        /// <summary>
        /// スレッドセーフな処理を行うための SerialPort.
        /// </summary>
        private class SerialPort
            : System.IO.Ports.SerialPort
        {
            /// <summary>
            /// ユーザ管理による Open が行われたか
            /// </summary>
            private bool userOpen;
            /// <summary>
            /// BaseStream throws once the port is no longer open, so a reference is saved at Open
            /// and Dispose closes this copy instead.
            /// </summary>
            private Stream safebase_stream;

            #region ユーザ側が bind したメソッド群. これを Dispose 時に予め deattach してからユーザ側に制御を渡す
            /// <summary>
            /// These lists mirror every handler subscribed through this class, so Dispose can
            /// detach them all and reattach them later. Adding the same handler twice stores it
            /// twice, and each remove takes out one occurrence.
            /// </summary>
            private List<SerialDataReceivedEventHandler> data_received = new List<SerialDataReceivedEventHandler>();
            private List<SerialErrorReceivedEventHandler> error_received = new List<SerialErrorReceivedEventHandler>();
            private List<SerialPinChangedEventHandler> pin_changed = new List<SerialPinChangedEventHandler>();

            /// <summary>
            /// 受信イベントハンドラ
            /// </summary>
            public new event SerialDataReceivedEventHandler DataReceived
            {
                add
                {
                    // Base event and list are always changed together so the list matches the real
                    // subscriptions.
                    base.DataReceived += value;
                    data_received.Add(value);
                }
                remove
                {
                    base.DataReceived -= value;
                    data_received.Remove(value);
                }
            }
            /// <summary>
            /// エラーイベントハンドラ
            /// </summary>
            public new event SerialErrorReceivedEventHandler ErrorReceived
            {
                add
                {
                    base.ErrorReceived += value;
                    error_received.Add(value);
                }
                remove
                {
                    base.ErrorReceived -= value;
                    error_received.Remove(value);
                }
            }
            /// <summary>
            /// ピン変化イベントハンドラ
            /// </summary>
            public new event SerialPinChangedEventHandler PinChanged
            {
                add
                {
                    base.PinChanged += value;
                    pin_changed.Add(value);
                }
                remove
                {
                    base.PinChanged -= value;
                    pin_changed.Remove(value);
                }
            }
            #endregion

            public SerialPort()
                : base()
            {
            }

            public SerialPort(IContainer container)
                : base(container)
            {
            }

            public SerialPort(string portName)
                : base(portName)
            {
            }

            /// <summary>
            /// Baudrateを指定してSerial Portの初期化を行います。
            /// </summary>
            /// <param name="portName">ポート名</param>
            /// <param name="baudRate">Baudrate</param>
            public SerialPort(string portName, int baudRate)
                : base(portName, baudRate)
            {
            }

            public SerialPort(string portName, int baudRate, Parity parity)
                : base(portName, baudRate, parity)
            {
            }

            public SerialPort(string portName, int baudRate, Parity parity, int dataBits)
                : base(portName, baudRate, parity, dataBits)
            {
            }

            public SerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
                : base(portName, baudRate, parity, dataBits, stopBits)
            {
            }

            /// <summary>
            /// 設定で Serial Port を開きます。
            /// </summary>
            public new void Open()
            {
                // base.Open runs first. If it throws, userOpen stays false and no stream is saved.
                base.Open();

                // Marks that the port was opened through this method, so Dispose knows the saved
                // stream belongs to it.
                this.userOpen = true;

                // Must come after base.Open because BaseStream throws before the port is open.
                this.safebase_stream = this.BaseStream;

                // Mono never raises DataReceived, so there a thread raises it while the port is open.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    new Thread(RaiseDataReceived) { IsBackground = true }.Start();
                }
            }

            /// <summary>
            /// Raises the recorded DataReceived handlers while bytes are waiting, until the port
            /// closes (Mono only).
            /// </summary>
            private void RaiseDataReceived()
            {
                var args = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { SerialData.Chars }, null);
                try
                {
                    while (IsOpen)
                    {
                        if (BytesToRead > 0)
                        {
                            foreach (SerialDataReceivedEventHandler handler in data_received.ToArray())
                            {
                                handler(this, args);
                            }
                        }
                        Thread.Sleep(1);
                    }
                }
                catch (Exception)
                {
                    // The port was closed while it was being read.
                }
            }

            /// <summary>
            /// 破棄
            /// </summary>
            /// <param name="disposing"></param>
            protected override void Dispose(bool disposing)
            {
                // ユーザが開いたが、既にポートが閉じている場合
                if (userOpen && !IsOpen)
                {
                    // Reached only when the port was opened here but is now closed, for example
                    // after the device went away. userOpen is cleared first so a repeated Dispose
                    // skips this block.
                    try
                    {
                        // 閉じる
                        userOpen = false;

                        // The saved stream is a managed object, so it is closed only on an
                        // explicit Dispose and not from the finalizer path.
                        if (disposing)
                        {
                            this.safebase_stream.Close();
                        }
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // すでに他では閉じている
                    }
                }

                // 実際に Dispose を行うのは 5ms 後、所定のスレッドで行う
                //
                // 直接的に Dispose してしまうとスレッドによって Abort したりで
                // （BeginInvoke で EndInvoke を呼んでいないケース等が考えられると思いますが）
                // それでも他の Thread は Invoke の中で Dispose が終了するのを待ち状態になります。
                //
                // そのような事故を避けるために、5ms 後にこのメソッドを全てのスレッドで呼ぶことにしました。
                // （万一、 5ms 後でなく、Invoke 待ち状態となるスレッドが待ち状態を静かに終了するようなら Timer の設定を変えればよいだけの話
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

                // Handlers are detached before the delay so no user handler runs while the port is
                // being torn down.
                RemoveAllEventHandler();

                // A thread without a message loop (a worker, the finalizer) never ticks the timer,
                // so there the disposal is done at once.
                if (!System.Windows.Forms.Application.MessageLoop)
                {
                    this.dg(disposing);
                    RecoverAllEventHandler();
                    return;
                }

                // A Windows Forms timer ticks on the thread running the message loop it was
                // created on, so this method returns at once and the real disposal happens later
                // on that thread.
                timer.Tick += new EventHandler((object sender, EventArgs e) =>
                {
                    ((System.Windows.Forms.Timer)(sender)).Stop();
                    // The timer is stopped before this call so the tick fires only once.
                    this.dg(disposing);
                    // Handlers are still held in the lists after base disposal and are attached
                    // again here, so a later Dispose detaches them again.
                    RecoverAllEventHandler();
                });
                // 5 ms is a minimum. Windows Forms timer resolution is coarser, so the actual
                // delay is usually longer.
                timer.Interval = 5;
                timer.Start();
            }

            /// <summary>
            /// 登録されていたハンドラを元に戻す
            /// </summary>
            private void RecoverAllEventHandler()
            {
                foreach (SerialDataReceivedEventHandler handler in data_received)
                {
                    base.DataReceived += handler;
                }
                foreach (SerialErrorReceivedEventHandler handler in error_received)
                {
                    base.ErrorReceived += handler;
                }
                foreach (SerialPinChangedEventHandler handler in pin_changed)
                {
                    base.PinChanged += handler;
                }
            }

            /// <summary>
            /// 登録されていたハンドラをすべて外す
            /// </summary>
            private void RemoveAllEventHandler()
            {
                foreach (SerialDataReceivedEventHandler handler in data_received)
                {
                    base.DataReceived -= handler;
                }
                foreach (SerialErrorReceivedEventHandler handler in error_received)
                {
                    base.ErrorReceived -= handler;
                }
                foreach (SerialPinChangedEventHandler handler in pin_changed)
                {
                    base.PinChanged -= handler;
                }
            }

            /// <summary>
            /// Hidden from the debugger so stepping does not stop inside the base disposal.
            /// </summary>
            [System.Diagnostics.DebuggerHidden]
            void dg(bool disposing)
            {
                base.Dispose(disposing);
            }
        }
        /// <summary>
        /// 実体
        /// </summary>
        private SerialPort body;

        #region ctor
        /// <summary>
        /// Serial Port を初期化します。
        /// </summary>
        public SafetySerialPort()
        {
            // Every constructor creates body, and all members of this class forward to it.
            this.body = new SerialPort();
        }

        /// <summary>
        /// The container is not used, so the component is not added to it.
        /// </summary>
        public SafetySerialPort(IContainer container): this()
        {
        }

        /// <summary>
        /// ポート名を指定して Serial Port を初期化します。
        /// </summary>
        /// <param name="portName">ポート名</param>
        public SafetySerialPort(string portName)
        {
            body = new SerialPort(portName);
        }

        /// <summary>
        /// ポート名とBaudRateを指定してSerial Portの初期化
        /// </summary>
        /// <param name="portName">ポート名</param>
        /// <param name="baudRate">BaudRate</param>
        public SafetySerialPort(string portName, int baudRate)
        {
            body = new SerialPort(portName, baudRate);
        }

        /// <summary>
        /// ポート名、BaudRate、Parityビットを指定してSerial Portの初期化
        /// </summary>
        /// <param name="portName">ポート名</param>
        /// <param name="baudRate">BaudRate</param>
        /// <param name="parity">Parityビット</param>
        public SafetySerialPort(string portName, int baudRate, Parity parity)
        {
            body = new SerialPort(portName, baudRate, parity);
        }

        /// <summary>
        /// BaudRate、Parityビット、DataBitsを指定してSerial Portの初期化
        /// </summary>
        /// <param name="portName">ポート名</param>
        /// <param name="baudRate">BaudRate</param>
        /// <param name="parity">Parityビット</param>
        /// <param name="dataBits">DataBits</param>
        public SafetySerialPort(string portName, int baudRate, Parity parity, int dataBits)
        {
            body = new SerialPort(portName, baudRate, parity, dataBits);
        }

        /// <summary>
        /// BaudRate、Parityビット、DataBits、StopBitsを指定してSerial Portの初期化
        /// </summary>
        /// <param name="portName">ポート名</param>
        /// <param name="baudRate">BaudRate</param>
        /// <param name="parity">Parityビット</param>
        /// <param name="dataBits">DataBits</param>
        /// <param name="stopBits">StopBits</param>
        public SafetySerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            body = new SerialPort(portName, baudRate, parity, dataBits, stopBits);
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// ベースのStreamを取得。</summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Stream BaseStream
        {
            get
            {
                // Reads from the port's stream. The port must be open or this getter throws.
                return body.BaseStream;
            }
        }
        /// <summary>
        /// 通信時のBaudrateを取得/設定する。</summary>
        [DefaultValue(9600),
        Browsable(true),
        System.Diagnostics.MonitoringDescription("BaudRate")]
        public int BaudRate
        {
            get
            {
                return body.BaudRate;
            }
            set
            {
                body.BaudRate = value;
            }
        }
        /// <summary>
        /// Set the output non-transfer state, and to obtain the break signal state.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BreakState
        {
            get
            {
                return body.BreakState;
            }
            set
            {
                body.BreakState = value;
            }
        }
        /// <summary>
        /// 受信バッファ内のデータバイト数を取得。</summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int BytesToRead
        {
            get
            {
                return body.BytesToRead;
            }
        }
        /// <summary>
        /// 送信バッファ内のデータバイト数を取得。</summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int BytesToWrite
        {
            get
            {
                return body.BytesToWrite;
            }
        }
        /// <summary>
        /// "Data Carrier Detected" signal state.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CDHolding
        {
            get
            {
                return body.CDHolding;
            }
        }
        /// <summary>
        /// "Clear To Send" signal state.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CtsHolding
        {
            get
            {
                return body.CtsHolding;
            }
        }
        /// <summary>
        /// DataBitsを取得/設定する。</summary>
        [DefaultValue(8),
        Browsable(true),
        System.Diagnostics.MonitoringDescription("DataBits")]
        public int DataBits
        {
            get
            {
                return body.DataBits;
            }
            set
            {
                body.DataBits = value;
            }
        }
        /// <summary>
        /// DiscardNullを取得/設定する。</summary>
        [DefaultValue(false),
        Browsable(true),
        System.Diagnostics.MonitoringDescription("DiscardNull")]
        public bool DiscardNull
        {
            get
            {
                return body.DiscardNull;
            }
            set
            {
                body.DiscardNull = value;
            }
        }
        /// <summary>
        /// "Data Set Ready" signal state.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DsrHolding
        {
            get
            {
                return body.DsrHolding;
            }
        }
        /// <summary>
    	/// DTR(Data Terminal Ready)モードの設定を取得/設定する。</summary>
        [DefaultValue(false),
        Browsable(true),
        System.Diagnostics.MonitoringDescription("DtrEnable")]
        public bool DtrEnable
        {
            get
            {
                return body.DtrEnable;
            }
            set
            {
                body.DtrEnable = value;
            }
        }
        /// <summary>
        /// 文字コードを取得/設定する。</summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        System.Diagnostics.MonitoringDescription("Encoding")]
        public Encoding Encoding
        {
            get
            {
                return body.Encoding;
            }
            set
            {
                body.Encoding = value;
            }
        }
        /// <summary>
        /// 通信のハンドシェイクプロトコルを取得/設定する。</summary>
        [Browsable(true),
        System.Diagnostics.MonitoringDescription("Handshake")]
        public Handshake Handshake
        {
            get
            {
                return body.Handshake;
            }
            set
            {
                body.Handshake = value;
            }
        }
        /// <summary>
        /// 通信がOpenしているかを取得する。</summary>
        [Browsable(false)]
        public bool IsOpen
        {
            get
            {
                return body.IsOpen;
            }
        }
        /// <summary>
        /// 改行文字を取得/設定する。</summary>
        [Browsable(false),
        DefaultValue("\r\n"),
        System.Diagnostics.MonitoringDescription("NewLine")]
        public string NewLine
        {
            get
            {
                return body.NewLine;
            }
            set
            {
                body.NewLine = value;
            }
        }
        /// <summary>
        /// Parityを取得/設定する。</summary>
        [Browsable(true),
        System.Diagnostics.MonitoringDescription("Parity")]
        public Parity Parity
        {
            get
            {
                return body.Parity;
            }
            set
            {
                body.Parity = value;
            }
        }
        /// <summary>
        /// ParityReplaceを取得/設定する。</summary>
        [DefaultValue((byte)0x3f),
        Browsable(true),
        System.Diagnostics.MonitoringDescription("ParityReplace")]
        public byte ParityReplace
        {
            get
            {
                return body.ParityReplace;
            }
            set
            {
                // Mono's SerialPort has no parity replacement and throws; the value is then not used.
                try { body.ParityReplace = value; } catch (NotImplementedException) { }
            }
        }
        /// <summary>
        /// PortNameを取得/設定する。</summary>
        [DefaultValue("COM1"),
        Browsable(true),
        System.Diagnostics.MonitoringDescription("PortName")]
        public string PortName
        {
            get
            {
                return body.PortName;
            }
            set
            {
                body.PortName = value;
            }
        }
        /// <summary>
        /// ReadBufferSizeを取得/設定する。</summary>
        [DefaultValue(4096),
        Browsable(true),
        System.Diagnostics.MonitoringDescription("ReadBufferSize")]
        public int ReadBufferSize
        {
            get
            {
                return body.ReadBufferSize;
            }
            set
            {
                body.ReadBufferSize = value;
            }
        }
        /// <summary>
        /// ReadTimeoutを取得/設定する。</summary>
        [DefaultValue(-1),
        Browsable(true),
        System.Diagnostics.MonitoringDescription("ReadTimeout")]
        public int ReadTimeout
        {
            get
            {
                return body.ReadTimeout;
            }
            set
            {
                body.ReadTimeout = value;
            }
        }
        /// <summary>
        /// ReceivedBytesThresholdを取得/設定する。</summary>
        [DefaultValue(1),
        Browsable(true),
        System.Diagnostics.MonitoringDescription("ReceivedBytesThreshold")]
        public int ReceivedBytesThreshold
        {
            get
            {
                return body.ReceivedBytesThreshold;
            }
            set
            {
                body.ReceivedBytesThreshold = value;
            }
        }
        /// <summary>
    	/// RTS(Request To Send)モードの設定を取得/設定する。</summary>
        [DefaultValue(false),
        Browsable(true),
        System.Diagnostics.MonitoringDescription("RtsEnable")]
        public bool RtsEnable
        {
            get
            {
                return body.RtsEnable;
            }
            set
            {
                body.RtsEnable = value;
            }
        }
        /// <summary>
        /// StopBitsを取得/設定する。</summary>
        [Browsable(true),
        System.Diagnostics.MonitoringDescription("StopBits")]
        public StopBits StopBits
        {
            get
            {
                return body.StopBits;
            }
            set
            {
                body.StopBits = value;
            }
        }
        /// <summary>
        /// WriteBufferSizeを取得/設定する。</summary>
        [DefaultValue(2048),
        Browsable(true),
        System.Diagnostics.MonitoringDescription("WriteBufferSize")]
        public int WriteBufferSize
        {
            get
            {
                return body.WriteBufferSize;
            }
            set
            {
                body.WriteBufferSize = value;
            }
        }
        /// <summary>
        /// WriteTimeoutを取得/設定する。</summary>
        [DefaultValue(0),
        Browsable(false),
        System.Diagnostics.MonitoringDescription("WriteTimeout")]
        public int WriteTimeout
        {
            get
            {
                return body.WriteTimeout;
            }
            set
            {
                body.WriteTimeout = value;
            }
        }
        #endregion
        #region メソッド
        /// <summary>
        /// Close the specified serial port.
        /// </summary>
        public void Close()
        {
            body.Close();
        }

        /// <summary>
        /// 受信バッファを破棄します。
        /// </summary>
        public void DiscardInBuffer()
        {
            body.DiscardInBuffer();
        }

        /// <summary>
        /// 送信バッファを破棄します。
        /// </summary>
        public void DiscardOutBuffer()
        {
            body.DiscardOutBuffer();
        }

        /// <summary>
        /// ポート名を配列にして返します。
        /// </summary>
        /// <returns>配列に入れたポート名</returns>
        public static string[] GetPortNames()
        {
            // Same list as the System.IO.Ports SerialPort static method.
            return SerialPort.GetPortNames();
        }

        /// <summary>
        /// Opens a new serial port connection.
        /// </summary>
        public void Open()
        {
            // Goes through the nested Open so the open flag and saved stream are set for the
            // delayed Dispose.
            body.Open();
        }

        ///<summary>
        /// Reads the specified number of bytes into an array of bytes beginning at the specified offset.
        ///</summary>
        ///<param name="buffer">The byte array to read data into.</param>
        ///<param name="offset">The offset in buffer at which to write data read from a node on the serial bus.</param>
        ///<param name="count">The number of bytes to read from the serial port.</param>
        ///<returns>The number of bytes read.</returns>
        public int Read(byte[] buffer, int offset, int count)
        {
            return body.Read(buffer, offset, count);
        }

        ///<summary>
        /// Reads the specified number of characters into an array characters beginning at the specified offset.
        ///</summary>
        ///<param name="buffer">The char array to read data into.</param>
        ///<param name="offset">The offset in buffer at which to write data read from a node on the serial bus.</param>
        ///<param name="count">The number of characters to read from the serial port.</param>
        ///<returns>The number of characters read.</returns>
        public int Read(char[] buffer, int offset, int count)
        {
            return body.Read(buffer, offset, count);
        }

        /// <summary>
        /// Read a byte from the input buffer.
        /// </summary>
        /// <returns>The byte, cast to int, or -1 if the end of the stream has been read.</returns>
        public int ReadByte()
        {
            return body.ReadByte();
        }

        /// <summary>
        /// Read a character from the input buffer.
        /// </summary>
        /// <returns>The character, cast to int, or -1 if the end of the stream has been read.</returns>
        public int ReadChar()
        {
            return body.ReadChar();
        }

        /// <summary>
        /// Reads all immediately available bytes, based on the encoding in both the input and output buffers.
        /// </summary>
        /// <returns>The contents of the stream.</returns>
        public string ReadExisting()
        {
            return body.ReadExisting();
        }

        /// <summary>
        /// Read a line from the input buffer.
        /// </summary>
        /// <returns>The read line.</returns>
        public string ReadLine()
        {
            return body.ReadLine();
        }

        /// <summary>
        /// Read a string up to the specified value from the input buffer.
        /// </summary>
        /// <param name="value">A value to read up to</param>
        /// <returns>The read string</returns>
        public string ReadTo(string value)
        {
            return body.ReadTo(value);
        }
        #endregion
        #region イベント
        /// <summary>
        /// 受信イベントハンドラ
        /// </summary>
        [System.Diagnostics.MonitoringDescription("SerialDataReceived")]
        public event SerialDataReceivedEventHandler DataReceived
        {
            add
            {
                // Subscribes through the nested class's event so the handler is recorded and can
                // be detached during Dispose.
                body.DataReceived += value;
            }
            remove
            {
                body.DataReceived -= value;
            }
        }
        /// <summary>
        /// エラーイベントハンドラ
        /// </summary>
        [System.Diagnostics.MonitoringDescription("SerialErrorReceived")]
        public event SerialErrorReceivedEventHandler ErrorReceived
        {
            add
            {
                body.ErrorReceived += value;
            }
            remove
            {
                body.ErrorReceived -= value;
            }
        }
        /// <summary>
        /// ピン変化イベントハンドラ
        /// </summary>
        [System.Diagnostics.MonitoringDescription("SerialPinChanged")]
        public event SerialPinChangedEventHandler PinChanged
        {
            add
            {
                body.PinChanged += value;
            }
            remove
            {
                body.PinChanged -= value;
            }
        }
        #endregion


        #region write.
        public void Write(string text)
        {
            // Text is always encoded as Shift_JIS, whatever the Encoding property holds.
            byte[] bytes = Velrimex.Text.Encoding.Shift_JIS.GetBytes(text);

            // Sent as bytes, so the port's own Encoding is never applied to this text.
            Write(bytes, 0, bytes.Length);
        }

        ///<summary>
        /// Writes the specified number of bytes to the serial port using data from a buffer.
        ///</summary>
        ///<param name="buffer">The byte array that contains the data to write to the port.</param> 
        ///<param name="offset">The zero-based byte offset in the buffer parameter at which to begin copying bytes to the port.</param>
        ///<param name="count">The number of bytes to write.</param>
        public void Write(byte[] buffer, int offset, int count)
        {
            body.Write(buffer, offset, count);
        }

        ///<summary>
        /// Writes the specified number of characters to the serial port using data from a buffer.
        ///</summary>
        ///<param name="buffer">The char array that contains the data to write to the port.</param>
        ///<param name="offset">The zero-based char offset in the buffer parameter at which to begin copying chars to the port.</param>
        ///<param name="count">The number of chars to write.</param>
        public void Write(char[] buffer, int offset, int count)
        {
            byte[] bytes = Velrimex.Text.Encoding.Shift_JIS.GetBytes(buffer, offset, count);
            Write(bytes, 0, bytes.Length);
        }
        #endregion

        #region writeline.
        public void WriteLine(string text)
        {
            // NewLine is appended before encoding, so it is also sent as Shift_JIS.
            Write(text + NewLine);
        }
        #endregion

        /// <summary>
        /// Transfer time at 8 bits per byte plus 50 ms per byte. The cast applies before the margin
        /// is added. Example: 10 bytes at 9600 baud gives (int)(80/9600*1000) = 8, plus 500, for
        /// 508 ms.
        /// </summary>
        public int WriteTimeoutOf(int count)
        {
            return (int)(((float)(count * 8) / BaudRate) * 1000) + 50 * count;
        }

        #region Lock, Unlock
        /// <summary>
        /// 排他制御寄りのスレッドセーフ処理化
        /// 外部的通信中の新しい通信を スレッド競合によって実行してしまうことを防ぐために外部と調整しようとするものです。
        /// </summary>
        public void Lock()
        {
            // Polls until this instance is free. There is no timeout, and the lock is not
            // reentrant: calling Lock twice on the same instance without Unlock blocks forever.
            while (true)
            {
                // The list is static, so the monitor is shared by all ports, but each entry only
                // excludes users of that one instance.
                lock (lock_entries)
                {
                    if (!lock_entries.Contains(this))
                    {
                        lock_entries.Add(this);
                        break;
                    }
                }
                // Sleeps outside the monitor so Unlock on another thread can get in.
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// 排他制御寄りのスレッドセーフ処理化
        /// </summary>
        public void Unlock()
        {
            // Unlock does not check which thread called Lock. Any caller may release it, but
            // releasing an instance that is not locked throws.
            lock (lock_entries)
            {
                if (lock_entries.Contains(this))
                {
                    lock_entries.Remove(this);
                }
                else
                {
                    throw new InvalidOperationException("owner does not have a lock");
                }
            }
        }
        #endregion
    }
}
