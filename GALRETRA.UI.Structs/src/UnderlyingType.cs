/*
 * Option underlying kinds: unknown 0, ETF 1, A-share 2, future 3.
 */
namespace GALRETRA.UI.Structs
{
    public enum UnderlyingType : int
    {
        UnknownOptionUnderlyingSecurityType = 0,
        UnderlyingETF = 1,
        UnderlyingCommonStockAshares = 2,
        UnderlyingFuture = 3,
    }
}
