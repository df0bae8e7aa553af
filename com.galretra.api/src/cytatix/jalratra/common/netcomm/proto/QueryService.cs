/*
 * Defines two protobuf message types. ShareholderMeetingList is a reply envelope: a session token,
 * a request id, success and last flags, a text, a repeated list of ShareholderMeeting entries, and
 * history and UI flags. MeetingProposal is a single proposal record: a double code, several
 * strings, an int and an ExDestination enum. In each class, WriteTo and CalculateSize encode only
 * fields that differ from their default, and they must agree byte for byte.
 * MergeFrom(CodedInputStream) decodes by wire tag into the same fields. MergeFrom(other) overlays
 * another instance's non-default values. Tags the decoder does not recognize are kept in
 * _unknownFields and written back out, so such data survives a decode and re-encode.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

#region Messages
/// <summary>
/// 주주총회리스트 <br></br>
/// </summary>
public sealed partial class ShareholderMeetingList : pb::IMessage<ShareholderMeetingList>, pb::IMessage, global::System.IEquatable<ShareholderMeetingList>, pb::IDeepCloneable<ShareholderMeetingList>
{

    /// <summary>
    /// Stays null until MergeFrom meets an unrecognized tag. WriteTo, CalculateSize, Equals and
    /// GetHashCode all include it, so unknown data counts toward equality and is re-emitted.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// The parser builds an empty instance through the _parser factory and then fills it by calling
    /// MergeFrom(CodedInputStream).
    /// </summary>
    public static pb::MessageParser<ShareholderMeetingList> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 109 must match this message's position in QueryReflection's file descriptor.
      // MeetingProposal uses the next slot, 110.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[109]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public ShareholderMeetingList() {
    }

    /// <summary>
    /// Scalars and immutable strings are assigned directly. RepeatedField.Clone deep-clones each
    /// ShareholderMeeting, so editing the copy's meetings leaves the source untouched.
    /// </summary>
    public ShareholderMeetingList(ShareholderMeetingList other) : this() {
      sessionToken_ = other.sessionToken_;
      requestId_ = other.requestId_;
      isSuccess_ = other.isSuccess_;
      isLast_ = other.isLast_;
      text_ = other.text_;
      meetings_ = other.meetings_.Clone();
      isHistory_ = other.isHistory_;
      isFromUi_ = other.isFromUi_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Delegates to the copy constructor, so a clone carries the same meetings list contents and
    /// unknown fields.
    /// </summary>
    public ShareholderMeetingList Clone() {
      return new ShareholderMeetingList(this);
    }

    /// <summary>
    /// 세션토큰
    /// </summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;

    /// <summary>
    /// 요청ID
    /// </summary>
    public const int RequestIdFieldNumber = 2;
    private long requestId_;

    /// <summary>
    /// 조회결과
    /// </summary>
    public const int IsSuccessFieldNumber = 3;
    private bool isSuccess_;

    /// <summary>
    /// 최종여부
    /// </summary>
    public const int IsLastFieldNumber = 4;
    private bool isLast_;

    /// <summary>
    /// 텍스트
    /// </summary>
    public const int TextFieldNumber = 5;
    private string text_ = "";

    /// <summary>
    /// 주주총회 정보
    /// </summary>
    public const int MeetingsFieldNumber = 6;
    /// <summary>
    /// This field is readonly and the Meetings property has no setter. Callers change the contents
    /// of this one list rather than replacing it, and the list is never null.
    /// </summary>
    private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ShareholderMeeting> meetings_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ShareholderMeeting>();

    /// <summary>
    /// 과거데이터 여부
    /// </summary>
    public const int IsHistoryFieldNumber = 7;
    private bool isHistory_;

    /// <summary>
    /// UI 화면에서 요청한 조회인지
    /// </summary>
    public const int IsFromUiFieldNumber = 8;
    private bool isFromUi_;

    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    public bool IsSuccess {
      get { return isSuccess_; }
      set {
        isSuccess_ = value;
      }
    }

    public bool IsLast {
      get { return isLast_; }
      set {
        isLast_ = value;
      }
    }

    public string Text {
      get { return text_; }
      set {
        // CheckNotNull throws ArgumentNullException on null. Text therefore always holds a string,
        // and the Text.Length tests in WriteTo, CalculateSize and MergeFrom cannot hit a null.
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Returns the live list. Items added here are what WriteTo encodes under tag 50.
    /// </summary>
    public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ShareholderMeeting> Meetings {
      get { return meetings_; }
    }

    public bool IsHistory {
      get { return isHistory_; }
      set {
        isHistory_ = value;
      }
    }

    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as ShareholderMeetingList);
    }

    /// <summary>
    /// Null gives false and the same reference gives true. Otherwise every field is compared in
    /// turn, meetings_ element by element in order, and finally the unknown fields.
    /// </summary>
    public bool Equals(ShareholderMeetingList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (RequestId != other.RequestId) return false;
      if (IsSuccess != other.IsSuccess) return false;
      if (IsLast != other.IsLast) return false;
      if (Text != other.Text) return false;
      if(!meetings_.Equals(other.meetings_)) return false;
      if (IsHistory != other.IsHistory) return false;
      if (IsFromUi != other.IsFromUi) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each field that is not at its default. A message with
    /// all defaults and no unknown fields hashes to 1 XOR the hash of the empty meetings list.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
      if (IsLast != false) hash ^= IsLast.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      hash ^= meetings_.GetHashCode();
      if (IsHistory != false) hash ^= IsHistory.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Each raw tag is (field number &lt;&lt; 3) | wire type. For example, 8 = 1&lt;&lt;3|0 is a
    /// varint and 42 = 5&lt;&lt;3|2 is a length-delimited string. Fields at their default (0,
    /// false, empty) are not written, so a reader sees them as defaults.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (SessionToken != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SessionToken);
      }
      if (RequestId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(RequestId);
      }
      if (IsSuccess != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsSuccess);
      }
      if (IsLast != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsLast);
      }
      if (Text.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Text);
      }
      // Writes each meeting as its own tag-50 entry (6<<3|2) followed by a length-prefixed message
      // body. An empty list writes nothing.
      meetings_.WriteTo(output, _repeated_meetings_codec);
      if (IsHistory != false) {
        output.WriteRawTag(56);
        output.WriteBool(IsHistory);
      }
      if (IsFromUi != false) {
        output.WriteRawTag(64);
        output.WriteBool(IsFromUi);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Every field number here is at most 15, so each tag takes one byte. A bool adds one value
    /// byte, hence 1 + 1. This sum must equal what WriteTo emits.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (SessionToken != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (RequestId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (IsSuccess != false) {
        size += 1 + 1;
      }
      if (IsLast != false) {
        size += 1 + 1;
      }
      if (Text.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      // Counts a tag byte, a length varint and the encoded body for every meeting in the list.
      size += meetings_.CalculateSize(_repeated_meetings_codec);
      if (IsHistory != false) {
        size += 1 + 1;
      }
      if (IsFromUi != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// A null argument is ignored. Only non-default values overwrite, so merging cannot reset a
    /// flag: if this has IsLast true and other has IsLast false, the result keeps true. Meetings
    /// are appended, so merging two pages of three entries each yields six.
    /// </summary>
    public void MergeFrom(ShareholderMeetingList other) {
      if (other == null) {
        return;
      }
      if (other.SessionToken != 0) {
        SessionToken = other.SessionToken;
      }
      if (other.RequestId != 0L) {
        RequestId = other.RequestId;
      }
      if (other.IsSuccess != false) {
        IsSuccess = other.IsSuccess;
      }
      if (other.IsLast != false) {
        IsLast = other.IsLast;
      }
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      meetings_.Add(other.meetings_);
      if (other.IsHistory != false) {
        IsHistory = other.IsHistory;
      }
      if (other.IsFromUi != false) {
        IsFromUi = other.IsFromUi;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input. If a scalar tag appears twice, the
    /// later value wins. A tag that matches no case falls to default and is stored as an unknown
    /// field rather than dropped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            SessionToken = input.ReadInt32();
            break;
          }
          case 16: {
            RequestId = input.ReadInt64();
            break;
          }
          case 24: {
            IsSuccess = input.ReadBool();
            break;
          }
          case 32: {
            IsLast = input.ReadBool();
            break;
          }
          case 42: {
            Text = input.ReadString();
            break;
          }
          case 50: {
            // Appends the meeting carried by this tag-50 entry to the list, keeping existing
            // entries, so repeated tags accumulate in arrival order.
            meetings_.AddEntriesFrom(input, _repeated_meetings_codec);
            break;
          }
          case 56: {
            IsHistory = input.ReadBool();
            break;
          }
          case 64: {
            IsFromUi = input.ReadBool();
            break;
          }
        }
      }
    }

    /// <summary>
    /// The codec binds tag 50 to ShareholderMeeting.Parser. WriteTo, CalculateSize and MergeFrom
    /// share it, so all three agree on the encoding.
    /// </summary>
    private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.ShareholderMeeting> _repeated_meetings_codec
        = pb::FieldCodec.ForMessage(50, global::com.cytatix.jalratra.common.netcomm.proto.ShareholderMeeting.Parser);

  /// <summary>
  /// The factory gives each parse a fresh instance whose fields start at their defaults.
  /// </summary>
  private static readonly pb::MessageParser<ShareholderMeetingList> _parser = new pb::MessageParser<ShareholderMeetingList>(() => new ShareholderMeetingList());
}

/// <summary>
/// 주주총회 안건 <br></br>
/// </summary>
public sealed partial class MeetingProposal : pb::IMessage<MeetingProposal>, pb::IMessage, global::System.IEquatable<MeetingProposal>, pb::IDeepCloneable<MeetingProposal>
{

    /// <summary>
    /// As in the list type: null until an unrecognized tag is read, then carried through equality,
    /// hashing and re-encoding.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    public static pb::MessageParser<MeetingProposal> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Slot 110 in QueryReflection's message types, right after ShareholderMeetingList.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[110]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public MeetingProposal() {
    }

    /// <summary>
    /// Every field in this message is a value, an immutable string or an enum. Assignment therefore
    /// yields an independent copy, and only the unknown fields need an explicit clone.
    /// </summary>
    public MeetingProposal(MeetingProposal other) : this() {
      proposalCode_ = other.proposalCode_;
      proposalName_ = other.proposalName_;
      voteType_ = other.voteType_;
      numControl_ = other.numControl_;
      voteCode_ = other.voteCode_;
      proposalRelation_ = other.proposalRelation_;
      meetingSequence_ = other.meetingSequence_;
      destination_ = other.destination_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public MeetingProposal Clone() {
      return new MeetingProposal(this);
    }

    /// <summary>
    /// 안건코드
    /// </summary>
    public const int ProposalCodeFieldNumber = 1;
    /// <summary>
    /// A double travels as a fixed 64-bit value (wire type 1), so its tag is 1&lt;&lt;3|1 = 9.
    /// </summary>
    private double proposalCode_;

    /// <summary>
    /// 안건명
    /// </summary>
    public const int ProposalNameFieldNumber = 2;
    private string proposalName_ = "";

    /// <summary>
    /// 결의구분
    /// </summary>
    public const int VoteTypeFieldNumber = 3;
    private string voteType_ = "";

    /// <summary>
    /// 특별의안구분
    /// </summary>
    public const int NumControlFieldNumber = 4;
    private int numControl_;

    /// <summary>
    /// 표결코드
    /// </summary>
    public const int VoteCodeFieldNumber = 5;
    private string voteCode_ = "";

    /// <summary>
    /// 의안도출여부
    /// </summary>
    public const int ProposalRelationFieldNumber = 6;
    private string proposalRelation_ = "";

    /// <summary>
    /// 의안 순번
    /// </summary>
    public const int MeetingSequenceFieldNumber = 7;
    private string meetingSequence_ = "";

    /// <summary>
    /// 목적지 코드
    /// </summary>
    public const int DestinationFieldNumber = 8;
    /// <summary>
    /// UnknownDestination is the default. It is treated as unset: WriteTo, CalculateSize, MergeFrom
    /// and GetHashCode all skip it.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination destination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;

    public double ProposalCode {
      get { return proposalCode_; }
      set {
        proposalCode_ = value;
      }
    }

    public string ProposalName {
      get { return proposalName_; }
      set {
        // As with the other string setters, null is rejected here, so each string field always
        // holds a string and the length checks elsewhere cannot hit a null.
        proposalName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public string VoteType {
      get { return voteType_; }
      set {
        voteType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public int NumControl {
      get { return numControl_; }
      set {
        numControl_ = value;
      }
    }

    public string VoteCode {
      get { return voteCode_; }
      set {
        voteCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public string ProposalRelation {
      get { return proposalRelation_; }
      set {
        proposalRelation_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public string MeetingSequence {
      get { return meetingSequence_; }
      set {
        meetingSequence_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination Destination {
      get { return destination_; }
      set {
        destination_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as MeetingProposal);
    }

    public bool Equals(MeetingProposal other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The comparison is on the double's bits. Two NaNs with identical bits are equal, while 0.0
      // and -0.0 are not equal, unlike ==.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ProposalCode, other.ProposalCode)) return false;
      if (ProposalName != other.ProposalName) return false;
      if (VoteType != other.VoteType) return false;
      if (NumControl != other.NumControl) return false;
      if (VoteCode != other.VoteCode) return false;
      if (ProposalRelation != other.ProposalRelation) return false;
      if (MeetingSequence != other.MeetingSequence) return false;
      if (Destination != other.Destination) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      // -0.0 compares equal to 0D, so it is left out of the hash just like 0.0. The two values get
      // the same hash even though Equals tells them apart.
      if (ProposalCode != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ProposalCode);
      if (ProposalName.Length != 0) hash ^= ProposalName.GetHashCode();
      if (VoteType.Length != 0) hash ^= VoteType.GetHashCode();
      if (NumControl != 0) hash ^= NumControl.GetHashCode();
      if (VoteCode.Length != 0) hash ^= VoteCode.GetHashCode();
      if (ProposalRelation.Length != 0) hash ^= ProposalRelation.GetHashCode();
      if (MeetingSequence.Length != 0) hash ^= MeetingSequence.GetHashCode();
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= Destination.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // Because the test uses !=, -0.0 is also skipped here. A proposal code of -0.0 reads back as
      // 0.0 after a round trip.
      if (ProposalCode != 0D) {
        output.WriteRawTag(9);
        output.WriteDouble(ProposalCode);
      }
      if (ProposalName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(ProposalName);
      }
      if (VoteType.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(VoteType);
      }
      if (NumControl != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(NumControl);
      }
      if (VoteCode.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(VoteCode);
      }
      if (ProposalRelation.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(ProposalRelation);
      }
      if (MeetingSequence.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(MeetingSequence);
      }
      // The enum is written as a varint of its int value under tag 64 (8<<3|0).
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        output.WriteRawTag(64);
        output.WriteEnum((int) Destination);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ProposalCode != 0D) {
        // A double always takes eight bytes, so with the tag the cost is a flat 1 + 8 whatever the
        // value.
        size += 1 + 8;
      }
      if (ProposalName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ProposalName);
      }
      if (VoteType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(VoteType);
      }
      if (NumControl != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NumControl);
      }
      if (VoteCode.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(VoteCode);
      }
      if (ProposalRelation.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ProposalRelation);
      }
      if (MeetingSequence.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MeetingSequence);
      }
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        // Sized as a varint of the enum's int value, matching WriteEnum in WriteTo.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Destination);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Only non-empty strings, non-zero numbers and a known destination copy across, so a string
    /// cannot be cleared back to empty through this merge. A null argument is ignored.
    /// </summary>
    public void MergeFrom(MeetingProposal other) {
      if (other == null) {
        return;
      }
      if (other.ProposalCode != 0D) {
        ProposalCode = other.ProposalCode;
      }
      if (other.ProposalName.Length != 0) {
        ProposalName = other.ProposalName;
      }
      if (other.VoteType.Length != 0) {
        VoteType = other.VoteType;
      }
      if (other.NumControl != 0) {
        NumControl = other.NumControl;
      }
      if (other.VoteCode.Length != 0) {
        VoteCode = other.VoteCode;
      }
      if (other.ProposalRelation.Length != 0) {
        ProposalRelation = other.ProposalRelation;
      }
      if (other.MeetingSequence.Length != 0) {
        MeetingSequence = other.MeetingSequence;
      }
      if (other.Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        Destination = other.Destination;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Same loop as in the list type: it stops when ReadTag returns 0, sends unmatched tags to
      // _unknownFields, and lets a repeated tag overwrite the earlier value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 9: {
            ProposalCode = input.ReadDouble();
            break;
          }
          case 18: {
            ProposalName = input.ReadString();
            break;
          }
          case 26: {
            VoteType = input.ReadString();
            break;
          }
          case 32: {
            NumControl = input.ReadInt32();
            break;
          }
          case 42: {
            VoteCode = input.ReadString();
            break;
          }
          case 50: {
            ProposalRelation = input.ReadString();
            break;
          }
          case 58: {
            MeetingSequence = input.ReadString();
            break;
          }
          case 64: {
            // The integer read is cast to ExDestination without a range check. A number the enum
            // does not name is kept in Destination as that raw value and will be written back out.
            Destination = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
        }
      }
    }

  /// <summary>
  /// Supplies fresh default MeetingProposal instances for Parser to fill through MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<MeetingProposal> _parser = new pb::MessageParser<MeetingProposal>(() => new MeetingProposal());
}

#endregion

}

#endregion Designer generated code
