#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>Holder for reflection information generated from instructions.proto</summary>
  public static class InstructionsReflection {

    #region Descriptor
    /// <summary>File descriptor for instructions.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field that the static constructor assigned. The runtime finishes that
      // constructor before this getter runs, so a caller sees the built descriptor. If
      // construction threw, every access raises TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// The static constructor assigns this once, and no other shown code writes to it, even though
    /// it is not marked readonly.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this constructor at most once per application domain and makes racing
    /// threads wait for it. Reading TypesReflection.Descriptor and TradeReflection.Descriptor
    /// further down starts those classes' own static initialization first. If either of them fails,
    /// this type's initialization fails too.
    /// </summary>
    static InstructionsReflection() {
      // The literals are pieces of one serialized FileDescriptorProto. string.Concat joins them in
      // the listed order and Convert.FromBase64String turns the text into bytes. Editing, dropping
      // or reordering any piece changes or corrupts those bytes. Text that is not valid Base64
      // throws FormatException while the type initializes, which leaves the whole class unusable.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJpbnN0cnVjdGlvbnMucHJvdG8SDnRyeC5pbXBsLnByb3RvGgt0eXBlcy5w",
            "cm90bxoLdHJhZGUucHJvdG8irwoKEEluc3RydWN0aW9uT3JkZXISFQoNc2Vz",
            "c2lvbl90b2tlbhgBIAEoBRIRCgljbGllbnRfaWQYAiABKAUSDwoHYWNjb3Vu",
            "dBgDIAEoBRIdChVjbGllbnRfaW5zdHJ1Y3Rpb25faWQYBCABKAMSFgoOaW5z",
            "dHJ1Y3Rpb25faWQYBSABKAMSGAoQY2xpZW50X2Jhc2tldF9pZBgGIAEoAxIR",
            "CgliYXNrZXRfaWQYByABKAMSNQoOZXhfZGVzdGluYXRpb24YCCABKA4yHS50",
            "cnguaW1wbC5wcm90by5FeERlc3RpbmF0aW9uEg4KBnN5bWJvbBgJIAEoCRIz",
            "Cg1zZWN1cml0eV90eXBlGAogASgOMhwudHJ4LmltcGwucHJvdG8uU2VjdXJp",
            "dHlUeXBlEiIKBHNpZGUYCyABKA4yFC50cnguaW1wbC5wcm90by5TaWRlEjgK",
            "CnByaWNlX3R5cGUYDCABKA4yJC50cnguaW1wbC5wcm90by5JbnN0cnVjdGlv",
            "blByaWNlVHlwZRIZChFpbnN0cnVjdGlvbl9wcmljZRgNIAEoARI0CghxdHlf",
            "dHlwZRgOIAEoDjIiLnRyeC5pbXBsLnByb3RvLkluc3RydWN0aW9uUXR5VHlw",
            "ZRIXCg9pbnN0cnVjdGlvbl9xdHkYDyABKAMSGgoSaW5zdHJ1Y3Rpb25fYW1v",
            "dW50GBAgASgBEi0KCm9wZW5fY2xvc2UYESABKA4yGS50cnguaW1wbC5wcm90",
            "by5PcGVuQ2xvc2USLQoKaGVkZ2VfZmxhZxgSIAEoDjIZLnRyeC5pbXBsLnBy",
            "b3RvLkhlZGdlRmxhZxI5ChFoa19vcmRlcl9sb3RfdHlwZRgTIAEoDjIeLnRy",
            "eC5pbXBsLnByb3RvLkhrT3JkZXJMb3RUeXBlEkAKFGNyZWRpdF9wb3NpdGlv",
            "bl90eXBlGBQgASgOMiIudHJ4LmltcGwucHJvdG8uQ3JlZGl0UG9zaXRpb25U",
            "eXBlEhIKCmlzX2NvdmVyZWQYFSABKAgSQwoSZXh0cmFfdHJhZGluZ190eXBl",
            "GBYgASgOMicudHJ4LmltcGwucHJvdG8uRXh0cmFUcmFkaW5nUmVxdWVzdFR5",
            "cGUSOAoQYmxvY2tfdHJhZGVfdHlwZRgXIAEoDjIeLnRyeC5pbXBsLnByb3Rv",
            "LkJsb2NrVHJhZGVUeXBlEj0KEmluc3RydWN0aW9uX3N0YXR1cxgYIAEoDjIh",
            "LnRyeC5pbXBsLnByb3RvLkluc3RydWN0aW9uU3RhdHVzEhIKCm9yZGVyX3Rp",
            "bWUYGSABKAMSEgoKc3RhcnRfdGltZRgaIAEoAxIQCghlbmRfdGltZRgbIAEo",
            "AxIVCg1kaXNwYXRjaGVyX2lkGBwgASgFEhEKCXRyYWRlcl9pZBgdIAEoBRIV",
            "Cg10cmFuc2FjdF90aW1lGB4gASgDEhcKD2lzX2Jhc2tldF9vcmRlchgfIAEo",
            "CBIMCgR0ZXh0GCAgASgJEhMKC2NvbnRyYWN0X2lkGCEgASgJEisKCm9yZGVy",
            "X3R5cGUYIiABKA4yFy50cnguaW1wbC5wcm90by5PcmRUeXBlEjMKC2FsZ29f",
            "cGFyYW1zGCMgASgLMh4udHJ4LmltcGwucHJvdG8uQWxnb1BhcmFtZXRlcnMS",
            "FQoNY2xpZW50X2lwX21hYxgkIAEoCRITCgtjbGllbnRfbmFtZRglIAEoCRIV",
            "Cg10cmFkZXJfaXBfbWFjGCYgASgJEhMKC3RyYWRlcl9uYW1lGCcgASgJIokD",
            "ChFJbnN0cnVjdGlvbkJhc2tldBIVCg1zZXNzaW9uX3Rva2VuGAEgASgFEhEK",
            "CWNsaWVudF9pZBgCIAEoBRIPCgdhY2NvdW50GAMgASgFEhgKEGNsaWVudF9i",
            "YXNrZXRfaWQYBCABKAMSEQoJYmFza2V0X2lkGAUgASgDEhMKC2Jhc2tldF9u",
            "YW1lGAYgASgJEhMKC2Jhc2tldF90aW1lGAcgASgDEi4KBGxlZ3MYCCADKAsy",
            "IC50cnguaW1wbC5wcm90by5JbnN0cnVjdGlvbk9yZGVyEj0KEmluc3RydWN0",
            "aW9uX3N0YXR1cxgJIAEoDjIhLnRyeC5pbXBsLnByb3RvLkluc3RydWN0aW9u",
            "U3RhdHVzEhIKCnN0YXJ0X3RpbWUYCiABKAMSEAoIZW5kX3RpbWUYCyABKAMS",
            "FQoNZGlzcGF0Y2hlcl9pZBgMIAEoBRIRCgl0cmFkZXJfaWQYDSABKAUSFQoN",
            "dHJhbnNhY3RfdGltZRgOIAEoAxIMCgR0ZXh0GA8gASgJIs8BChhJbnN0cnVj",
            "dGlvbkFjdGlvblJlcXVlc3QSFQoNc2Vzc2lvbl90b2tlbhgBIAEoBRIRCglj",
            "bGllbnRfaWQYAiABKAUSDwoHYWNjb3VudBgDIAEoBRIWCg5pbnN0cnVjdGlv",
            "bl9pZBgEIAEoAxIRCgliYXNrZXRfaWQYBSABKAMSOgoLYWN0aW9uX3R5cGUY",
            "BiABKA4yJS50cnguaW1wbC5wcm90by5JbnN0cnVjdGlvbkFjdGlvblR5cGUS",
            "EQoJdHJhZGVyX2lkGAcgASgFIskBChdJbnN0cnVjdGlvbkFjdGlvblJlamVj",
            "dBIVCg1zZXNzaW9uX3Rva2VuGAEgASgFEhEKCWNsaWVudF9pZBgCIAEoBRIP",
            "CgdhY2NvdW50GAMgASgFEhYKDmluc3RydWN0aW9uX2lkGAQgASgDEhEKCWJh",
            "c2tldF9pZBgFIAEoAxI6CgthY3Rpb25fdHlwZRgGIAEoDjIlLnRyeC5pbXBs",
            "LnByb3RvLkluc3RydWN0aW9uQWN0aW9uVHlwZRIMCgR0ZXh0GAcgASgJIrEC",
            "ChdRdWVyeUluc3RydWN0aW9uUmVxdWVzdBIVCg1zZXNzaW9uX3Rva2VuGAEg",
            "ASgFEhEKCWNsaWVudF9pZBgCIAEoBRIPCgdhY2NvdW50GAMgASgFEhIKCnJl",
            "cXVlc3RfaWQYBCABKAMSEwoLY3VzdG9tZXJfaWQYBSABKAUSEgoKaXNfZnJv",
            "bV91aRgGIAEoCBIrCgl1c2VyX3R5cGUYByABKA4yGC50cnguaW1wbC5wcm90",
            "by5Vc2VyVHlwZRISCgppc19oaXN0b3J5GAggASgIEhIKCmJlZ2luX3RpbWUY",
            "CSABKAMSEAoIZW5kX3RpbWUYCiABKAMSNwoKcXVlcnlfdHlwZRgLIAEoDjIj",
            "LnRyeC5pbXBsLnByb3RvLkluc3RydWN0aW9RdWVyeVR5cGUiywIKG0NsaWVu",
            "dEluc3RydWN0aW9uUmVwb3J0TGlzdBIVCg1zZXNzaW9uX3Rva2VuGAEgASgF",
            "EhEKCWNsaWVudF9pZBgCIAEoBRIPCgdhY2NvdW50GAMgASgFEhIKCnJlcXVl",
            "c3RfaWQYBCABKAMSKwoJdXNlcl90eXBlGAUgASgOMhgudHJ4LmltcGwucHJv",
            "dG8uVXNlclR5cGUSEgoKaXNfaGlzdG9yeRgGIAEoCBI3CgpxdWVyeV90eXBl",
            "GAcgASgOMiMudHJ4LmltcGwucHJvdG8uSW5zdHJ1Y3Rpb1F1ZXJ5VHlwZRIw",
            "CgZvcmRlcnMYCCADKAsyIC50cnguaW1wbC5wcm90by5JbnN0cnVjdGlvbk9y",
            "ZGVyEhIKCmlzX3N1Y2Nlc3MYCSABKAgSDwoHaXNfbGFzdBgKIAEoCBIMCgR0",
            "ZXh0GAsgASgJItMCCiFDbGllbnRJbnN0cnVjdGlvbkJhc2tldFJlcG9ydExp",
            "c3QSFQoNc2Vzc2lvbl90b2tlbhgBIAEoBRIRCgljbGllbnRfaWQYAiABKAUS",
            "DwoHYWNjb3VudBgDIAEoBRISCgpyZXF1ZXN0X2lkGAQgASgDEisKCXVzZXJf",
            "dHlwZRgFIAEoDjIYLnRyeC5pbXBsLnByb3RvLlVzZXJUeXBlEhIKCmlzX2hp",
            "c3RvcnkYBiABKAgSNwoKcXVlcnlfdHlwZRgHIAEoDjIjLnRyeC5pbXBsLnBy",
            "b3RvLkluc3RydWN0aW9RdWVyeVR5cGUSMgoHYmFza2V0cxgIIAMoCzIhLnRy",
            "eC5pbXBsLnByb3RvLkluc3RydWN0aW9uQmFza2V0EhIKCmlzX3N1Y2Nlc3MY",
            "CSABKAgSDwoHaXNfbGFzdBgKIAEoCBIMCgR0ZXh0GAsgASgJQlUKKGNvbS5h",
            "bGdvdHJhZGUubGlua3guY29tbW9uLm5ldGNvbW0ucHJvdG+qAihjb20uYWxn",
            "b3RyYWRlLmxpbmt4LmNvbW1vbi5uZXRjb21tLnByb3RvYgZwcm90bzM="));
      // FromGeneratedCode parses the bytes and resolves type references against the two dependency
      // descriptors, listed in the array that follows. It then binds each message to a CLR type.
      // The outer GeneratedClrTypeInfo passes null for enum types and holds seven message entries,
      // matched by index to the messages in the order the descriptor declares them. Each entry
      // names the class and its static Parser. Its property names are paired with the message's
      // fields by position, so inserting, deleting or reordering a name makes reflection map
      // properties to the wrong fields. The three trailing nulls mean the entry declares no
      // oneofs, nested enums or nested message types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { TypesReflection.Descriptor, TradeReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(InstructionOrder), InstructionOrder.Parser, new[]{ "SessionToken", "ClientId", "Account", "ClientInstructionId", "InstructionId", "ClientBasketId", "BasketId", "ExDestination", "Symbol", "SecurityType", "Side", "PriceType", "InstructionPrice", "QtyType", "InstructionQty", "InstructionAmount", "OpenClose", "HedgeFlag", "HkOrderLotType", "CreditPositionType", "IsCovered", "ExtraTradingType", "BlockTradeType", "InstructionStatus", "OrderTime", "StartTime", "EndTime", "DispatcherId", "TraderId", "TransactTime", "IsBasketOrder", "Text", "ContractId", "OrderType", "AlgoParams", "ClientIpMac", "ClientName", "TraderIpMac", "TraderName" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(InstructionBasket), InstructionBasket.Parser, new[]{ "SessionToken", "ClientId", "Account", "ClientBasketId", "BasketId", "BasketName", "BasketTime", "Legs", "InstructionStatus", "StartTime", "EndTime", "DispatcherId", "TraderId", "TransactTime", "Text" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(InstructionActionRequest), InstructionActionRequest.Parser, new[]{ "SessionToken", "ClientId", "Account", "InstructionId", "BasketId", "ActionType", "TraderId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(InstructionActionReject), InstructionActionReject.Parser, new[]{ "SessionToken", "ClientId", "Account", "InstructionId", "BasketId", "ActionType", "Text" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(QueryInstructionRequest), QueryInstructionRequest.Parser, new[]{ "SessionToken", "ClientId", "Account", "RequestId", "CustomerId", "IsFromUi", "UserType", "IsHistory", "BeginTime", "EndTime", "QueryType" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(ClientInstructionReportList), ClientInstructionReportList.Parser, new[]{ "SessionToken", "ClientId", "Account", "RequestId", "UserType", "IsHistory", "QueryType", "Orders", "IsSuccess", "IsLast", "Text" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(ClientInstructionBasketReportList), ClientInstructionBasketReportList.Parser, new[]{ "SessionToken", "ClientId", "Account", "RequestId", "UserType", "IsHistory", "QueryType", "Baskets", "IsSuccess", "IsLast", "Text" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
