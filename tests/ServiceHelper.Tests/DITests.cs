/*
 * Tests the device-integration helpers two ways. Equipment calls go through StandInServer to plain
 * objects registered for each contract. InterfaceCall goes over real HTTP to an HttpListener on a
 * loopback port picked in the constructor. Serve records each request in received and answers with
 * the current status, so a test registers settings with Link, calls the helper, then checks both
 * the reply and what the listener saw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts.DI;
using Kingdee.K3.MFG.ServiceHelper.DI;
using Xunit;

namespace ServiceHelper.Tests
{
    /// <summary>
    /// Device integration: equipment helpers, and the SCADA data-platform call against a listener
    /// on this machine that stands in for the platform's server.
    /// </summary>
    public class DITests : IDisposable
    {
        private readonly Context ctx = new Context();
        private readonly HttpListener listener = new HttpListener();
        private readonly string baseUrl;
        private readonly List<string> received = new List<string>();
        /// <summary>
        /// Status code for every reply: the failure test sets 500 before its call, while the
        /// default 200 lets the other tests get the echoed body back.
        /// </summary>
        private int status = 200;

        public DITests()
        {
            StandInServer.Reset();
            // Port 0 makes the system pick a free loopback port, which is released again so that
            // HttpListener, whose prefix needs a real port number, can take it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            baseUrl = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(baseUrl);
            listener.Start();
            // Serve is not awaited and keeps accepting requests until Dispose closes the listener.
            Task.Run(Serve);
        }

        public void Dispose()
        {
            listener.Close();
        }

        // Records each request as "METHOD path | Authorization | body" and answers with the request's path.
        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext call;
                try
                {
                    call = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    // Closing the listener makes the pending GetContextAsync throw, and returning
                    // here ends the loop without faulting the task.
                    return;
                }
                // Reading the body as UTF-8 lets the non-ASCII body in the POST test compare equal
                // to what the helper sent.
                string body = new StreamReader(call.Request.InputStream, Encoding.UTF8).ReadToEnd();
                received.Add(call.Request.HttpMethod + " " + call.Request.Url.AbsolutePath + " | " + call.Request.Headers["Authorization"] + " | " + body);
                // Echoing the path lets a test tell from the reply alone whether the project was
                // appended, for example /api/P1 versus /api.
                byte[] reply = Encoding.UTF8.GetBytes("{\"Ret\":\"0\",\"Path\":\"" + call.Request.Url.AbsolutePath + "\"}");
                call.Response.StatusCode = status;
                call.Response.OutputStream.Write(reply, 0, reply.Length);
                call.Response.Close();
            }
        }

        /// <summary>
        /// The key joins project and type with a slash, so P1 with F looks up P1/F. An unknown pair
        /// gets an empty dictionary, which the no-settings test relies on.
        /// </summary>
        private class LinkSettings
        {
            public Dictionary<string, Dictionary<string, string>> ByProject = new Dictionary<string, Dictionary<string, string>>();

            public Dictionary<string, string> GetUserSecertAndUrl(Context ctx, string projectName, string InterfaceType)
            {
                Dictionary<string, string> link;
                return ByProject.TryGetValue(projectName + "/" + InterfaceType, out link) ? link : new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Registers settings for one pair: the secret, this listener's /api URL and the given
        /// CustomerType. When Link is called twice, the next helper call sees the later settings.
        /// </summary>
        private void Link(string projectAndType, string customerType)
        {
            LinkSettings settings = new LinkSettings();
            settings.ByProject[projectAndType] = new Dictionary<string, string> { { "Secert", "secret-1" }, { "Url", baseUrl + "api" }, { "CustomerType", customerType } };
            StandInServer.Register(typeof(IDICommonService), c => settings);
        }

        private class Equipment
        {
            public string GetEqumStatus(Context ctx, long equmId)
            {
                return "running " + equmId;
            }
        }

        [Fact]
        public void EquipmentStatusComesFromTheEquipmentService()
        {
            StandInServer.Register(typeof(IDIEquipmentService), c => new Equipment());

            Assert.Equal("running 12", DIEquipmentServiceHelper.GetEqumStatus(ctx, 12));
            Assert.Equal(new[] { "open IDIEquipmentService", "IDIEquipmentService.GetEqumStatus", "close IDIEquipmentService" }, StandInServer.Journal);
        }

        [Fact]
        public void GatherAndReportPassesTheCallersDatumFlag()
        {
            List<object[]> calls = AnyContract.RecordCalls(typeof(IDIEquipmentService));

            DIEquipmentServiceHelper.DoGatherAndReport(ctx, new List<DynamicObject>(), false, true);

            // Index 3 is the last bool, after the context, the list and false, so this shows the
            // helper forwards the caller's true.
            Assert.Equal(true, calls.Single()[3]);
        }

        [Fact]
        public void InterfaceCallSendsTheSecretMethodAndBodyAndReturnsTheReply()
        {
            Link("P1/F", "A");

            // Type F with CustomerType A makes the helper append /P1 to the api URL, which gives
            // the /api/P1 path echoed in the reply.
            string reply = DICommonServericeHelper.InterfaceCall(ctx, "P1", "F", "POST", "{\"设备\":1}");

            Assert.Equal("{\"Ret\":\"0\",\"Path\":\"/api/P1\"}", reply);
            Assert.Equal("POST /api/P1 | secret-1 | {\"设备\":1}", received.Single());
        }

        [Fact]
        public void InterfaceCallAppendsTheProjectOnlyForTypeFWithCustomerTypeAOrB()
        {
            // Neither C with type F nor B with type E appends the project, and the short overload
            // sends GET with an empty body.
            Link("P1/F", "C");
            DICommonServericeHelper.InterfaceCall(ctx, "P1", "F");
            Link("P1/E", "B");
            DICommonServericeHelper.InterfaceCall(ctx, "P1", "E");

            Assert.Equal(new[] { "GET /api | secret-1 | ", "GET /api | secret-1 | " }, received);
        }

        [Fact]
        public void InterfaceCallWithoutLinkSettingsAnswersAnErrorNamingTheProject()
        {
            Link("P1/F", "A");

            // P2/F has no settings, so the helper answers with a JSON error whose Result.Ret is 1,
            // and it sends no request.
            string reply = DICommonServericeHelper.InterfaceCall(ctx, "P2", "F");

            JsonElement result = JsonDocument.Parse(reply).RootElement.GetProperty("Result");
            Assert.Equal("1", result.GetProperty("Ret").GetString());
            Assert.Contains("P2", result.GetProperty("Message").GetString());
            Assert.Empty(received);
        }

        [Fact]
        public void InterfaceCallThatFailsAnswersAnErrorNamingTheUrlAndLogsTheCause()
        {
            Link("P1/F", "B");
            // Console output is captured so the logged cause can be checked, and the writer is
            // restored in finally so later tests still print.
            status = 500;
            StringWriter log = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(log);
            string reply;
            try
            {
                reply = DICommonServericeHelper.InterfaceCall(ctx, "P1", "F");
            }
            finally
            {
                Console.SetOut(console);
            }

            JsonElement result = JsonDocument.Parse(reply).RootElement.GetProperty("Result");
            Assert.Equal("1", result.GetProperty("Ret").GetString());
            // CustomerType B with type F appends the project, so the error names the full URL
            // ending in api/P1.
            Assert.Contains(baseUrl + "api/P1", result.GetProperty("Message").GetString());
            Assert.Contains("500", log.ToString());
        }

        [Fact]
        public void Read2BufferReadsPastItsFirstBufferAndStopsAtTheEnd()
        {
            // The 3000 bytes run past the 2048-byte starting buffer, while 2048 bytes fill it
            // exactly and must come back with no extra length.
            byte[] longer = Enumerable.Range(0, 3000).Select(i => (byte)i).ToArray();
            byte[] exact = Enumerable.Range(0, 2048).Select(i => (byte)(i * 7)).ToArray();

            Assert.Equal(longer, DICommonServericeHelper.Read2Buffer(new MemoryStream(longer), 2048));
            Assert.Equal(exact, DICommonServericeHelper.Read2Buffer(new MemoryStream(exact), 2048));
        }
    }
}
