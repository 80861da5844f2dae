using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace ObjectOrienctedTcp
{
    /// <summary>
    ///  A client that can send and receive objects over a tcp connection
    /// </summary>
    public class OoTcpClient : IDisposable
    {
        #region Variables

        /// <summary>
        /// If the object has been disposed
        /// </summary>
        bool _disposed = false;

        /// <summary>
        ///  The inner tcp client
        /// </summary>
        TcpClient _tcpClient;

        /// <summary>
        ///  The network stream
        /// </summary>
        NetworkStream _stream;

        /// <summary>
        ///  The reader thread
        /// </summary>
        Task _readerThread;

        /// <summary>
        /// Whether the client is connected and running
        /// </summary>
        bool _running;

        /// <summary>
        /// The object buffer
        /// </summary>
        MemoryStream _objectBuffer;

        /// <summary>
        /// A tag object that stores created context
        /// </summary>
        public object Tag { get; set; }
        /// <summary>
        /// Gets or sets the unique identifier.
        /// </summary>
        /// <value>
        /// The unique identifier.
        /// </value>
        public Guid Id { get; set; }
        /// <summary>
        /// The size in bytes of the next object to come
        /// </summary>
        public int ObjectSize { get; private set; }
        /// <summary>
        /// Whether the client is currently sending an object
        /// </summary>
        public bool Sending { get; private set; }
        /// <summary>
        /// Gets or sets the connection connecte timeout in seconds. if a connection is not successful in the amount of time it will be aborted.
        /// </summary>
        /// <value>
        /// The connect timeout.
        /// </value>
        public int ConnectTimeout { get; set; } = 5; // In seconds

        /// <summary>
        /// The address of the client if connected by the client.
        /// </summary>
        public string Address { get; private set; }
        /// <summary>
        /// The port of the client if connected by the client.
        /// </summary>
        public int Port { get; private set; }
        /// <summary>
        /// The types that may come from the other side, beside plain values, and lists and arrays of them.
        /// </summary>
        public List<Type> KnownTypes { get; set; } = new List<Type>();

        /// <summary>
        /// Whether to use compression to send / receive objects
        /// </summary>
        bool _useCompression = true;
        /// <summary>
        /// Whether to use compression to send / receive objects
        /// </summary>
        public bool Compression
        {
            get { return _useCompression; }
            set
            {
                // The setting is sent before the mode changes, so it travels in the mode the other
                // side still reads with; that side switches on reading it, and both change at the
                // same point of the stream. While not connected the value is only stored, and
                // Connect sends it.
                if (Connected)
                {
                    SendCompressionSetting(value);
                }

                _useCompression = value;
            }
        }

        /// <summary>
        /// The number of bytes currently available for defragmentation
        /// </summary>
        public int ReceiveProgress => (int) (_objectBuffer?.Length ?? 0);

        /// <summary>
        /// If the client is still connected
        /// </summary>
        public bool Connected => _tcpClient != null && _tcpClient.Connected;

        /// <summary>
        /// Object Received Event
        /// </summary>
        public event EventHandler ObjectArrived;
        /// <summary>
        /// Object Receiving Event
        /// </summary>
        public event EventHandler ObjectArriving;

        /// <summary>
        /// Object Sent Event
        /// </summary>
        public event EventHandler ObjectSent;

        /// <summary>
        /// Connection Closed Event
        /// </summary>
        public event EventHandler ConnectionClosed;
        /// <summary>
        /// Connection Connect Event
        /// </summary>
        public event EventHandler ConnectionConnected;
        /// <summary>
        /// Connection Error Event
        /// </summary>
        public event EventHandler ConnectionError;

        #endregion

        #region Events

        /// <summary>
        /// A class containing an object and the client that sent it.
        /// </summary>
        /// <seealso cref="System.EventArgs" />
        public class ObjectArgs : EventArgs
        {
            /// <summary>
            /// The sent object.
            /// </summary>
            /// <value>
            /// The object.
            /// </value>
            public object Object { get; private set; }
            /// <summary>
            /// Initializes a new instance of the <see cref="ObjectArgs"/> class.
            /// </summary>
            /// <param name="obj">The object.</param>
            public ObjectArgs(object obj)
            {
                Object = obj;
            }
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="OoTcpClient"/> class.
        /// </summary>
        public OoTcpClient()
        {
            Id = Guid.NewGuid();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OoTcpClient"/> class.
        /// </summary>
        /// <param name="client">The client.</param>
        internal OoTcpClient(TcpClient client)
        {
            // Reading does not start here: the server calls StartReading once its events are
            // attached.
            Id = Guid.NewGuid();
            _tcpClient = client;
            _running = true;
            _stream = _tcpClient.GetStream();
        }

        /// <summary>
        /// Starts receiving on a client that the server accepted, once its events are attached.
        /// </summary>
        internal void StartReading()
        {
            // The buffer size is read on the caller's thread, because Close sets _tcpClient to
            // null and the task may start after that.
            _readerThread = Task.Factory.StartNew(Reader, new byte[_tcpClient.ReceiveBufferSize]);
        }


        /// <summary>
        /// Connects a client to an external tcp object server.
        /// </summary>
        /// <param name="address">The address of the server.</param>
        /// <param name="port">The port of the server.</param>
        /// <exception cref="ObjectDisposedException"></exception>
        public void Connect(string address, int port)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException("OoTcpClient");
            }

            Address = address;
            Port = port;

            _tcpClient = new TcpClient();

            try
            {
                IAsyncResult result = _tcpClient.BeginConnect(address, port, null, null);
                // BeginConnect has no timeout of its own; waiting on the handle bounds the
                // attempt, e.g. 5 gives 5 seconds. Closing the client ends the pending attempt.
                bool completed = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(ConnectTimeout));
                if (!completed)
                {
                    _tcpClient.Close();
                    throw new TimeoutException("Connection Attempt Timed Out");
                }
                // A refused or unreachable connection throws here and lands in the catch, so
                // Connect reports any failure through ConnectionError and does not throw.
                _tcpClient.EndConnect(result);
            }
            catch (Exception e)
            {
                // Release the socket of the failed attempt
                _tcpClient.Close();
                // Null so that Connected reads false after a failed attempt.
                _tcpClient = null;
                ConnectionError?.Invoke(this, new ExceptionEventArgs(e));
                return;
            }

            // Set before the reader starts, since its loop ends as soon as this is false.
            _running = true;

            _stream = _tcpClient.GetStream();
            _readerThread = Task.Factory.StartNew(Reader, new byte[_tcpClient.ReceiveBufferSize]);

            // The other side starts out compressed, so the setting travels compressed and then takes effect
            bool useCompression = _useCompression;
            _useCompression = true;
            // Connected is now true, so the setter always sends one setting, true or false, before
            // any object of the user.
            Compression = useCompression;

            // Only now may a handler send: the stream is open and the setting has gone
            ConnectionConnected?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reader function that runs the receiving.
        /// </summary>
        /// <param name="state">The receive buffer, made before a Close can come.</param>
        void Reader(object state)
        {
            byte[] buffer = (byte[])state;
            // Example: a read of 10 bytes holding a 4-byte size, a 3-byte object and 3 bytes of
            // the next size keeps those 3, and the next read fills the buffer from index 3.
            int kept = 0; // The bytes of a size that a read ended in, kept at the start of the buffer

            while (_running)
            {
                try
                {
                    // Reading after the kept bytes joins a size split across two reads.
                    int read = _stream.Read(buffer, kept, buffer.Length - kept);
                    // Disconnect event
                    if (read == 0) { break; }
                    // From here read counts the kept bytes too, all from the start of the buffer.
                    read += kept;
                    kept = 0;


                    // No object in progress means the buffer starts at a frame boundary: a 4-byte
                    // size, then that many bytes.
                    if (_objectBuffer == null) // Check to see if we are receiving an object
                    {
                        // There is no current object to continue receiving, this must contain a size.

                        int index = 0; // The current index for splitting the buffer
                        // The bytes from index on that have not been handled yet.
                        int remaining = read;




                        while (true)
                        {
                            if (remaining < 4)
                            {
                                // Only part of the next size has come: keep it for the next read
                                Buffer.BlockCopy(buffer, index, buffer, 0, remaining);
                                kept = remaining;
                                break;
                            }

                            byte[] sizebytes = new byte[4];

                            Buffer.BlockCopy(buffer, index, sizebytes, 0, 4);

                            // The size is in this machine's byte order, as Send writes it with
                            // BitConverter.GetBytes, so both sides must share byte order.
                            int size = BitConverter.ToInt32(sizebytes, 0);

                            // Example with 14 bytes left: size 10 is exactly one object; size 6 is
                            // one object and 4 more bytes to loop over; size 20 starts an object
                            // of which 10 bytes have come.
                            if (size == remaining - 4)
                            {
                                _objectBuffer = new MemoryStream();
                                _objectBuffer.Write(buffer, index + 4, size);

                                // Decoded in the current mode, so a setting in this read already
                                // changes how the next frame of the same read is decoded.
                                object o = _useCompression
                    ? _objectBuffer.ToArray().UncompressAndDeserialize(KnownTypes)
                    : _objectBuffer.ToArray()
                        .Deserialize(KnownTypes);

                                _objectBuffer = null;

                                // A compression setting is taken here and is never raised as
                                // ObjectArrived.
                                if (o is CompressionSetting)
                                {
                                    _useCompression = ((CompressionSetting)o).UseCompression;
                                }
                                else
                                {
                                    // Handlers run on the reader thread and hold up reading; an
                                    // exception from one is caught below, raises ConnectionError
                                    // and ends the connection.
                                    ObjectArrived?.Invoke(this, new ObjectArgs(o));
                                }

                                break;
                            }
                            else if (size < remaining - 4)
                            {
                                _objectBuffer = new MemoryStream();
                                _objectBuffer.Write(buffer, index + 4, size);

                                object o = _useCompression
                                    ? _objectBuffer.ToArray().UncompressAndDeserialize(KnownTypes)
                                    : _objectBuffer.ToArray()
                                        .Deserialize(KnownTypes);

                                _objectBuffer = null;

                                if (o is CompressionSetting)
                                {
                                    _useCompression = ((CompressionSetting)o).UseCompression;
                                }
                                else
                                {
                                    ObjectArrived?.Invoke(this, new ObjectArgs(o));
                                }

                                index += 4 + size;
                                remaining -= 4 + size;
                            }
                            else if (size > remaining - 4)
                            {
                                // ObjectSize is set only here and below, when an object is left
                                // incomplete, so it holds the size of the object being collected.
                                ObjectSize = size;
                                _objectBuffer = new MemoryStream();
                                _objectBuffer.Write(buffer, index + 4, remaining - 4);
                                ObjectArriving?.Invoke(this, EventArgs.Empty);
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Kept is always 0 here, since it is only set when no object is left in
                        // progress, so read counts only new bytes.
                        if (read + _objectBuffer.Length < ObjectSize)
                        {
                            // Just add to the buffer.

                            _objectBuffer.Write(buffer, 0, read);
                            ObjectArriving?.Invoke(this, EventArgs.Empty);
                        }
                        else if (read + _objectBuffer.Length > ObjectSize)
                        {
                            // The end of the object(s). Some data in the buffer may not be part of this object, 
                            // there might be multiple objects in this upload.
                            // Get the size of the next object and loop the process of handling the buffer until there is no more data in it.

                            int offset = ObjectSize - (int)_objectBuffer.Length;

                            // Example: ObjectSize 100 with 90 bytes held and a read of 25 gives an
                            // offset of 10; the 15 bytes after it start with the next size.
                            _objectBuffer.Write(buffer, 0, offset);

                            object o = _useCompression ? _objectBuffer.ToArray().UncompressAndDeserialize(KnownTypes)
                    : _objectBuffer.ToArray().Deserialize(KnownTypes);

                            if (o is CompressionSetting)
                            {
                                _useCompression = ((CompressionSetting)o).UseCompression;
                            }
                            else
                            {
                                ObjectArrived?.Invoke(this, new ObjectArgs(o));
                            }

                            int index = offset;
                            int remaining = read - offset;
                            while (true)
                            {
                                if (remaining < 4)
                                {
                                    // Only part of the next size has come: keep it for the next read
                                    Buffer.BlockCopy(buffer, index, buffer, 0, remaining);
                                    kept = remaining;
                                    // The object is done, so the next read starts at a size.
                                    _objectBuffer = null;
                                    break;
                                }

                                byte[] sizebytes = new byte[4];

                                Buffer.BlockCopy(buffer, index, sizebytes, 0, 4);

                                int size = BitConverter.ToInt32(sizebytes, 0);

                                if (size == remaining - 4)
                                {
                                    _objectBuffer = new MemoryStream();
                                    _objectBuffer.Write(buffer, index + 4, size);

                                    o = _useCompression
                        ? _objectBuffer.ToArray().UncompressAndDeserialize(KnownTypes)
                        : _objectBuffer.ToArray()
                            .Deserialize(KnownTypes);

                                    _objectBuffer = null;

                                    if (o is CompressionSetting)
                                    {
                                        _useCompression = ((CompressionSetting)o).UseCompression;
                                    }
                                    else
                                    {
                                        ObjectArrived?.Invoke(this, new ObjectArgs(o));
                                    }

                                    break;
                                }
                                else if (size < remaining - 4)
                                {
                                    _objectBuffer = new MemoryStream();
                                    _objectBuffer.Write(buffer, index + 4, size);

                                    o = _useCompression
                                        ? _objectBuffer.ToArray().UncompressAndDeserialize(KnownTypes)
                                        : _objectBuffer.ToArray()
                                            .Deserialize(KnownTypes);

                                    _objectBuffer = null;

                                    if (o is CompressionSetting)
                                    {
                                        _useCompression = ((CompressionSetting)o).UseCompression;
                                    }
                                    else
                                    {
                                        ObjectArrived?.Invoke(this, new ObjectArgs(o));
                                    }

                                    index += 4 + size;
                                    remaining -= 4 + size;
                                }
                                else if (size > remaining - 4)
                                {
                                    ObjectSize = size;
                                    _objectBuffer = new MemoryStream();
                                    _objectBuffer.Write(buffer, index + 4, remaining - 4);
                                    ObjectArriving?.Invoke(this, EventArgs.Empty);
                                    break;
                                }
                            }
                        }
                        else if (read + _objectBuffer.Length == ObjectSize)
                        {
                            _objectBuffer.Write(buffer, 0, read);

                            object o = _useCompression
                    ? _objectBuffer.ToArray().UncompressAndDeserialize(KnownTypes)
                    : _objectBuffer.ToArray()
                        .Deserialize(KnownTypes);

                            if (o is CompressionSetting)
                            {
                                _useCompression = ((CompressionSetting)o).UseCompression;
                            }
                            else
                            {
                                ObjectArrived?.Invoke(this, new ObjectArgs(o));
                            }

                            // Cleared only after the handlers ran, so ReceiveProgress shows the
                            // full object meanwhile.
                            _objectBuffer = null;
                        }

                    }
                }
                catch(Exception e)
                {
                    // A read that Close ends is no error
                    if (_running)
                    {
                        // This also catches failed deserialization and exceptions from handlers:
                        // each of them ends the connection.
                        ConnectionError?.Invoke(this, new ExceptionEventArgs(e));
                    }
                    break;
                }
            }

            // The other side closed or the connection failed; after Close, this side is closed already
            if (_running)
            {
                // Close raises ConnectionClosed on this reader thread.
                Close();
            }
        }

        /// <summary>
        /// Sends an object over the server/client channel.
        /// </summary>
        /// <param name="obj">The object to send.</param>
        /// <exception cref="System.Exception">
        /// Object Not Serializable
        /// or
        /// Client Not Running
        /// or
        /// Client Already Sending
        /// </exception>
        public void Send(object obj)
        {
            if (!obj.IsSerializable())
            {
                throw new Exception("Object Not Serializable");
            }

            if (!_running)
            {
                throw new Exception("Client Not Running");
            }

            // A size and its object must follow each other with no other bytes between them.
            if (Sending)
            {
                throw new Exception("Client Already Sending");
            }

            Sending = true;

            try
            {
                // Uses the mode in force now; the Compression setter relies on this being the old
                // mode.
                byte[] bytes = _useCompression ? obj.SerializeAndCompress() : obj.Serialize();

                // Example: a 300-byte object goes out as a 4-byte size of 300, then the 300 bytes.
                byte[] size = BitConverter.GetBytes(bytes.Length);

                _stream.Write(size, 0, size.Length);
                _stream.Write(bytes, 0, bytes.Length);
                _stream.Flush();
            }
            finally
            {
                // A failed write ends the send too
                Sending = false;
            }

            // Raised only after a write that succeeded; a failed write throws to the caller
            // without this event.
            ObjectSent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sends a compression setting object to the connected client, used to handle changing compression states and tell the client if the server is using compression.
        /// </summary>
        /// <param name="useCompression">if set to <c>true</c> [use compression].</param>
        void SendCompressionSetting(bool useCompression)
        {
            Send(new CompressionSetting { UseCompression = useCompression });
        }

        /// <summary>
        /// Closes this connection, ends the reader thread / disposes the thread and closes the stream and tcp client.
        /// </summary>
        public void Close()
        {
            // Cleared first so that the reader, woken by the closing stream, raises no
            // ConnectionError and leaves its loop.
            _running = false;
            // Closing the stream ends a Read blocked in the reader.
            _stream?.Close();
            _tcpClient?.Close();

            // The reader closes this side itself when the other side closes, and cannot wait for its own end
            if (Task.CurrentId != _readerThread?.Id)
            {
                // Waits at most 2 seconds for the reader to end.
                _readerThread?.Wait(2000);
            }

            _readerThread = null;
            _tcpClient = null;

            ConnectionClosed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            if (disposing)
            {
                // A client that is closed already is not closed again, so ConnectionClosed is not
                // raised a second time here.
                if (_running)
                {
                    Close();
                }

                if (_objectBuffer != null)
                {
                    _objectBuffer.Close();
                    _objectBuffer.Dispose();
                }
            }
            _disposed = true;
        }

        /// <summary> 
        /// Releases unmanaged resources and performs other cleanup operations before the <see cref="OoTcpClient"/> is reclaimed by garbage collection.
        /// </summary>
        ~OoTcpClient()
        {
            // Passes false so that no other managed object is touched from the finalizer.
            Dispose(false);
        }

    }

}
