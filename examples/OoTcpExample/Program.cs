using System;
using System.Net;
using System.Threading;
using ObjectOrienctedTcp;

namespace OoTcpExample
{
    /// <summary>
    /// An object to send: any [Serializable] class will do.
    /// </summary>
    [Serializable]
    public class Greeting
    {
        public string Text;
        public int Number;

        public override string ToString()
        {
            return Text + " (" + Number + ")";
        }
    }

    /// <summary>
    /// A server and a client on this machine exchange a Greeting and print it.
    /// Usage: OoTcpExample [port]
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            // int.Parse throws on a non-numeric argument. With no argument the port is 43220.
            int port = args.Length > 0 ? int.Parse(args[0]) : 43220;
            // Set by the client handler so Main can wait for the reply.
            var done = new ManualResetEvent(false);

            var server = new OoTcpServer();
            // Beside plain values, only the types named here are built from what arrives
            server.KnownTypes.Add(typeof(Greeting));
            server.ObjectArrived += (sender, e) =>
            {
                var arrived = (OoTcpServer.ObjectArgs)e;
                Console.WriteLine("Server received: " + arrived.Object);
                // The reply bumps the number by one, so the client's 1 comes back as 2. The cast
                // assumes only Greetings arrive.
                arrived.Client.Send(new Greeting { Text = "Hello client", Number = ((Greeting)arrived.Object).Number + 1 });
            };
            server.Listen(port, IPAddress.Loopback);

            var client = new OoTcpClient();
            client.KnownTypes.Add(typeof(Greeting));
            client.ObjectArrived += (sender, e) =>
            {
                Console.WriteLine("Client received: " + ((OoTcpClient.ObjectArgs)e).Object);
                done.Set();
            };
            // The server starts listening on a task: try again until it accepts
            for (int i = 0; i < 50 && !client.Connected; i++)
            {
                Thread.Sleep(100);
                client.Connect("127.0.0.1", port);
            }

            client.Send(new Greeting { Text = "Hello server", Number = 1 });
            // Returns false after five seconds without a reply; shutdown goes ahead either way.
            done.WaitOne(5000);

            client.Dispose();
            server.Dispose();
        }
    }
}
