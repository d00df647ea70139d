using System;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace Galritro.UI
{
    /// <summary>
    /// Carries one reply from the unit.
    /// </summary>
    public class ReadCompleteEventArgs : EventArgs
    {
        public ReadCompleteEventArgs(string rxData)
        {
            RxData = rxData;
        }

        /// <summary>
        /// The reply line without its terminating carriage return.
        /// </summary>
        public string RxData { get; private set; }
    }

    /// <summary>
    /// The serial link to the unit. A reader thread of its own gathers what arrives, because
    /// Mono's SerialPort raises no DataReceived, and raises ReadComplete once for each whole reply
    /// line.
    /// </summary>
    public class SerialComms
    {
        #region Fields

        private SerialPort _port;
        private Thread _reader;
        /// <summary>
        /// The reply gathered so far, up to its carriage return.
        /// </summary>
        private readonly StringBuilder _rxBuffer = new StringBuilder();

        #endregion

        #region Props

        /// <summary>
        /// Replies are handed on only while this is set; others are dropped.
        /// </summary>
        public bool IsListening { get; set; }

        #endregion

        public event EventHandler<ReadCompleteEventArgs> ReadComplete;

        #region Methods

        public static string[] GetPorts()
        {
            return SerialPort.GetPortNames();
        }

        /// <summary>
        /// A port that cannot be opened counts as in use.
        /// </summary>
        public static bool IsPortInUse(string port)
        {
            try
            {
                using (var serialPort = new SerialPort(port))
                    serialPort.Open();
                return false;
            }
            catch (Exception)
            {
                return true;
            }
        }

        public void Connect(string port)
        {
            // 9600 baud, 8 data bits, no parity, one stop bit. The short read timeout lets the
            // reader notice a disconnect.
            _port = new SerialPort(port, 9600, Parity.None, 8, StopBits.One);
            _port.ReadTimeout = 100;
            _port.Open();
            ClearBuffers();
            _reader = new Thread(ReadReplies);
            _reader.IsBackground = true;
            _reader.Start(_port);
        }

        public void Disconnect()
        {
            var port = _port;
            if (port == null)
                return;
            // The reader ends once _port no longer holds its port; the port is closed after it.
            _port = null;
            if (_reader != Thread.CurrentThread)
                _reader.Join();
            port.Close();
        }

        public bool IsPortReadyForWriting()
        {
            return _port != null && _port.IsOpen;
        }

        public void Write(string txd)
        {
            _port.Write(txd);
        }

        /// <summary>
        /// Drops what the port holds and any half-gathered reply.
        /// </summary>
        public void ClearBuffers()
        {
            lock (_rxBuffer)
            {
                _rxBuffer.Length = 0;
                if (IsPortReadyForWriting())
                {
                    _port.DiscardInBuffer();
                    _port.DiscardOutBuffer();
                }
            }
        }

        private void ReadReplies(object state)
        {
            var port = (SerialPort)state;
            var buffer = new byte[256];
            try
            {
                while (_port == port)
                {
                    int count;
                    try
                    {
                        count = port.Read(buffer, 0, buffer.Length);
                    }
                    catch (TimeoutException)
                    {
                        continue;
                    }
                    lock (_rxBuffer)
                    {
                        foreach (var c in port.Encoding.GetString(buffer, 0, count))
                        {
                            if (c != Globals.Cr)
                                _rxBuffer.Append(c);
                            else
                            {
                                var reply = _rxBuffer.ToString();
                                _rxBuffer.Length = 0;
                                if (IsListening && ReadComplete != null)
                                    ReadComplete(this, new ReadCompleteEventArgs(reply));
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A port that fails, or a form that is gone, ends the reading.
            }
        }

        #endregion
    }
}
