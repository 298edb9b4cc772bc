/*
 * Records the total amount appropriated to one budget hierarchy node for one posting period,
 * optionally limited to a branch, with navigation links to those three entities.
 */
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.BudgetHierarchyAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodAgg;
using Domain.Seedwork;


namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BudgetAppropriationAgg
{
    #region Class Summary

    /// <summary> 
    /// Domain Class : BudgetAppropriation
    /// </summary>

    #endregion

    public class BudgetAppropriation : Entity
    {
        #region Primitive Properties



        public Guid BudgetHierarchyId { get; set; }



        public Guid PostingPeriodId { get; set; }



        /// <summary>
        /// Null means the appropriation is not tied to a branch. The factory stores Guid.Empty as
        /// null.
        /// </summary>
        public Guid? BranchId { get; set; }



        public string Description { get; set; }



        public decimal TotalValue { get; set; }

        #endregion

        #region Navigation Properties




        public  virtual BudgetHierarchy BudgetHierarchy { get; private set; } 



        public  virtual PostingPeriod PostingPeriod { get; private set; } 



        public  virtual Branch Branch { get; private set; } 

        #endregion
    }
}
