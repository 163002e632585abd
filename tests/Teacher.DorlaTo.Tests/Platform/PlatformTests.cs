/*
 * Tests platform parts: the Unity-backed object builder locator, the fixed order of the
 * application's start-up steps, the style-string setter on a WinForms grid, WebClient requests
 * against a local HttpListener, and the chain printed by AppRuntimeException. The classes that
 * touch MyApp's static state share the "Platform" collection, which has parallelization disabled.
 * WebClientTests runs its own loopback server on a background thread for each test. The server
 * records each request's path, decoded body and cookies, and answers with a protocol envelope that
 * echoes the service id and sets a session cookie.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CommonServiceLocator;
using DorlaTo.Common.ICore;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Extensions;
using Unity;
using Xunit;
using WebClient = DorlaTo.Platform.Core.App.WebClient;
using WebRequest = DorlaTo.Platform.Core.App.WebRequest;

namespace DorlaTo.Tests.Platform
{
    /// <summary>
    /// MyApp is static: these tests share one collection so they never run side by side.
    /// </summary>
    [CollectionDefinition("Platform", DisableParallelization = true)]
    public class PlatformCollection
    {
    }

    /// <summary>
    /// An empty type used only as a target for registrations.
    /// </summary>
    public class Widget
    {
    }

    [Collection("Platform")]
    public class ServiceLocatorTests
    {
        [Fact]
        public void BuildersAreFoundByTypeAndNameAndCallEachTime()
        {
            var locator = new ObjectBuilderFactory();
            IObjectBuilder builder = locator.GetInstance<IObjectBuilder>();
            var kept = new Widget();
            // "kept" returns the same object every time. "fresh" builds a new one, which shows the
            // delegate runs on every resolve rather than once.
            builder.AddBuilder<Widget>(() => kept, "kept");
            builder.AddBuilder<Widget>(() => new Widget(), "fresh");

            Assert.Same(kept, locator.GetInstance<Widget>("kept"));
            // Resolving through the IUnityContainer from the locator gives the same object, so
            // builders are registered in that container.
            Assert.Same(kept, locator.GetInstance<IUnityContainer>().Resolve<Widget>("kept"));
            Assert.NotSame(locator.GetInstance<Widget>("fresh"), locator.GetInstance<Widget>("fresh"));
            // Both named builders count, so two instances come back.
            Assert.Equal(2, locator.GetAllInstances<Widget>().Count());
        }

        [Fact]
        public void RemovedOrMissingBuilderNamesTheType()
        {
            var locator = new ObjectBuilderFactory();
            locator.AddBuilder<IObjectFactory>(() => null, "gone");
            // Removal by name (the method name is spelled as shown) makes the named resolve fail,
            // just like a type that was never registered.
            locator.RemoveBuidler<IObjectFactory>("gone");

            var removed = Assert.Throws<ActivationException>(() => locator.GetInstance<IObjectFactory>("gone"));
            // The ActivationException message should carry the type name in both cases.
            Assert.Contains("IObjectFactory", removed.Message);
            var missing = Assert.Throws<ActivationException>(() => locator.GetInstance<DorlaTo.Platform.ICore.IApp>());
            Assert.StartsWith("No IApp is registered", missing.Message);
        }
    }

    [Collection("Platform")]
    public class AppStepManagerTests
    {
        [Fact]
        public void StepsFireInFixedOrderAndACancelStopsTheRest()
        {
            // The manager is built with null and no app.
            var steps = new AppStepManager(null);
            var fired = new List<string>();
            // Handlers are subscribed in the reverse of the order in which they fire.
            steps.ThemeHandler += (s, e) => fired.Add("theme");
            steps.AuthorizedHander += (s, e) => fired.Add("authorized");
            steps.AuthenticationiHander += (s, e) => fired.Add("authentication");
            steps.NetworkHander += (s, e) => fired.Add("network");
            steps.ExceptionHander += (s, e) => fired.Add("exception");

            Assert.True(steps.ResumeSetups());
            // The firing order is set by the manager, not by subscription: exception, network,
            // authentication, authorized, theme. With no cancel, ResumeSetups returns true.
            Assert.Equal(new[] { "exception", "network", "authentication", "authorized", "theme" }, fired);

            fired.Clear();
            // A second authentication handler sets Cancel. Both authentication handlers run, then
            // the later steps are skipped and the result is false.
            steps.AuthenticationiHander += (s, e) => e.Cancel = true;
            Assert.False(steps.ResumeSetups());
            Assert.Equal(new[] { "exception", "network", "authentication" }, fired);
        }
    }

    public class CssSetExtensionTests
    {
        [Fact]
        public void ACellStyleStringSetsTheGridsCellStyle()
        {
            using (var grid = new System.Windows.Forms.DataGridView())
            {
                // Each property value sits in square brackets and the pairs are separated by
                // semicolons.
                CssSetExtension.SetPropertyValue(grid, "DefaultCellStyle", "DataGridViewCellStyle { Format=[N2]; Alignment=[MiddleRight] }");

                Assert.Equal("N2", grid.DefaultCellStyle.Format);
                Assert.Equal(System.Windows.Forms.DataGridViewContentAlignment.MiddleRight, grid.DefaultCellStyle.Alignment);
            }
        }
    }

    [Collection("Platform")]
    public class WebClientTests : IDisposable
    {
        /// <summary>
        /// The smallest AppBase subclass. It is created in the constructor and disposed in Dispose.
        /// </summary>
        private class TestApp : AppBase
        {
        }

        private readonly HttpListener _listener = new HttpListener();
        private readonly Uri _base;
        private readonly List<string> _cookies = new List<string>();
        private readonly List<string> _bodies = new List<string>();
        private readonly List<string> _paths = new List<string>();
        private readonly Thread _server;
        private readonly TestApp _app;

        /// <summary>
        /// The Platform loader runs before the app is built. The listener is started before the
        /// server thread, so requests never meet a closed port.
        /// </summary>
        public WebClientTests()
        {
            new DorlaTo.Platform.LibLoader();
            _app = new TestApp();
            int port = FreePort();
            // The trailing slash is required, because HttpListener rejects prefixes that do not
            // end in '/'.
            _base = new Uri(string.Format("http://127.0.0.1:{0}/", port));
            _listener.Prefixes.Add(_base.ToString());
            _listener.Start();
            // A background thread does not keep the test process alive if the listener is left
            // waiting.
            _server = new Thread(Serve) { IsBackground = true };
            _server.Start();
        }

        /// <summary>
        /// Binding to port 0 lets the OS choose a free loopback port, which is read back and
        /// released for the HttpListener.
        /// </summary>
        private static int FreePort()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        /// <summary>
        /// Answers each request with the envelope of the protocol, echoing the service id, and sets a
        /// session cookie.
        /// </summary>
        private void Serve()
        {
            try
            {
                // GetContext blocks. Stop or Close in a test ends the loop by throwing one of the
                // two exceptions caught below, which ends the thread quietly.
                while (_listener.IsListening)
                {
                    var context = _listener.GetContext();
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    // One lock on _bodies guards all three lists, so each request adds its path,
                    // body and cookie header together at the same index.
                    lock (_bodies)
                    {
                        _bodies.Add(WebUtility.UrlDecode(body));
                        _paths.Add(context.Request.Url.AbsolutePath);
                        _cookies.Add(context.Request.Headers["Cookie"] ?? "");
                    }
                    // The serviceId is taken from the raw form body. If it is missing, service is
                    // null and the envelope's content is empty.
                    string service = body.Split('&').Select(p => p.Split('=')).Where(p => p[0] == "serviceId").Select(p => p[1]).FirstOrDefault();
                    context.Response.AppendHeader("Set-Cookie", "JSESSIONID=s1; Path=/");
                    // Status 1 with a string body whose content is the service id.
                    byte[] answer = Encoding.UTF8.GetBytes("{\"headers\":{\"status\":1,\"bodyType\":\"string\"},\"body\":{\"content\":\"" + service + "\"}}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                }
            }
            catch (HttpListenerException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        [Fact]
        public void RequestCarriesServiceAndProtocolAndKeepsTheSessionCookie()
        {
            // SetCookie and Cookies are static, so this cookie goes into the jar every WebClient
            // uses.
            WebClient.SetCookie(_base, "userType", "teacher");
            var client = new WebClient(_base.ToString());
            var request = WebRequest.Create("cl_getClassList", "appRequest");
            request.AddWebParam("userId", "u1");

            // The first request carries userType but no session yet. Its response sets
            // JSESSIONID=s1, which the second request sends back.
            WebResponse<string> first = client.Execute<string>(request);
            Assert.Equal(System.Net.HttpStatusCode.OK, first.StatusCode);
            var second = client.Execute<string>(WebRequest.Create("cl_other", "appRequest"));

            Assert.Equal("/appRequest", _paths[0]);
            Assert.Contains("serviceId=cl_getClassList", _bodies[0]);
            // The parameters go as a JSON object under the key "paramters", spelled as the
            // protocol has it.
            Assert.Contains("\"paramters\":{\"userId\":\"u1\"}", _bodies[0]);
            Assert.Contains("userType=teacher", _cookies[0]);
            Assert.DoesNotContain("JSESSIONID", _cookies[0]);
            Assert.Contains("JSESSIONID=s1", _cookies[1]);
            Assert.Equal("s1", WebClient.Cookies.GetCookies(_base)["JSESSIONID"].Value);
            // A request that was answered leaves the network state Online.
            Assert.Equal(NetworkStatFlag.Online, MyApp.NetworkContext.CurrentNetworkState);
        }

        [Fact]
        public void SetCookieReplacesTheValueOfAnExistingCookie()
        {
            WebClient.SetCookie(_base, "viewSize", "big");
            WebClient.SetCookie(_base, "viewSize", "small");

            // Setting the same name twice should leave exactly one cookie, holding the later
            // value.
            var cookies = WebClient.Cookies.GetCookies(_base).Cast<Cookie>().Where(c => c.Name == "viewSize").ToList();
            Assert.Single(cookies);
            Assert.Equal("small", cookies[0].Value);
        }

        [Fact]
        public void NoAnswerMeansOfflineAndAnAnswerOnline()
        {
            var network = MyApp.NetworkContext;
            // With the listener stopped the request gets no answer. Its result is ignored, and
            // only the network state it leaves is checked.
            _listener.Stop();
            new WebClient(_base.ToString()).Execute(WebRequest.Create("x", "appRequest"));
            Assert.Equal(NetworkStatFlag.Offline, network.CurrentNetworkState);

            // Per these asserts, state 1 maps to Online and 2 to Offline.
            network.SetNetworkState(1);
            Assert.Equal(NetworkStatFlag.Online, network.CurrentNetworkState);
            network.SetNetworkState(2);
            Assert.Equal(NetworkStatFlag.Offline, network.CurrentNetworkState);
        }

        public void Dispose()
        {
            // Stop runs only if the listener is still listening, since the offline test has
            // already stopped it.
            if (_listener.IsListening) _listener.Stop();
            _listener.Close();
            _app.Dispose();
        }
    }

    public class AppRuntimeExceptionTests
    {
        [Fact]
        public void ToStringWritesTheChainFromTheRootCauseOut()
        {
            var root = new InvalidOperationException("root cause");
            // A three-level chain: outer wraps middle, which wraps root.
            var error = new DorlaTo.Platform.Error.AppRuntimeException("outer", new Exception("middle", root));

            string text = error.ToString();

            Assert.Contains("---------root cause:", text);
            // "root cause" also appears in the marker, and the first match of either comes before
            // "middle", so the text runs from the root cause out to "outer".
            Assert.True(text.IndexOf("root cause") < text.IndexOf("middle") && text.IndexOf("middle") < text.IndexOf("outer"));
        }
    }
}
