/*
 * Registers the app's managers, databases, repositories and providers in one SimpleInjector
 * container and hands out instances through static properties. Each getter first calls Initialize,
 * so whichever property is read first fills the whole container, and later reads resolve from it.
 * The container field is the only shared state. All registrations must finish before the first
 * GetInstance. Screens such as the account debit screen take their managers from here in OnCreate.
 */
using Syteto.PocketAgency.Android.Application.AndroidPersistence;
using Syteto.PocketAgency.Contract.Managers;
using Syteto.PocketAgency.Core.Managers;
using Syteto.PocketAgency.Http.Providers;
using Syteto.PocketAgency.Persistence;
using Syteto.PocketAgency.Persistence.Database;
using Syteto.PocketAgency.Persistence.Repositories;
using Syteto.PocketAgency.Service.Providers;
using SimpleInjector;

namespace Syteto.PocketAgency.Android
{
    /// <summary>
    /// Static service locator over one SimpleInjector container; every property builds the
    /// container on first use, then resolves from it.
    /// </summary>
    public static class ManagerFactory
    {
        /// <summary>
        /// Null until the first property read. Only Initialize assigns it, and nothing here clears
        /// it, so every later read uses the same registrations.
        /// </summary>
        private static Container container;

        /// <summary>
        /// The null check makes repeated calls cheap, but it is not locked, so two threads calling
        /// first at the same moment could each build a container.
        /// </summary>
        private static void Initialize()
        {
            if (container != null)
                return;
            // The field is set before any Register call runs. If a registration threw, later calls
            // would find a non-null container and skip the remaining registrations.
            container = new Container();
            // Registrations use SimpleInjector's default transient lifestyle, so each property
            // access returns a new instance.
            container.Register<IAccountManager, AccountManager>();
            container.Register<IFacilityManager, FacilityManager>();
            container.Register<IPowerOutageManager, PowerOutageManager>();
            container.Register<IPowerMeasurementManager, PowerMeasurementManager>();
            container.Register<IAttendanceManager, AttendanceManager>();
            container.Register<ISimulatorManager, SimulatorManager>();
            container.Register<IHintManager, HintManager>();
            container.Register<IContactManager, ContactManager>();
            container.Register<IBlockageManager, BlockageManager>();
            container.Register<IDebtManager, DebtManager>();
            container.Register<IContractManager, ContractManager>();
            container.Register<IMaintenanceManager, MaintenanceManager>();
            container.Register<IAddressManager, AddressManager>();
            container.Register<IValidationManager, ValidationManager>();
            container.Register<IBradescoCryptManager, BradescoCryptManager>();

            // Managers resolve their databases and providers through constructor injection, so
            // each interface a manager needs must be registered here or GetInstance throws.
            container.Register<IPaymentInformationDatabase, PaymentInformationDatabase>();
            container.Register<IAccountDatabase, AccountDatabase>();
            container.Register<IFacilityDatabase, FacilityDatabase>();
            container.Register<IBlockageDatabase, BlockageDatabase>();
            container.Register<IAddressDatabase, AddressDatabase>();
            // Registers the open key-value store only for string; other element types are reached
            // through the typed database classes.
            container.Register<IKeyValueDatabase<string>, AndroidKeyValueDatabase<string>>();
            // The interface keeps the spelling IDevideIdentifierDatabase while the class is
            // DeviceIdentifierDatabase; the DevideIdentifierDatabase property at the end resolves
            // by the interface name.
            container.Register<IDevideIdentifierDatabase, DeviceIdentifierDatabase>();
            container.Register<IHintRepository, HintRepository>();
            container.Register<ISimulatorRepository, SimulatorRepository>();
            container.Register<IGCMIdDatabase, GCMIdDatabase>();

            // Providers share the container with managers and databases, so a manager constructor
            // that asks for a provider interface gets a newly built instance on each resolve.
            container.Register<IAccountProvider, AccountProvider>();
            container.Register<IFacilityProvider, FacilityProvider>();
            container.Register<IAttendanceProvider, AttendanceProvider>();
            container.Register<IPowerOutageProvider, PowerOutageProvider>();
            container.Register<IPowerMeasurementProvider, PowerMeasurementProvider>();
            container.Register<IDebtProvider, DebtProvider>();
            container.Register<IContractProvider, ContractProvider>();
            container.Register<IMaintenanceProvider, MaintenanceProvider>();
            container.Register<IAddressProvider, AddressProvider>();
            container.Register<IBradescoCryptProvider, BradescoCryptProvider>();
            container.Register<IPushNotificationProvider, PushNotificationProvider>();

            // Registering after the container has resolved anything throws in SimpleInjector, so
            // every registration must stay inside this method.
            container.Register<IPushNotificationManager, PushNotificationManager>();
        }

        /// <summary>
        /// Hands out a database directly rather than through a manager. Each read returns a
        /// separate object, so state kept on one instance is not seen through another read.
        /// </summary>
        public static IPaymentInformationDatabase PaymentInformationDatabase
        {
            get
            {
                // Every getter calls Initialize before resolving. A getter that skipped it would
                // dereference a null container when it is the first property read.
                Initialize();
                return container.GetInstance<IPaymentInformationDatabase>();
            }
        }

        /// <summary>
        /// Reading this property twice yields two objects; callers that need one shared instance
        /// keep the reference, as the account debit screen does with its manager fields.
        /// </summary>
        public static IAccountManager AccountManager
        {
            get
            {
                Initialize();
                return container.GetInstance<IAccountManager>();
            }
        }

        public static IFacilityManager FacilityManager
        {
            get
            {
                Initialize();
                return container.GetInstance<IFacilityManager>();
            }
        }

        public static IPowerOutageManager PowerOutageManager
        {
            get
            {
                Initialize();
                return container.GetInstance<IPowerOutageManager>();
            }
        }

        public static IPowerMeasurementManager PowerMeasurementManager
        {
            get
            {
                Initialize();
                return container.GetInstance<IPowerMeasurementManager>();
            }
        }

        public static IAttendanceManager AttendanceManager
        {
            get
            {
                Initialize();
                return container.GetInstance<IAttendanceManager>();
            }
        }

        public static ISimulatorManager SimulatorManager
        {
            get
            {
                Initialize();
                return container.GetInstance<ISimulatorManager>();
            }
        }

        public static IHintManager HintManager
        {
            get
            {
                Initialize();
                return container.GetInstance<IHintManager>();
            }
        }

        /// <summary>
        /// Exposes IDebtManager under the name DebitManager; callers use this name.
        /// </summary>
        public static IDebtManager DebitManager
        {
            get
            {
                Initialize();
                // The property name differs from the interface it resolves. The account debit
                // screen reads it by the name DebitManager in OnCreate, so renaming it means
                // changing that caller.
                return container.GetInstance<IDebtManager>();
            }
        }

        public static IContactManager ContactManager
        {
            get
            {
                Initialize();
                return container.GetInstance<IContactManager>();
            }
        }

        public static IContractManager ContractManager
        {
            get
            {
                Initialize();
                return container.GetInstance<IContractManager>();
            }
        }

        public static IBlockageManager BlockageManager
        {
            get
            {
                Initialize();
                return container.GetInstance<IBlockageManager>();
            }
        }

        public static IMaintenanceManager MaintenanceManager
        {
            get
            {
                Initialize();
                return container.GetInstance<IMaintenanceManager>();
            }
        }

        public static IAddressManager AddressManager
        {
            get
            {
                Initialize();
                return container.GetInstance<IAddressManager>();
            }
        }

        public static IValidationManager ValidationManager
        {
            get
            {
                Initialize();
                return container.GetInstance<IValidationManager>();
            }
        }

        /// <summary>
        /// The account debit screen stores this manager in OnCreate and later passes it the joined
        /// barcode to get the encrypted form used in each bank URI.
        /// </summary>
        public static IBradescoCryptManager BradescoCryptManager
        {
            get
            {
                Initialize();
                return container.GetInstance<IBradescoCryptManager>();
            }
        }

        public static IDevideIdentifierDatabase DevideIdentifierDatabase
        {
            get
            {
                Initialize();
                return container.GetInstance<IDevideIdentifierDatabase>();
            }
        }

        /// <summary>
        /// Exposes the provider itself alongside PushNotificationManager, so callers can use the
        /// provider without going through the manager.
        /// </summary>
        public static IPushNotificationProvider PushNotificationProvider
        {
            get
            {
                Initialize();
                return container.GetInstance<IPushNotificationProvider>();
            }
        }

        /// <summary>
        /// PushNotificationManager is registered last but resolves like the rest. SimpleInjector
        /// does not depend on registration order, only on every registration completing before the
        /// first resolve.
        /// </summary>
        public static IPushNotificationManager PushNotificationManager
        {
            get
            {
                Initialize();
                return container.GetInstance<IPushNotificationManager>();
            }
        }
    }
}
