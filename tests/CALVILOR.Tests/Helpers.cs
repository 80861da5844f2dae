using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ObjectOrienctedTcp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CALVILOR.Tests
{
    static class Helpers
    {
        /// <summary>
        /// Every client made by Connect, so CloseOpened can close them after a test.
        /// </summary>
        static readonly List<OoTcpClient> Opened = new List<OoTcpClient>();

        static Helpers()
        {
            // Each connection holds a pool thread in its reader
            ThreadPool.SetMinThreads(64, 64);
        }

        /// <summary>
        /// A port that nothing on this machine listens on.
        /// </summary>
        public static int FreePort()
        {
            // Port 0 lets the system choose a free port. The listener is stopped at once so the
            // port can be used.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Runs the message loop until the condition holds, failing after ten seconds.
        /// </summary>
        public static void Wait(Func<bool> condition)
        {
            var end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "Timed out");
                // Lets handlers, OnForm timers and message boxes run on this thread while it
                // waits.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Connects once the server accepts.
        /// </summary>
        public static OoTcpClient Connect(int port, OoTcpClient client = null)
        {
            client = client ?? new OoTcpClient();
            // Added before any attempt, so CloseOpened also sees a client that never connected.
            Opened.Add(client);
            Wait(() =>
            {
                // Retried every 20 ms. A refused connect leaves Connected false rather than
                // throwing, so this polls until the server is up.
                client.Connect("127.0.0.1", port);
                return client.Connected;
            });
            return client;
        }

        public static void CloseOpened()
        {
            // Clients a test has already closed are passed over.
            foreach (var client in Opened.Where(c => c.Connected))
            {
                client.Close();
            }
            Opened.Clear();
        }

        public static T Get<T>(object obj, string field)
        {
            // Private instance fields only; any other name gives a null FieldInfo and throws.
            return (T)obj.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
        }

        /// <summary>
        /// Calls a private method; an event handler gets the sender and arguments.
        /// </summary>
        public static void Call(object obj, string method, object sender = null, EventArgs args = null)
        {
            var info = obj.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
            // A method with parameters gets exactly two: the sender, or obj itself, and the args,
            // or EventArgs.Empty.
            info.Invoke(obj, info.GetParameters().Length == 0 ? null : new[] { sender ?? obj, args ?? EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action on the next form of that type that opens, such as a dialog or message box, while the test waits in it.
        /// </summary>
        public static List<Form> OnForm(string typeName, Action<Form> action, int times = 1)
        {
            var seen = new List<Form>();
            // A WinForms timer ticks only while messages are pumped, as in a modal dialog's loop
            // or Wait. So this must be set up before the click that opens the dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Forms already handled are skipped, so each of the times calls gets a new form.
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == typeName && f.Visible);
                if (form != null && !seen.Contains(form))
                {
                    seen.Add(form);
                    if (seen.Count == times)
                    {
                        timer.Stop();
                    }
                    action(form);
                }
            };
            timer.Start();
            // Filled later, as forms open; callers count it after the step that shows them.
            return seen;
        }

        public static List<Form> Answer(DialogResult result, int times = 1)
        {
            // Setting DialogResult on a modal form closes it with that result.
            return OnForm("MessageBoxForm", f => f.DialogResult = result, times);
        }
    }
}
