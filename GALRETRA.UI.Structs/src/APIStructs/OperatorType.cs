/*
 * Two telecom carrier choices, 0 and 1, each with a Chinese display label.
 */
using System.ComponentModel;
namespace GALRETRA.UI.Structs.APIStructs
{
    public enum OperatorType:int
    {
        [Description("电信")]
        CTCC=0,
        [Description("联通")]
        CUCC=1,
    }
}
