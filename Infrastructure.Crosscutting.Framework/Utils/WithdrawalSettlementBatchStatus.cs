namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum WithdrawalSettlementBatchStatus
    {
        Authorized
    }
}
