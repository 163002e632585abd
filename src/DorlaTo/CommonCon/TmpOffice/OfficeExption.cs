using System;

namespace DorlaTo.CommonCon.TmpOffice
{
    /// <summary>
    /// Error of the office viewer, with its error code.
    /// </summary>
    public class OfficeExption : Exception
    {
        public OfficeExption(string code, string msg)
            : base(msg)
        {
            Code = code;
        }

        public string Code { get; private set; }
    }
}
