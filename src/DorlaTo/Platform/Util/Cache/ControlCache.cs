/*
 * Keeps one PropertyDescriptorCache per component type, built on the first Get for that type.
 */
using System;

namespace DorlaTo.Platform.Util.Cache
{
    public class ControlCache : CacheBase<Type, PropertyDescriptorCache>
    {
        protected override PropertyDescriptorCache Create(Type componentType)
        {
            return new PropertyDescriptorCache(componentType);
        }
    }
}
