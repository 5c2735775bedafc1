/*
 * Covers BlockageManager's error counting over an in-memory blockage store, and
 * DeviceIdentifierDatabase's identifier that is made once. The blockage tests run actions through
 * ExecuteAsync and then read the Blockage record stored under the key passed in, or under
 * "blockage" when none is passed, to see the error count, the one-minute window and when a block
 * ends. The device test puts two database objects over one MemoryDatabase to show that the
 * identifier lives in the store and not in the object.
 */
using System;
using System.Threading.Tasks;
using Syteto.PocketAgency.Contract.Exceptions;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Core.Managers;
using Syteto.PocketAgency.Persistence;
using Syteto.PocketAgency.Tests.Support;
using Xunit;

namespace Syteto.PocketAgency.Tests.Lower
{
    public class PersistenceTests
    {
        /// <summary>
        /// Throws an AggregateException holding an ArgumentException, the shape the field
        /// validators throw, so the manager counts it as a validation error.
        /// </summary>
        private static Task Fail()
        {
            throw new AggregateException(new ArgumentException("Argument is invalid.", "CustomerNumber"));
        }

        [Fact]
        public async Task Fifth_error_within_a_minute_blocks_and_blocked_calls_do_not_run()
        {
            var store = new MemoryBlockageDatabase();
            var manager = new BlockageManager(store);
            var calls = 0;
            Func<Task> action = () => { calls++; return Fail(); };

            // The first four failures pass through unchanged; the fifth within the same minute
            // comes back as UserBlockedException.
            for (var i = 0; i < 4; i++)
                await Assert.ThrowsAsync<AggregateException>(() => manager.ExecuteAsync(action));
            var blocked = await Assert.ThrowsAsync<UserBlockedException>(() => manager.ExecuteAsync(action));
            // Once the key is blocked, the action is not run again, which is why calls stays at 5.
            await Assert.ThrowsAsync<UserBlockedException>(() => manager.ExecuteAsync(action));

            // The fifth failure's own exception is kept as the inner exception of the block.
            Assert.IsType<AggregateException>(blocked.InnerException);
            Assert.Equal(5, calls);
            Assert.Equal(5, store.Get("blockage").ErrorCount);
        }

        [Fact]
        public async Task Errors_more_than_a_minute_apart_restart_the_count_and_blocks_expire()
        {
            var store = new MemoryBlockageDatabase();
            var manager = new BlockageManager(store);
            // Both records date from 61 seconds ago, just past the one-minute window.
            store.Save(new Blockage("login") { ErrorCount = 4, ErrorDate = DateTime.Now.AddSeconds(-61) }, "login");
            store.Save(new Blockage("debt") { ErrorCount = 5, ErrorDate = DateTime.Now.AddSeconds(-61) }, "debt");
            var ran = false;

            // The old count of 4 is dropped rather than reaching 5, so the login key ends at 1 and
            // is not blocked.
            await Assert.ThrowsAsync<AggregateException>(() => manager.ExecuteAsync(Fail, "login"));
            // Five errors older than a minute no longer block, so the action runs.
            await manager.ExecuteAsync(() => { ran = true; return Task.CompletedTask; }, "debt");

            Assert.Equal(1, store.Get("login").ErrorCount);
            Assert.True(ran);
        }

        [Fact]
        public async Task Only_validation_errors_count_unless_every_call_counts()
        {
            var store = new MemoryBlockageDatabase();
            var manager = new BlockageManager(store);

            // An exception that is not a validation error passes through without writing a record,
            // and a success writes none either.
            await Assert.ThrowsAsync<InvalidOperationException>(() => manager.ExecuteAsync(() => throw new InvalidOperationException(), "login"));
            await manager.ExecuteAsync(() => Task.CompletedTask, "login");
            Assert.Null(store.Get("login"));

            // With the third argument false every call counts, successes included, so the fifth
            // call within a minute is blocked.
            for (var i = 0; i < 4; i++)
                await manager.ExecuteAsync(() => Task.CompletedTask, "sms", false);
            await Assert.ThrowsAsync<UserBlockedException>(() => manager.ExecuteAsync(() => Task.CompletedTask, "sms", false));
        }

        [Fact]
        public void Device_identifier_is_made_once_and_kept()
        {
            var store = new MemoryDatabase<string>();
            var database = new DeviceIdentifierDatabase(store);

            Assert.False(database.GuidGenerated());
            var id = database.Get();

            Assert.NotEqual(Guid.Empty, id);
            Assert.True(database.GuidGenerated());
            // A second object over the same store reads the same identifier.
            Assert.Equal(id, new DeviceIdentifierDatabase(store).Get());

            var stored = Guid.NewGuid();
            // A value written straight into the store under DEVICE_TOKEN_KEY is what Get returns.
            store.Save(stored.ToString(), "DEVICE_TOKEN_KEY");
            Assert.Equal(stored, database.Get());
            // Whitespace under the key counts as no identifier.
            store.Save(" ", "DEVICE_TOKEN_KEY");
            Assert.False(database.GuidGenerated());
        }
    }
}
