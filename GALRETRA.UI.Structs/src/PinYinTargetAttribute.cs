using System;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 标记生成拼音简码的属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PinYinTargetAttribute : Attribute
    {
    }
}
