// The shareholders' meetings of the trading server stand-in for online voting: the meetings and
// their proposals (ShareholderMeeting and MeetingProposal records).
using com.cytatix.jalratra.common.netcomm.proto;
using System;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        /// <summary>
        /// Each meeting's voting opens today and runs its VoteDays, so it stays open however late
        /// the server is started.
        /// </summary>
        private void QueryShareholderMeeting(byte[] identity, QueryShareholderMeetingRequest request)
        {
            var list = Finish(request, new ShareholderMeetingList());
            int today = TradingDay();
            list.Meetings.AddRange(jsonTables.Records("ShareholderMeeting").Select(r => new ShareholderMeeting
            {
                CompanyName = Text(r["CompanyName"]),
                CompanyCode = Text(r["CompanyCode"]),
                Destination = Destination(r),
                BeginDate = today,
                EndDate = int.Parse(DateTime.Now.AddDays((int?)r["VoteDays"] ?? 0).ToString("yyyyMMdd")),
                MeetingType = Text(r["MeetingType"]),
                MeetingName = Text(r["MeetingName"]),
                MeetingSequence = Text(r["MeetingSequence"]),
                RegisterDate = today,
                LastTradeDate = today,
                StockType = Text(r["StockType"])
            }));
            Send(querySocket, identity, list);
        }

        /// <summary>
        /// The proposals of the meeting asked for (all when none is named).
        /// </summary>
        private void QueryMeetingProposal(byte[] identity, QueryMeetingProposalRequest request)
        {
            var list = Finish(request, new MeetingProposalList());
            list.Proposals.AddRange(jsonTables.Records("MeetingProposal")
                .Where(r => request.MeetingSequence.Length == 0 || Text(r["MeetingSequence"]) == request.MeetingSequence)
                .Select(r => new MeetingProposal
                {
                    ProposalCode = (double?)r["ProposalCode"] ?? 0,
                    ProposalName = Text(r["ProposalName"]),
                    VoteType = Text(r["VoteType"]),
                    NumControl = (int?)r["NumControl"] ?? 0,
                    VoteCode = Text(r["VoteCode"]),
                    ProposalRelation = Text(r["ProposalRelation"]),
                    MeetingSequence = Text(r["MeetingSequence"]),
                    Destination = Destination(r)
                }));
            Send(querySocket, identity, list);
        }
    }
}
