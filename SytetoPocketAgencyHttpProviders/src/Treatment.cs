namespace Syteto.PocketAgency.Http.Providers
{
    /// <summary>
    /// Paths of the install services, relative to "index.php/hccommands".
    /// </summary>
    public static class Treatment
    {
        /// <summary>{0} customer number or CPF/CNPJ, {1} CPF/CNPJ or device identifier.</summary>
        public const string CUSTOMER_INSTALLS_URI = "Treatment/Installs/{0}/{1}";
        /// <summary>{0} install number.</summary>
        public const string INSTALL_ADDITIONAL_INFO_URI = "Treatment/Install/{0}/AdditionalInfo";
    }
}
