/*
 * Defines two protobuf messages for query replies: a single new-share subscription quota record
 * per account, and a list message that carries a batch of those records with request, status and
 * paging flags. Each class keeps its values in private backing fields. WriteTo writes only
 * non-default values, in field-number order, and CalculateSize predicts the same byte count.
 * MergeFrom(CodedInputStream) reads input back by switching on the wire tag, and it keeps
 * unrecognised tags in _unknownFields so they survive a parse-and-write round trip. The list nests
 * IPOQuota values through a static message codec, and each Descriptor is looked up in
 * QueryReflection by a fixed index.
 */
#pragma warning disable 1591, 0612, 3021
#region 文件描述
///////////////////////////////////////////////////////////////////
// BRIEF:		query_pb2.py 的 C# 实现，查询类的相关protobuf。
///////////////////////////////////////////////////////////////////
#endregion
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbd = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

	#region Messages

	/// <summary>
	///新股配额
	/// </summary>
	public sealed class IPOQuota : pb::IMessage<IPOQuota> {
	  /// <summary>
	  /// Each parse starts from a fresh, empty IPOQuota, so every field starts at its default and
	  /// the stream is merged into it.
	  /// </summary>
	  private static readonly pb::MessageParser<IPOQuota> _parser = new pb::MessageParser<IPOQuota>(() => new IPOQuota());
	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public static pb::MessageParser<IPOQuota> Parser { get { return _parser; } }

	  /// <summary>
	  /// Holds data read under tags this class does not handle. It stays null until such data
	  /// arrives, and Equals, GetHashCode, WriteTo and CalculateSize all treat null as nothing to
	  /// compare, hash or write.
	  /// </summary>
	  private pb::UnknownFieldSet _unknownFields;

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public static pbd::MessageDescriptor Descriptor {
		// Index 99 picks this message's descriptor out of the file descriptor in QueryReflection.
		// If the index pointed at another entry, reflection and the JSON output of ToString would
		// describe the wrong type.
		get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[99]; }
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  pbd::MessageDescriptor pb::IMessage.Descriptor {
		get { return Descriptor; }
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public IPOQuota() {
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public IPOQuota(IPOQuota other) : this() {
		// Copies each field directly, which is enough for strings because they are immutable. The
		// unknown fields are cloned so that later merges into the copy do not change the source.
		account_ = other.account_;
		stockAccount_ = other.stockAccount_;
		exDestination_ = other.exDestination_;
		availableQty_ = other.availableQty_;
		starAvailableQuota_ = other.starAvailableQuota_;
		registerDate_ = other.registerDate_;
		_unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public IPOQuota Clone() {
		// Deep copy made through the copy constructor above.
		return new IPOQuota(this);
	  }

	  /// <summary>Field number for the "account" field.</summary>
	  public const int AccountFieldNumber = 1;
	  /// <summary>
	  /// Zero is the proto3 default and is never written, so a sent 0 and a missing field read back
	  /// the same way.
	  /// </summary>
	  private int account_;
	  /// <summary>
	  ///账户代号
	  /// </summary>
	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public int Account {
		get { return account_; }
		set {
		  account_ = value;
		}
	  }

	  /// <summary>Field number for the "stockAccount" field.</summary>
	  public const int StockAccountFieldNumber = 2;
	  /// <summary>
	  /// Starts empty and can never be null: the setter throws ArgumentNullException through
	  /// CheckNotNull. The Length checks in WriteTo, CalculateSize, GetHashCode and MergeFrom rely
	  /// on this.
	  /// </summary>
	  private string stockAccount_ = "";
	  /// <summary>
	  ///A股账号
	  /// </summary>
	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public string StockAccount {
		get { return stockAccount_; }
		set {
		  stockAccount_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
		}
	  }

	  /// <summary>Field number for the "exDestination" field.</summary>
	  public const int ExDestinationFieldNumber = 3;
	  /// <summary>
	  /// UnknownDestination is the default and acts as "unset": it is skipped on write and is not
	  /// copied over by MergeFrom.
	  /// </summary>
	  private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination exDestination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
	  /// <summary>
	  ///交易所
	  /// </summary>
	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination ExDestination {
		get { return exDestination_; }
		set {
		  exDestination_ = value;
		}
	  }

	  /// <summary>Field number for the "availableQty" field.</summary>
	  public const int AvailableQtyFieldNumber = 4;
	  private long availableQty_;
	  /// <summary>
	  ///可申购数
	  /// </summary>
	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public long AvailableQty {
		get { return availableQty_; }
		set {
		  availableQty_ = value;
		}
	  }

	  /// <summary>Field number for the "starAvailableQuota" field.</summary>
	  public const int StarAvailableQuotaFieldNumber = 5;
	  /// <summary>
	  /// Zero means unset. Because -0.0 != 0D is false, a negative zero is not written either and
	  /// reads back as 0.0.
	  /// </summary>
	  private double starAvailableQuota_;
	  /// <summary>
	  ///科创板可申购额度
	  /// </summary>
	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public double StarAvailableQuota {
		get { return starAvailableQuota_; }
		set {
		  starAvailableQuota_ = value;
		}
	  }

	  /// <summary>Field number for the "registerDate" field.</summary>
	  public const int RegisterDateFieldNumber = 6;
	  private int registerDate_;
	  /// <summary>
	  ///上市日期
	  /// </summary>
	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public int RegisterDate {
		get { return registerDate_; }
		set {
		  registerDate_ = value;
		}
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public override bool Equals(object other) {
		// The `as` cast turns any object that is not an IPOQuota, and null, into null, which the
		// typed overload rejects.
		return Equals(other as IPOQuota);
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public bool Equals(IPOQuota other) {
		if (ReferenceEquals(other, null)) {
		  return false;
		}
		if (ReferenceEquals(other, this)) {
		  return true;
		}
		// Compares field by field and finishes with the unknown fields, so two messages that carry
		// different unrecognised data are not equal.
		if (Account != other.Account) return false;
		if (StockAccount != other.StockAccount) return false;
		if (ExDestination != other.ExDestination) return false;
		if (AvailableQty != other.AvailableQty) return false;
		// The doubles are compared by their bits, so NaN equals NaN while 0.0 and -0.0 differ,
		// which a plain == would not do.
		if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(StarAvailableQuota, other.StarAvailableQuota)) return false;
		if (RegisterDate != other.RegisterDate) return false;
		return Equals(_unknownFields, other._unknownFields);
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public override int GetHashCode() {
		// Only non-default fields are mixed into the hash. Equal messages have equal defaults, so
		// the hash stays consistent with Equals.
		int hash = 1;
		if (Account != 0) hash ^= Account.GetHashCode();
		if (StockAccount.Length != 0) hash ^= StockAccount.GetHashCode();
		if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= ExDestination.GetHashCode();
		if (AvailableQty != 0L) hash ^= AvailableQty.GetHashCode();
		// Uses the same bitwise comparer as Equals, so values that Equals treats as the same also
		// hash the same.
		if (StarAvailableQuota != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(StarAvailableQuota);
		if (RegisterDate != 0) hash ^= RegisterDate.GetHashCode();
		if (_unknownFields != null) {
		  hash ^= _unknownFields.GetHashCode();
		}
		return hash;
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public override string ToString() {
		// Renders the message as JSON for logs and debugging. It is not the wire format.
		return pb::JsonFormatter.ToDiagnosticString(this);
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public void WriteTo(pb::CodedOutputStream output) {
		// Each present field is written as its tag followed by its value. A tag is (field number
		// << 3) | wire type, so Account uses 8 = (1 << 3) | 0 for a varint, and StockAccount uses
		// 18 = (2 << 3) | 2 for a length-delimited string.
		if (Account != 0) {
		  output.WriteRawTag(8);
		  output.WriteInt32(Account);
		}
		if (StockAccount.Length != 0) {
		  output.WriteRawTag(18);
		  output.WriteString(StockAccount);
		}
		if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
		  output.WriteRawTag(24);
		  output.WriteEnum((int) ExDestination);
		}
		if (AvailableQty != 0L) {
		  output.WriteRawTag(32);
		  output.WriteInt64(AvailableQty);
		}
		if (StarAvailableQuota != 0D) {
		  // Tag 41 = (5 << 3) | 1 is the fixed 64-bit wire type, which is why CalculateSize counts
		  // exactly 8 value bytes for this double.
		  output.WriteRawTag(41);
		  output.WriteDouble(StarAvailableQuota);
		}
		if (RegisterDate != 0) {
		  output.WriteRawTag(48);
		  output.WriteInt32(RegisterDate);
		}
		if (_unknownFields != null) {
		  // Unknown fields are written after all known ones, so unrecognised input is forwarded
		  // rather than lost.
		  _unknownFields.WriteTo(output);
		}
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public int CalculateSize() {
		// The total must match what WriteTo writes. Each present field costs one tag byte, because
		// every field number here is below 16, plus the size of its value. For example, Account =
		// 300 adds 1 + 2 = 3 bytes, since 300 needs two varint bytes.
		int size = 0;
		if (Account != 0) {
		  size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
		}
		if (StockAccount.Length != 0) {
		  size += 1 + pb::CodedOutputStream.ComputeStringSize(StockAccount);
		}
		if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
		  size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ExDestination);
		}
		if (AvailableQty != 0L) {
		  size += 1 + pb::CodedOutputStream.ComputeInt64Size(AvailableQty);
		}
		if (StarAvailableQuota != 0D) {
		  // One tag byte plus a fixed 8-byte double, whatever the value.
		  size += 1 + 8;
		}
		if (RegisterDate != 0) {
		  size += 1 + pb::CodedOutputStream.ComputeInt32Size(RegisterDate);
		}
		if (_unknownFields != null) {
		  size += _unknownFields.CalculateSize();
		}
		return size;
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public void MergeFrom(IPOQuota other) {
		// Merging null changes nothing.
		if (other == null) {
		  return;
		}
		// Only non-default source values overwrite this message, so a merge can never reset a
		// field to 0, an empty string or UnknownDestination.
		if (other.Account != 0) {
		  Account = other.Account;
		}
		if (other.StockAccount.Length != 0) {
		  StockAccount = other.StockAccount;
		}
		if (other.ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
		  ExDestination = other.ExDestination;
		}
		if (other.AvailableQty != 0L) {
		  AvailableQty = other.AvailableQty;
		}
		if (other.StarAvailableQuota != 0D) {
		  StarAvailableQuota = other.StarAvailableQuota;
		}
		if (other.RegisterDate != 0) {
		  RegisterDate = other.RegisterDate;
		}
		// The unknown fields of both messages are combined, not replaced.
		_unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public void MergeFrom(pb::CodedInputStream input) {
		uint tag;
		// ReadTag returns 0 at the end of input, which ends the loop. If a field appears more than
		// once, the later value wins.
		while ((tag = input.ReadTag()) != 0) {
		  switch(tag) {
			default:
			  // Unrecognised tags are kept rather than dropped. This includes a known field number
			  // that arrives with an unexpected wire type: field 1 sent as length-delimited gives
			  // tag 10, not 8, and lands here.
			  _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
			  break;
			case 8: {
			  Account = input.ReadInt32();
			  break;
			}
			case 18: {
			  StockAccount = input.ReadString();
			  break;
			}
			case 24: {
			  // Casts straight into the backing field, so numbers that ExDestination does not
			  // define are kept as they are instead of being rejected.
			  exDestination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
			  break;
			}
			case 32: {
			  AvailableQty = input.ReadInt64();
			  break;
			}
			case 41: {
			  StarAvailableQuota = input.ReadDouble();
			  break;
			}
			case 48: {
			  RegisterDate = input.ReadInt32();
			  break;
			}
		  }
		}
	  }

	}

	/// <summary>
	/// 新股申购列表报文
	/// </summary>
	public sealed class IPOQuotaList : pb::IMessage<IPOQuotaList> {
	  /// <summary>
	  /// Each parse starts from an empty list message whose Messages collection is already created
	  /// and empty.
	  /// </summary>
	  private static readonly pb::MessageParser<IPOQuotaList> _parser = new pb::MessageParser<IPOQuotaList>(() => new IPOQuotaList());
	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public static pb::MessageParser<IPOQuotaList> Parser { get { return _parser; } }

	  private pb::UnknownFieldSet _unknownFields;

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public static pbd::MessageDescriptor Descriptor {
		// Index 100 selects this message's descriptor, the entry that follows IPOQuota in
		// QueryReflection.
		get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[100]; }
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  pbd::MessageDescriptor pb::IMessage.Descriptor {
		get { return Descriptor; }
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public IPOQuotaList() {
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public IPOQuotaList(IPOQuotaList other) : this() {
		// Scalars and strings are copied directly. Messages is cloned, so the copy gets its own
		// list with cloned IPOQuota elements, and changes to one do not show up in the other.
		sessionToken_ = other.sessionToken_;
		requestId_ = other.requestId_;
		isSuccess_ = other.isSuccess_;
		isLast_ = other.isLast_;
		text_ = other.text_;
		messages_ = other.messages_.Clone();
		isFromUi_ = other.isFromUi_;
		isHistory_ = other.isHistory_;
		_unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public IPOQuotaList Clone() {
		return new IPOQuotaList(this);
	  }

	  /// <summary>Field number for the "sessionToken" field.</summary>
	  public const int SessionTokenFieldNumber = 1;
	  private int sessionToken_;
	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public int SessionToken {
		get { return sessionToken_; }
		set {
		  sessionToken_ = value;
		}
	  }

	  /// <summary>Field number for the "requestId" field.</summary>
	  public const int RequestIdFieldNumber = 2;
	  /// <summary>
	  /// A long whose default of 0 is not written, so a reply with RequestId 0 carries no field 2
	  /// on the wire.
	  /// </summary>
	  private long requestId_;
	  /// <summary>
	  ///请求Id 请求Id为0，则代表流水类型更新
	  /// </summary>
	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public long RequestId {
		get { return requestId_; }
		set {
		  requestId_ = value;
		}
	  }

	  /// <summary>Field number for the "isSuccess" field.</summary>
	  public const int IsSuccessFieldNumber = 3;
	  /// <summary>
	  /// Like every bool here, it is written only when true and then costs one tag byte plus one
	  /// value byte.
	  /// </summary>
	  private bool isSuccess_;
	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public bool IsSuccess {
		get { return isSuccess_; }
		set {
		  isSuccess_ = value;
		}
	  }

	  /// <summary>Field number for the "isLast" field.</summary>
	  public const int IsLastFieldNumber = 4;
	  private bool isLast_;
	  /// <summary>
	  ///是否是最后一条报文，如果是true代表本次查询的结果已经传递完成
	  /// </summary>
	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public bool IsLast {
		get { return isLast_; }
		set {
		  isLast_ = value;
		}
	  }

	  /// <summary>Field number for the "text" field.</summary>
	  public const int TextFieldNumber = 5;
	  /// <summary>
	  /// Same null rule as StockAccount: it starts empty and the setter rejects null.
	  /// </summary>
	  private string text_ = "";
	  /// <summary>
	  ///Query结果的第401条报文返回的话，会把SOP返回的提示信息在这个字段里保持返回，客户端可以收到这个字段后给一个提示。
	  /// </summary>
	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public string Text {
		get { return text_; }
		set {
		  text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
		}
	  }

	  /// <summary>Field number for the "messages" field.</summary>
	  public const int MessagesFieldNumber = 6;
	  /// <summary>
	  /// Tag 50 = (6 &lt;&lt; 3) | 2. Each IPOQuota is written as its own length-delimited entry
	  /// under this tag and read back through IPOQuota.Parser.
	  /// </summary>
	  private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.IPOQuota> _repeated_messages_codec
		  = pb::FieldCodec.ForMessage(50, global::com.cytatix.jalratra.common.netcomm.proto.IPOQuota.Parser);
	  /// <summary>
	  /// Read-only, and there is no setter on Messages. Callers add or clear entries through the
	  /// property, and the list is never null.
	  /// </summary>
	  private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.IPOQuota> messages_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.IPOQuota>();
	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.IPOQuota> Messages {
		get { return messages_; }
	  }

	  /// <summary>Field number for the "isFromUi" field.</summary>
	  public const int IsFromUiFieldNumber = 7;
	  private bool isFromUi_;
	  /// <summary>
	  ///是否是前台操作,UI用
	  /// </summary>
	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public bool IsFromUi {
		get { return isFromUi_; }
		set {
		  isFromUi_ = value;
		}
	  }

	  /// <summary>Field number for the "isHistory" field.</summary>
	  public const int IsHistoryFieldNumber = 8;
	  private bool isHistory_;
	  /// <summary>
	  ///查询历史数据
	  /// </summary>
	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public bool IsHistory {
		get { return isHistory_; }
		set {
		  isHistory_ = value;
		}
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public override bool Equals(object other) {
		return Equals(other as IPOQuotaList);
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public bool Equals(IPOQuotaList other) {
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
		// RepeatedField equality checks the count and then each element in order. Lists that hold
		// the same quotas in a different order are not equal.
		if(!messages_.Equals(other.messages_)) return false;
		if (IsFromUi != other.IsFromUi) return false;
		if (IsHistory != other.IsHistory) return false;
		return Equals(_unknownFields, other._unknownFields);
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public override int GetHashCode() {
		int hash = 1;
		if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
		if (RequestId != 0L) hash ^= RequestId.GetHashCode();
		if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
		if (IsLast != false) hash ^= IsLast.GetHashCode();
		if (Text.Length != 0) hash ^= Text.GetHashCode();
		// Always mixed in, even when empty, because the list itself has no "unset" state.
		hash ^= messages_.GetHashCode();
		if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
		if (IsHistory != false) hash ^= IsHistory.GetHashCode();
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
		// Written between Text and IsFromUi to keep field-number order. An empty list writes
		// nothing.
		messages_.WriteTo(output, _repeated_messages_codec);
		if (IsFromUi != false) {
		  output.WriteRawTag(56);
		  output.WriteBool(IsFromUi);
		}
		if (IsHistory != false) {
		  output.WriteRawTag(64);
		  output.WriteBool(IsHistory);
		}
		if (_unknownFields != null) {
		  _unknownFields.WriteTo(output);
		}
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public int CalculateSize() {
		int size = 0;
		if (SessionToken != 0) {
		  size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
		}
		if (RequestId != 0L) {
		  size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
		}
		if (IsSuccess != false) {
		  // One tag byte plus one byte for the bool value.
		  size += 1 + 1;
		}
		if (IsLast != false) {
		  size += 1 + 1;
		}
		if (Text.Length != 0) {
		  size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
		}
		// Each element costs one tag byte, a varint length and its own size. One IPOQuota holding
		// only Account = 5 is 2 bytes, so its entry costs 1 + 1 + 2 = 4.
		size += messages_.CalculateSize(_repeated_messages_codec);
		if (IsFromUi != false) {
		  size += 1 + 1;
		}
		if (IsHistory != false) {
		  size += 1 + 1;
		}
		if (_unknownFields != null) {
		  size += _unknownFields.CalculateSize();
		}
		return size;
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public void MergeFrom(IPOQuotaList other) {
		// Merging null changes nothing.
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
		// Entries from the source are appended after the existing ones, so merging two pages joins
		// their quotas in order. The flags follow the non-default-only rule, so if either side has
		// IsLast set to true, the result has it true.
		messages_.Add(other.messages_);
		if (other.IsFromUi != false) {
		  IsFromUi = other.IsFromUi;
		}
		if (other.IsHistory != false) {
		  IsHistory = other.IsHistory;
		}
		_unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
	  }

	  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	  public void MergeFrom(pb::CodedInputStream input) {
		uint tag;
		// Same loop and end-of-input rule as in IPOQuota.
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
			  // Each tag-50 entry parses one IPOQuota and appends it. Entries keep their stream
			  // order, and separate runs of them simply add up.
			  messages_.AddEntriesFrom(input, _repeated_messages_codec);
			  break;
			}
			case 56: {
			  IsFromUi = input.ReadBool();
			  break;
			}
			case 64: {
			  IsHistory = input.ReadBool();
			  break;
			}
		  }
		}
	  }

	}

	#endregion

}

#endregion Designer generated code
