namespace Domain.MainBoundedContext.ValueObjects
{
    /// <summary>
    /// Holds BaseStatus, whose values ExpensePayable.Status and ExpensePayableEntry.Status are
    /// compared with.
    /// </summary>
    public static class Enumerations
    {
        /// <summary>
        /// Stages of a record's status column.
        /// </summary>
        public enum BaseStatus
        {
            Activated,
            Audited
        }
    }
}
