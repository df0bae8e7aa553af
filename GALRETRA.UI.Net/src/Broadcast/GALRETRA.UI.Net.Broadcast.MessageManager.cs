/*
 * Tracks heartbeats per account id, keyed within each account by the heartbeat's Guid, and exposes
 * one shared instance. Add files a heartbeat under every account it lists. Remove drops the given
 * heartbeats from those same accounts. GetHeart picks the newest one left for an account. Init
 * creates the UdpBroadcast that the UdpBroadcast property then exposes, so it has to run before
 * that property is used.
 */
namespace GALRETRA.UI.Net.Broadcast
{
    using GALRETRA.UI.Net.Broadcast.Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class MessageManager
    {
        private Dictionary<int, Dictionary<string, Heart>> AccountHeartMap = new Dictionary<int, Dictionary<string, Heart>>();
        private static MessageManager instance;

        public void Add(Heart heart)
        {
            if (heart.Accounts != null)
            {
                foreach (int accountId in heart.Accounts)
                {
                    if (!this.AccountHeartMap.ContainsKey(accountId))
                    {
                        this.AccountHeartMap[accountId] = new Dictionary<string, Heart>();
                    }
                    // A second heartbeat with a Guid already stored under this account is ignored,
                    // so the first object stays in place and its TransTime is not updated.
                    if (!this.AccountHeartMap[accountId].ContainsKey(heart.Guid))
                    {
                        this.AccountHeartMap[accountId][heart.Guid] = heart;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the heartbeat with the newest TransTime under the account. An unknown account,
        /// or one whose map has been emptied, gives null.
        /// </summary>
        public Heart GetHeart(int account) => 
            (!this.AccountHeartMap.ContainsKey(account)) ? null : this.AccountHeartMap[account].Values.OrderByDescending<Heart, DateTime>(i => i.TransTime).FirstOrDefault<Heart>();

        public void Init(int listenPort, string userName, int clientId = 0, string baseDirectory = null, List<int> accounts = null, SysType sysType = SysType.None)
        {
            this.UdpBroadcast = new UdpBroadcast(listenPort, listenPort, userName, clientId, baseDirectory, accounts, sysType);
        }

        public void Remove(IEnumerable<Heart> timeOuts)
        {
            foreach (Heart heart in timeOuts)
            {
                if (heart.Accounts != null)
                {
                    foreach (int accountId in heart.Accounts)
                    {
                        // Missing accounts get an empty map here, so Remove can leave empty
                        // entries behind; GetHeart returns null for those.
                        if (!this.AccountHeartMap.ContainsKey(accountId))
                        {
                            this.AccountHeartMap[accountId] = new Dictionary<string, Heart>();
                        }
                        if (this.AccountHeartMap[accountId].ContainsKey(heart.Guid))
                        {
                            this.AccountHeartMap[accountId].Remove(heart.Guid);
                        }
                    }
                }
            }
        }

        public static MessageManager Instance
        {
            get
            {
                // Created on first access and reused after that.
                if (instance == null)
                {
                    instance = new MessageManager();
                }
                return instance;
            }
        }

        public UdpBroadcast UdpBroadcast { get; set; }
    }
}
