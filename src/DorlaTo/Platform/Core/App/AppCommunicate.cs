/*
 * Wraps two ThreadMessaging.ProcessMailBox objects so the app can exchange strings with another
 * process, one mailbox for each direction. Send and Receive both pass the text through the
 * _message field and clear it afterwards. The WM_* constants are the message strings callers can
 * send. Dispose releases both mailboxes once.
 */
using System;
using DorlaTo.Common;
namespace DorlaTo.Platform.Core.App
{
    /// <summary>
    /// Talks to the splash screen through two named mailboxes of 1024 each: it writes to
    /// "Teacher.DorlaToSplash" and reads from "Teacher.DorlaTo".
    /// </summary>
    public class AppCommunicate : IDisposable
    {
        /// <summary>
        /// Name of the receiving mailbox. The sending mailbox uses this name with SPLASHMEMORY
        /// appended, so the two directions get distinct names.
        /// </summary>
        public const string APPMEMORY = "Teacher.DorlaTo";
        public const string SPLASHMEMORY = "Splash";
        public const string WM_SHOWSPLASH = "WM_SHOWSPLASH";
        public const string WM_SHOWSNEWPLASH = "WM_SHOWSNEWPLASH";
        public const string WM_HIDESPLASH = "WM_HIDESPLASH";
        public const string WM_CLOSESPLASH = "WM_CLOSESPLASH";
        public const string WM_BEGINSPLASH = "WM_BEGINSPLASH";
        public const string WM_ENDSPLASH = "WM_ENDSPLASH";


        static object _objLocked = new object();
        ThreadMessaging.ProcessMailBox _sendmail;
        ThreadMessaging.ProcessMailBox _receivemail;
        /// <summary>
        /// Holds the text between the public call and the writer or reader step. Send and Receive
        /// set it back to null so a message is not kept past one call.
        /// </summary>
        string _message;
        public AppCommunicate()
        {
            // Both mailboxes are created with a size of 1024 when this object is constructed, so
            // the object can send and receive as soon as it exists.
            _sendmail = new ThreadMessaging.ProcessMailBox(APPMEMORY + SPLASHMEMORY, 1024);//开始写入信箱
            _receivemail = new ThreadMessaging.ProcessMailBox(APPMEMORY, 1024);//开始读取信箱
        }

        void RunWriter()
        {
            _sendmail.Content = _message;
        }

        void RunReader()
        {

            // Content is cast to string, so a payload of any other type throws
            // InvalidCastException here.
            _message =(string) _receivemail.Content;
        }


        public void Send(string message)
        {
                _message = message;
                RunWriter();
                _message = null;
        }
        public void Receive(Action<string> act)
        {

            RunReader();
            // The callback gets whatever was read, which may be null. _message is cleared only
            // after act returns, so if act throws, the text stays set.
            act(_message);
            _message = null;
        }

        protected bool IsDisposed
        {
            get; set;
        }
        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        /// <summary>
        /// isDisposing is true only on the path from Dispose(), and only that path releases the
        /// mailboxes. IsDisposed is set in finally, so it is set even when a mailbox's Dispose
        /// throws, and a second call does nothing.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            try
            {
                if (!IsDisposed)
                {
                    if (isDisposing)
                    {
                        if (_sendmail != null)
                            _sendmail.Dispose();
                        if(_receivemail!=null)
                        _receivemail.Dispose();
                        _sendmail = null;
                        _receivemail = null;
                        _message = null;
                    }
                }
            }
            finally
            {
                IsDisposed = true;
            }
        }

    }
}
