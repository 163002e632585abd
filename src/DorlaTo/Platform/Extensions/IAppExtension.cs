/*
 * Builds file paths under the application's base directory and URLs from WebClient.ValtetroUri;
 * the IApp receiver serves as the extension target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;

namespace DorlaTo.Platform.Extensions
{
    public static class IAppExtension
    {
        /// <summary>
        /// Path.Combine discards earlier segments when a later one is rooted, so an absolute entry
        /// replaces the base directory, e.g. ("a", "b.txt") gives &lt;base&gt;\a\b.txt.
        /// </summary>
        public static string MapFilePath(this IApp app,params string[] paths)
        {
            var allPaths = new List<string>();
            allPaths.Add(AppDomain.CurrentDomain.BaseDirectory);
            allPaths.AddRange(paths);
            return System.IO.Path.Combine(allPaths.ToArray());
        }
        /// <summary>
        /// For example, "app.xml" yields &lt;base&gt;\config\app.xml; the skin and db helpers
        /// follow the same pattern.
        /// </summary>
        public static string MapConfigPath(this IApp app, string configName)
        {
            List<string> paths = new List<string>();
            paths.Add(AppDomain.CurrentDomain.BaseDirectory);
            paths.Add("config");
            paths.Add(configName);
            return System.IO.Path.Combine(paths.ToArray());
        }
        public static string MapSkinPath(this IApp app, string skinName)
        {
            List<string> paths = new List<string>();
            paths.Add(AppDomain.CurrentDomain.BaseDirectory);
            paths.Add("skin");
            paths.Add(skinName);
            return System.IO.Path.Combine(paths.ToArray());
        }
        public static string DataBasePath(this IApp app, string databaseName)
        {
            List<string> paths = new List<string>();
            paths.Add(AppDomain.CurrentDomain.BaseDirectory);
            paths.Add("db");
            paths.Add(databaseName);
            return System.IO.Path.Combine(paths.ToArray());
        }
        public static string GetAbsoluteUrl(this IApp app, string url)
        {
           // Concatenates without adding a separator, so any slash between the base URI and url
           // must already be in one of them.
           return string.Format("{0}{1}", WebClient.ValtetroUri.ToString(), url);
        }
       
    }
}
