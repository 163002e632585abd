namespace DorlaTo.Platform.Core.App
{
    /// <summary>
    /// The state of the connection to the platform server (AppNetwork.CurrentNetworkState):
    /// Online/Offline follow the answers of the server, Close/Open the adapter events.
    /// </summary>
    public enum NetworkStatFlag
    {
        Offline = 0,
        Online = 1,
        Close = 2,
        Open = 3,
    }
}
