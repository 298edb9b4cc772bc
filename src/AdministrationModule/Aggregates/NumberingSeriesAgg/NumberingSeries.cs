using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.NumberingSeriesAgg
{
    /// <summary>
    /// A numbering series: first, next and last numbers, padding, and a prefix and suffix. Branches
    /// and membership classes refer to it; each NumberingSeriesEntry is one number issued from it.
    /// </summary>
    public class NumberingSeries : Entity
    {
        public string Description { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public int FirstNumber { get; set; }
        public int NextNumber { get; set; }
        public int LastNumber { get; set; }
        public int Padding { get; set; }
    }
}
