// Stand-in: a small working replacement of EmitMapper's DefaultMapConfig (member ignoring and custom converters).
using System;
using System.Collections.Generic;
using EmitMapper.MappingConfiguration.MappingOperations;

namespace EmitMapper.MappingConfiguration
{
    /// <summary>What a mapper asks its configuration while it copies members.</summary>
    public interface IMappingConfigurator
    {
        bool IsIgnored(string memberName);
        Delegate GetConverter(Type from, Type to);
    }

    /// <summary>
    /// Maps members by equal name; IgnoreMembers leaves named members untouched and ConvertUsing
    /// replaces the mapping of one type pair by a function.
    /// </summary>
    public class DefaultMapConfig : IMappingConfigurator
    {
        private readonly List<IMappingOperation> _operations = new List<IMappingOperation>();

        public DefaultMapConfig IgnoreMembers<TFrom, TTo>(string[] ignoreNames)
        {
            foreach (string name in ignoreNames)
                _operations.Add(new IgnoreMemberOperation(name));
            return this;
        }

        public DefaultMapConfig ConvertUsing<TFrom, TTo>(Func<TFrom, TTo> converter)
        {
            _operations.Add(new ConvertOperation(typeof(TFrom), typeof(TTo), converter));
            return this;
        }

        public bool IsIgnored(string memberName)
        {
            foreach (IMappingOperation op in _operations)
            {
                var ignore = op as IgnoreMemberOperation;
                if (ignore != null && ignore.MemberName == memberName)
                    return true;
            }
            return false;
        }

        public Delegate GetConverter(Type from, Type to)
        {
            foreach (IMappingOperation op in _operations)
            {
                var convert = op as ConvertOperation;
                if (convert != null && convert.From == from && convert.To == to)
                    return convert.Converter;
            }
            return null;
        }
    }
}

namespace EmitMapper.MappingConfiguration.MappingOperations
{
    /// <summary>One rule of a mapping configuration.</summary>
    public interface IMappingOperation
    {
    }

    internal class IgnoreMemberOperation : IMappingOperation
    {
        public IgnoreMemberOperation(string memberName) { MemberName = memberName; }
        public string MemberName { get; private set; }
    }

    internal class ConvertOperation : IMappingOperation
    {
        public ConvertOperation(Type from, Type to, Delegate converter) { From = from; To = to; Converter = converter; }
        public Type From { get; private set; }
        public Type To { get; private set; }
        public Delegate Converter { get; private set; }
    }
}
