/*
 * Builds a BankersChequeBook from a bank linkage id, leaf count, first leaf number and remarks,
 * and stamps CreatedDate with local time. It then calls GenerateNewIdentity before returning the
 * book.
 */
using System;
namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.BankersChequeBookAgg
{
    public static class BankersChequeBookFactory
    {
        public static BankersChequeBook CreateBankersChequeBook(Guid bankLinkageId, int numberOfLeaves, int initialLeafNumber, string remarks)
        {
            // SerialNumber is not set here, so a new book keeps 0 until a caller assigns it.
            var bankersChequeBook = new BankersChequeBook 
            {
                BankLinkageId = bankLinkageId,
                NumberOfLeaves = numberOfLeaves,
                InitialLeafNumber = initialLeafNumber,
                Remarks = remarks,
                CreatedDate = DateTime.Now
            };

            bankersChequeBook.GenerateNewIdentity();
            return bankersChequeBook;
        }
    }
}
