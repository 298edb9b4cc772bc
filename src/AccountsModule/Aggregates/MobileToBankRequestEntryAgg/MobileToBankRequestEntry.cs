/*
 * Holds one entry of a mobile-to-bank request: an apportioned amount, byte codes for what it is
 * apportioned to and which component, a status and remarks. It may link to a customer account, a
 * chart of account and a collection. Each link is a nullable key beside a virtual navigation
 * property with a private setter.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.MobileToBankCollectionAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.MobileToBankRequestAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.MobileToBankRequestEntryAgg
{
    public class MobileToBankRequestEntry : Entity
    {
        #region Public Properties

        //Navigational Properties
        public Guid MobileToBankRequestId { get; set; }
        public virtual MobileToBankRequest MobileToBankRequest { get; private set; }

        public Guid? CustomerAccountId { get; set; }
        public virtual CustomerAccount CustomerAccount { get; private set; }

        public Guid? ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }

        public Guid? MobileToBankCollectionId { get; set; }
        public virtual MobileToBankCollection MobileToBankCollection { get; private set; }

        /// <summary>
        /// Byte codes; the factory fills both of them from int arguments by narrowing.
        /// </summary>
        public byte ApportionTo { get; set; }
        public byte ApportionedComponent { get; set; }
        public decimal ApportionedAmount { get; set; }
        /// <summary>
        /// Compared against the int status argument in the request-entry specification. It starts
        /// at 0, because neither the constructor nor the factory sets it.
        /// </summary>
        public byte Status { get; set; }
        public string Remarks { get; set; }
        #endregion

        #region Constructors and Finalizers
        public MobileToBankRequestEntry()
        {

        }
        #endregion

        #region Methods


        #endregion

    }
}
