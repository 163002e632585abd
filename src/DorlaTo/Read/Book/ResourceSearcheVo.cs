/*
 * Declares an internal class whose only member is an empty constructor, so it carries no state.
 */
using System.Windows.Forms;

namespace DorlaTo.Read.Book
{
    class ResourceSearcheVo
    {
        public ResourceSearcheVo()
        {
            
        }
    }
}
