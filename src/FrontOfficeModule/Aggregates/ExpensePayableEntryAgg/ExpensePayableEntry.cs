/*
 * Holds one line of an expense payable: the id of its parent ExpensePayable, its own branch and
 * chart of account, and optional supplier, item register, customer account, cost center and
 * revenue tax references. It also carries a type, value, two descriptions, a reference, a
 * tax-inclusive flag and a status. As in ExpensePayable, each reference pairs a Guid id with a
 * virtual navigation property whose setter is private, so the link is changed only through the id.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.SupplierAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ExpensePayableEntryAgg
{
    /// <summary>
    ///  Aggregate root class
    /// </summary>
    public partial class ExpensePayableEntry : Entity
    {
        /// <summary>
        /// The entry specifications filter on ExpensePayableId. QueableExpensePayableEntries also
        /// reads the parent's Status through the ExpensePayable navigation.
        /// </summary>
        public System.Guid ExpensePayableId { get; set; }
        public virtual Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ExpensePayableAgg.ExpensePayable ExpensePayable { get; private set; }

        /// <summary>
        /// The entry carries its own BranchId, separate from the parent's. Nothing in this class
        /// keeps the two equal.
        /// </summary>
        public System.Guid BranchId { get; set; }
        public virtual Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg.Branch Branch { get; private set; }

        public System.Guid ChartOfAccountId { get; set; }
        public virtual Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg.ChartOfAccount ChartOfAccount { get; private set; }

        public System.Nullable<System.Guid> SupplierId { get; set; }
        public virtual Domain.MainBoundedContext.ControlModule.Aggregates.SupplierAgg.Supplier Supplier { get; private set; }

        public System.Nullable<System.Guid> ItemRegisterId { get; set; }
        public virtual Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg.ItemRegister ItemRegister { get; private set; }

        public System.Nullable<System.Guid> CustomerAccountId { get; set; }
        public virtual Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg.CustomerAccount CustomerAccount { get; private set; }

        public System.Nullable<System.Guid> CostCenterId { get; set; }
        public virtual Domain.MainBoundedContext.AccountsModule.Aggregates.CostCenterAgg.CostCenter CostCenter { get; private set; }

        public System.Nullable<System.Guid> RevenueTaxId { get; set; }
        public virtual Domain.MainBoundedContext.AccountsModule.Aggregates.RevenueTaxAgg.RevenueTax RevenueTax { get; private set; }

        public int Type { get; set; }

        public decimal Value { get; set; }

        public string PrimaryDescription { get; set; }

        public string SecondaryDescription { get; set; }

        public string Reference { get; set; }

        public bool TaxInclusive { get; set; }

        /// <summary>
        /// QueableExpensePayableEntries selects entries whose Status equals BaseStatus.Activated.
        /// The factory does not set Status, so a new entry starts at 0.
        /// </summary>
        public int Status { get; set; }

    }
}
