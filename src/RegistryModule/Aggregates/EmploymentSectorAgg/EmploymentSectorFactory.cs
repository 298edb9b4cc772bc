/*
 * Creates an EmploymentSector with a new identity, the given description and median income, and
 * CreatedDate set to the current local time.
 */
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EmploymentSectorAgg
{
    public static class EmploymentSectorFactory
    {
        /// <summary>
        /// Creates a new EmploymentSector instance from the provided data.
        /// </summary>
        public static EmploymentSector CreateEmploymentSector(
            string description,
            decimal medianIncome)
        {
            var item = new EmploymentSector();
            item.GenerateNewIdentity();
            item.Description = description;
            // The median income is stored as given, and no range check is made, so zero or
            // negative values pass.
            item.MedianIncome = medianIncome;
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
