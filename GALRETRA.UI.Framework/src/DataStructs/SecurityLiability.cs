/*
 * Pairs a security liability record with its product, found by using the record's TradeUnit as the
 * account ID, and with its stock, found by a key of the symbol, a dot and the market name.
 */
namespace GALRETRA.UI.Framework.DataStructs
{
    using com.galretra.api;
    using com.galretra.api.impl;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;

    public class SecurityLiability
    {
        public CsrProduct Product
        {
            get
            {
                var account = DataCoach.Instance.GetAccount(this.TRXUISecurityLiability?.TradeUnit ?? 0);
                return DataCoach.Instance.GetProduct((account?.ProductID ?? 0));
            }
        }

        public EX_Stock Stock
        {
            get
            {
                // With no record, the lookup key is just ".".
                return DataCoach.Instance.GetStock(this.TRXUISecurityLiability?.Symbol + "." + this.TRXUISecurityLiability?.Market.GetMarketName());
            }
        }

        public TRXUISecurityLiability TRXUISecurityLiability { get; set; }
    }
}
