/*
 * Thirteen transaction codes numbered implicitly 0 to 12 in declaration order; inserting or
 * reordering members shifts every number after the change.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum SystemTransactionCode
    {
        CashDeposit,
        CashSales,
        CashWithdrawal,
        CashWithdrawalApproval,
        ChequeDeposit,
        DirectCreditDeposit,
        FundsTransfer,
        LoanBooking,
        PosWithdrawal,
        SavingDeposit,
        StandingInstructions,
        StockPurchase,
        StockSale
    }
}
