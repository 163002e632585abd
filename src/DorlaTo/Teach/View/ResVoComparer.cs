/*
 * Treats two ResourceVo items as equal when x.id == y.id, and hashes each item by its id, with a
 * null id hashing to 0.
 */
using System.Collections.Generic;
using DorlaTo.Model.ResModel.Vo;

namespace DorlaTo.Teach.View
{
    public class ResVoComparer : IEqualityComparer<ResourceVo>
    {
        public bool Equals(ResourceVo x, ResourceVo y)
        {
            return x.id==y.id;
        }

        public int GetHashCode(ResourceVo obj)
        {
            object id = obj.id;
            return id == null ? 0 : id.GetHashCode();
        }
    }
}
