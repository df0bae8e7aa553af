/*
 * Keyboard schemes for order entry; each Description states which arrow or Enter keys change price
 * and quantity, move focus or move the caret.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    public enum KeyModifyType
    {
        [Description("左右键修改价格、数量，上下键切换焦点")]
        LRPQUDF,
        [Description("上下键切换焦点，左右键移动光标位置")]
        UDFLRI,
        [Description("上下键修改价格、数量，回车键切换焦点")]
        UDPQEnterF,
        [Description("上下键改小价格、数量，左右键改大价格，回车键切焦点")]
        UDDPQLRPUEnterF,
        [Description("左右键改小价格，上下键改大价格、数量，回车键切焦点")]
        UDLRPUEnterF,
    }
}
