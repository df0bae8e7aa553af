/*
 * Attribute allowed only on classes, carrying a fixed byte capacity that is read back through
 * Capacity.
 */
using System;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 共享内存存放的数据，容量以字节计
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class MemoryShareAttribute : Attribute
    {
        /// <summary>
        /// 容量
        /// </summary>
        public int Capacity { get; }

        public MemoryShareAttribute(int capacity)
        {
            // Stored as given, with no range check.
            Capacity = capacity;
        }
    }
}
