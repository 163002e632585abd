/*
 * Pairs a resource record with a new ID string; holds no behavior.
 */
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;

namespace DorlaTo.BookPack.Service.CustmRead
{
    class ResourceTransf 
    {
        public string newID;
        public resource res;

    }
}
