/*
 * Turns a toolbar button-style name into an EnumButton value, ignoring case. Names it does not
 * know, including an empty string, give EnumButton.Default.
 */
using System;

namespace DorlaTo.Read.ToolBar.AppCode
{
    /// <summary>
    /// 按钮风格类型转枚举
    /// </summary>
    public static class ButtonStyleStrToEnum
    {
        /// <summary>
        /// 取枚举值
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static EnumButton ToEnum(string str)
        {
            // Default is the result for every name not listed below, because the default branch
            // leaves this value unchanged.
            EnumButton buttonType = EnumButton.Default;
            // str must not be null, since ToLower is called on it. Lowercasing first means "Back",
            // "BACK" and "back" all give Back.
            switch (str.ToLower())
            {
                case "archives":
                    buttonType = EnumButton.Archives;
                    break;
                case "back":
                    buttonType = EnumButton.Back;
                    break;
                case "bookmarks":
                    buttonType = EnumButton.BookMarks;
                    break;
                case "catalog":
                    buttonType = EnumButton.Catalog;
                    break;
                case "netresource":
                    buttonType = EnumButton.NetResource;
                    break;
                case "note":
                    buttonType = EnumButton.Note;
                    break;
                // The plural "questions" maps to the singular member Question.
                case "questions":
                    buttonType = EnumButton.Question;
                    break;
                case "resource":
                    buttonType = EnumButton.Resource;
                    break;
                case "shows":
                    buttonType = EnumButton.Shows;
                    break;
                default:
                    break;
            }
            return buttonType;
        }
    }
}
