/*
 * Stores a data submission entry with two byte codes, DataReference and SubmissionType, and the
 * date from which its next submission is due.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditReferenceBureauDataSubmissionAgg
{
    public class CreditReferenceBureauDataSubmission : Entity
    {
        public byte DataReference { get; set; }

        public byte SubmissionType { get; set; }

        public DateTime NextSubmissionDate { get; set; }
    }
}
