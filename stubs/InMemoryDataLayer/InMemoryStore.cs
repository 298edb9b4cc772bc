// Stands in for the Entity Framework data layer on SQL Server, for the example and tests.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;
using Domain.Seedwork;
using Domain.Seedwork.Specification;

namespace InMemoryDataLayer
{
    /// <summary>
    /// Holds entities in memory and answers specifications over them as Entity Framework on SQL Server
    /// would: navigations are fixed up from the foreign keys, and each criterion is rewritten by
    /// SqlServerExpressionRewriter before it runs.
    /// </summary>
    public class InMemoryStore
    {
        private static readonly ConcurrentDictionary<Type, Reference[]> ReferencesByType = new ConcurrentDictionary<Type, Reference[]>();

        private static readonly ConcurrentDictionary<Type, Collection[]> CollectionsByType = new ConcurrentDictionary<Type, Collection[]>();

        private readonly List<Entity> records = new List<Entity>();

        /// <summary>
        /// Holds the given records, in the order given.
        /// </summary>
        public void Add(params Entity[] records)
        {
            if (records == null || records.Any(record => record == null))
            {
                throw new ArgumentNullException(nameof(records));
            }

            this.records.AddRange(records);
        }

        /// <summary>
        /// The held records of type T (or a type deriving from it) that satisfy the specification,
        /// in the order they were added, after their navigations are fixed up.
        /// </summary>
        public IEnumerable<T> Query<T>(ISpecification<T> specification) where T : class
        {
            if (specification == null)
            {
                throw new ArgumentNullException(nameof(specification));
            }

            FixUpRelationships();
            var criterion = SqlServerExpressionRewriter.Rewrite(specification.SatisfiedBy()).Compile();
            return records.OfType<T>().Where(criterion).ToList();
        }

        /// <summary>
        /// Points every reference navigation at the held record its key names (or at null), and adds to
        /// every collection navigation the held records whose key points back at its owner.
        /// </summary>
        private void FixUpRelationships()
        {
            var byId = new Dictionary<Guid, Entity>();
            foreach (var record in records)
            {
                byId.TryAdd(record.Id, record);
            }

            foreach (var record in records)
            {
                foreach (var reference in References(record.GetType()))
                {
                    var key = (Guid?)reference.Key.GetValue(record);
                    Entity target = null;
                    if (key.HasValue && byId.TryGetValue(key.Value, out target) && !reference.Navigation.PropertyType.IsInstanceOfType(target))
                    {
                        target = null;
                    }

                    reference.Navigation.SetValue(record, target);
                }
            }

            foreach (var record in records)
            {
                foreach (var collection in Collections(record.GetType()))
                {
                    var items = collection.Navigation.GetValue(record);
                    if (items == null)
                    {
                        continue;
                    }

                    foreach (var item in records.Where(collection.ElementType.IsInstanceOfType))
                    {
                        if ((Guid?)collection.BackKey.GetValue(item) == record.Id && !(bool)collection.ContainsMethod.Invoke(items, new object[] { item }))
                        {
                            collection.AddMethod.Invoke(items, new object[] { item });
                        }
                    }
                }
            }
        }

        private static Reference[] References(Type type)
        {
            return ReferencesByType.GetOrAdd(type, t => t
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(property => property.PropertyType.IsSubclassOf(typeof(Entity)) && property.GetIndexParameters().Length == 0)
                .Select(property => new Reference
                {
                    Navigation = property.DeclaringType.GetProperty(property.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly),
                    Key = KeyOf(t, property),
                })
                .Where(reference => reference.Key != null && reference.Navigation.GetSetMethod(true) != null)
                .ToArray());
        }

        private static PropertyInfo KeyOf(Type type, PropertyInfo navigation)
        {
            var keyName = navigation.GetCustomAttribute<ForeignKeyAttribute>()?.Name ?? navigation.Name + "Id";
            var key = type.GetProperty(keyName, BindingFlags.Public | BindingFlags.Instance)
                ?? type.GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(p => p.GetCustomAttribute<ForeignKeyAttribute>()?.Name == navigation.Name);
            return key != null && (key.PropertyType == typeof(Guid) || key.PropertyType == typeof(Guid?)) ? key : null;
        }

        private static Collection[] Collections(Type type)
        {
            return CollectionsByType.GetOrAdd(type, t => t
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(property => property.PropertyType.IsGenericType && property.GetIndexParameters().Length == 0)
                .Select(property => new { Navigation = property, ElementType = property.PropertyType.GetGenericArguments()[0] })
                .Where(candidate => candidate.ElementType.IsSubclassOf(typeof(Entity)))
                .Select(candidate => new { candidate.Navigation, candidate.ElementType, Interface = typeof(ICollection<>).MakeGenericType(candidate.ElementType) })
                .Where(candidate => candidate.Interface.IsAssignableFrom(candidate.Navigation.PropertyType))
                .Select(candidate => new Collection
                {
                    Navigation = candidate.Navigation,
                    ElementType = candidate.ElementType,
                    BackKey = BackKeyOf(t, candidate.ElementType),
                    ContainsMethod = candidate.Interface.GetMethod("Contains"),
                    AddMethod = candidate.Interface.GetMethod("Add"),
                })
                .Where(collection => collection.BackKey != null)
                .ToArray());
        }

        /// <summary>
        /// The key on the element type whose navigation points back at the owner type: the only one,
        /// or else the one named after the owner ("OwnerId").
        /// </summary>
        private static PropertyInfo BackKeyOf(Type owner, Type elementType)
        {
            var candidates = References(elementType).Where(reference => reference.Navigation.PropertyType.IsAssignableFrom(owner)).ToList();
            var chosen = candidates.Count == 1 ? candidates[0] : candidates.FirstOrDefault(reference => reference.Key.Name == owner.Name + "Id");
            return chosen?.Key;
        }

        private sealed class Reference
        {
            public PropertyInfo Navigation { get; set; }

            public PropertyInfo Key { get; set; }
        }

        private sealed class Collection
        {
            public PropertyInfo Navigation { get; set; }

            public Type ElementType { get; set; }

            public PropertyInfo BackKey { get; set; }

            public MethodInfo ContainsMethod { get; set; }

            public MethodInfo AddMethod { get; set; }
        }
    }
}
