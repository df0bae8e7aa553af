/*
 * Carries an eight-field query request (session token, client id, request id, a UI flag, an
 * account, a history flag and a begin/end time pair) to and from the protobuf binary wire format.
 * The static Parser builds an empty instance and fills it through MergeFrom(CodedInputStream),
 * while WriteTo emits it again and CalculateSize has to predict WriteTo's byte count exactly. Tags
 * the reader does not recognise are kept in _unknownFields, and Clone, Equals, GetHashCode, both
 * merges and WriteTo all carry that set along so unrecognised data survives a round trip.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace com.cytatix.jalratra.common.netcomm.proto {
  #region Messages
  public sealed class QueryOptionExerciseAssignRequest : pb::IMessage<QueryOptionExerciseAssignRequest> {
    /// <summary>
    /// Stays null until an unrecognised field is read, which is why each use below checks for null
    /// or goes through the static UnknownFieldSet helpers.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Each wire tag used below is the field number shifted left three bits with wire type 0
    /// (varint): field 1 gives 8 and field 8 gives 64.
    /// </summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;

    public const int ClientIdFieldNumber = 2;
    private int clientId_;

    public const int RequestIdFieldNumber = 3;
    private long requestId_;

    public const int IsFromUiFieldNumber = 4;
    private bool isFromUi_;

    public const int AccountFieldNumber = 5;
    private int account_;

    public const int IsHistoryFieldNumber = 6;
    private bool isHistory_;

    public const int BeginTimeFieldNumber = 7;
    private long beginTime_;

    public const int EndTimeFieldNumber = 8;
    private long endTime_;

    /// <summary>
    /// One shared factory; each parse gets a fresh empty instance to merge into.
    /// </summary>
    private static readonly pb::MessageParser<QueryOptionExerciseAssignRequest> _parser = new pb::MessageParser<QueryOptionExerciseAssignRequest>(() => new QueryOptionExerciseAssignRequest());
    public static pb::MessageParser<QueryOptionExerciseAssignRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // The index is this message's position in QueryOptionReflection's message list and has to
      // match that list's order.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryOptionReflection.Descriptor.MessageTypes[11]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public QueryOptionExerciseAssignRequest() {
    }

    /// <summary>
    /// Backs Clone: copies the eight scalar fields and gives the copy its own unknown-field set
    /// through UnknownFieldSet.Clone.
    /// </summary>
    public QueryOptionExerciseAssignRequest(QueryOptionExerciseAssignRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      requestId_ = other.requestId_;
      isFromUi_ = other.isFromUi_;
      account_ = other.account_;
      isHistory_ = other.isHistory_;
      beginTime_ = other.beginTime_;
      endTime_ = other.endTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public QueryOptionExerciseAssignRequest Clone() {
      return new QueryOptionExerciseAssignRequest(this);
    }

    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    public bool IsHistory {
      get { return isHistory_; }
      set {
        isHistory_ = value;
      }
    }

    public long BeginTime {
      get { return beginTime_; }
      set {
        beginTime_ = value;
      }
    }

    public long EndTime {
      get { return endTime_; }
      set {
        endTime_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as QueryOptionExerciseAssignRequest);
    }

    /// <summary>
    /// A null argument is unequal and the same reference is equal; otherwise every known field must
    /// match, and the unknown-field sets are compared last, so two requests with equal known values
    /// but different unrecognised data are not equal.
    /// </summary>
    public bool Equals(QueryOptionExerciseAssignRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (RequestId != other.RequestId) return false;
      if (IsFromUi != other.IsFromUi) return false;
      if (Account != other.Account) return false;
      if (IsHistory != other.IsHistory) return false;
      if (BeginTime != other.BeginTime) return false;
      if (EndTime != other.EndTime) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in only non-default fields, so an empty request hashes to 1; with only
    /// SessionToken set to 6, whose int hash is 6, the result is 1 ^ 6 = 7.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (IsHistory != false) hash ^= IsHistory.GetHashCode();
      if (BeginTime != 0L) hash ^= BeginTime.GetHashCode();
      if (EndTime != 0L) hash ^= EndTime.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Fields go out in field-number order as a tag byte followed by a varint; zero and false
    /// values are left off entirely, and a reader restores them as defaults, with unknown fields
    /// appended last.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (SessionToken != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SessionToken);
      }
      if (ClientId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ClientId);
      }
      if (RequestId != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(RequestId);
      }
      if (IsFromUi != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsFromUi);
      }
      if (Account != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Account);
      }
      if (IsHistory != false) {
        output.WriteRawTag(48);
        output.WriteBool(IsHistory);
      }
      if (BeginTime != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(BeginTime);
      }
      if (EndTime != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(EndTime);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must mirror WriteTo field for field: RequestId 300 is a two-byte varint, so it costs 1 + 2 =
    /// 3, and a negative int32 such as Account -1 costs 1 + 10 because it is sign-extended to 64
    /// bits.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (SessionToken != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (RequestId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (IsFromUi != false) {
        size += 1 + 1;
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (IsHistory != false) {
        size += 1 + 1;
      }
      if (BeginTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BeginTime);
      }
      if (EndTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// A null source changes nothing, and only non-default source values overwrite, so a source
    /// field holding 0 or false cannot clear a value already set here.
    /// </summary>
    public void MergeFrom(QueryOptionExerciseAssignRequest other) {
      if (other == null) {
        return;
      }
      if (other.SessionToken != 0) {
        SessionToken = other.SessionToken;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.RequestId != 0L) {
        RequestId = other.RequestId;
      }
      if (other.IsFromUi != false) {
        IsFromUi = other.IsFromUi;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.IsHistory != false) {
        IsHistory = other.IsHistory;
      }
      if (other.BeginTime != 0L) {
        BeginTime = other.BeginTime;
      }
      if (other.EndTime != 0L) {
        EndTime = other.EndTime;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Loops until ReadTag returns 0 at the end of input; a field seen twice keeps the last value,
    /// and any other tag, including a known field number with an unexpected wire type, goes to
    /// _unknownFields.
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
            ClientId = input.ReadInt32();
            break;
          }
          case 24: {
            RequestId = input.ReadInt64();
            break;
          }
          case 32: {
            IsFromUi = input.ReadBool();
            break;
          }
          case 40: {
            Account = input.ReadInt32();
            break;
          }
          case 48: {
            IsHistory = input.ReadBool();
            break;
          }
          case 56: {
            BeginTime = input.ReadInt64();
            break;
          }
          case 64: {
            EndTime = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
  #endregion

}
