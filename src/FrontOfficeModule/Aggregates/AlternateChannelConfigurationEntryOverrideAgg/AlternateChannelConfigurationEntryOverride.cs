/*
 * Per-channel counterpart of the configuration entry: it holds the same TransactionType, Limit and
 * IsLocked values but keys them to one AlternateChannel through AlternateChannelId, whose
 * navigation property can only be set inside the class.
 */
using Domain.Seedwork;
using Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelAgg;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.AlternateChannelConfigurationEntryOverrideAgg
{
    public class AlternateChannelConfigurationEntryOverride : Entity
    {
        public System.Guid AlternateChannelId { get; set; }
        [ForeignKey("AlternateChannelId")]
        public virtual AlternateChannel AlternateChannel { get; private set; }
        public short TransactionType { get; set; }
        public decimal Limit { get; set; }
        public bool IsLocked { get; set; }
    }
}
