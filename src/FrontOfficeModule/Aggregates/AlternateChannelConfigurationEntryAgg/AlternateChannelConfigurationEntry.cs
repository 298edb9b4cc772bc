/*
 * Entity for one limit rule of an alternate channel configuration: for a TransactionType it holds
 * a decimal Limit and an IsLocked flag, and AlternateChannelConfigurationId ties it to its parent
 * configuration.
 */
using Domain.Seedwork;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.AlternateChannelConfigurationAgg;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.AlternateChannelConfigurationEntryAgg
{
    public class AlternateChannelConfigurationEntry : Entity
    {
        public System.Guid AlternateChannelConfigurationId { get; set; }
        [ForeignKey("AlternateChannelConfigurationId")]
        public virtual AlternateChannelConfiguration AlternateChannelConfiguration { get; private set; }
        public short TransactionType { get; set; }
        public decimal Limit { get; set; }
        public bool IsLocked { get; set; }
    }
}
