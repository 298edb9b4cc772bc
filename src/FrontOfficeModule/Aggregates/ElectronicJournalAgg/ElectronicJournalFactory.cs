/*
 * Creates an ElectronicJournal with a new identity, the given file name, header record and trailer
 * record, and a CreatedDate taken from the local clock (DateTime.Now), not UTC.
 */
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ElectronicJournalAgg
{
    public static class ElectronicJournalFactory
    {
        public static ElectronicJournal CreateElectronicJournal(string fileName,
            HeaderRecord headerRecord,
            TrailerRecord trailerRecord)
        {
            ElectronicJournal item = new ElectronicJournal();
            item.GenerateNewIdentity();

            item.FileName = fileName;
            item.HeaderRecord = headerRecord;
            item.TrailerRecord = trailerRecord;
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
