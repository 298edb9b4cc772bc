namespace Infrastructure.Crosscutting.Framework.Utils
{
    /// <summary>
    /// Two members: Individual is 0, the default, and NonIndividual is 1.
    /// </summary>
    public enum InsuranceClientType
    {
        Individual,
        NonIndividual
    }
}
