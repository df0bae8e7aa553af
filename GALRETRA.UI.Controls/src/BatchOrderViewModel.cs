/*
 * Holds the basket legs parsed from the imported sheet for binding in the batch order dialog.
 */
namespace GALRETRA.UI.Controls {
    using Framework;
    using System.Collections.Generic;

    public class BatchOrderViewModel {
        public BatchOrderViewModel(IEnumerable<BasketLegTemplate> legs) {
            this.Legs = legs;
        }

        public IEnumerable<BasketLegTemplate> Legs { get; internal set; }
    }
}
