/*
 * Decides whether a book may be deleted: a book whose platform user id is "0" may not be deleted.
 */
using DorlaTo.Model.CommidityModel;

namespace DorlaTo.Bookshelf.Service
{
    public class CheckGuid
    {

        public bool CanDelete(BookModel b)
        {
            if (b.commidity.user_platform_id == "0")
            {
                return false;
            }
            return true;
        }
    }
}
