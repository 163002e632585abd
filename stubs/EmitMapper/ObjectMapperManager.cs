// Stand-in: a small working replacement of EmitMapper's ObjectMapperManager (reflection instead of emitted code).
using System;
using System.Collections.Generic;
using EmitMapper.MappingConfiguration;

namespace EmitMapper
{
    /// <summary>
    /// Hands out mappers that copy the members of one object onto another by name.
    /// Mappers made without a configuration are cached per type pair.
    /// </summary>
    public class ObjectMapperManager
    {
        private static readonly ObjectMapperManager _defaultInstance = new ObjectMapperManager();
        private readonly Dictionary<Tuple<Type, Type>, object> _cache = new Dictionary<Tuple<Type, Type>, object>();

        public static ObjectMapperManager DefaultInstance
        {
            get { return _defaultInstance; }
        }

        public ObjectsMapper<TFrom, TTo> GetMapper<TFrom, TTo>()
        {
            var key = Tuple.Create(typeof(TFrom), typeof(TTo));
            lock (_cache)
            {
                object mapper;
                if (!_cache.TryGetValue(key, out mapper))
                {
                    mapper = new ObjectsMapper<TFrom, TTo>(new DefaultMapConfig());
                    _cache[key] = mapper;
                }
                return (ObjectsMapper<TFrom, TTo>)mapper;
            }
        }

        public ObjectsMapper<TFrom, TTo> GetMapper<TFrom, TTo>(IMappingConfigurator mappingConfigurator)
        {
            if (mappingConfigurator == null)
                return GetMapper<TFrom, TTo>();
            return new ObjectsMapper<TFrom, TTo>(mappingConfigurator);
        }
    }
}
