/*
 * Request body for the combined contract-signing path, carrying a user ID, audit key-value data
 * and a contract list.
 */
using System.Collections.Generic;

namespace GALRETRA.Plugin.Appoint.Signature
{
    public class DoSignature : RequestBase
    {
        public DoSignature()
        {
            this.Url = "/esp/contract/combinationSign";

        }
        public string userId { get; set; }
        public Dictionary<string, object> auditData { get; set; }
        public List<object> contracts { get; set; }
    }
}
