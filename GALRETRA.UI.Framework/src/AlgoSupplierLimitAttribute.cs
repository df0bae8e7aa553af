/*
 * An attribute that attaches one AlgoSupplier value to what it decorates, readable and settable
 * later.
 */
using System;
using com.galretra.api;

namespace GALRETRA.UI.Framework {

    public class AlgoSupplierLimitAttribute : Attribute {

        public AlgoSupplierLimitAttribute(AlgoSupplier algoSupplier) {
            this.AlgoSupplier = algoSupplier;
        }

        public AlgoSupplier AlgoSupplier {
            get;
            set;
        }
    }
}
