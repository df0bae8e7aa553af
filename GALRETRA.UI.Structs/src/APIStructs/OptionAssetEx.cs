/*
 * Wraps an OptionAsset for display and exposes it through Content, whose setter goes through the
 * base class's Set helper.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Structs.APIStructs
{
    public class OptionAssetEx : BaseViewModel
    {
        public OptionAssetEx(OptionAsset report)
        {
            // A null report is skipped, so Content stays null; Set itself does not check for null.
            if (report == null) return;
            Set(report);
        }

        private OptionAsset content;

        public OptionAsset Content
        {
            get { return content; }
            set { Set(() => Content, ref content, value); }
        }

        public void Set(OptionAsset report)
        {
            Content = report;
        }
    }
}
