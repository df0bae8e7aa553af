using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

namespace GALRETRA.Tests.Net
{
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;

    /// <summary>
    /// The administration screens' records, through HttpChannel on the fixture's logged-in
    /// UIClient.
    /// </summary>
    public partial class NetTests
    {
        /// <summary>
        /// Subscribes to the replies of type T while the action runs.
        /// </summary>
        private static void Watch<T>(Action<ConcurrentQueue<NetData<List<T>>>> action)
        {
            var replies = new ConcurrentQueue<NetData<List<T>>>();
            Action<NetData<List<T>>> onReply = replies.Enqueue;
            MessageHub.SubNetMsg(onReply);
            try
            {
                action(replies);
            }
            finally
            {
                MessageHub.UnSubNetMsg(onReply);
            }
        }

        private static NetData<List<T>> WaitFor<T>(ConcurrentQueue<NetData<List<T>>> replies, Func<NetData<List<T>>, bool> reply)
        {
            Assert.True(SpinWait.SpinUntil(() => replies.Any(reply), Wait));
            return replies.First(reply);
        }

        [Fact]
        public void QueriedCsrAccountIsDeletedByItsKey()
        {
            Watch<CsrAccount>(replies =>
            {
                HttpChannel.AddCsrAccount(new CsrAccount { AccountName = "net-delete", CustomerID = 5, ProductID = 6 });
                int id = WaitFor(replies, r => r.DataOp == DataOp.ADD && r.Data.Single().AccountName == "net-delete").Data.Single().AccountID;

                // The screen deletes the account as the query gave it, key and all.
                HttpChannel.GetCsrAccountByAccountID(id, "NetTests.Delete");
                var queried = WaitFor(replies, r => r.Source == "NetTests.Delete").Data.Single();
                Assert.Equal(id, queried.AccountID);
                HttpChannel.DeleteCsrAccount(queried);
                Assert.Equal(ResultFlag.OK, WaitFor(replies, r => r.DataOp == DataOp.DEL).Flag);

                HttpChannel.GetCsrAccount("NetTests.AfterDelete");
                Assert.DoesNotContain(WaitFor(replies, r => r.Source == "NetTests.AfterDelete").Data, a => a.AccountID == id);
            });
        }

        /// <summary>
        /// The product screen's password check is answered with the single account it checked.
        /// </summary>
        [Fact]
        public void AccountPasswordCheckIsAnsweredWithTheAccount()
        {
            Watch<UserAccount>(replies =>
            {
                HttpChannel.CheckPwdCsrAccount(new UserAccount { AccountID = 5001, AccountPwd = "123456" });
                var reply = WaitFor(replies, r => r.JsonMsgNames == JsonMsgNames.AccountPwdCheck);
                Assert.Equal(ResultFlag.OK, reply.Flag);
                Assert.Equal(5001, reply.Data.Single().AccountID);
            });
        }

        /// <summary>
        /// 归档结果's 强制归档 keeps the archive's result, which the screen's query after it lists.
        /// </summary>
        [Fact]
        public void ForcedArchiveIsListedByTheArchiveResults()
        {
            Watch<EodArchiveResult>(replies =>
            {
                HttpChannel.GetDataArchive(new DateTime(2026, 1, 2));
                HttpChannel.GetArchiveResult("[archiveDate]=to_date('20260102','YYYYMMDD')", "NetTests.Archive");
                var results = WaitFor(replies, r => r.Source == "NetTests.Archive").Data;
                Assert.Equal(ArchiveType.Manual, results.Single(a => a.ArchiveDate == new DateTime(2026, 1, 2)).ArchiveType);
            });
        }
    }
}
