namespace DorlaTo.Platform.Core.App.Handler
{
    /// <summary>
    /// Start-up step of the network: sets up the web client (server address and cookies from the
    /// settings) and the network context that watches the connection to the server.
    /// </summary>
    public class NetworkHandler : AppBaseBootHandler
    {
        protected override void InitialHandler(AppBase app)
        {
            WebClient.Intiailize();
            var network = new AppNetwork();
            MyApp.NetworkContext = network;
            network.Inialize();
        }

        protected override void Dispose(bool isDisposing)
        {
            if (!IsDisposed && isDisposing && MyApp.NetworkContext != null)
                MyApp.NetworkContext.Dispose();
            base.Dispose(isDisposing);
        }
    }
}
