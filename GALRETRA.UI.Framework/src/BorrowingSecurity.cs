/*
 * Wraps one borrowable-security record for binding. Each read of Stock looks up the stock again by
 * the key "<symbol>.<market name>" and caches nothing.
 */
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Framework
{
    /// <summary>
    /// 可融证券
    /// </summary>
    public class BorrowingSecurity : BaseViewModel
    {
        private TRXBorrowingSecurity trxBorrowingSecurity;
        public TRXBorrowingSecurity TRXBorrowingSecurity { get => trxBorrowingSecurity; set => Set(() => TRXBorrowingSecurity, ref trxBorrowingSecurity, value); }
        public EX_Stock Stock => DataCoach.Instance.GetStock(TRXBorrowingSecurity?.Symbol + "." + TRXBorrowingSecurity?.Market.GetMarketName());
    }
}
