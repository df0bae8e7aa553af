/*
 * Collects the result of an order import: parsed orders with their source rows, rows that failed,
 * and an error state. Assigning ErrorMessage, even to null, sets IsError to true, and nothing here
 * resets it.
 */
using System.Collections.Generic;
using com.galretra.api;
using com.galretra.api.impl;

namespace GALRETRA.UI.Framework.Models
{
    public class ImportScanOrder
    {
        public Dictionary<TRXSingleOrderEx, List<object>> Orders { get; } = new Dictionary<TRXSingleOrderEx, List<object>>();
        public List<List<object>> ErrorOrders { get; } = new List<List<object>>();
        private string errorMessage;
        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }
            set
            {
                errorMessage = value;
                IsError = true;
            }
        }

        public bool IsError { get; private set; } = false;

    }
}
