/*
 * Adds cut-off and reconnect dates to the MaintenanceRequest fields.
 */
using System;

namespace Torbevan.C2M2.Data.Model
{
    public class MaintenanceCufOffRequest : MaintenanceRequest
    {
        public DateTime CutOffDate { get; set; }

        public DateTime ReconnectDate { get; set; }
    }
}
