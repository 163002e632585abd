using System;

namespace DorlaTo.PersonalCenter
{
    /// <summary>
    /// A class picked in the class list or created/joined in a dialog: its name, number and the
    /// control the choice came from.
    /// </summary>
    public class ClassComboBoxItemEventArg : EventArgs
    {
        public ClassComboBoxItemEventArg(string classname, string classnum, object sender)
        {
            Classname = classname;
            Classnum = classnum;
            Sender = sender;
        }

        public string Classname { get; private set; }

        public string Classnum { get; private set; }

        public object Sender { get; private set; }
    }
}
