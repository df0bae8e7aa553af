/*
 * Declares request interfaces: IFundId exposes FundIds, and ISignkey extends it with read-only
 * DateTime and Signkey.
 */
using System;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Net.Restful.ReqRes
{
    public interface IFundId
    {
        string FundIds { get; set; }
    }

    public interface ISignkey : IFundId
    {
        DateTime DateTime { get; }
        string Signkey { get; }
    }
}
