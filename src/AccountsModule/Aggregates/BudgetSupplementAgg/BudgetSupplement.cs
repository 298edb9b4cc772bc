/*
 * Links an amount to a source and a destination budget hierarchy node within one posting period.
 * It also carries a description and a value date.
 */
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.BudgetHierarchyAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodAgg;
using Domain.Seedwork;


namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BudgetSupplementAgg
{
    #region Class Summary

    /// <summary> 
    /// Domain Class : BudgetSupplement
    /// </summary>

    #endregion

    public class BudgetSupplement : Entity
    {
        #region Primitive Properties



        public Guid SourceBudgetHierarchyId { get; set; }



        public Guid DestinationBudgetHierarchyId { get; set; }



        public Guid PostingPeriodId { get; set; }



        public string Description { get; set; }



        public decimal Amount { get; set; }



        /// <summary>
        /// The caller sets ValueDate, and it is separate from CreatedDate, which the date-range
        /// specification filters on.
        /// </summary>
        public DateTime ValueDate { get; set; }

        #endregion

        #region Navigation Properties



        public  virtual BudgetHierarchy SourceBudgetHierarchy { get; private set; } 



        /// <summary>
        /// Both navigations point to BudgetHierarchy; the source and destination ids tell them
        /// apart.
        /// </summary>
        public  virtual BudgetHierarchy DestinationBudgetHierarchy { get; private set; } 



        public  virtual PostingPeriod PostingPeriod { get; private set; } 

        #endregion
    }
}
