/*
 * Two refinancing kinds with fixed codes: 0 labelled 转融资 and 1 labelled 转融通.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    public enum TRXRefType
    {
        /// 转融资
        [Description("转融资")]
        FinancingRef = 0,
        /// 转融通
        [Description("转融通")]
        AccommodationRef = 1,
    }
}
