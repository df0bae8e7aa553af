/*
 * Defines two Chloe-mapped tables for meeting and vote records; each class is a set of properties
 * whose primary key spans several columns.
 */
using Chloe.Annotations;
using System;
using com.galretra.api;

namespace GALRETRA.UI.Structs.APIStructs
{
    [Table]
    public class EX_Meeting
    {
        public DateTime BeginDate { get; set; }

        /// <summary>
        /// The meeting key is CompanyCode, Destination and MeetingSequence together, so the same
        /// sequence may recur for another company or market.
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string CompanyCode { get; set; }

        public string CompanyName { get; set; }

        [Column(IsPrimaryKey = true)]
        public TRXMarket Destination { get; set; }

        public DateTime EndDate { get; set; }

        public string MeetingName { get; set; }

        [Column(IsPrimaryKey = true)]
        public string MeetingSequence { get; set; }

        public string MeetingType { get; set; }

        public DateTime RegisterDate { get; set; }
    }

    [Table]
    public class EX_Vote
    {
        /// <summary>
        /// A vote's key is Destination, MeetingSequence, ProposalCode and VoteCode; it carries the
        /// same Destination and MeetingSequence fields as EX_Meeting, but no link is declared here.
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public TRXMarket Destination { get; set; }
        [Column(IsPrimaryKey = true)]
        public string MeetingSequence { get; set; }

        public int NumControl { get; set; }
        [Column(IsPrimaryKey = true)]
        public double ProposalCode { get; set; }

        public string ProposalName { get; set; }

        public string ProposalRelation { get; set; }
        [Column(IsPrimaryKey = true)]
        public string VoteCode { get; set; }

        public ProposalType VoteType { get; set; }
    }
}
