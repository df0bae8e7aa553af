using System;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 校验描述
    /// </summary>
    public class CheckAttribute : Attribute
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Name is the label given to the checked field.
        /// </summary>
        public CheckAttribute(string name)
        {
            Name = name;
        }
    }
}
