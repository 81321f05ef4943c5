namespace EvdeVel.Models
{
    /// <summary>
    /// Resultatet av en migrering av den gamla licensfilen: organisationsnummer och secret för back office.
    /// </summary>
    public class MigrationResult
    {
        public string OrganizationNumber { get; set; }
        public string Secret { get; set; }
    }
}
