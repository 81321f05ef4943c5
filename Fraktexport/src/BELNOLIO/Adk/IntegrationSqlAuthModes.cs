namespace BELNOLIO.Adk
{
    /// <summary>
    /// How the company's SQL database is logged on to.
    /// </summary>
    public enum IntegrationSqlAuthModes
    {
        WindowsAuthentication = 0,
        SQLLogin = 1,
    }
}
