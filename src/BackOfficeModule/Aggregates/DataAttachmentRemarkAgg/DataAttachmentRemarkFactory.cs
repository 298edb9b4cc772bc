/*
 * Builds a DataAttachmentRemark from a description, stamps CreatedDate with local time from
 * DateTime.Now and assigns a new identity before returning it.
 */
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.DataAttachmentRemarkAgg
{
    public static class DataAttachmentRemarkFactory
    {
        /// <summary>
        /// Factory method for DataAttachmentRemark.
        /// </summary>
        /// <returns></returns>
        public static DataAttachmentRemark CreateDataAttachmentRemark(string description)
        {
            // The description is stored as given; null or blank text is not rejected here.
            var dataAttachmentRemark = new DataAttachmentRemark()
            {
                Description = description,

                CreatedDate = DateTime.Now
            };

            // Generate new identity for entity.
            dataAttachmentRemark.GenerateNewIdentity();

            return dataAttachmentRemark;
        }
    }
}
