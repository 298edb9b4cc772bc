/*
 * Records how part of a PayToFosaEvent was apportioned. The required PayToFosaEventId names the
 * parent event, and the three optional ids point the amount at a customer account, a ledger
 * account or a loan repayment mode. Apportion and ApportionedComponent are byte codes,
 * ApportionedAmount is the share of money, and Status is a byte that the entry specifications
 * filter on.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.PayToFosaEventAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRepaymentModeAgg;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.PayToFosaEventEntryAgg
{
    public class PayToFosaEventEntry : Entity
    {    
        public Guid PayToFosaEventId { get; set; }                
        public virtual PayToFosaEvent PayToFosaEvent { get; private set; }        
        public Guid? CustomerAccountId { get; set; }                
        public virtual CustomerAccount CustomerAccount { get; private set; }        
        public Guid? ChartOfAccountId { get; set; }                
        public virtual ChartOfAccount ChartOfAccount { get; private set; }       
        public Guid? LoanRepaymentModeId { get; set; }                
        public virtual LoanRepaymentMode LoanRepaymentMode { get; private set; }        
        public byte Apportion { get; set; }
        public byte ApportionedComponent { get; set; }
        public decimal ApportionedAmount { get; set; }
        public byte Status { get; set; }   
        public string Remarks { get; set; }       
    }
}
