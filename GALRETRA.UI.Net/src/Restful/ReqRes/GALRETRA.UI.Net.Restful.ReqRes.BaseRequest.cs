/*
 * Base for signed requests. The timestamp is fixed when the object is built, and Signkey encrypts
 * the fund ids joined by an underscore to that time, to the second, so reading it again gives the
 * same result while FundIds stays the same.
 */
namespace GALRETRA.UI.Net.Restful.ReqRes
{
    using GALRETRA.UI.Utility;
    using System;
    using System.Runtime.CompilerServices;

    public class BaseRequest : ISignkey, IFundId
    {
        private static readonly Encryptor encryptor = new Encryptor("SIGN_KEY_PLACEHOLDER");

        public string FundIds { get; set; }

        public DateTime DateTime { get; } = DateTimeNet.Now;

        public string Signkey => encryptor.Encrypt($"{this.FundIds}_{this.DateTime:yyyyMMddHHmmss}");
    }
}
