// Stands in for Chloe.Infrastructure.Interception.DbCommandInterceptionContext<TResult> of the Chloe ORM.
namespace Chloe.Infrastructure.Interception
{
    public class DbCommandInterceptionContext<TResult>
    {
        /// <summary>
        /// The command's result; set before the *Executed call.
        /// </summary>
        public TResult Result { get; set; }
    }
}
