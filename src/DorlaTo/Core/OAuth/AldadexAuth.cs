/*
 * Holds an empty AldadexAuth class and nested classes that Newtonsoft.Json can fill from a reply.
 * PlatformError_aldadex wraps a body, and the body's content list carries platform address, name,
 * remark and error code strings.
 */
using System.Collections.Generic;
using DorlaTo.Common;
using Newtonsoft.Json;

namespace DorlaTo.Core.OAuth
{
    public class AldadexAuth
    {
        public AldadexAuth() 
        { 
        }

        public class PlatformError_aldadex
        {
            public AldadexAuth.body body;
        }
        public class body
        {
            public List<AldadexAuth.content> content;
        }
        public class content
        {
            public string platformAddress;
            public string platformName;
            public string remark;
            public string errcode;
        }
    }
}
