/*
 * Holds one process-wide ZContext, created when the class initialises; inproc endpoints are
 * reachable only between sockets of the same context.
 */
using ZeroMQ;

namespace com.dalbevan.galretra.api.Socket
{
    public class ContextManager
    {
        private ZContext context;
        private static readonly ContextManager manager = new ContextManager();

        public static ContextManager Manager()
        {
            return manager;
        }

        private ContextManager()
        {
            this.context = new ZContext();
        }

        public ZContext Context
        {
            get { return context; }
        }
    }
}
