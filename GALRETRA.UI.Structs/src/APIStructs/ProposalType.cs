/*
 * Cumulative (L = 0) versus non-cumulative (P = 1), labelled in Chinese.
 */
using System.ComponentModel;
namespace GALRETRA.UI.Structs.APIStructs
{
    public enum ProposalType:int
    {
        [Description("累计")]
        L=0,
        [Description("非累计")]
        P=1,
    }
}
