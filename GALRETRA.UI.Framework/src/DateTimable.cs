/*
 * Pairs a value with the local time its wrapper was created, fixed at construction.
 */
using System;

namespace GALRETRA.UI.Framework
{
    /// <summary>
    /// 带创建时间的数据
    /// </summary>
    public class DateTimable<T>
    {
        public DateTimable()
        {
            CreateTime = DateTime.Now;
        }

        public DateTime CreateTime { get; }

        public T Data { set; get; }
    }
}
