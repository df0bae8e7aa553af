/*
 * Defines two Protocol Buffers message classes. ClientFutureAssetReportList holds session, client
 * and request identifiers, two flags, a text and a repeated list of ClientFutureAssetReport
 * entries, and each entry holds two integer identifiers and nine doubles. Decoding goes through a
 * static Parser, which creates an empty instance and fills it with MergeFrom(CodedInputStream);
 * the list hands each entry to the report's own Parser through a shared codec. Encoding goes
 * through CalculateSize and WriteTo, which both skip default-valued fields, so the two must stay
 * in step. Fields that are not recognized while reading are kept and written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  #region Messages
  public sealed class ClientFutureAssetReportList : pb::IMessage<ClientFutureAssetReportList> {
    /// <summary>
    /// The shared parser's factory gives each parse a fresh empty list, which
    /// MergeFrom(CodedInputStream) then fills from the input.
    /// </summary>
    private static readonly pb::MessageParser<ClientFutureAssetReportList> _parser = new pb::MessageParser<ClientFutureAssetReportList>(() => new ClientFutureAssetReportList());
    /// <summary>
    /// Holds wire data whose tags this class does not handle. It stays null until the first such
    /// field arrives, and WriteTo and CalculateSize add it after the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ClientFutureAssetReportList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Finds this message's descriptor by its position in QueryReflection's message list, so
      // index 116 has to match that list's order.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[116]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientFutureAssetReportList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientFutureAssetReportList(ClientFutureAssetReportList other) : this() {
      // The scalar fields are value types and strings are immutable, so copying the values leaves
      // the two messages independent.
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      requestId_ = other.requestId_;
      isSuccess_ = other.isSuccess_;
      isLast_ = other.isLast_;
      text_ = other.text_;
      // Clone gives the copy its own list, so adding to or removing from either message's Reports
      // does not change the other.
      reports_ = other.reports_.Clone();
      // Unknown fields are cloned as well, so re-serializing the copy emits the same unrecognized
      // data as the source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientFutureAssetReportList Clone() {
      return new ClientFutureAssetReportList(this);
    }

    /// <summary>Field number for the "SessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "ClientId" field.</summary>
    public const int ClientIdFieldNumber = 2;
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "RequestId" field.</summary>
    public const int RequestIdFieldNumber = 3;
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "IsSuccess" field.</summary>
    public const int IsSuccessFieldNumber = 4;
    private bool isSuccess_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSuccess {
      get { return isSuccess_; }
      set {
        isSuccess_ = value;
      }
    }

    /// <summary>Field number for the "IsLast" field.</summary>
    public const int IsLastFieldNumber = 5;
    private bool isLast_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsLast {
      get { return isLast_; }
      set {
        isLast_ = value;
      }
    }

    /// <summary>Field number for the "Text" field.</summary>
    public const int TextFieldNumber = 6;
    private string text_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Text {
      get { return text_; }
      set {
        // Null is rejected with an exception, which keeps Text non-null. Equals, GetHashCode,
        // WriteTo, CalculateSize and MergeFrom all read Text.Length without a null check.
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Reports" field.</summary>
    public const int ReportsFieldNumber = 8;
    /// <summary>
    /// The codec is built with wire tag 66, which is field 8 shifted left three bits plus wire type
    /// 2 (length-delimited): (8 &lt;&lt; 3) | 2 = 66. Each entry is written as that tag, a length,
    /// and the report's bytes.
    /// </summary>
    private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.ClientFutureAssetReport> _repeated_reports_codec
        = pb::FieldCodec.ForMessage(66, global::com.cytatix.jalratra.common.netcomm.proto.ClientFutureAssetReport.Parser);
    /// <summary>
    /// Readonly and created up front, so Reports is never null; callers can change the list's
    /// contents but cannot replace the list.
    /// </summary>
    private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ClientFutureAssetReport> reports_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ClientFutureAssetReport>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ClientFutureAssetReport> Reports {
      get { return reports_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast gives null for any other type, and the typed overload treats null as unequal.
      return Equals(other as ClientFutureAssetReportList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ClientFutureAssetReportList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared by value in declaration order; Text uses string ==, which is an
      // ordinal comparison.
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (RequestId != other.RequestId) return false;
      if (IsSuccess != other.IsSuccess) return false;
      if (IsLast != other.IsLast) return false;
      if (Text != other.Text) return false;
      // The report lists must match element by element and in the same order.
      if(!reports_.Equals(other.reports_)) return false;
      // Unknown fields count too, so two messages that differ only in unrecognized data are not
      // equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // A default-valued field adds nothing to the hash, matching WriteTo, which does not write
      // it. Equal messages still hash alike because Equals compares the same values.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
      if (IsLast != false) hash ^= IsLast.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      // The list's hash is mixed in unconditionally, even when the list is empty.
      hash ^= reports_.GetHashCode();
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
      // A scalar is written only when it differs from its default (0, false or an empty string). A
      // reader that sees no tag leaves the field at that same default, so round trips keep the
      // value.
      if (SessionToken != 0) {
        // A tag byte is (field number << 3) | wire type. Tags 8, 16, 24, 32 and 40 are fields 1 to
        // 5 as varints, and 50 is field 6 with wire type 2 for the length-prefixed string.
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
      if (IsSuccess != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsSuccess);
      }
      if (IsLast != false) {
        output.WriteRawTag(40);
        output.WriteBool(IsLast);
      }
      if (Text.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Text);
      }
      // Writes one tagged, length-prefixed entry per report; an empty list writes nothing.
      reports_.WriteTo(output, _repeated_reports_codec);
      if (_unknownFields != null) {
        // Unrecognized fields from earlier reads go out last, after every known field.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must count exactly the bytes WriteTo emits under the same conditions, so any change to one
      // method needs the same change in the other.
      int size = 0;
      if (SessionToken != 0) {
        // Each tag takes one byte because every field number here is below 16. The value is a
        // varint: SessionToken 300 takes 2 bytes, so 3 in total, while a negative int32 is
        // sign-extended and takes 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (RequestId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (IsSuccess != false) {
        // A bool costs one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (IsLast != false) {
        size += 1 + 1;
      }
      if (Text.Length != 0) {
        // ComputeStringSize counts the varint length prefix plus the UTF-8 bytes, so "ok" gives 1
        // + 2 = 3, and with the tag the field takes 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      // Adds, for each report, the tag byte, the varint length, and that report's own
      // CalculateSize.
      size += reports_.CalculateSize(_repeated_reports_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ClientFutureAssetReportList other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge cannot reset a field to 0, false or empty.
      // Merging a source whose SessionToken is 0 keeps the current SessionToken.
      if (other.SessionToken != 0) {
        SessionToken = other.SessionToken;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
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
      // Reports are appended, not replaced: merging a list of 2 into a list of 3 leaves 5 entries.
      reports_.Add(other.reports_);
      // Unknown fields from both messages are combined rather than one set replacing the other.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0, which marks the end of the input or of the enclosing
      // length-limited message.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not matched below, including a known field number sent with a different wire
            // type, is stored in _unknownFields instead of failing the parse.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // If a tag repeats, the later value wins, because each case simply assigns.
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
            IsSuccess = input.ReadBool();
            break;
          }
          case 40: {
            IsLast = input.ReadBool();
            break;
          }
          case 50: {
            // Goes through the Text setter, so a decoded string passes the same null check as one
            // set by a caller.
            Text = input.ReadString();
            break;
          }
          case 66: {
            // Reads one length-delimited report with the report's Parser and appends it. Repeated
            // tag-66 entries accumulate in arrival order.
            reports_.AddEntriesFrom(input, _repeated_reports_codec);
            break;
          }
        }
      }
    }

  }

  public sealed class ClientFutureAssetReport : pb::IMessage<ClientFutureAssetReport> {
    /// <summary>
    /// The shared parser gives each parse a fresh, empty report for MergeFrom(CodedInputStream) to
    /// fill.
    /// </summary>
    private static readonly pb::MessageParser<ClientFutureAssetReport> _parser = new pb::MessageParser<ClientFutureAssetReport>(() => new ClientFutureAssetReport());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ClientFutureAssetReport> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 117 is the next position in QueryReflection's message list, after the list message's
      // 116.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[117]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientFutureAssetReport() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientFutureAssetReport(ClientFutureAssetReport other) : this() {
      // Every field is a value type, so a field-by-field copy fully separates the copy from the
      // source; only the unknown fields need their own clone.
      clientId_ = other.clientId_;
      account_ = other.account_;
      staticAsset_ = other.staticAsset_;
      closeProfit_ = other.closeProfit_;
      positionProfit_ = other.positionProfit_;
      dynamicAsset_ = other.dynamicAsset_;
      currentMargin_ = other.currentMargin_;
      frozenMargin_ = other.frozenMargin_;
      frozenCash_ = other.frozenCash_;
      availableBalance_ = other.availableBalance_;
      riskValue_ = other.riskValue_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientFutureAssetReport Clone() {
      return new ClientFutureAssetReport(this);
    }

    /// <summary>Field number for the "ClientId" field.</summary>
    public const int ClientIdFieldNumber = 1;
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "Account" field.</summary>
    public const int AccountFieldNumber = 2;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "StaticAsset" field.</summary>
    public const int StaticAssetFieldNumber = 3;
    private double staticAsset_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double StaticAsset {
      get { return staticAsset_; }
      set {
        staticAsset_ = value;
      }
    }

    /// <summary>Field number for the "CloseProfit" field.</summary>
    public const int CloseProfitFieldNumber = 4;
    private double closeProfit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double CloseProfit {
      get { return closeProfit_; }
      set {
        closeProfit_ = value;
      }
    }

    /// <summary>Field number for the "PositionProfit" field.</summary>
    public const int PositionProfitFieldNumber = 5;
    private double positionProfit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double PositionProfit {
      get { return positionProfit_; }
      set {
        positionProfit_ = value;
      }
    }

    /// <summary>Field number for the "DynamicAsset" field.</summary>
    public const int DynamicAssetFieldNumber = 6;
    private double dynamicAsset_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double DynamicAsset {
      get { return dynamicAsset_; }
      set {
        dynamicAsset_ = value;
      }
    }

    /// <summary>Field number for the "CurrentMargin" field.</summary>
    public const int CurrentMarginFieldNumber = 7;
    private double currentMargin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double CurrentMargin {
      get { return currentMargin_; }
      set {
        currentMargin_ = value;
      }
    }

    /// <summary>Field number for the "FrozenMargin" field.</summary>
    public const int FrozenMarginFieldNumber = 8;
    private double frozenMargin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double FrozenMargin {
      get { return frozenMargin_; }
      set {
        frozenMargin_ = value;
      }
    }

    /// <summary>Field number for the "FrozenCash" field.</summary>
    public const int FrozenCashFieldNumber = 9;
    private double frozenCash_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double FrozenCash {
      get { return frozenCash_; }
      set {
        frozenCash_ = value;
      }
    }

    /// <summary>Field number for the "AvailableBalance" field.</summary>
    public const int AvailableBalanceFieldNumber = 10;
    private double availableBalance_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AvailableBalance {
      get { return availableBalance_; }
      set {
        availableBalance_ = value;
      }
    }

    /// <summary>Field number for the "RiskValue" field.</summary>
    public const int RiskValueFieldNumber = 11;
    private double riskValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double RiskValue {
      get { return riskValue_; }
      set {
        riskValue_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ClientFutureAssetReport);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ClientFutureAssetReport other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      // Doubles are compared by bit pattern rather than with ==, so NaN equals a NaN with the same
      // bits, and 0.0 differs from -0.0. GetHashCode uses the same comparer, so the two methods
      // agree.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(StaticAsset, other.StaticAsset)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CloseProfit, other.CloseProfit)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PositionProfit, other.PositionProfit)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(DynamicAsset, other.DynamicAsset)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CurrentMargin, other.CurrentMargin)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FrozenMargin, other.FrozenMargin)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FrozenCash, other.FrozenCash)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AvailableBalance, other.AvailableBalance)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(RiskValue, other.RiskValue)) return false;
      // As in the list message, differing unrecognized data makes two reports unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Only fields that compare != 0 add to the hash, and NaN counts as non-zero. Each double is
      // hashed through the bitwise comparer so that equal reports give equal hashes.
      int hash = 1;
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (StaticAsset != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(StaticAsset);
      if (CloseProfit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CloseProfit);
      if (PositionProfit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PositionProfit);
      if (DynamicAsset != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(DynamicAsset);
      if (CurrentMargin != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CurrentMargin);
      if (FrozenMargin != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FrozenMargin);
      if (FrozenCash != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FrozenCash);
      if (AvailableBalance != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AvailableBalance);
      if (RiskValue != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(RiskValue);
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
      // Tags 8 and 16 are fields 1 and 2 with the varint wire type.
      if (ClientId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ClientId);
      }
      if (Account != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Account);
      }
      if (StaticAsset != 0D) {
        // Tag 25 is (3 << 3) | 1, field 3 with wire type 1 (fixed 64-bit), and the double goes out
        // as 8 little-endian bytes. The later doubles use 33, 41, 49, 57, 65, 73, 81 and 89 for
        // fields 4 to 11.
        output.WriteRawTag(25);
        output.WriteDouble(StaticAsset);
      }
      if (CloseProfit != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(CloseProfit);
      }
      if (PositionProfit != 0D) {
        output.WriteRawTag(41);
        output.WriteDouble(PositionProfit);
      }
      if (DynamicAsset != 0D) {
        output.WriteRawTag(49);
        output.WriteDouble(DynamicAsset);
      }
      if (CurrentMargin != 0D) {
        output.WriteRawTag(57);
        output.WriteDouble(CurrentMargin);
      }
      if (FrozenMargin != 0D) {
        output.WriteRawTag(65);
        output.WriteDouble(FrozenMargin);
      }
      if (FrozenCash != 0D) {
        output.WriteRawTag(73);
        output.WriteDouble(FrozenCash);
      }
      if (AvailableBalance != 0D) {
        output.WriteRawTag(81);
        output.WriteDouble(AvailableBalance);
      }
      if (RiskValue != 0D) {
        output.WriteRawTag(89);
        output.WriteDouble(RiskValue);
      }
      // Unrecognized fields are written after the known ones, as in the list message.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Has to follow WriteTo's conditions field by field so the computed size matches the bytes
      // written.
      int size = 0;
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (StaticAsset != 0D) {
        // A double always takes 8 bytes whatever its value, so each non-zero double costs 9. A
        // report with only ClientId 5 and StaticAsset set comes to 2 + 9 = 11 bytes.
        size += 1 + 8;
      }
      if (CloseProfit != 0D) {
        size += 1 + 8;
      }
      if (PositionProfit != 0D) {
        size += 1 + 8;
      }
      if (DynamicAsset != 0D) {
        size += 1 + 8;
      }
      if (CurrentMargin != 0D) {
        size += 1 + 8;
      }
      if (FrozenMargin != 0D) {
        size += 1 + 8;
      }
      if (FrozenCash != 0D) {
        size += 1 + 8;
      }
      if (AvailableBalance != 0D) {
        size += 1 + 8;
      }
      if (RiskValue != 0D) {
        size += 1 + 8;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ClientFutureAssetReport other) {
      // A null source leaves this report unchanged.
      if (other == null) {
        return;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      // Only non-zero doubles overwrite, and NaN counts as non-zero. A source holding 0.0 or -0.0
      // leaves the current value as it is.
      if (other.StaticAsset != 0D) {
        StaticAsset = other.StaticAsset;
      }
      if (other.CloseProfit != 0D) {
        CloseProfit = other.CloseProfit;
      }
      if (other.PositionProfit != 0D) {
        PositionProfit = other.PositionProfit;
      }
      if (other.DynamicAsset != 0D) {
        DynamicAsset = other.DynamicAsset;
      }
      if (other.CurrentMargin != 0D) {
        CurrentMargin = other.CurrentMargin;
      }
      if (other.FrozenMargin != 0D) {
        FrozenMargin = other.FrozenMargin;
      }
      if (other.FrozenCash != 0D) {
        FrozenCash = other.FrozenCash;
      }
      if (other.AvailableBalance != 0D) {
        AvailableBalance = other.AvailableBalance;
      }
      if (other.RiskValue != 0D) {
        RiskValue = other.RiskValue;
      }
      // Unknown fields from both reports are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Stops when ReadTag returns 0. Inside the list message this happens at the end of the
      // entry's length, so one report's read does not consume the next.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag outside the cases below is kept in _unknownFields, including a known field
            // number sent with an unexpected wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            ClientId = input.ReadInt32();
            break;
          }
          case 16: {
            Account = input.ReadInt32();
            break;
          }
          // Reads a fixed 8-byte double. A field-3 value sent with another wire type goes to the
          // default branch instead.
          case 25: {
            StaticAsset = input.ReadDouble();
            break;
          }
          case 33: {
            CloseProfit = input.ReadDouble();
            break;
          }
          case 41: {
            PositionProfit = input.ReadDouble();
            break;
          }
          case 49: {
            DynamicAsset = input.ReadDouble();
            break;
          }
          case 57: {
            CurrentMargin = input.ReadDouble();
            break;
          }
          case 65: {
            FrozenMargin = input.ReadDouble();
            break;
          }
          case 73: {
            FrozenCash = input.ReadDouble();
            break;
          }
          case 81: {
            AvailableBalance = input.ReadDouble();
            break;
          }
          // Fields may arrive in any order, since each tag is handled on its own; a repeated tag
          // overwrites the earlier value.
          case 89: {
            RiskValue = input.ReadDouble();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
