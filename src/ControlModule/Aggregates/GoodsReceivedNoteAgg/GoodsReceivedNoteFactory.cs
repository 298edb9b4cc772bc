/*
 * Creates a GoodsReceivedNote from raw arguments, assigning a new identity, mapping an empty
 * location id to null, narrowing the status ints to bytes and stamping CreatedDate with local
 * time.
 */
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.GoodsReceivedNoteAgg
{
    public static class GoodsReceivedNoteFactory
    {
        public static GoodsReceivedNote CreateGoodsReceivedNote(Guid supplierId, Guid branchId, Guid locationId,
                                                                int recordStatus, int status, string remarks, bool isPaid, string documentNumber,
                                                                string fileName, string title, string description, string mimeType)
        {
            GoodsReceivedNote goodsReceivedNote = new GoodsReceivedNote();
            goodsReceivedNote.GenerateNewIdentity();
            goodsReceivedNote.SupplierId = supplierId;
            goodsReceivedNote.BranchId = branchId;
            // LocationId is stored as null when it is Guid.Empty, as in the other factories.
            goodsReceivedNote.LocationId = (locationId != Guid.Empty) ? locationId : (Guid?)null;
            // In an unchecked context the int-to-byte casts keep only the low 8 bits, so callers
            // must pass values from 0 to 255; for example, 256 would be stored as 0.
            goodsReceivedNote.RecordStatus = (Byte)recordStatus;
            goodsReceivedNote.Status = (Byte)status;
            goodsReceivedNote.IsPaid = isPaid;
            goodsReceivedNote.Remarks = remarks;
            // Document fields are copied unchanged, with title and description landing in
            // FileTitle and FileDescription.
            goodsReceivedNote.DocumentNumber = documentNumber;
            goodsReceivedNote.FileName = fileName;
            goodsReceivedNote.FileTitle = title;
            goodsReceivedNote.FileDescription = description;
            goodsReceivedNote.FileMIMEType = mimeType;
            goodsReceivedNote.CreatedDate = DateTime.Now;

            return goodsReceivedNote;
        }
    }
}
