/*
 * Disposal choices, labelled as compress and clear.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls.Component.ScanOrder
{
    public enum DisposalType
    {
        [Description("压缩")]
        Compress,
        [Description("清空")]
        Clear
    }
}
