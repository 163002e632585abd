/*
 * Marker attribute with no members, allowed once per field, property or event.
 */
using System;

namespace DorlaTo.Model.Database
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property|AttributeTargets.Event, AllowMultiple = false)]
    public class NotMappedAttribute : Attribute { }
}
