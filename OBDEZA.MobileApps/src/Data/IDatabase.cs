/*
 * Gives access to an SQLite async connection: callers pass delegates that receive the connection,
 * or receive a synchronous connection inside RunInTransaction.
 */
namespace OBDEZA.MobileApps.Data
{
    using System;
    using System.Threading.Tasks;
    using SQLite;

    public interface IDatabase
    {
        Task<TResult> Execute<TResult>(Func<SQLiteAsyncConnection, Task<TResult>> action);

        Task<TResult> Execute<TResult>(Func<SQLiteAsyncConnection, TResult> action);

        Task Execute(Action<SQLiteAsyncConnection> action);

        Task RunInTransaction(Action<SQLiteConnection> action);

        SQLiteAsyncConnection Connection { get; }
    }
}
