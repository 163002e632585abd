namespace DorlaTo.Platform.Core.App
{
    /// <summary>
    /// The state of the connection to the platform server (AppNetwork.CurrentNetworkState):
    /// Online/Offline follow the answers of the server, Close/Open the adapter events.
    /// The modules name the connected state under many names; they all stand for Online.
    /// </summary>
    public enum NetworkStatFlag
    {
        Offline = 0,
        Online = 1,
        Close = 2,
        Open = 3,

        NotNetwork = Offline,

        Connected = Online,
        connected = Online,
        ONLINE = Online,
        On = Online,
        Public = Online,
        InternetAndRemoteServer = Online,
        Beijing = Online,
        GeneralConnect = Online,
        NetworkConnected = Online,
        NetworkAvailable = Online,
        CanInternet = Online,
        HasNet = Online,
        AuthAcceptable = Online,
        NormalAndAuth = Online,
    }
}
