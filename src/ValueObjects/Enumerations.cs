namespace Domain.MainBoundedContext.ValueObjects
{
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
