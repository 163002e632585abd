/*
 * Holds one chapter or bookmark entry, with page, range, ordering, parent, media and book fields,
 * and lets lists of such entries be copied. NodeId and NodeName are views onto name and label, so
 * code using IChapterNode and code using the raw properties see the same values.
 */
using DorlaTo.Model.Catelog;
using System;
using System.Collections.Generic;

namespace DorlaTo.Common.Catelog
{
    public static class ListExtension
    {
        public static List<T> Clone<T>(this List<T> originalList) where T : ICloneable
        {
            // ConvertAll builds a new list the same length, calling each element's own Clone, so
            // the copy's entries are separate objects; a null element throws
            // NullReferenceException.
            return originalList.ConvertAll(x => (T)x.Clone());
        }
    }
    public class Charpter : IChapterNode, ICloneable
    {
        /// <summary>
        /// Reads and writes name, so setting NodeId also changes name.
        /// </summary>
        public String NodeId
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public String NodeName
        {
            get { return this.label; }
            set { this.label = value; }
        }
        public String label { get; set; }
        public int pageindex { get; set; }
        //要求书签的name和cpLink的name一致
        public String name { get; set; }
    

        public int level { get; set; }
        public int pageNumber { get; set; }
        public int startIndex { get; set; }
        public int endIndex { get; set; }
        public String pid { get; set; }
        public int ordernum { get; set; }
        public String parentid { get; set; }
        public String thumb { get; set; }

        public int time { get; set; }

        public String UID { get; set; }
        public String CID { get; set; }
        public String BookId { get; set; }
        public String BookUrl { get; set; }

        public String Video { get; set; }
        public String VideoType { get; set; }
        public object Clone()
        {
            // MemberwiseClone copies each property value; all are strings or ints, so the copy
            // shares nothing that can be changed in place.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// 为了序列化
        /// </summary>
        public Charpter()
        {
        }
    }
}
