/*
 * Holds a request message with nine scalar fields (three ints, a long, a bool, two strings and two
 * enums) and the code to copy, compare, hash, size, write and parse it in the protobuf wire
 * format. Each field has a public field-number constant, a private backing field that starts at
 * its default, and a property; the two string setters reject null. WriteTo and CalculateSize walk
 * the same fields in the same order and skip any field equal to its default, so they must be
 * changed together. Parser creates an empty instance and fills it through MergeFrom on a stream,
 * keeping unrecognized tags in _unknownFields so they are written back out unchanged.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

#region Designer generated code

namespace com.cytatix.jalratra.common.netcomm.proto {

  #region Messages
  public sealed class QueryCoveredSecuritiesTransferQtyRequest : pb::IMessage<QueryCoveredSecuritiesTransferQtyRequest> {
    /// <summary>
    /// Shared parser whose factory supplies a fresh empty instance for each parse; the input is
    /// then applied to that instance with MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<QueryCoveredSecuritiesTransferQtyRequest> _parser = new pb::MessageParser<QueryCoveredSecuritiesTransferQtyRequest>(() => new QueryCoveredSecuritiesTransferQtyRequest());
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not handle; it stays null until
    /// one is seen and is carried through copying, equality, hashing, sizing, writing and merging.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<QueryCoveredSecuritiesTransferQtyRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up by position, entry 12 (the thirteenth) of the message types in
      // QueryOptionReflection, so it depends on the order of messages there.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryOptionReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryCoveredSecuritiesTransferQtyRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryCoveredSecuritiesTransferQtyRequest(QueryCoveredSecuritiesTransferQtyRequest other) : this() {
      // Copies each backing field directly rather than through the setters; strings are immutable
      // in .NET, so sharing them between the two messages is harmless.
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      requestId_ = other.requestId_;
      isFromUi_ = other.isFromUi_;
      optionAccount_ = other.optionAccount_;
      commonStockAccount_ = other.commonStockAccount_;
      side_ = other.side_;
      symbol_ = other.symbol_;
      destination_ = other.destination_;
      // The unknown-field set is cloned rather than shared, so merging into the copy later does
      // not change the source message.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryCoveredSecuritiesTransferQtyRequest Clone() {
      return new QueryCoveredSecuritiesTransferQtyRequest(this);
    }

    /// <summary>Field number for the "session_token" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "client_id" field.</summary>
    public const int ClientIdFieldNumber = 2;
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "request_id" field.</summary>
    public const int RequestIdFieldNumber = 3;
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "is_from_ui" field.</summary>
    public const int IsFromUiFieldNumber = 4;
    private bool isFromUi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    /// <summary>Field number for the "option_account" field.</summary>
    public const int OptionAccountFieldNumber = 5;
    private int optionAccount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int OptionAccount {
      get { return optionAccount_; }
      set {
        optionAccount_ = value;
      }
    }

    /// <summary>Field number for the "common_stock_account" field.</summary>
    public const int CommonStockAccountFieldNumber = 6;
    private string commonStockAccount_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string CommonStockAccount {
      get { return commonStockAccount_; }
      set {
        // ProtoPreconditions.CheckNotNull throws ArgumentNullException for null, so this property
        // is never null and the Length checks elsewhere cannot fail; clear it by assigning an
        // empty string.
        commonStockAccount_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "side" field.</summary>
    public const int SideFieldNumber = 7;
    /// <summary>
    /// Starts at the zero-valued enum member, which counts as not set: in that state the field is
    /// never written, sized, hashed or merged.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.OptionCoveredSecuritiesFrozenSide side_ = global::com.cytatix.jalratra.common.netcomm.proto.OptionCoveredSecuritiesFrozenSide.UnkonwnCoveredSecuritiesFrozenSide;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.OptionCoveredSecuritiesFrozenSide Side {
      get { return side_; }
      set {
        side_ = value;
      }
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 8;
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "destination" field.</summary>
    public const int DestinationFieldNumber = 9;
    private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination destination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination Destination {
      get { return destination_; }
      set {
        destination_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Delegates to the typed overload; the as cast yields null for any other type, and that
      // overload treats null as unequal.
      return Equals(other as QueryCoveredSecuritiesTransferQtyRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(QueryCoveredSecuritiesTransferQtyRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field in turn, with strings compared by value through the string operator,
      // and only then the unknown fields, so two messages with the same known fields but different
      // unrecognized data are unequal.
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (RequestId != other.RequestId) return false;
      if (IsFromUi != other.IsFromUi) return false;
      if (OptionAccount != other.OptionAccount) return false;
      if (CommonStockAccount != other.CommonStockAccount) return false;
      if (Side != other.Side) return false;
      if (Symbol != other.Symbol) return false;
      if (Destination != other.Destination) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that differs from its default; default
      // fields add nothing, so messages that Equals treats as equal get the same hash.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      if (OptionAccount != 0) hash ^= OptionAccount.GetHashCode();
      if (CommonStockAccount.Length != 0) hash ^= CommonStockAccount.GetHashCode();
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.OptionCoveredSecuritiesFrozenSide.UnkonwnCoveredSecuritiesFrozenSide) hash ^= Side.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= Destination.GetHashCode();
      // The unknown-field set is hashed only when present, which matches Equals, since Equals also
      // compares that set.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is the field number shifted left three bits, ORed with the wire type: field 1 as
      // a varint gives 1<<3|0 = 8, and field 6 as a length-delimited string gives 6<<3|2 = 50.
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
      if (OptionAccount != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(OptionAccount);
      }
      if (CommonStockAccount.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(CommonStockAccount);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.OptionCoveredSecuritiesFrozenSide.UnkonwnCoveredSecuritiesFrozenSide) {
        output.WriteRawTag(56);
        // The enum is written as its integer value, so a cast value with no named member is still
        // written as it is.
        output.WriteEnum((int) Side);
      }
      if (Symbol.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(Symbol);
      }
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        output.WriteRawTag(72);
        output.WriteEnum((int) Destination);
      }
      // Unknown fields are written last, after the known fields in field-number order.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each present field adds one tag byte, because every field number here is below 16, plus
      // its encoded value; for example SessionToken 300 adds 1 + 2 = 3 bytes, and a negative int32
      // takes 10 value bytes because protobuf sign-extends it to 64 bits.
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
        // A bool is always one varint byte, so a true flag costs one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (OptionAccount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(OptionAccount);
      }
      if (CommonStockAccount.Length != 0) {
        // ComputeStringSize counts the length prefix and the UTF-8 bytes, so a three-character
        // ASCII string adds 1 + 1 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CommonStockAccount);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.OptionCoveredSecuritiesFrozenSide.UnkonwnCoveredSecuritiesFrozenSide) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Side);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Destination);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(QueryCoveredSecuritiesTransferQtyRequest other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only non-default source values are copied, so a merge can never reset a field to zero,
      // false, an empty string or the unset enum member; assign the property directly to do that.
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
      if (other.OptionAccount != 0) {
        OptionAccount = other.OptionAccount;
      }
      if (other.CommonStockAccount.Length != 0) {
        CommonStockAccount = other.CommonStockAccount;
      }
      if (other.Side != global::com.cytatix.jalratra.common.netcomm.proto.OptionCoveredSecuritiesFrozenSide.UnkonwnCoveredSecuritiesFrozenSide) {
        Side = other.Side;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        Destination = other.Destination;
      }
      // The unknown fields of both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; a field that appears twice
      // keeps the last value read.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below is stored in _unknownFields instead of failing the parse,
            // including a known field number that arrives with a different wire type.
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
            OptionAccount = input.ReadInt32();
            break;
          }
          case 50: {
            CommonStockAccount = input.ReadString();
            break;
          }
          case 56: {
            // The enum is assigned to the backing field by cast, so numeric values with no named
            // member are kept rather than rejected.
            side_ = (global::com.cytatix.jalratra.common.netcomm.proto.OptionCoveredSecuritiesFrozenSide) input.ReadEnum();
            break;
          }
          case 66: {
            Symbol = input.ReadString();
            break;
          }
          case 72: {
            // The destination is cast the same way, so an unlisted number read here is written
            // back out by WriteTo unchanged.
            destination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
