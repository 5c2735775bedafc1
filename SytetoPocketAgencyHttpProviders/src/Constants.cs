namespace Syteto.PocketAgency.Http.Providers
{
    public static class Constants
    {
        /// <summary>
        /// Path of the ticket service that takes power outages and meter readings.
        /// </summary>
        public const string PowerOutageApi = "Ticket";
    }
}
