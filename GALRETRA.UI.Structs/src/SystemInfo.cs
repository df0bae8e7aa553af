/*
 * Counter systems: centralized (0), fast (1) and LDP (2), each with a Chinese label.
 */
using System.ComponentModel;
namespace GALRETRA.UI.Structs
{
    public enum SystemInfo:int
    {
        [Description("集中柜台")]
        MainSystems=0,//集中柜台
        [Description("极速柜台")]
        SubSystems=1,//极速柜台
        [Description("LDP柜台")]
        LDPSystems=2,//LDP柜台
    }
}
