/*
 * Defines five protocol buffer message types. Four of them pair an OptType with either an
 * AppointBasket or a BasketName plus AppointBasketDetail; the fifth carries an AppointType string
 * and a Day number. Every type keeps its fields in private backing members plus an unknown-field
 * set, and its copy, equality, hashing, sizing, writing and merging methods all walk the same
 * field list in field-number order. Parsing starts from the static Parser, which creates an empty
 * instance and fills it through MergeFrom(CodedInputStream). Writing relies on CalculateSize for
 * length prefixes and on WriteTo for the bytes.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace GALRETRA.APPOINT.Proto {

  #region Messages
  /// <summary>
  ///更新预约篮请求
  /// </summary>
  public sealed class UpdateBasketRequest : pb::IMessage<UpdateBasketRequest> {
    /// <summary>
    /// Holds wire fields whose tags this type does not handle, so a parse followed by WriteTo
    /// passes them through; it stays null until such a field arrives.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// A tag is the field number shifted left three bits, plus the wire type. Field 1 with wire
    /// type 0 (varint) therefore gives the tag byte 8 used in WriteTo and in the parse switch.
    /// </summary>
    public const int OptTypeFieldNumber = 1;
    /// <summary>
    /// Zero is the default. A zero value is never written and never overwrites on merge, so it
    /// cannot be told apart from an unset field.
    /// </summary>
    private global::GALRETRA.APPOINT.Proto.OptType optType_ = 0;
    /// <summary>
    ///操作类型：新增 修改 删除
    /// </summary>
    public global::GALRETRA.APPOINT.Proto.OptType OptType {
      get { return optType_; }
      // Unlike the string setters, this accepts any value, including numbers with no named OptType
      // member, because parsed enums are cast straight in.
      set {
        optType_ = value;
      }
    }


    /// <summary>
    /// Field 2 with wire type 2 (length-delimited) gives tag 18, that is (2 &lt;&lt; 3) | 2.
    /// </summary>
    public const int DetailFieldNumber = 2;
    /// <summary>
    /// Null means absent. Presence, not content, decides whether the field is written, hashed or
    /// merged, so an empty AppointBasket is still sent as a zero-length field.
    /// </summary>
    private global::GALRETRA.APPOINT.Proto.AppointBasket detail_ = null;
    public global::GALRETRA.APPOINT.Proto.AppointBasket Detail {
      get { return detail_; }
      set {
        detail_ = value;
      }
    }

    #region 标准属性方法
    /// <summary>
    /// Parser.ParseFrom builds a fresh instance through the factory in _parser and then fills it
    /// with MergeFrom(CodedInputStream).
    /// </summary>
    public static pb::MessageParser<UpdateBasketRequest> Parser { get { return _parser; } }

    /// <summary>
    /// Index 39 selects this message by its position in the shared file descriptor's message list,
    /// so it has to match that position.
    /// </summary>
    public static pbr::MessageDescriptor Descriptor {
      get { return global::GALRETRA.APPOINT.Proto.MessagesReflection.Descriptor.MessageTypes[39]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public UpdateBasketRequest() {
    }

    /// <summary>
    /// Copies OptType by value and deep-copies Detail through its own Clone, so edits to the copy
    /// never reach the original. It also clones the unknown-field set; a null Detail stays null.
    /// </summary>
    public UpdateBasketRequest(UpdateBasketRequest other) : this() {
      optType_ = other.optType_;
      Detail = other.detail_ != null ? other.Detail.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public UpdateBasketRequest Clone() {
      return new UpdateBasketRequest(this);
    }

    /// <summary>
    /// The as cast turns null or any other type into a null argument, which the typed overload
    /// answers with false.
    /// </summary>
    public override bool Equals(object other) {
      return Equals(other as UpdateBasketRequest);
    }

    /// <summary>
    /// Compares every field, defaults included, and then the unknown-field sets, so two messages
    /// that differ only in their unknown fields are unequal.
    /// </summary>
    public bool Equals(UpdateBasketRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (OptType != other.OptType) return false;
      if (!object.Equals(Detail, other.Detail)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each non-default field. An all-default message therefore
    /// hashes to 1, which stays consistent with Equals treating equal defaults as equal.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (OptType != 0) hash ^= OptType.GetHashCode();
      if (detail_ != null) hash ^= Detail.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Renders the message as JSON through the library's diagnostic formatter, for logs and
    /// debugging rather than as a wire format.
    /// </summary>
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes each non-default field as tag then value in ascending field number, then appends
    /// unknown fields. The conditions here must match CalculateSize exactly, because a parent
    /// writing this as a nested message uses that size as the length prefix.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (OptType != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) OptType);
      }
      if (detail_ != null) {
        // Tag 18 is followed by Detail's length, taken from its CalculateSize, and then Detail's
        // own bytes.
        output.WriteRawTag(18);
        output.WriteMessage(Detail);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Each tag costs one byte, because field numbers below 16 fit in a single varint byte. For
    /// example, OptType 1 plus a Detail of size 5 gives (1 + 1) + (1 + 1 + 5) = 9 bytes: tag and
    /// value, then tag, length byte and body.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (OptType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OptType);
      }
      if (detail_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Detail);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// A non-default OptType replaces the current one. Detail is merged into the existing
    /// sub-message, created empty if absent, instead of being replaced, so a merge can never reset
    /// a field to its default. Null input is ignored.
    /// </summary>
    public void MergeFrom(UpdateBasketRequest other) {
      if (other == null) {
        return;
      }
      if (other.OptType != 0) {
        OptType = other.OptType;
      }
      if (other.detail_ != null) {
        if (detail_ == null) {
          Detail = new global::GALRETRA.APPOINT.Proto.AppointBasket();
        }
        Detail.MergeFrom(other.Detail);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0, which marks the end of input or of the current length
    /// limit. A repeated scalar tag simply overwrites the earlier value, and unhandled tags are
    /// stored rather than dropped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // The raw number is cast without validation, so values not named in OptType are kept
            // as they are.
            OptType = (global::GALRETRA.APPOINT.Proto.OptType) input.ReadEnum();
            break;
          }
          case 18: {
            // A second occurrence of tag 18 merges into the Detail already read instead of
            // discarding it, as protobuf requires for embedded messages.
            if (detail_ == null) {
              Detail = new global::GALRETRA.APPOINT.Proto.AppointBasket();
            }
            input.ReadMessage(Detail);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Factory used by Parser, so each parse starts from a new default instance and never shares
    /// state with an earlier one.
    /// </summary>
    private static readonly pb::MessageParser<UpdateBasketRequest> _parser = new pb::MessageParser<UpdateBasketRequest>(() => new UpdateBasketRequest());
    #endregion
  }

  /// <summary>
  ///更新预约篮返回
  /// </summary>
  public sealed class UpdateBasketResponse : pb::IMessage<UpdateBasketResponse> {
    /// <summary>
    /// Uses the same wire layout as UpdateBasketRequest, with OptType as tag 8 and an AppointBasket
    /// Detail as tag 18, so bytes of one parse cleanly as the other.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public const int OptTypeFieldNumber = 1;
    private global::GALRETRA.APPOINT.Proto.OptType optType_ = 0;
    /// <summary>
    ///操作类型：新增 修改 删除
    /// </summary>
    public global::GALRETRA.APPOINT.Proto.OptType OptType {
      get { return optType_; }
      set {
        optType_ = value;
      }
    }


    public const int DetailFieldNumber = 2;
    /// <summary>
    /// Stays null until it is set or read; both MergeFrom overloads create an empty AppointBasket
    /// on demand before merging into it.
    /// </summary>
    private global::GALRETRA.APPOINT.Proto.AppointBasket detail_ = null;
    public global::GALRETRA.APPOINT.Proto.AppointBasket Detail {
      get { return detail_; }
      set {
        detail_ = value;
      }
    }

    #region 标准属性方法
    public static pb::MessageParser<UpdateBasketResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 40 is this message's own position in the shared descriptor list, one after
      // UpdateBasketRequest.
      get { return global::GALRETRA.APPOINT.Proto.MessagesReflection.Descriptor.MessageTypes[40]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public UpdateBasketResponse() {
    }

    /// <summary>
    /// Deep copy: Detail and the unknown fields are cloned, so mutating either instance leaves the
    /// other untouched.
    /// </summary>
    public UpdateBasketResponse(UpdateBasketResponse other) : this() {
      optType_ = other.optType_;
      Detail = other.detail_ != null ? other.Detail.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public UpdateBasketResponse Clone() {
      return new UpdateBasketResponse(this);
    }

    public override bool Equals(object other) {
      return Equals(other as UpdateBasketResponse);
    }

    /// <summary>
    /// Returns early on reference identity, then checks OptType, Detail by value through its
    /// Equals, and finally the unknown fields.
    /// </summary>
    public bool Equals(UpdateBasketResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (OptType != other.OptType) return false;
      if (!object.Equals(Detail, other.Detail)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (OptType != 0) hash ^= OptType.GetHashCode();
      if (detail_ != null) hash ^= Detail.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// For example, OptType 2 with no Detail and no unknown fields writes the two bytes 8, 2, and
    /// CalculateSize returns 2 for the same message.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (OptType != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) OptType);
      }
      if (detail_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Detail);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (OptType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OptType);
      }
      if (detail_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Detail);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merging a response whose OptType is 0 leaves this OptType unchanged, because zero counts as
    /// unset.
    /// </summary>
    public void MergeFrom(UpdateBasketResponse other) {
      if (other == null) {
        return;
      }
      if (other.OptType != 0) {
        OptType = other.OptType;
      }
      if (other.detail_ != null) {
        if (detail_ == null) {
          Detail = new global::GALRETRA.APPOINT.Proto.AppointBasket();
        }
        Detail.MergeFrom(other.Detail);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Any tag other than 8 or 18 goes to the unknown-field set. That includes field 2 sent as a
    /// varint (tag 16).
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            OptType = (global::GALRETRA.APPOINT.Proto.OptType) input.ReadEnum();
            break;
          }
          case 18: {
            if (detail_ == null) {
              Detail = new global::GALRETRA.APPOINT.Proto.AppointBasket();
            }
            input.ReadMessage(Detail);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Each parse of this type starts from a new empty UpdateBasketResponse.
    /// </summary>
    private static readonly pb::MessageParser<UpdateBasketResponse> _parser = new pb::MessageParser<UpdateBasketResponse>(() => new UpdateBasketResponse());
    #endregion
  }

  /// <summary>
  ///更新预约篮明细请求
  /// </summary>
  public sealed class UpdateBasketDetailRequest : pb::IMessage<UpdateBasketDetailRequest> {
    private pb::UnknownFieldSet _unknownFields;
    public const int OptTypeFieldNumber = 1;
    private global::GALRETRA.APPOINT.Proto.OptType optType_ = 0;
    /// <summary>
    ///操作类型：新增 修改 删除
    /// </summary>
    public global::GALRETRA.APPOINT.Proto.OptType OptType {
      get { return optType_; }
      set {
        optType_ = value;
      }
    }


    /// <summary>
    /// Field 2 here is a length-delimited string with tag 18. Detail moves to field 3, whose tag is
    /// (3 &lt;&lt; 3) | 2 = 26.
    /// </summary>
    public const int BasketNameFieldNumber = 2;
    /// <summary>
    /// The default is the empty string, so an empty BasketName is never written, hashed or merged,
    /// and it reads back the same as an unset one.
    /// </summary>
    private string basketName_ = "";
    /// <summary>
    ///预约单篮唯一标识
    /// </summary>
    public string BasketName {
      get { return basketName_; }
      set {
        // CheckNotNull throws ArgumentNullException for null. This keeps the backing field
        // non-null, so the Length checks in the other methods never dereference null.
        basketName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }


    public const int DetailFieldNumber = 3;
    /// <summary>
    /// Holds one AppointBasketDetail; null means no entry was sent.
    /// </summary>
    private global::GALRETRA.APPOINT.Proto.AppointBasketDetail detail_ = null;
    public global::GALRETRA.APPOINT.Proto.AppointBasketDetail Detail {
      get { return detail_; }
      set {
        detail_ = value;
      }
    }

    #region 标准属性方法
    public static pb::MessageParser<UpdateBasketDetailRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 41 is this message's position in the shared descriptor list.
      get { return global::GALRETRA.APPOINT.Proto.MessagesReflection.Descriptor.MessageTypes[41]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public UpdateBasketDetailRequest() {
    }

    public UpdateBasketDetailRequest(UpdateBasketDetailRequest other) : this() {
      optType_ = other.optType_;
      // Strings are immutable, so sharing the reference is a full copy; only Detail needs a Clone
      // call.
      basketName_ = other.basketName_;
      Detail = other.detail_ != null ? other.Detail.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public UpdateBasketDetailRequest Clone() {
      return new UpdateBasketDetailRequest(this);
    }

    public override bool Equals(object other) {
      return Equals(other as UpdateBasketDetailRequest);
    }

    public bool Equals(UpdateBasketDetailRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (OptType != other.OptType) return false;
      // The string == operator compares ordinally and case-sensitively, so names differing only in
      // case are unequal.
      if (BasketName != other.BasketName) return false;
      if (!object.Equals(Detail, other.Detail)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (OptType != 0) hash ^= OptType.GetHashCode();
      // An empty name is skipped, so "" adds nothing to the hash.
      if (BasketName.Length != 0) hash ^= BasketName.GetHashCode();
      if (detail_ != null) hash ^= Detail.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes OptType as tag 8, then BasketName as tag 18 with a length prefix and UTF-8 bytes,
    /// then Detail as tag 26, then the unknown fields.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (OptType != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) OptType);
      }
      if (BasketName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(BasketName);
      }
      if (detail_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Detail);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (OptType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OptType);
      }
      // For example, BasketName "ab" costs 1 tag byte + 1 length byte + 2 UTF-8 bytes = 4. A
      // 128-character ASCII name needs a two-byte length, giving 1 + 2 + 128 = 131.
      if (BasketName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BasketName);
      }
      if (detail_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Detail);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(UpdateBasketDetailRequest other) {
      if (other == null) {
        return;
      }
      if (other.OptType != 0) {
        OptType = other.OptType;
      }
      // An empty BasketName in other does not clear this one; only non-empty names replace it.
      if (other.BasketName.Length != 0) {
        BasketName = other.BasketName;
      }
      if (other.detail_ != null) {
        if (detail_ == null) {
          Detail = new global::GALRETRA.APPOINT.Proto.AppointBasketDetail();
        }
        Detail.MergeFrom(other.Detail);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            OptType = (global::GALRETRA.APPOINT.Proto.OptType) input.ReadEnum();
            break;
          }
          case 18: {
            // A later tag 18 replaces the earlier name outright; the strings are not combined.
            BasketName = input.ReadString();
            break;
          }
          case 26: {
            // A repeated tag 26 merges into the existing detail rather than starting a new one.
            if (detail_ == null) {
              Detail = new global::GALRETRA.APPOINT.Proto.AppointBasketDetail();
            }
            input.ReadMessage(Detail);
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<UpdateBasketDetailRequest> _parser = new pb::MessageParser<UpdateBasketDetailRequest>(() => new UpdateBasketDetailRequest());
    #endregion
  }

  /// <summary>
  ///更新预约篮明细返回
  /// </summary>
  public sealed class UpdateBasketDetailResponse : pb::IMessage<UpdateBasketDetailResponse> {
    /// <summary>
    /// Mirrors UpdateBasketDetailRequest field for field (OptType 1, BasketName 2, Detail 3), so
    /// either type decodes the other's bytes.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public const int OptTypeFieldNumber = 1;
    private global::GALRETRA.APPOINT.Proto.OptType optType_ = 0;
    /// <summary>
    ///操作类型：新增 修改 删除
    /// </summary>
    public global::GALRETRA.APPOINT.Proto.OptType OptType {
      get { return optType_; }
      set {
        optType_ = value;
      }
    }


    public const int BasketNameFieldNumber = 2;
    private string basketName_ = "";
    /// <summary>
    ///预约单篮唯一标识
    /// </summary>
    public string BasketName {
      get { return basketName_; }
      set {
        // Null is rejected here just as in the request, so BasketName is never null on this type
        // either.
        basketName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }


    public const int DetailFieldNumber = 3;
    private global::GALRETRA.APPOINT.Proto.AppointBasketDetail detail_ = null;
    public global::GALRETRA.APPOINT.Proto.AppointBasketDetail Detail {
      get { return detail_; }
      set {
        detail_ = value;
      }
    }

    #region 标准属性方法
    public static pb::MessageParser<UpdateBasketDetailResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 42 is this message's position in the shared descriptor list.
      get { return global::GALRETRA.APPOINT.Proto.MessagesReflection.Descriptor.MessageTypes[42]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public UpdateBasketDetailResponse() {
    }

    /// <summary>
    /// Copies OptType and BasketName directly and clones Detail and the unknown fields, so the two
    /// instances share no mutable state.
    /// </summary>
    public UpdateBasketDetailResponse(UpdateBasketDetailResponse other) : this() {
      optType_ = other.optType_;
      basketName_ = other.basketName_;
      Detail = other.detail_ != null ? other.Detail.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public UpdateBasketDetailResponse Clone() {
      return new UpdateBasketDetailResponse(this);
    }

    public override bool Equals(object other) {
      return Equals(other as UpdateBasketDetailResponse);
    }

    /// <summary>
    /// All three fields and the unknown fields must match; a null Detail equals only another null
    /// Detail.
    /// </summary>
    public bool Equals(UpdateBasketDetailResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (OptType != other.OptType) return false;
      if (BasketName != other.BasketName) return false;
      if (!object.Equals(Detail, other.Detail)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (OptType != 0) hash ^= OptType.GetHashCode();
      if (BasketName.Length != 0) hash ^= BasketName.GetHashCode();
      if (detail_ != null) hash ^= Detail.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// For example, OptType 1, BasketName "x" and no Detail write 8, 1, 18, 1 and the byte for 'x':
    /// five bytes, matching CalculateSize.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (OptType != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) OptType);
      }
      if (BasketName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(BasketName);
      }
      if (detail_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Detail);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Sums the same conditional pieces that WriteTo emits; a fully default message with no unknown
    /// fields has size 0 and writes nothing.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (OptType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OptType);
      }
      if (BasketName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BasketName);
      }
      if (detail_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Detail);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies only the non-default scalars from other and merges Detail recursively, so missing
    /// values in other keep this instance's current ones.
    /// </summary>
    public void MergeFrom(UpdateBasketDetailResponse other) {
      if (other == null) {
        return;
      }
      if (other.OptType != 0) {
        OptType = other.OptType;
      }
      if (other.BasketName.Length != 0) {
        BasketName = other.BasketName;
      }
      if (other.detail_ != null) {
        if (detail_ == null) {
          Detail = new global::GALRETRA.APPOINT.Proto.AppointBasketDetail();
        }
        Detail.MergeFrom(other.Detail);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Tag 8 reads a varint enum, tag 18 a length-prefixed string and tag 26 a nested
    /// AppointBasketDetail; every other tag is kept as unknown.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            OptType = (global::GALRETRA.APPOINT.Proto.OptType) input.ReadEnum();
            break;
          }
          case 18: {
            BasketName = input.ReadString();
            break;
          }
          case 26: {
            if (detail_ == null) {
              Detail = new global::GALRETRA.APPOINT.Proto.AppointBasketDetail();
            }
            input.ReadMessage(Detail);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Each parse of this type starts from a new empty UpdateBasketDetailResponse.
    /// </summary>
    private static readonly pb::MessageParser<UpdateBasketDetailResponse> _parser = new pb::MessageParser<UpdateBasketDetailResponse>(() => new UpdateBasketDetailResponse());
    #endregion
  }

  /// <summary>
  ///查询截止时间请求
  /// </summary>
  public sealed class QueryDueDateRequest : pb::IMessage<QueryDueDateRequest> {
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Unlike the other four types, this one has no OptType. Field 1 is the string AppointType (tag
    /// 10, length-delimited) and field 2 is the int32 Day (tag 16, varint).
    /// </summary>
    public const int AppointTypeFieldNumber = 1;
    private string appointType_ = "";
    /// <summary>
    ///预约类型
    /// </summary>
    public string AppointType {
      get { return appointType_; }
      set {
        // Null is rejected with ArgumentNullException, keeping AppointType non-null for the Length
        // checks below.
        appointType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }


    public const int DayFieldNumber = 2;
    /// <summary>
    /// Day is a plain int with no range check. Zero is its default and is never sent, so a day of 0
    /// cannot be told apart from no day.
    /// </summary>
    private int day_ = 0;
    /// <summary>
    ///预约日期
    /// </summary>
    public int Day {
      get { return day_; }
      set {
        day_ = value;
      }
    }

    #region 标准属性方法
    public static pb::MessageParser<QueryDueDateRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 43 is this message's position in the shared descriptor list.
      get { return global::GALRETRA.APPOINT.Proto.MessagesReflection.Descriptor.MessageTypes[43]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public QueryDueDateRequest() {
    }

    /// <summary>
    /// Both fields are immutable values, so plain assignment is a complete copy; only the unknown
    /// fields need cloning.
    /// </summary>
    public QueryDueDateRequest(QueryDueDateRequest other) : this() {
      appointType_ = other.appointType_;
      day_ = other.day_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public QueryDueDateRequest Clone() {
      return new QueryDueDateRequest(this);
    }

    public override bool Equals(object other) {
      return Equals(other as QueryDueDateRequest);
    }

    public bool Equals(QueryDueDateRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // AppointType is compared ordinally and case-sensitively, and Day by value.
      if (AppointType != other.AppointType) return false;
      if (Day != other.Day) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      // Empty AppointType and zero Day are skipped, so a default request hashes to 1.
      if (AppointType.Length != 0) hash ^= AppointType.GetHashCode();
      if (Day != 0) hash ^= Day.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// WriteInt32 uses varint encoding, so a negative Day takes ten bytes on the wire, not four.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (AppointType.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(AppointType);
      }
      if (Day != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Day);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (AppointType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AppointType);
      }
      // For example, Day 5 costs 1 + 1 = 2 bytes and Day 300 costs 1 + 2 = 3. Day -1 costs 1 + 10
      // = 11, because a negative int32 is sign-extended to 64 bits before varint encoding.
      if (Day != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Day);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// An empty AppointType or zero Day in other leaves the current values in place, so merging
    /// cannot clear either field.
    /// </summary>
    public void MergeFrom(QueryDueDateRequest other) {
      if (other == null) {
        return;
      }
      if (other.AppointType.Length != 0) {
        AppointType = other.AppointType;
      }
      if (other.Day != 0) {
        Day = other.Day;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Tag 10 reads a length-prefixed string and tag 16 a varint; any other tag goes to the
    /// unknown-field set.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            AppointType = input.ReadString();
            break;
          }
          case 16: {
            // ReadInt32 keeps the low 32 bits of the varint, which restores negative values
            // written by WriteInt32.
            Day = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Each parse of this type starts from a new empty QueryDueDateRequest.
    /// </summary>
    private static readonly pb::MessageParser<QueryDueDateRequest> _parser = new pb::MessageParser<QueryDueDateRequest>(() => new QueryDueDateRequest());
    #endregion
  }

  #endregion

}
