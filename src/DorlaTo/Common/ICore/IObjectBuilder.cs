using System;

namespace DorlaTo.Common.ICore
{
    /// <summary>
    /// Registers the builders of the objects that the service locator hands out, by type and name.
    /// </summary>
    public interface IObjectBuilder
    {
        void AddBuilder<T>(Func<T> builder, string name = null);

        void RemoveBuidler<T>(string name);

        /// <summary>
        /// The object registered for T (or a new one of a class nobody registered).
        /// </summary>
        T GetInstance<T>();
    }

    /// <summary>
    /// A module's factory, registered with the object builder by its LibLoader.
    /// </summary>
    public interface IObjectFactory
    {
    }
}
