/*
 * Records a cancel log message together with the local time at which the entry was created.
 */
using GALRETRA.UI.CSS;
using System;
namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 撤单日志
    /// </summary>
    public class CancelLog
    {
        public CancelLog(string log)
        {
            Log = log;
            //触发撤单的时间
            Time = DateTime.Now;
        }
        public string Log { get; set; }
        public DateTime Time { get; set; }
    }
}
