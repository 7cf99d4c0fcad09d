/*
 * Opens one SQLite database file in the app's documents directory and creates the app's tables
 * when a Database is constructed, then hands the shared connection to callers. The connection is
 * held in a static field, so every Database instance after the first reuses the connection the
 * first one opened. The three Execute overloads run a caller's delegate against that connection,
 * log the exceptions they catch and return default on error. RunInTransaction instead runs a
 * delegate on the underlying synchronous connection inside a transaction and lets exceptions reach
 * the caller.
 */
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Utilities.Interfaces;
using SQLite;
using System;
using System.IO;
using System.Threading.Tasks;

namespace OBDEZA.MobileApps.Data
{
    public class Database : IDatabase
    {
        private readonly IFileSystem _fileSystem;
        private const string DatabaseName = "OBDEZA.MobileApps.PaperApp.db";

        /// <summary>
        /// Static and shared by all instances; InitConnection only assigns it while it is still
        /// null.
        /// </summary>
        private static SQLiteAsyncConnection _connection;
        private string _dbPath;

        public SQLiteAsyncConnection Connection
        {
            get { return _connection; }
        }

        public Database(IFileSystem fileSystem)
        {
            _fileSystem = fileSystem;
            // Runs synchronously, so constructing a Database blocks while the file is opened and
            // the tables are created.
            Initilialize(DatabaseName);
        }

        public async Task Execute(Action<SQLiteAsyncConnection> action)
        {
            try
            {
                // Runs the delegate on a thread pool thread; any exception it throws surfaces at
                // this await and is logged, not rethrown.
                await Task.Run(() => action(Connection));
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        public Task<TResult> Execute<TResult>(Func<SQLiteAsyncConnection, TResult> action)
        {
            try
            {
                // The delegate runs synchronously on the caller's thread, and the returned task is
                // already complete.
                var result = action(Connection);
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return Task.FromResult(default(TResult));
            }
        }

        public Task<TResult> Execute<TResult>(Func<SQLiteAsyncConnection, Task<TResult>> action)
        {
            try
            {
                // Only exceptions thrown before the delegate returns its task are caught here; a
                // task that faults later passes its exception to whoever awaits it.
                return action(Connection);
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return Task.FromResult(default(TResult));
            }
        }

        public Task RunInTransaction(Action<SQLiteConnection> action)
        {
            // sqlite-net wraps the action in a transaction that is rolled back if the action
            // throws; the exception is not caught here, so callers must handle it.
            return Connection.RunInTransactionAsync(trans => action(trans));
        }

        private void Initilialize(string databaseName)
        {
            // The file lives in the documents directory, e.g.
            // DocumentsDirectory/OBDEZA.MobileApps.PaperApp.db.
            _dbPath = Path.Combine(_fileSystem.DocumentsDirectory, databaseName);
            CreateDatabaseWithTables();
            MobileApps.Utilities.Diagnostics.Logger.Trace("Database.Initilialize", _dbPath);
        }

        private void CreateDatabaseWithTables()
        {
            InitConnection();

            // Uses the underlying synchronous connection so the tables exist before the
            // constructor returns; CreateTable only creates a table that is not already there.
            var connection = _connection.GetConnection();
            connection.CreateTable<AssetData>();
            connection.CreateTable<ImageData>();
            connection.CreateTable<OptimizedSectionData>();
            connection.CreateTable<ReplicaSectionData>();
            connection.CreateTable<PublicationAdvertisementData>();
            connection.CreateTable<AdheseData>();
            connection.CreateTable<PublicationPageData>();
            connection.CreateTable<PublicationInfoData>();
            connection.CreateTable<PublicationInfoData_PublicationCategoryData>();
            connection.CreateTable<PublicationCategoryData>();
            connection.CreateTable<PurchasedProductData>();
            connection.CreateTable<JournalData>();
        }

        private void InitConnection()
        {
            if (Connection == null)
                _connection = new SQLiteAsyncConnection(_dbPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create, false);
        }
    }
}
