/*
 * Records a payroll reference for a customer, optionally tied to a payroll number type and a
 * beneficiary customer account. PayrollNumberFactory builds each one: it assigns a fresh identity,
 * copies the reference and remarks, and stamps the local creation time. It also turns empty
 * optional keys into nulls.
 */
namespace Domain.MainBoundedContext.RegistryModule.Aggregates.PayrollNumberAgg {
    using Seedwork;
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Validation;

    public class PayrollNumber : Entity
    {
        public Guid CustomerId { get; set; }
        public virtual CustomerAgg.Customer Customer { get; private set; }
        public Guid? PayrollNumberTypeId { get; set; }
        public virtual PayrollNumberTypeAgg.PayrollNumberType PayrollNumberType { get; private set; }
        public Guid? BeneficiaryCustomerAccountId { get; set; }
        public virtual AccountsModule.Aggregates.CustomerAccountAgg.CustomerAccount BeneficiaryCustomerAccount { get; private set; }
        public string Reference { get; set; }
        public string Remarks { get; set; }
    }
    public static class PayrollNumberFactory
    {
        public static PayrollNumber CreatePayrollNumber(Guid customerId
            , Guid? payrollNumberTypeId, Guid? beneficiaryCustomerAccountId
            , string reference, string remarks = null) {
            var payrollNumber = new PayrollNumber();
            payrollNumber.GenerateNewIdentity();
            payrollNumber.CustomerId = customerId;
            // Guid.Empty counts as no type, so passing Guid.Empty or null both give a null
            // PayrollNumberTypeId, while any other value is kept.
            payrollNumber.PayrollNumberTypeId = payrollNumberTypeId == null || payrollNumberTypeId == Guid.Empty ? (Guid?)null : payrollNumberTypeId;
            // The beneficiary account follows the same rule. CustomerId above gets no such check,
            // so a Guid.Empty customer key is stored as given.
            payrollNumber.BeneficiaryCustomerAccountId = beneficiaryCustomerAccountId == null || beneficiaryCustomerAccountId == Guid.Empty ? (Guid?)null : beneficiaryCustomerAccountId;
            payrollNumber.Reference = reference;
            payrollNumber.Remarks = remarks;
            payrollNumber.CreatedDate = DateTime.Now;

            return payrollNumber;
        }
    }
}
