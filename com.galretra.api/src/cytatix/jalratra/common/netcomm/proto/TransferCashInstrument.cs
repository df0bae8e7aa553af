/*
 * Holds the fields of one cash transfer request (account, currency, side, amount, request and
 * client ids, two password strings, a bank number and a session token) and converts them to and
 * from the protobuf wire format. Callers set values through the properties; WriteTo emits only
 * fields that differ from their defaults, CalculateSize predicts the byte count WriteTo will
 * produce, and MergeFrom(CodedInputStream) reads fields back into an instance created by the
 * static Parser. Tags the reader does not recognize are kept in _unknownFields, so they survive a
 * parse-and-write round trip and take part in equality, hashing, cloning and merging.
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
    /// Implements IMessage so that protobuf library helpers such as MessageParser and JsonFormatter
    /// can work with it through Descriptor, WriteTo, CalculateSize and MergeFrom.
    /// </summary>
    public sealed class TransferCashInstrument : pb::IMessage<TransferCashInstrument> {
        /// <summary>
        /// Stays null until a parse or merge meets an unrecognized tag, which is why every reader
        /// of it either checks for null or hands it to an UnknownFieldSet helper.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<TransferCashInstrument> Parser { get { return _parser; } }
    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Takes the entry at index 18 of ManagingReflection's message list, so this index has to
          // match this message's position in that descriptor.
          get { return global::com.cytatix.jalratra.common.netcomm.proto.ManagingReflection.Descriptor.MessageTypes[18]; }
        }
    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          // Forwards the interface property to the static Descriptor so both paths return the same
          // descriptor object.
          get { return Descriptor; }
        }
    
    	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    	public TransferCashInstrument() {
    	}
    
    	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    	public TransferCashInstrument(TransferCashInstrument other) : this() {
    		// Copies each field by value; the strings are immutable, so sharing them with the
    		// source cannot leak later edits between the two instances.
    		account_ = other.account_;
    		currency_ = other.currency_;
    		side_ = other.side_;
    		amount_ = other.amount_;
    		requestId_ = other.requestId_;
    		clientId_ = other.clientId_;
    		bankPassword_ = other.bankPassword_;
    		cashPassword_ = other.cashPassword_;
    		bankNo_ = other.bankNo_;
    		sessionToken_ = other.sessionToken_;
    		// Unknown fields are cloned rather than shared, so a later merge into the copy leaves
    		// the source's set unchanged.
    		_unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    	}
    
    	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    	public TransferCashInstrument Clone() {
    		// Produces an independent copy through the copy constructor.
    		return new TransferCashInstrument(this);
    	}
    
        /// <summary>
        /// Each wire tag is the field number times 8 plus the wire type: here 1*8+0 (varint) gives
        /// the tag 8 used in WriteTo and MergeFrom.
        /// </summary>
        public const int AccountFieldNumber = 1;
        private int account_;
    	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    	public int Account {
    		get { return account_; }
    		set {
    			account_ = value;
    		}
        }
    
        public const int CurrencyFieldNumber = 2;
        /// <summary>
        /// UnknownCurrency is the default, and a message holding it writes no currency field at
        /// all.
        /// </summary>
        private global::com.cytatix.jalratra.common.netcomm.proto.Currency currency_ = global::com.cytatix.jalratra.common.netcomm.proto.Currency.UnknownCurrency;
    	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    	public global::com.cytatix.jalratra.common.netcomm.proto.Currency Currency {
    		get { return currency_; }
    		set {
    			currency_ = value;
    		}
        }
    
        public const int SideFieldNumber = 3;
        private global::com.cytatix.jalratra.common.netcomm.proto.TransferSide side_ = global::com.cytatix.jalratra.common.netcomm.proto.TransferSide.UnknownTransferSide;
    	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    	public global::com.cytatix.jalratra.common.netcomm.proto.TransferSide Side {
    		get { return side_; }
    		set {
    			side_ = value;
    		}
        }
    
        public const int AmountFieldNumber = 4;
        /// <summary>
        /// Encoded as a fixed 64-bit value, wire type 1, so its tag is 4*8+1 = 33 and its payload
        /// is always 8 bytes.
        /// </summary>
        private double amount_;
    	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    	public double Amount {
    		get { return amount_; }
    		set {
    			amount_ = value;
    		}
        }
    
        public const int RequestIdFieldNumber = 5;
        /// <summary>
        /// Tag 5*8+0 = 40, written as a varint.
        /// </summary>
        private long requestId_;
    	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    	public long RequestId {
    		get { return requestId_; }
    		set {
    			requestId_ = value;
    		}
        }
    
        public const int ClientIdFieldNumber = 6;
        private int clientId_;
    	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    	public int ClientId {
    		get { return clientId_; }
    		set {
    			clientId_ = value;
    		}
        }
    
        /// <summary>
        /// Strings use wire type 2 (length-delimited), giving the tag 7*8+2 = 58.
        /// </summary>
        public const int BankPasswordFieldNumber = 7;
        /// <summary>
        /// Starts as an empty string and the setter rejects null, so the Length checks in WriteTo,
        /// CalculateSize, GetHashCode and MergeFrom never see null.
        /// </summary>
        private string bankPassword_ = "";
    	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    	public string BankPassword {
    		get { return bankPassword_; }
    		set {
    			// CheckNotNull throws ArgumentNullException for null and otherwise returns the
    			// value unchanged.
    			bankPassword_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    		}
        }
    
        public const int CashPasswordFieldNumber = 8;
        private string cashPassword_ = "";
    	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    	public string CashPassword {
    		get { return cashPassword_; }
    		set {
    			cashPassword_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    		}
        }
    
        public const int BankNoFieldNumber = 9;
        private string bankNo_ = "";
    	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    	public string BankNo {
    		get { return bankNo_; }
    		set {
    			bankNo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    		}
        }
    
        /// <summary>
        /// Tag 10*8+0 = 80, a varint like the other int fields.
        /// </summary>
        public const int SessionTokenFieldNumber = 10;
        private int sessionToken_;
    	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    	public int SessionToken {
    		get { return sessionToken_; }
    		set {
    			sessionToken_ = value;
    		}
        }
    
    	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    	public override bool Equals(object other) {
    		// The cast yields null for any other type, and the typed overload returns false for
    		// null.
    		return Equals(other as TransferCashInstrument);
    	}
    
    	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    	public bool Equals(TransferCashInstrument other) {
    		if (ReferenceEquals(other, null)) {
    			return false;
    		}
    		if (ReferenceEquals(other, this)) {
    			return true;
    		}
    		if (Account != other.Account) return false;
    		if (Currency != other.Currency) return false;
    		if (Side != other.Side) return false;
    		// The bitwise comparer treats NaN as equal to NaN, but tells 0.0 and -0.0 apart,
    		// unlike the plain == used for the other fields.
    		if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Amount, other.Amount)) return false;
    		if (RequestId != other.RequestId) return false;
    		if (ClientId != other.ClientId) return false;
    		if (BankPassword != other.BankPassword) return false;
    		if (CashPassword != other.CashPassword) return false;
    		if (BankNo != other.BankNo) return false;
    		if (SessionToken != other.SessionToken) return false;
    		// The static object.Equals counts two null sets as equal, so messages without unknown
    		// fields still compare equal.
    		return Equals(_unknownFields, other._unknownFields);
    	}
    
    	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    	public override int GetHashCode() {
    		// XORs in only the non-default fields, so an all-default message hashes to 1; since
    		// XOR cancels equal terms, Account = 5 with ClientId = 5 also leaves the result at 1.
    		int hash = 1;
    		if (Account != 0) hash ^= Account.GetHashCode();
    		if (Currency != global::com.cytatix.jalratra.common.netcomm.proto.Currency.UnknownCurrency) hash ^= Currency.GetHashCode();
    		if (Side != global::com.cytatix.jalratra.common.netcomm.proto.TransferSide.UnknownTransferSide) hash ^= Side.GetHashCode();
    		if (Amount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Amount);
    		if (RequestId != 0L) hash ^= RequestId.GetHashCode();
    		if (ClientId != 0) hash ^= ClientId.GetHashCode();
    		if (BankPassword.Length != 0) hash ^= BankPassword.GetHashCode();
    		if (CashPassword.Length != 0) hash ^= CashPassword.GetHashCode();
    		if (BankNo.Length != 0) hash ^= BankNo.GetHashCode();
    		if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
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
    		// Fields are written in ascending field number, and each is skipped at its default, so
    		// an all-default message writes zero bytes.
    		if (Account != 0) {
    			output.WriteRawTag(8);
    			output.WriteInt32(Account);
    		}
    		if (Currency != global::com.cytatix.jalratra.common.netcomm.proto.Currency.UnknownCurrency) {
    			output.WriteRawTag(16);
    			output.WriteEnum((int) Currency);
    		}
    		if (Side != global::com.cytatix.jalratra.common.netcomm.proto.TransferSide.UnknownTransferSide) {
    			output.WriteRawTag(24);
    			output.WriteEnum((int) Side);
    		}
    		if (Amount != 0D) {
    			output.WriteRawTag(33);
    			output.WriteDouble(Amount);
    		}
    		if (RequestId != 0L) {
    			output.WriteRawTag(40);
    			output.WriteInt64(RequestId);
    		}
    		if (ClientId != 0) {
    			output.WriteRawTag(48);
    			output.WriteInt32(ClientId);
    		}
    		if (BankPassword.Length != 0) {
    			output.WriteRawTag(58);
    			output.WriteString(BankPassword);
    		}
    		if (CashPassword.Length != 0) {
    			output.WriteRawTag(66);
    			output.WriteString(CashPassword);
    		}
    		if (BankNo.Length != 0) {
    			output.WriteRawTag(74);
    			output.WriteString(BankNo);
    		}
    		if (SessionToken != 0) {
    			output.WriteRawTag(80);
    			output.WriteInt32(SessionToken);
    		}
    		if (_unknownFields != null) {
    			// Unknown fields go out after the known ones, in the form in which they were read.
    			_unknownFields.WriteTo(output);
    		}
    	}
    
    	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    	public int CalculateSize() {
    		int size = 0;
    		if (Account != 0) {
    			// Every field number here is at most 15, so each tag takes one byte; for example
    			// Account = 300 needs a 2-byte varint, adding 3 in total.
    			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
    		}
    		if (Currency != global::com.cytatix.jalratra.common.netcomm.proto.Currency.UnknownCurrency) {
    			size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Currency);
    		}
    		if (Side != global::com.cytatix.jalratra.common.netcomm.proto.TransferSide.UnknownTransferSide) {
    			size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Side);
    		}
    		if (Amount != 0D) {
    			// One tag byte plus the fixed 8-byte double, whatever the value.
    			size += 1 + 8;
    		}
    		if (RequestId != 0L) {
    			size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
    		}
    		if (ClientId != 0) {
    			size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
    		}
    		if (BankPassword.Length != 0) {
    			size += 1 + pb::CodedOutputStream.ComputeStringSize(BankPassword);
    		}
    		if (CashPassword.Length != 0) {
    			size += 1 + pb::CodedOutputStream.ComputeStringSize(CashPassword);
    		}
    		if (BankNo.Length != 0) {
    			size += 1 + pb::CodedOutputStream.ComputeStringSize(BankNo);
    		}
    		if (SessionToken != 0) {
    			size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
    		}
    		if (_unknownFields != null) {
    			// Adds the stored bytes of the unrecognized fields so the total matches what
    			// WriteTo emits.
    			size += _unknownFields.CalculateSize();
    		}
    		return size;
    	}
    
    	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    	public void MergeFrom(TransferCashInstrument other) {
    		// A null source is treated as nothing to merge.
    		if (other == null) {
    			return;
    		}
    		// Only non-default values overwrite, so merging can never reset a field of this
    		// instance back to 0, an empty string or an Unknown enum value.
    		if (other.Account != 0) {
    			Account = other.Account;
    		}
    		if (other.Currency != global::com.cytatix.jalratra.common.netcomm.proto.Currency.UnknownCurrency) {
    			Currency = other.Currency;
    		}
    		if (other.Side != global::com.cytatix.jalratra.common.netcomm.proto.TransferSide.UnknownTransferSide) {
    			Side = other.Side;
    		}
    		if (other.Amount != 0D) {
    			Amount = other.Amount;
    		}
    		if (other.RequestId != 0L) {
    			RequestId = other.RequestId;
    		}
    		if (other.ClientId != 0) {
    			ClientId = other.ClientId;
    		}
    		if (other.BankPassword.Length != 0) {
    			BankPassword = other.BankPassword;
    		}
    		if (other.CashPassword.Length != 0) {
    			CashPassword = other.CashPassword;
    		}
    		if (other.BankNo.Length != 0) {
    			BankNo = other.BankNo;
    		}
    		if (other.SessionToken != 0) {
    			SessionToken = other.SessionToken;
    		}
    		// Combines both unknown-field sets, creating one here if this instance had none.
    		_unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    	}
    
    	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    	public void MergeFrom(pb::CodedInputStream input) {
    		uint tag;
    		// ReadTag returns 0 at the end of the input, which ends the loop; a tag that cannot be
    		// decoded makes the library throw instead.
    		while ((tag = input.ReadTag()) != 0) {
    		switch(tag) {
    				default:
    					// Any unmatched tag, including a known field sent with an unexpected wire
    					// type, is stored whole in _unknownFields rather than dropped.
    					_unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
    					break;
    				case 8: {
    					Account = input.ReadInt32();
    					break;
    				}
    				case 16: {
    					// The raw number is cast straight into the backing field, so values the
    					// Currency enum does not define are kept as they are.
    					currency_ = (global::com.cytatix.jalratra.common.netcomm.proto.Currency) input.ReadEnum();
    					break;
    				}
    				case 24: {
    					side_ = (global::com.cytatix.jalratra.common.netcomm.proto.TransferSide) input.ReadEnum();
    					break;
    				}
    				case 33: {
    					// When a tag appears more than once in the input, the last value read
    					// wins.
    					Amount = input.ReadDouble();
    					break;
    				}
    				case 40: {
    					RequestId = input.ReadInt64();
    					break;
    				}
    				case 48: {
    					ClientId = input.ReadInt32();
    					break;
    				}
    				case 58: {
    					// Goes through the property setter, which cannot fail here because
    					// ReadString never returns null.
    					BankPassword = input.ReadString();
    					break;
    				}
    				case 66: {
    					CashPassword = input.ReadString();
    					break;
    				}
    				case 74: {
    					BankNo = input.ReadString();
    					break;
    				}
    				case 80: {
    					SessionToken = input.ReadInt32();
    					break;
    				}
    			}
    		}
    	}
    
        /// <summary>
        /// The factory gives MessageParser a fresh empty instance, which it fills through
        /// MergeFrom(CodedInputStream).
        /// </summary>
        private static readonly pb::MessageParser<TransferCashInstrument> _parser = new pb::MessageParser<TransferCashInstrument>(() => new TransferCashInstrument());
    }

    #endregion
    
}

#endregion Designer generated code
