using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Syteto.PocketAgency.Server;
using Xunit;

namespace Syteto.PocketAgency.Tests.Support
{
    /// <summary>
    /// Runs the stand-in server (stubs/Server) in this process on port 80, where the providers
    /// call, for every test of the "Server" collection.
    /// </summary>
    public class ServerFixture : IAsyncLifetime
    {
        private WebApplication _host;

        /// <summary>
        /// The running server's data; Reset() brings back data.json.
        /// </summary>
        public Store Store => _host.Services.GetRequiredService<Store>();

        /// <summary>
        /// Before any test, the app's maps host is set to this server rather than the real one.
        /// </summary>
        [ModuleInitializer]
        internal static void UseServerForMaps() => Environment.SetEnvironmentVariable("MAPS_HOST", "http://localhost");

        public async Task StartAsync()
        {
            _host = ServerHost.Create("--Port=80");
            await _host.StartAsync();
        }

        public async Task StopAsync()
        {
            await _host.StopAsync();
            await _host.DisposeAsync();
        }

        /// <summary>Takes this step with the server stopped, and starts it again after.</summary>
        public void WhileDown(Action step)
        {
            Task.Run(StopAsync).Wait();
            try
            {
                step();
            }
            finally
            {
                Task.Run(StartAsync).Wait();
            }
        }

        Task IAsyncLifetime.InitializeAsync() => StartAsync();

        Task IAsyncLifetime.DisposeAsync() => StopAsync();
    }

    [CollectionDefinition("Server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
