using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace ObjectOrienctedTcp
{
    /// <summary>
    ///     A class that handles a listening server that can send and receive objects.
    /// </summary>
    public class OoTcpServer : IDisposable
    {
        /// <summary>
        /// Lets Dispose run only once.
        /// </summary>
        bool _disposed = false;

        #region Variables
        /// <summary>
        /// A list of the connected clients; clients come and go on other threads, so lock it to read it
        /// </summary>
        public List<OoTcpClient> Clients = new List<OoTcpClient>();

        /// <summary>
        /// The types that may come from the clients, beside plain values, and lists and arrays of them.
        /// </summary>
        public List<Type> KnownTypes = new List<Type>();

        /// <summary>
        /// The listener object object
        /// </summary>
        TcpListener _listener;

        /// <summary>
        /// The listen thread
        /// </summary>
        Task _listenerThread;

        /// <summary>
        /// Whether the server listens, so that it stops once
        /// </summary>
        bool _listening;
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
            public object Object { get; private set; } = null;
            /// <summary>
            /// The client that sent the object.
            /// </summary>
            /// <value>
            /// The client.
            /// </value>
            public OoTcpClient Client { get; private set; } = null;
            /// <summary>
            /// Initializes a new instance of the <see cref="ObjectArgs"/> class.
            /// </summary>
            /// <param name="obj">The object.</param>
            /// <param name="client">The client.</param>
            public ObjectArgs(object obj, OoTcpClient client)
            {
                Object = obj;
                Client = client;
            }
        }

        /// <summary>
        /// A class containing a client
        /// </summary>
        /// <seealso cref="System.EventArgs" />
        public class ClientArgs : EventArgs
        {
            /// <summary>
            /// The client.
            /// </summary>
            /// <value>
            /// The client.
            /// </value>
            public OoTcpClient Client { get; private set; }

            /// <summary>
            /// Initializes a new instance of the <see cref="ClientArgs"/> class.
            /// </summary>
            /// <param name="client">The client.</param>
            public ClientArgs(OoTcpClient client)
            {
                Client = client;
            }
        }

        /// <summary>
        /// Listener Stopped Event
        /// </summary>
        public event EventHandler ListenerStopped;

        /// <summary>
        /// Client Connected Event
        /// </summary>
        public event EventHandler ClientConnected;

        /// <summary>
        /// Client Disconnected Event
        /// </summary>
        public event EventHandler ClientDisconnected;

        /// <summary>
        /// Object Arrived Event
        /// </summary>
        public event EventHandler ObjectArrived;
        #endregion

        /// <summary>
        /// Listens the specified port.
        /// </summary>
        /// <param name="port">The port.</param>
        /// <param name="ipAddress">The ip address.</param>
        public void Listen(int port, IPAddress ipAddress = null)
        {
            // Without an address the server listens on every interface.
            _listener = ipAddress == null ? new TcpListener(IPAddress.Any, port) : new TcpListener(ipAddress, port);
            _listening = true;

            // Listen returns at once; a failure to start listening happens inside the task and is
            // not thrown to the caller.
            _listenerThread = new Task(Listener);
            _listenerThread.Start();
        }

        /// <summary>
        /// Listener Thread Function
        /// </summary>
        void Listener()
        {
            _listener.Start();
            while (true)
            {
                TcpClient client;
                try
                {
                    // Accept client connections
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    // Stop accepting when we receive an error, this happens after we stop the listener
                    break;
                }

                // Create OoTcpClient
                OoTcpClient c = new OoTcpClient(client);
                // Every client shares the server's list, so a type added later counts for all
                // clients.
                c.KnownTypes = KnownTypes;
                // Attach close event
                c.ConnectionClosed += (sender, args) =>
                {
                    // Removal happens under the lock; the check makes a second removal do nothing,
                    // while ClientDisconnected is still raised.
                    var temp = ((OoTcpClient)sender);
                    lock (Clients)
                    {
                        if (Clients.Any(i => i == temp))
                        {
                            Clients.Remove(temp);
                        }
                    }
                    ClientDisconnected?.Invoke(this, new ClientArgs(temp));
                };
                // Attach error event
                c.ConnectionError += (sender, args) =>
                {
                    // An error ends the connection as a close does, so it also raises
                    // ClientDisconnected.
                    var temp = ((OoTcpClient)sender);
                    lock (Clients)
                    {
                        if (Clients.Any(i => i == temp))
                        {
                            Clients.Remove(temp);
                        }
                    }
                    ClientDisconnected?.Invoke(this, new ClientArgs(temp));
                };
                // Attach message receive event
                c.ObjectArrived += (s, a) =>
                {
                    // The client's event is passed on together with its sender, so handlers know
                    // which client sent the object.
                    var args = new ObjectArgs(((OoTcpClient.ObjectArgs)a).Object, (OoTcpClient)s);
                    ObjectArrived?.Invoke(this, args);
                };

                // Add client to the client list
                lock (Clients)
                {
                    // Added before ClientConnected, so a handler of that event already finds the
                    // client in Clients.
                    Clients.Add(c);
                }
                // Throw Event
                ClientConnected?.Invoke(this, new ClientArgs(c));
                // Receive only now, so that no object arrives before the events above are attached
                c.StartReading();
            }

            //When the server is no longer running stop the listener.
            Stop();
        }

        /// <summary>
        /// Stops the listening server.
        /// </summary>
        public void Stop()
        {
            // Stop runs once, so ListenerStopped is raised once even though Listener calls Stop
            // again when its accept loop ends.
            if (!_listening)
            {
                return;
            }
            _listening = false;
            _listener.Stop();
            ListenerStopped?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The clients at this moment, taken under the list's lock
        /// </summary>
        OoTcpClient[] ClientsNow
        {
            get
            {
                lock (Clients)
                {
                    // A copy, because closing a client removes it from Clients through its
                    // ConnectionClosed handler while the caller loops.
                    return Clients.ToArray();
                }
            }
        }

        /// <summary>
        /// Closes all of the clients
        /// </summary>
        public void CloseClients()
        {
            foreach (OoTcpClient client in ClientsNow)
            {
                client.Close();
            }
        }

        /// <summary>
        /// Sends an object to all of the clients
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <exception cref="System.Exception">Object Not Serializable</exception>
        public void SendAll(object obj)
        {
            // Checked once, so that no client gets anything when the object cannot be sent at all.
            if (!obj.IsSerializable())
            {
                throw new Exception("Object Not Serializable");
            }
            foreach (var client in ClientsNow)
            {
                // An exception from one client's Send ends the loop, and the clients after it do
                // not get the object.
                client.Send(obj);
            }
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
                // Clients are closed before the listener stops.
                CloseClients();
                Stop();
                // A task may only be disposed once it has ended
                ((IAsyncResult)_listenerThread)?.AsyncWaitHandle.WaitOne(2000);
                // The task ends after Stop, once the blocked accept fails.
                _listenerThread?.Dispose();
            }
            _disposed = true;
        }

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the <see cref="OoTcpServer"/> is reclaimed by garbage collection.
        /// </summary>
        ~OoTcpServer()
        {
            Dispose(false);
        }
    }
}
