using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE
{
    /// <summary>
    /// A mapper set up by the maps its configuration creates. An object is mapped by the map of its
    /// nearest source type whose destination fits the asked type, so a base map gives way to the
    /// derived map that includes it. Each writable destination member takes the value of its rule
    /// (in the map or the maps it includes), else of the source member of the same name; a value of
    /// another type is mapped on (by a map, else member by member), a list item by item, and any
    /// value to text by ToString.
    /// </summary>
    public class Mapper : IMapper, IMapperConfigurationExpression
    {
        private readonly List<TypeMap> maps = new List<TypeMap>();

        public Mapper(Action<IMapperConfigurationExpression> configure)
        {
            configure(this);
        }

        public ITypeMapExpression<TSource, TDestination> CreateMap<TSource, TDestination>(AutoMapper.MemberList memberList)
        {
            var map = new TypeMap<TSource, TDestination>(this);
            maps.Add(map);
            return map;
        }

        public TDestination Map<TDestination>(object source)
        {
            return (TDestination)Map(source, typeof(TDestination));
        }

        private object Map(object source, Type destinationType)
        {
            if (source == null)
            {
                return null;
            }
            TypeMap map = maps.Where(m => m.SourceType.IsInstanceOfType(source) && destinationType.IsAssignableFrom(m.DestinationType))
                .OrderBy(m => Depth(m.SourceType)).LastOrDefault();
            object destination = Activator.CreateInstance(map?.DestinationType ?? destinationType);
            foreach (PropertyInfo property in destination.GetType().GetProperties().Where(p => p.CanWrite))
            {
                Func<object, object> rule = map?.Rule(property.Name);
                object value = rule != null ? rule(source) : source.GetType().GetProperty(property.Name)?.GetValue(source);
                property.SetValue(destination, Convert(value, property.PropertyType));
            }
            return destination;
        }

        private object Convert(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }
            if (type == typeof(string))
            {
                return value.ToString();
            }
            Type itemType = type.IsGenericType ? type.GetGenericArguments()[0] : null;
            if (value is IEnumerable items && itemType != null)
            {
                IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
                foreach (object item in items)
                {
                    list.Add(Convert(item, itemType));
                }
                return list;
            }
            return Map(value, type);
        }

        private static int Depth(Type type)
        {
            return type.BaseType == null ? 0 : 1 + Depth(type.BaseType);
        }

        private abstract class TypeMap
        {
            protected readonly Dictionary<string, Func<object, object>> Rules = new Dictionary<string, Func<object, object>>();

            protected TypeMap BaseMap;

            public abstract Type SourceType { get; }

            public abstract Type DestinationType { get; }

            public Func<object, object> Rule(string member)
            {
                return Rules.TryGetValue(member, out Func<object, object> rule) ? rule : BaseMap?.Rule(member);
            }
        }

        private sealed class TypeMap<TSource, TDestination> : TypeMap, ITypeMapExpression<TSource, TDestination>
        {
            private readonly Mapper mapper;

            public TypeMap(Mapper mapper)
            {
                this.mapper = mapper;
            }

            public override Type SourceType => typeof(TSource);

            public override Type DestinationType => typeof(TDestination);

            public ITypeMapExpression<TSource, TDestination> ForMember<TMember>(Expression<Func<TDestination, TMember>> destinationMember, Action<IMemberConfigurationExpression<TSource, TDestination, TMember>> memberOptions)
            {
                var options = new MemberOptions<TMember>();
                memberOptions(options);
                Rules[((MemberExpression)destinationMember.Body).Member.Name] = options.Rule;
                return this;
            }

            public ITypeMapExpression<TSource, TDestination> IncludeBase<TSourceBase, TDestinationBase>()
            {
                BaseMap = mapper.maps.Single(m => m.SourceType == typeof(TSourceBase) && m.DestinationType == typeof(TDestinationBase));
                return this;
            }

            private sealed class MemberOptions<TMember> : IMemberConfigurationExpression<TSource, TDestination, TMember>
            {
                public Func<object, object> Rule;

                public void MapFrom<TSourceMember>(Expression<Func<TSource, TSourceMember>> sourceMember)
                {
                    Func<TSource, TSourceMember> read = sourceMember.Compile();
                    Rule = source => read((TSource)source);
                }
            }
        }
    }
}
