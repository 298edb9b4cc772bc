namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum PopulationRegisterQueryUploadStatus
    {
        Successful
    }
}
