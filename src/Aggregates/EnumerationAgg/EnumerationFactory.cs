/*
 * Creates an Enumeration entry with a fresh identity and the given key, value and description.
 */
using Domain.MainBoundedContext.Aggregates.EnumerationAgg;
using System;

namespace Domain.MainBoundedContext.Aggregates.EnumerationAgg
{
    public static class EnumerationFactory
    {
        /// <summary>
        /// Create a new Enumeration
        /// </summary>

        public static Enumeration CreateEnumeration(String key, Int32 value, String description)
        {
            var enumeration = new Enumeration();
            enumeration.GenerateNewIdentity();
            enumeration.Key = key;
            enumeration.Value = value;
            enumeration.Description = description;

            // Unlike the other properties, the creation time is not passed in but read from the
            // local clock at the moment of the call.
            enumeration.CreatedDate = DateTime.Now;

            return enumeration;
        }
    }
}
