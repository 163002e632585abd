/*
 * Teacher branch that derives straight from ProductRes rather than ProductRes_t_common. It keeps
 * the base index layout, meaning 80 by 96 buttons, base X values and colour, and the base
 * visibility. It takes only the Teacher executable names and its own class-word replacement.
 */
using System;

namespace DorlaTo.Define
{
    public class ProductRes_t_obbevex : ProductRes
    {
        public override bool isMax_BlackBord { get { return true; } }
        public override string BlackBordEXEName { get { return "Teacher.DorlaTo.BlackBord.exe"; } }
        public override string MainEXEName { get { return "Teacher.DorlaTo.Start"; } }
        public override string appKey { get { return "YOUR_APP_KEY"; } }
        public override string platformKey { get { return "YOUR_PLATFORM_KEY"; } }
        /// <summary>
        /// Returns info with every occurrence of 班级 replaced by 群; a null info throws
        /// NullReferenceException.
        /// </summary>
        public override string ClassDisReplace(string info)
        {
            return info.Replace("班级", "群");
        }
        public override string ProductType { get { return "TEACHER"; } }
        public override string BranchType { get { return "obbevex"; } }
    }
}
