namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum CustomerSurveyEntryStatus
    {
        Closed
    }
}
