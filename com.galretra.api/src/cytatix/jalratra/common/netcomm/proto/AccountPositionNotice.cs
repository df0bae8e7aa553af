/*
 * Holds one protobuf message with an int account id (field 1) and a string symbol (field 2), and
 * converts it to and from the wire format with Google.Protobuf. Input arrives through the shared
 * Parser or MergeFrom(CodedInputStream). Output goes through CalculateSize and WriteTo, which skip
 * any field holding its default (0 or empty), so an unset field costs no bytes. Tags it does not
 * recognize are kept in _unknownFields and written back out, so a round trip keeps them.
 */
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  ///* 
  /// 請求訂閱後，繼而收到查詢持倉檔案的通知
  /// </summary>
  public sealed class AccountPositionNotice : pb::IMessage<AccountPositionNotice> {
    /// <summary>
    /// Shared by all callers; its factory supplies an empty instance, which the parser then fills
    /// through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<AccountPositionNotice> _parser = new pb::MessageParser<AccountPositionNotice>(() => new AccountPositionNotice());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in; the code below checks for null or
    /// passes it to helpers that accept null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [DebuggerNonUserCode]
    public static pb::MessageParser<AccountPositionNotice> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Position 8 in NotifyReflection's message list, so it must stay in step with the order of
      // messages in that file's descriptor.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.NotifyReflection.Descriptor.MessageTypes[8]; }
    }

    [DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [DebuggerNonUserCode]
    public AccountPositionNotice() {
    }

    [DebuggerNonUserCode]
    public AccountPositionNotice(AccountPositionNotice other) : this() {
      accountId_ = other.accountId_;
      symbol_ = other.symbol_;
      // Unknown fields are cloned rather than shared; strings are immutable, so copying the
      // symbol_ reference is enough.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode]
    public AccountPositionNotice Clone() {
      return new AccountPositionNotice(this);
    }

    /// <summary>Field number for the "account_id" field.</summary>
    public const int AccountIdFieldNumber = 1;
    private int accountId_;
    [DebuggerNonUserCode]
    public int AccountId {
      get { return accountId_; }
      set {
        accountId_ = value;
      }
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 2;
    private string symbol_ = "";
    [DebuggerNonUserCode]
    public string Symbol {
      get { return symbol_; }
      set {
        // Null throws an exception; an empty string means unset, and WriteTo then leaves the field
        // out.
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as AccountPositionNotice);
    }

    [DebuggerNonUserCode]
    public bool Equals(AccountPositionNotice other) {
      if (object.ReferenceEquals(other, null)) {
        return false;
      }
      if (object.ReferenceEquals(other, this)) {
        return true;
      }
      if (AccountId != other.AccountId) return false;
      if (Symbol != other.Symbol) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // Default values are left out of the hash, just as they are left off the wire.
      if (AccountId != 0) hash ^= AccountId.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (AccountId != 0) {
        // The tag is the field number shifted left by 3, ORed with the wire type: field 1 as a
        // varint gives 1<<3|0 = 8, and field 2 length-delimited gives 2<<3|2 = 18.
        output.WriteRawTag(8);
        output.WriteInt32(AccountId);
      }
      if (Symbol.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Symbol);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (AccountId != 0) {
        // One tag byte plus the varint: an AccountId of 300 needs 2 varint bytes, so 3 in all,
        // while any negative id needs 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AccountId);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(AccountPositionNotice other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging in a message whose AccountId is 0 keeps the
      // current id.
      if (other.AccountId != 0) {
        AccountId = other.AccountId;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag other than 8 or 18 is stored as unknown rather than dropped, including field
            // 1 or 2 sent with a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            AccountId = input.ReadInt32();
            break;
          }
          case 18: {
            Symbol = input.ReadString();
            break;
          }
        }
      }
    }

  }

}
