/*
 * Tracks one batch of auto-cancel work: the trade unit, basket ids, the number of tasks and how
 * many are left.
 */
namespace GALRETRA.UI.Controls {
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class AutoCancelTask {
        public AutoCancelTask(int tradeUnit, int clientBasketID, int taskCount) {
            this.TradeUnit = tradeUnit;
            this.ClientBasketID = clientBasketID;
            this.TaskCount = taskCount;
        }

        public IEnumerable<int> BasketID { get; set; }

        public int ClientBasketID { get; set; }

        public long ClientOrderID { get; internal set; }

        public DateTime DateTime { get; set; }

        public int TaskCount { get; set; }

        public int TaskLeftCount { get; set; }

        public int TradeUnit { get; set; }

        /// <summary>
        /// Fraction of tasks done: 10 tasks with 4 left gives 0.6; returns 0 when TaskCount is 0 or
        /// negative.
        /// </summary>
        public double Progress {
            get {
                return (this.TaskCount > 0) ? ((double)(this.TaskCount - this.TaskLeftCount) / this.TaskCount) : 0;
            }
        }
    }
}
