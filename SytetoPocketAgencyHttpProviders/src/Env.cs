namespace Syteto.PocketAgency.Http.Providers
{
    /// <summary>
    /// Paths of the contract services, relative to "index.php/hccommands".
    /// </summary>
    public static class Env
    {
        public static class Service
        {
            public static class Contract
            {
                /// <summary>{0} customer, {1} install.</summary>
                public const string GetDueDates = "Contract/DueDate/{0}/{1}";
                public const string DueDateChange = "Contract/DueDate";
                /// <summary>{0} customer, {1} install.</summary>
                public const string GetBillEmailInfo = "Contract/BillByEmail/{0}/{1}";
                public const string ChangeBillByEmailInfo = "Contract/BillByEmail";
                public const string SendValidationCode = "Contract/ValidationCode";
                /// <summary>{0} customer, {1} install, {2} document number, {3} issuer.</summary>
                public const string VerifyIDCard = "Contract/IdCard/{0}/{1}/{2}/{3}";
                public const string RegisterContractCancellation = "Contract/Cancellation";
                /// <summary>{0} customer, {1} install.</summary>
                public const string GetDeliveryAddress = "Contract/DeliveryAddress/{0}/{1}";
                public const string ChangeAddress = "Contract/DeliveryAddress";
            }
        }
    }
}
