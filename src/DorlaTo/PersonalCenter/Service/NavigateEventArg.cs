/*
 * Event data that carries one URL, given to the constructor.
 */
using System;


namespace DorlaTo.PersonalCenter.Service
{
    public class NavigateEventArg : EventArgs
    {
        public string url = "";
        public NavigateEventArg(string url)
        {
            this.url = url;
        }
    }

}
