using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.Aggregates.EnumerationAgg
{
    /// <summary>
    /// A key with an integer value and a description, stored as a row. EnumerationSpecifications
    /// find entries by exact Key or search Key and Description.
    /// </summary>
    public class Enumeration : Entity
    {
        public string Key { get; set; }
        public int Value { get; set; }
        public string Description { get; set; }
    }
}
