/*
 * Handles signature replies: Descriptor skips any response whose Type text is not
 * SignatureResponse, parses the rest from their bytes and caches the contract ID under the account
 * ID in SignatureCenter. IsNewVersion returns true for every item.
 */
using DotNetty.ProCli;
using GALRETRA.APPOINT.Proto;
using GALRETRA.UI.CSS;
using GALRETRA.Plugin.Appoint.Signature;
using GALRETRA.UI.Utility;

namespace GALRETRA.Plugin.Appoint.Model
{
    class SignatureResponseEx : NotifyPropertyChanged, IKeyDataBase
    {
        public object Content { get; set; }
        public string Key { get; set;  }

        public bool IsNewVersion(IKeyDataBase item)
        {
            return true;
        }

        public static void Descriptor(ResponseItem responseItem)
        {
            if (responseItem.Type != nameof(SignatureResponse))
            {
                return;
            }

            SignatureResponse response = SignatureResponse.Parser.ParseFrom(responseItem.Content);
            SignatureCenter.SaveContractID(response.AccountID, response.ContractID);
        }
    }
}
