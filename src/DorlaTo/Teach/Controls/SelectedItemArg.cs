/*
 * Carries the chapter picked in the chapter tree together with the book it was added under; both
 * are set once in the constructor and cannot change afterwards.
 */
using System;
using DorlaTo.Common.Catelog;
using DorlaTo.Model.Database;

namespace DorlaTo.Teach.Controls
{
    /// <summary>
    /// 章节树选中项参数：所选章节及其所属的书
    /// </summary>
    public class SelectedItemArg : EventArgs
    {
        public SelectedItemArg(commidity book, Charpter data)
        {
            Book = book;
            Data = data;
        }

        /// <summary>
        /// 章节所属的书
        /// </summary>
        public commidity Book { get; private set; }

        /// <summary>
        /// 选中的章节
        /// </summary>
        public Charpter Data { get; private set; }
    }
}
