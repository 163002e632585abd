using DorlaTo.Model.TeachModel;
using DorlaTo.ModelService.TeachAction;

namespace DorlaTo.Teach.Model
{
    /// <summary>
    /// Page edits of the designer done through the page's action.
    /// </summary>
    public static class PageModelExtensions
    {
        /// <summary>
        /// Takes the objects off the page and deletes their resources and rows.
        /// </summary>
        public static void RemoveObjectRange(this PageModel page, params TeachObjectBase[] objs)
        {
            new PageAction().RemoveObjectRange(page, objs);
        }
    }
}
