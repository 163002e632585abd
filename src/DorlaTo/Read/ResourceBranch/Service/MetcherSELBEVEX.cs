using System;
using System.IO;
using System.Linq;
using DorlaTo.ModelService.Service;

namespace DorlaTo.Read.ResourceBranch.Service
{
    /// <summary>
    /// The SELBEVEX branch's match of a book to its catalogue code: config\selbevex.ini holds one
    /// "publisher,phase,subject,grade level,fascicule,title=code" a line. No match: null.
    /// </summary>
    public static class MetcherSELBEVEX
    {
        public static string GetMatcherValue(string bookKey)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "selbevex.ini");
            if (!File.Exists(file)) return null;
            return File.ReadAllLines(file).Select(l => l.Split('=')).Where(p => p.Length == 2 && p[0].Trim() == bookKey)
                .Select(p => p[1].Trim()).FirstOrDefault();
        }

        /// <summary>
        /// The resource type of a file type (doc, pic, audio, video, ...).
        /// </summary>
        public static string GetResourceType(string resType)
        {
            return new TeachMapService().GetType(resType ?? string.Empty);
        }
    }
}
