/*
 * A protocol-buffers message with six scalar fields: a session token, account, client id, request
 * id, customer id and a from-UI flag. Its serialization skips every field still at its zero or
 * false default. WriteTo and CalculateSize walk the fields in the same order and apply the same
 * default checks, so the computed size matches the bytes written. Reading goes through the stream
 * overload of MergeFrom, and any tag it does not recognise is kept in the unknown-field set and
 * written back out after the known fields.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace com.cytatix.jalratra.common.netcomm.proto {
  public sealed class QueryTwoMarketAccountCashRequest : pb::IMessage<QueryTwoMarketAccountCashRequest> {
    /// <summary>
    /// Stays null until a tag matching none of the six known fields is read or merged in; every
    /// method checks for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Parser makes an empty instance through this factory and then fills it from input through
    /// MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<QueryTwoMarketAccountCashRequest> _parser = new pb::MessageParser<QueryTwoMarketAccountCashRequest>(() => new QueryTwoMarketAccountCashRequest());
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<QueryTwoMarketAccountCashRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 is the tenth message type in ManagingReflection's file descriptor, so this index
      // must follow that descriptor's order.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.ManagingReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public QueryTwoMarketAccountCashRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public QueryTwoMarketAccountCashRequest(QueryTwoMarketAccountCashRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      account_ = other.account_;
      clientId_ = other.clientId_;
      requestId_ = other.requestId_;
      customerId_ = other.customerId_;
      isFromUi_ = other.isFromUi_;
      // Clones the unknown-field set instead of assigning the same reference, so merging into the
      // copy later does not touch the original's set.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public QueryTwoMarketAccountCashRequest Clone() {
      return new QueryTwoMarketAccountCashRequest(this);
    }

    /// <summary>Field number for the "session_token" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 2;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "client_id" field.</summary>
    public const int ClientIdFieldNumber = 3;
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "request_id" field.</summary>
    public const int RequestIdFieldNumber = 4;
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "customer_id" field.</summary>
    public const int CustomerIdFieldNumber = 5;
    private int customerId_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CustomerId {
      get { return customerId_; }
      set {
        customerId_ = value;
      }
    }

    /// <summary>Field number for the "is_from_ui" field.</summary>
    public const int IsFromUiFieldNumber = 6;
    private bool isFromUi_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as QueryTwoMarketAccountCashRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(QueryTwoMarketAccountCashRequest other) {
      // A null argument is never equal; this also covers the object overload when the cast with
      // "as" yields null.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (Account != other.Account) return false;
      if (ClientId != other.ClientId) return false;
      if (RequestId != other.RequestId) return false;
      if (CustomerId != other.CustomerId) return false;
      if (IsFromUi != other.IsFromUi) return false;
      // Unknown fields count toward equality, so two messages with the same six values but
      // different unknown data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // A default value adds nothing to the hash, so a field at zero hashes the same as a field
      // that was never set, which keeps this consistent with Equals.
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (CustomerId != 0) hash ^= CustomerId.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SessionToken != 0) {
        // Each tag is the field number times 8 plus wire type 0 (varint). For field 1 that is
        // 1*8+0 = 8, and for field 4 it is 32.
        output.WriteRawTag(8);
        output.WriteInt32(SessionToken);
      }
      if (Account != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Account);
      }
      if (ClientId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ClientId);
      }
      if (RequestId != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(RequestId);
      }
      if (CustomerId != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(CustomerId);
      }
      if (IsFromUi != false) {
        output.WriteRawTag(48);
        output.WriteBool(IsFromUi);
      }
      // Unknown fields go last, after the known fields in ascending number order.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (SessionToken != 0) {
        // Every tag here is below 128 and fits in one byte, hence the 1. For example, Account =
        // 300 needs a two-byte varint, so it adds 3 bytes. A negative int32 is sign-extended and
        // takes 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (RequestId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (CustomerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CustomerId);
      }
      if (IsFromUi != false) {
        // A true bool costs one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(QueryTwoMarketAccountCashRequest other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite this message's values. A source with SessionToken 0
      // cannot reset a token already set here.
      if (other.SessionToken != 0) {
        SessionToken = other.SessionToken;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.RequestId != 0L) {
        RequestId = other.RequestId;
      }
      if (other.CustomerId != 0) {
        CustomerId = other.CustomerId;
      }
      if (other.IsFromUi != false) {
        IsFromUi = other.IsFromUi;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. If a field appears more
      // than once, the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags that match no case are kept here rather than dropped, so WriteTo re-emits them.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            SessionToken = input.ReadInt32();
            break;
          }
          case 16: {
            Account = input.ReadInt32();
            break;
          }
          case 24: {
            ClientId = input.ReadInt32();
            break;
          }
          case 32: {
            RequestId = input.ReadInt64();
            break;
          }
          case 40: {
            CustomerId = input.ReadInt32();
            break;
          }
          case 48: {
            IsFromUi = input.ReadBool();
            break;
          }
        }
      }
    }

  }
}
