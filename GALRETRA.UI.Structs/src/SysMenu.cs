/*
 * Plain menu record of integer codes, a parent code, a name, a type and a sort position, with no
 * behaviour of its own.
 */
using GALRETRA.UI.CSS;
using Newtonsoft.Json;

namespace GALRETRA.UI.Structs
{
    public class SysMenu
    {
        public int MenuCode { get; set; }
        public int ParentMCode { get; set; }
        public string MenuName { get; set; }
        public string MenuType { get; set; }
        public int SortCode { get; set; }
        
    }
}
