/*
 * Runs an OoTcpServer on a loopback port for each test and checks the object-over-TCP library end
 * to end. It covers objects echoed both ways, broadcast with SendAll, the per-object compression
 * setting, framing across split and joined writes, close/stop/dispose events and error paths. The
 * constructor subscribes ObjectArrived to _serverGot before listening, so every object the server
 * builds in any test lands there in arrival order. Dispose then disposes the server and closes
 * what the shared helpers opened. One test skips the client class and writes hand-built frames on
 * a raw socket, to control exactly where reads split.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Threading.Tasks;
using ObjectOrienctedTcp;
using Xunit;
using static CALVILOR.Tests.Helpers;

namespace CALVILOR.Tests
{
    public class OoTcpTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own server on a port from FreePort, so tests never share a listener.
        /// </summary>
        readonly int _port = FreePort();
        readonly OoTcpServer _server = new OoTcpServer();
        readonly ConcurrentQueue<object> _serverGot = new ConcurrentQueue<object>();

        public OoTcpTests()
        {
            // The event passes a base args type, so the object and the server-side client are read
            // through a cast.
            _server.ObjectArrived += (s, e) => _serverGot.Enqueue(((OoTcpServer.ObjectArgs)e).Object);
            _server.Listen(_port, IPAddress.Loopback);
        }

        public void Dispose()
        {
            _server.Dispose();
            CloseOpened();
        }

        /// <summary>
        /// Starts collecting what one client receives. Subscribe before anything is sent to it,
        /// because objects that arrive earlier are not captured here.
        /// </summary>
        static ConcurrentQueue<object> Received(OoTcpClient client)
        {
            var got = new ConcurrentQueue<object>();
            client.ObjectArrived += (s, e) => got.Enqueue(((OoTcpClient.ObjectArgs)e).Object);
            return got;
        }

        [Fact]
        public void ObjectsGoBothWays()
        {
            OoTcpClient connected = null, sender = null;
            _server.ClientConnected += (s, e) => connected = ((OoTcpServer.ClientArgs)e).Client;
            _server.ObjectArrived += (s, e) =>
            {
                sender = ((OoTcpServer.ObjectArgs)e).Client;
                // Echoes every object back with a prefix through the same server-side client it
                // came from.
                sender.Send("pong " + ((OoTcpServer.ObjectArgs)e).Object);
            };
            var client = new OoTcpClient();
            var got = Received(client);
            // A connected handler may send at once
            client.ConnectionConnected += (s, e) => client.Send("hello");
            Connect(_port, client);

            client.Send("ping");

            // hello is sent from the connected handler and ping only after Connect returns, and
            // the echoes must come back in that order.
            Wait(() => got.Count == 2);
            Assert.Equal(new[] { "pong hello", "pong ping" }, got);
            // The client object given by ClientConnected must be the one later passed with its
            // objects, and the only one in Clients.
            Assert.Same(connected, sender);
            Assert.Same(connected, _server.Clients.Single());
        }

        [Fact]
        public void SendAllReachesEveryClient()
        {
            var first = Received(Connect(_port));
            var second = Received(Connect(_port));
            // Waits until the server has registered both clients, or SendAll could miss one.
            Wait(() => _server.Clients.Count == 2);

            _server.SendAll(42);

            Wait(() => first.Count == 1 && second.Count == 1);
            Assert.Equal(42, first.Single());
            Assert.Equal(42, second.Single());

            // SendAll goes on while more clients join
            var joined = new ConcurrentQueue<OoTcpClient>();
            // A task connects five more clients while the loop below keeps broadcasting, so
            // SendAll has to work while Clients grows. The loop ends at 7 clients (2 + 5) or after
            // 10 seconds.
            var joining = Task.Run(() =>
            {
                for (int i = 0; i < 5; i++)
                {
                    var client = new OoTcpClient();
                    client.Connect("127.0.0.1", _port);
                    joined.Enqueue(client);
                }
            });
            var end = DateTime.Now.AddSeconds(10);
            while (_server.Clients.Count < 7 && DateTime.Now < end)
            {
                _server.SendAll(0);
                Thread.Sleep(1);
            }
            joining.Wait();
            Assert.Equal(7, _server.Clients.Count);
            // These clients were made with the client's own Connect, not the helper, so they are
            // closed here.
            foreach (var client in joined)
            {
                client.Close();
            }
        }

        [Fact]
        public void CompressionSettingTravels()
        {
            var client = new OoTcpClient();
            // Turned off before connecting, so the first object goes uncompressed.
            client.Compression = false;
            Connect(_port, client);
            var got = Received(client);

            client.Send("plain");
            Wait(() => _serverGot.Count == 1);
            var remote = _server.Clients.Single();
            // The server-side client takes on the sender's setting from the object it received.
            Assert.False(remote.Compression);

            client.Compression = true;
            client.Send("packed");
            Wait(() => _serverGot.Count == 2);
            Assert.True(remote.Compression);

            // The same holds in the other direction: the client adopts the setting of the server
            // side that sent to it.
            remote.Compression = false;
            remote.Send("back");
            Wait(() => got.Count == 1);
            Assert.False(client.Compression);
            // Server-side objects come first, then the client's, each in send order.
            Assert.Equal(new object[] { "plain", "packed", "back" }, _serverGot.Concat(got));
        }

        /// <summary>
        /// Builds a frame by hand: a 4-byte length from BitConverter (machine byte order) followed
        /// by the gzip-compressed BinaryFormatter bytes. The test relies on the server reading this
        /// layout. Disposing the GZipStream flushes its trailer before ToArray, which still works
        /// on the closed MemoryStream.
        /// </summary>
        static byte[] Frame(object obj)
        {
            var serialized = new MemoryStream();
            new BinaryFormatter().Serialize(serialized, obj);
            var compressed = new MemoryStream();
            using (var gzip = new GZipStream(compressed, CompressionMode.Compress))
            {
                serialized.WriteTo(gzip);
            }
            var bytes = compressed.ToArray();
            return BitConverter.GetBytes(bytes.Length).Concat(bytes).ToArray();
        }

        [Fact]
        public void SplitAndJoinedObjectsArriveOnceAndWhole()
        {
            // 300000 random bytes make a frame large enough to arrive over many reads. Seed 1
            // keeps the bytes the same on each run.
            var large = new byte[300000];
            new Random(1).NextBytes(large);
            var first = Frame(large);
            var rest = Frame("a").Concat(Frame("b")).Concat(Frame("c")).ToArray();
            byte[] fifth = Frame("d"), sixth = Frame("e");
            // Holds -1 until a client connects, then the server-side client's ReceiveProgress
            // after each partial read.
            long buffered = -1;
            _server.ClientConnected += (s, e) =>
            {
                ((OoTcpServer.ClientArgs)e).Client.ObjectArriving += (c, a) => buffered = ((OoTcpClient)c).ReceiveProgress;
                buffered = 0;
            };
            // NoDelay sends each write at once instead of joining small writes together.
            var socket = new TcpClient { NoDelay = true };
            // Retries until the listener accepts.
            Wait(() =>
            {
                try { socket.Connect(IPAddress.Loopback, _port); } catch (SocketException) { }
                return socket.Connected;
            });
            var stream = socket.GetStream();
            Wait(() => buffered == 0);
            var received = _server.Clients.Single();
            Assert.Equal(0, received.ReceiveProgress);

            // All of the large object but its last 10 bytes, over many reads
            stream.Write(first, 0, first.Length - 10);
            // ReceiveProgress counts payload bytes and not the 4-byte size. first.Length - 10
            // bytes were written, and taking away 4 gives first.Length - 14.
            Wait(() => buffered == first.Length - 14);
            // Its last 10 bytes, three small objects and 2 bytes of the next size in one write
            stream.Write(first.Skip(first.Length - 10).Concat(rest).Concat(fifth.Take(2)).ToArray(), 0, 12 + rest.Length);
            // Four objects: the large one plus a, b and c.
            Wait(() => _serverGot.Count == 4);
            // The rest of that object and 3 bytes of the next size, then the rest
            stream.Write(fifth.Skip(2).Concat(sixth.Take(3)).ToArray(), 0, fifth.Length + 1);
            Wait(() => _serverGot.Count == 5);
            stream.Write(sixth, 3, sixth.Length - 3);

            Wait(() => _serverGot.Count == 6);
            Assert.Equal(large, (byte[])_serverGot.First());
            Assert.Equal(new object[] { "a", "b", "c", "d", "e" }, _serverGot.Skip(1));
            // Back at zero once the last object has been built.
            Assert.Equal(0, received.ReceiveProgress);
            socket.Close();
        }

        [Fact]
        public void CloseStopAndDisposeRaiseTheirEvents()
        {
            int disconnected = 0, stopped = 0;
            _server.ClientDisconnected += (s, e) => disconnected++;
            _server.ListenerStopped += (s, e) => stopped++;
            var leaving = Connect(_port);
            var staying = Connect(_port);
            int leavingClosed = 0, leavingErrors = 0;
            bool stayingClosed = false;
            leaving.ConnectionClosed += (s, e) => leavingClosed++;
            leaving.ConnectionError += (s, e) => leavingErrors++;
            staying.ConnectionClosed += (s, e) => stayingClosed = true;
            Wait(() => _server.Clients.Count == 2);

            // A close from the client side raises ConnectionClosed once and no ConnectionError.
            // The server drops that client and raises ClientDisconnected.
            leaving.Close();
            Wait(() => _server.Clients.Count == 1 && disconnected > 0);
            Assert.Equal(new[] { 1, 0 }, new[] { leavingClosed, leavingErrors });

            // CloseClients empties Clients before it returns. The remote client only learns of the
            // close later, hence the wait.
            _server.CloseClients();
            Assert.Empty(_server.Clients);
            Wait(() => stayingClosed);

            // Stop raises ListenerStopped before it returns. Afterwards a connect fails without
            // throwing and leaves Connected false.
            _server.Stop();
            Assert.True(stopped > 0);
            var late = new OoTcpClient();
            late.Connect("127.0.0.1", _port);
            Assert.False(late.Connected);
            // The server is disposed here and again in the fixture's Dispose, so a second Dispose
            // must be harmless.
            _server.Dispose();
        }

        [Fact]
        public void ErrorPaths()
        {
            var client = Connect(_port);
            // The test class is not serializable: Send throws with this message, and SendAll
            // throws as well.
            Assert.Equal("Object Not Serializable", Assert.Throws<Exception>(() => client.Send(this)).Message);
            Assert.Throws<Exception>(() => _server.SendAll(this));

            // An object of a type that is not known is not built, and the client is let go
            client.Send(new Version(1, 0));
            // Dropping the client empties Clients, and nothing reaches _serverGot.
            Wait(() => _server.Clients.Count == 0);
            Assert.Empty(_serverGot);

            Exception error = null;
            var lonely = new OoTcpClient();
            lonely.ConnectionError += (s, e) => error = ((ExceptionEventArgs)e).Exception;
            // Nothing listens on a fresh free port. The failure comes through ConnectionError as a
            // SocketException instead of being thrown.
            lonely.Connect("127.0.0.1", FreePort());
            Assert.IsType<SocketException>(error);
            Assert.False(lonely.Connected);

            lonely.Dispose();
            // After Dispose the client refuses to connect again.
            Assert.Throws<ObjectDisposedException>(() => lonely.Connect("127.0.0.1", _port));
        }
    }
}
