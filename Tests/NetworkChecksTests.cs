/*
 * Exercises the database, TCP port and web checks against endpoints on this machine: a PostgreSQL
 * server on localhost, a TcpListener on a port the system chooses, and HttpListeners that answer
 * with a fixed body. ClosedPort gives port numbers with nothing bound to them, for the refused and
 * unanswered cases. Serve answers on a background task until its listener is disposed. Database
 * fills the connection fields through Run's setUp hook.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;
using static Configurator.Tests.Checks;

namespace Configurator.Tests
{
    public class NetworkChecksTests
    {
        /// <summary>
        /// The local PostgreSQL that .ci/run starts, with the user and database it makes.
        /// </summary>
        private static void Database(TestParameters tp)
        {
            // Every connection field is set here, so a setUp that calls this and then changes one
            // field keeps the others.
            tp.DbHost = "localhost";
            tp.DbPort = "5432";
            tp.DbCatalog = "configurator";
            tp.DbUser = "configurator";
            tp.DbPass = "configurator";
        }

        [Fact]
        public void DatabaseChecksRunTheQueryAndReportConnections()
        {
            // The server computes 40 + 2. The next call's query returns text other than the text
            // it asks for, and that call must fail.
            TestParameters query = Run(27, "SELECT 40 + 2", "42", setUp: Database);
            Assert.Equal("42", Stat(query));
            Assert.True(Passed(query));
            Assert.False(Passed(Run(27, "SELECT 'abc'", "xyz", setUp: Database)));

            TestParameters connected = Run(28, setUp: Database);
            Assert.True(Passed(connected));
            Assert.True(connected.SqlConnected);

            // Only the port is swapped for a closed one, so the connection is refused, yet
            // ActualValue must still carry some text.
            TestParameters refused = Run(28, setUp: tp =>
                                                         {
                                                             Database(tp);
                                                             tp.DbPort = ClosedPort().ToString();
                                                         });
            Assert.False(Passed(refused));
            Assert.False(refused.SqlConnected);
            Assert.False(string.IsNullOrEmpty(refused.ActualValue));
        }

        [Fact]
        public void PortCheckSeesAListenerAndAClosedPort()
        {
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                TestParameters open = Run(30, "127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
                Assert.Equal("Open", Stat(open));
                Assert.True(Passed(open));
            }
            finally
            {
                listener.Stop();
            }

            TestParameters closed = Run(30, "127.0.0.1", ClosedPort().ToString());
            Assert.Equal("Closed", Stat(closed));
            Assert.False(Passed(closed));
        }

        [Fact]
        public void WebChecksNeedAnAnswerAndTheWantedText()
        {
            string page = "http://127.0.0.1:" + ClosedPort() + "/page/";
            using (Serve(page, "<html>configurator status ok</html>"))
            {
                // The body says "status ok" in lower case, so this passes only if the wanted text
                // is matched regardless of case. With no wanted text, any answer passes.
                Assert.True(Passed(Run(67, page, "STATUS OK")));
                Assert.True(Passed(Run(67, page)));
                TestParameters without = Run(67, page, "missing text");
                Assert.Equal("Answered", without.ActualValue);
                Assert.False(Passed(without));
            }

            // The test assembly's config points LicensingApiPingUrl here.
            using (Serve("http://127.0.0.1:18768/ping/", "pong"))
                Assert.True(Passed(Run(68)));
            // The listener is disposed by now, so nothing answers, and the check must fail with
            // something other than "Answered".
            TestParameters unanswered = Run(68);
            Assert.False(Passed(unanswered));
            Assert.NotEqual("Answered", unanswered.ActualValue);
        }

        /// <summary>
        /// A port that nothing listens on: one the system just handed out and took back.
        /// </summary>
        private static int ClosedPort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The number outlives Stop, so the caller gets a port that was free a moment ago and
            // has nothing bound to it now.
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Answers every request to prefix with body until disposed.
        /// </summary>
        private static HttpListener Serve(string prefix, string body)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Task.Run(() =>
                         {
                             byte[] bytes = Encoding.UTF8.GetBytes(body);
                             while (listener.IsListening)
                             {
                                 try
                                 {
                                     // GetContext blocks until a request arrives. Disposing the
                                     // listener makes it throw, and the catch then ends the task.
                                     HttpListenerContext context = listener.GetContext();
                                     context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                                     context.Response.Close();
                                 }
                                 catch (Exception)
                                 {
                                     return;
                                 }
                             }
                         });
            return listener;
        }
    }
}
