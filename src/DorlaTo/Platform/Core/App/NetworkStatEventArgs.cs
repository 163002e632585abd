/*
 * Event data carrying one NetworkStatFlag, which is set once in the constructor and is read-only
 * to handlers afterwards.
 */
using System;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.Platform.Core.App
{
   public class NetworkStatEventArgs : EventArgs
    {
       public NetworkStatEventArgs(NetworkStatFlag flag)
       {
           NetworkStat = flag;
       }

       public NetworkStatFlag NetworkStat
       {
           get;
           private set;
       }
    }
}
