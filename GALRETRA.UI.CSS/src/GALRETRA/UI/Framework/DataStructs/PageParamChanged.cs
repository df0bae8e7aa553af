/*
 * Handler delegate whose only argument is a PageParam called sender.
 */
namespace GALRETRA.UI.Framework.DataStructs
{
    public delegate void PageParamChangedHandler(PageParam sender);
}
