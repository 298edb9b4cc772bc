using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.SystemModuleAgg
{
    /// <summary>
    /// A module of the system, identified by an integer Code and a Description.
    /// </summary>
    public class SystemModule : Entity
    {
        public int Code { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// SystemModuleSpecifications.IsActive counts an unlocked module as active; the factory
        /// does not set this flag.
        /// </summary>
        public bool IsLocked { get; set; }
    }
}
