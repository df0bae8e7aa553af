/*
 * Logs each SQL command that Chloe runs, once it has completed, through SqlLogger, and only after
 * login has finished. The three Executed hooks pass the command and its result to one generic Log
 * method. Log writes the calling hook's name and the statement with its parameter values written
 * in, and for some results a second line. The Executing hooks do nothing.
 */
using Chloe.Infrastructure.Interception;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using static GALRETRA.UI.Utility.AppLog;
using Swifter.Json;
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Threading;

namespace GALRETRA.UI.Framework
{
    public class DbCommandInterceptor : IDbCommandInterceptor
    {
        public void NonQueryExecuted(IDbCommand command, DbCommandInterceptionContext<int> interceptionContext)
        {
            Log(command, interceptionContext.Result);
        }
        public void NonQueryExecuting(IDbCommand command, DbCommandInterceptionContext<int> interceptionContext)
        {
        }
        public void ReaderExecuted(IDbCommand command, DbCommandInterceptionContext<IDataReader> interceptionContext)
        {
            Log(command, interceptionContext.Result);
        }
        public void ReaderExecuting(IDbCommand command, DbCommandInterceptionContext<IDataReader> interceptionContext)
        {
        }
        public void ScalarExecuted(IDbCommand command, DbCommandInterceptionContext<object> interceptionContext)
        {
            Log(command, interceptionContext.Result);
        }
        public void ScalarExecuting(IDbCommand command, DbCommandInterceptionContext<object> interceptionContext)
        {
        }

        /// <summary>
        /// The compiler fills methodName with the calling hook's name, such as "ReaderExecuted", so
        /// every log line shows which kind of execution produced it.
        /// </summary>
        private void Log<T>(IDbCommand command, T result, [System.Runtime.CompilerServices.CallerMemberName] string methodName = null)
        {
            // Commands that run before login completes are not logged at all.
            if (!LoginInfo.IsLoginCompleted)
            {
                return;
            }

            var sqlText = command.CommandText;
            // Every bracket is stripped, including any inside string literals, so [Users] is
            // logged as Users.
            sqlText = sqlText.Replace("[", "");
            sqlText = sqlText.Replace("]", "");
            if (command.Parameters.Count > 0)
            {
                // Longer names are replaced first so that, given @id and @id10, "@id10" is not
                // turned into the value of @id followed by "10". A null value replaces the name
                // with nothing.
                sqlText = command.Parameters
                                .Cast<SQLiteParameter>()
                                .OrderByDescending(i => i.ParameterName.Length)
                                .Aggregate(sqlText, (current, item) => current.Replace(item.ParameterName, item.Value?.ToString()));
            }

            SqlLogger.Debug($"method:{methodName} sqlText:{sqlText}");

            // Non-query counts are logged as plain numbers. Other non-null results are serialized
            // to JSON; a null result or a reader logs only the statement text, since serializing a
            // reader would read away the rows its caller is about to read.
            if (result is int)
            {
                SqlLogger.Debug($"method:{methodName} sqlResult:{result}");
                return;
            }
            else if (result != null && !(result is IDataReader))
            {
                SqlLogger.Debug($"method:{methodName} sqlResult:{JsonHelper.SwifterToJson(result, JsonFormatterOptions.MultiReferencingNull)}");
            }
        }
    }
}
