/*
 * Holds one link between an electronic statement order and a customer account, built by a factory
 * that assigns a new identity, both ids and the local creation time.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.ElectronicStatementOrderAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ElectronicStatementOrderEntryAgg
{
    public class ElectronicStatementOrderEntry : Entity
    {
        /// <summary>
        /// Both foreign keys are non-nullable Guids, and unlike the direct debit factories this
        /// factory stores them as given, without mapping Guid.Empty to null.
        /// </summary>
        public Guid ElectronicStatementOrderId { get; set; }
        public virtual ElectronicStatementOrder ElectronicStatementOrder { get; private set; }

        public Guid CustomerAccountId { get; set; }
        public virtual CustomerAccount CustomerAccount { get; private set; }

        public ElectronicStatementOrderEntry()
        {

        }
    }

    #region Factory
    public static class ElectronicStatementOrderEntryFactory
    {
        public static ElectronicStatementOrderEntry CreateElectronicStatementOrderEntry(Guid electronicStatementOrderId,Guid customerAccountId)
        {
            var obj = new ElectronicStatementOrderEntry();
            obj.GenerateNewIdentity();
            obj.ElectronicStatementOrderId = electronicStatementOrderId;
            obj.CustomerAccountId = customerAccountId;
            // Local time from DateTime.Now, as in the direct debit factories.
            obj.CreatedDate = DateTime.Now;

            return obj;
        }
    }
    #endregion
}
