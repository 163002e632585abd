/*
 * Supplies CacheBase with property descriptors of one component type, looked up by property name.
 */
using System.ComponentModel;

namespace DorlaTo.Platform.Util.Cache
{
    public class PropertyDescriptorCache : CacheBase<string, PropertyDescriptor>
    {
        private System.Type _componentType;
        public PropertyDescriptorCache(System.Type componentType)
        {
            this._componentType = componentType;
        }
        /// <summary>
        /// Returns null when the type has no property with that name.
        /// </summary>
        protected override PropertyDescriptor Create(string key)
        {
            return TypeDescriptor.GetProperties(this._componentType)[key];
        }
    }
}
