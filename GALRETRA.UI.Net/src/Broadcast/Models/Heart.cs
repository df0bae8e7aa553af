/*
 * A heartbeat frame. While listening, UdpBroadcast broadcasts one every five seconds, carrying its
 * client id, Guid, base directory and accounts.
 */
using Chloe.Annotations;
using System;
using System.Collections.Generic;

namespace GALRETRA.UI.Net.Broadcast.Models
{
    /// <summary>
    /// 心跳
    /// </summary>
    [Serializable]
    [MsgType(MsgType.Heart)]
    public class Heart : BaseModel
    {
        public int ClientID { get; set; }
        public List<int> Accounts { get; set; }
        public string Guid { get; set; }
        public string BaseDirectory { get; set; }
    }
}
