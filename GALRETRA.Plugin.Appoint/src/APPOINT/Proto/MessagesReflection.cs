#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GALRETRA.APPOINT.Proto {

  /// <summary>Holder for reflection information generated from messages.proto</summary>
  public static partial class MessagesReflection {

    #region Descriptor
    /// <summary>
    /// Holds the descriptor built by the static constructor, and nothing else in this class assigns
    /// it. Because the class declares an explicit static constructor, C# runs that constructor
    /// before any static member is first used. So a reader going through Descriptor cannot see this
    /// field unassigned. If construction threw, every later access to the class raises
    /// TypeInitializationException instead of returning null.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Every read returns the same instance. The first touch of this property, or of any other
    /// static member, is what triggers the static constructor. That first caller therefore pays for
    /// decoding and building the descriptor, and for building the two dependency descriptors if
    /// they are not built yet.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // A plain read with no lazy check. It needs none, because the static constructor has already
      // finished before this getter body can run.
      get { return descriptor; }
    }
    /// <summary>
    /// Runs once per application domain. The runtime blocks other threads that reach the class
    /// during construction until it completes, so the shared field is set without any explicit
    /// locking. The steps must stay in this order: the bytes are decoded before the descriptor is
    /// built from them. The two dependency descriptors are read as arguments, which forces their
    /// own static constructors to finish before this one continues. Any exception raised here is
    /// wrapped in TypeInitializationException and cached, so the class stays unusable for the rest
    /// of the process.
    /// </summary>
    static MessagesReflection() {
      // string.Concat joins every fragment into one string before decoding, so how the text is
      // split across lines has no effect on the resulting bytes. Base64 turns each group of four
      // characters into three bytes. A final group ending in two padding characters yields a
      // single byte. For example, a complete string of 4n characters ending in "==" decodes to 3n
      // - 2 bytes. A stray character or a length that is not a multiple of four makes
      // Convert.FromBase64String throw FormatException, which then surfaces from the static
      // constructor as described above. Editing this text by hand desynchronizes it from the type
      // table below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5tZXNzYWdlcy5wcm90bxIFcHJvdG8aC2VudW1zLnByb3RvGgxtb2RlbHMu",
            "cHJvdG8ibAoUSW1wb3J0QXBwb2ludFJlcXVlc3QSDwoHT3B0VHlwZRgBIAEo",
            "CRIdCgZBUFR5cGUYAiABKA4yDS5wcm90by5BUFR5cGUSJAoHRGV0YWlscxgD",
            "IAMoCzITLnByb3RvLkFwcG9pbnRTdG9jayJEChNRdWVyeUFwcG9pbnRSZXF1",
            "ZXN0Eh0KBkFQVHlwZRgBIAEoDjINLnByb3RvLkFQVHlwZRIOCgZSZW1hcmsY",
            "AiABKAkiWwoUUXVlcnlBcHBvaW50UmVzcG9uc2USHQoGQVBUeXBlGAEgASgO",
            "Mg0ucHJvdG8uQVBUeXBlEiQKB0RldGFpbHMYAiADKAsyEy5wcm90by5BcHBv",
            "aW50U3RvY2siaQoTSW1wb3J0QmFza2V0UmVxdWVzdBIlCgdCYXNrZXRzGAEg",
            "AygLMhQucHJvdG8uQXBwb2ludEJhc2tldBIrCgdEZXRhaWxzGAIgAygLMhou",
            "cHJvdG8uQXBwb2ludEJhc2tldERldGFpbCIUChJRdWVyeUJhc2tldFJlcXVl",
            "c3QiaQoTUXVlcnlCYXNrZXRSZXNwb25zZRIlCgdCYXNrZXRzGAEgAygLMhQu",
            "cHJvdG8uQXBwb2ludEJhc2tldBIrCgdEZXRhaWxzGAIgAygLMhoucHJvdG8u",
            "QXBwb2ludEJhc2tldERldGFpbCL/AQoPTmV3T3JkZXJSZXF1ZXN0EhAKCENs",
            "aWVudElEGAEgASgJEhEKCUFjY291bnRJRBgCIAEoCRIOCgZTeW1ib2wYAyAB",
            "KAkSEgoKU3ltYm9sTmFtZRgEIAEoCRIhCghFeGNoYW5nZRgFIAEoDjIPLnBy",
            "b3RvLkV4Y2hhbmdlEhMKC0FwcG9pbnRUeXBlGAYgASgJEhAKCFF1YW50aXR5",
            "GAcgASgFEg4KBkV4cGlyZRgIIAEoBRIrCg1FeHBpcmVEYXlUeXBlGAkgASgO",
            "MhQucHJvdG8uRXhwaXJlRGF5VHlwZRIMCgRSYXRlGAogASgBEg4KBlJlbWFy",
            "axgLIAEoCSIyCg1PcmRlclJlc3BvbnNlEiEKB0RldGFpbHMYASADKAsyEC5w",
            "cm90by5PcmRlckluZm8isgEKEUF1ZGl0T3JkZXJSZXF1ZXN0EhAKCENsaWVu",
            "dElEGAEgASgJEg8KB09yZGVySUQYAiABKAkSIgoGU3RhdHVzGAMgASgOMhIu",
            "cHJvdG8uT3JkZXJTdGF0dXMSGAoQVHJhbnNmZXJRdWFudGl0eRgEIAEoBRIW",
            "Cg5UcmFuc2ZlckV4cGlyZRgFIAEoBRIUCgxUcmFuc2ZlclJhdGUYBiABKAES",
            "DgoGUmVtYXJrGAcgASgJIhMKEVF1ZXJ5T3JkZXJSZXF1ZXN0IvUBChJCYXNr",
            "ZXRPcmRlclJlcXVlc3QSEAoIQ2xpZW50SUQYASABKAkSEQoJQWNjb3VudElE",
            "GAIgASgJEhIKCkJhc2tldE5hbWUYAyABKAkSEAoIUXVhbnRpdHkYBCABKAUS",
            "DgoGRXhwaXJlGAUgASgFEisKDUV4cGlyZURheVR5cGUYBiABKA4yFC5wcm90",
            "by5FeHBpcmVEYXlUeXBlEgwKBFJhdGUYByABKAESEwoLQXBwb2ludFR5cGUY",
            "CCABKAkSEQoJSW5kZXhOYW1lGAkgASgJEhEKCUluZGV4Q29kZRgKIAEoCRIO",
            "CgZSZW1hcmsYCyABKAkiUAoTQmFza2V0T3JkZXJSZXNwb25zZRIQCghDbGll",
            "bnRJRBgBIAEoCRInCgdEZXRhaWxzGAIgAygLMhYucHJvdG8uQmFza2V0T3Jk",
            "ZXJJbmZvIrgBChdCYXNrZXRBdWRpdE9yZGVyUmVxdWVzdBIQCghDbGllbnRJ",
            "RBgBIAEoCRIPCgdPcmRlcklEGAIgASgJEiIKBlN0YXR1cxgDIAEoDjISLnBy",
            "b3RvLk9yZGVyU3RhdHVzEhgKEFRyYW5zZmVyUXVhbnRpdHkYBCABKAUSFgoO",
            "VHJhbnNmZXJFeHBpcmUYBSABKAUSFAoMVHJhbnNmZXJSYXRlGAYgASgBEg4K",
            "BlJlbWFyaxgHIAEoCSIrChdRdWVyeUJhc2tldE9yZGVyUmVxdWVzdBIQCghD",
            "bGllbnRJRBgBIAEoCSJKChNBZGRTZWxmU3RvY2tSZXF1ZXN0EhAKCENsaWVu",
            "dElEGAEgASgJEiEKB0RldGFpbHMYAiADKAsyEC5wcm90by5TZWxmU3RvY2si",
            "SwoUQWRkU2VsZlN0b2NrUmVzcG9uc2USEAoIQ2xpZW50SUQYASABKAkSIQoH",
            "RGV0YWlscxgCIAMoCzIQLnByb3RvLlNlbGZTdG9jayJKChNEZWxTZWxmU3Rv",
            "Y2tSZXF1ZXN0EhAKCENsaWVudElEGAEgASgJEiEKB0RldGFpbHMYAiADKAsy",
            "EC5wcm90by5TZWxmU3RvY2siSwoURGVsU2VsZlN0b2NrUmVzcG9uc2USEAoI",
            "Q2xpZW50SUQYASABKAkSIQoHRGV0YWlscxgCIAMoCzIQLnByb3RvLlNlbGZT",
            "dG9jayIpChVRdWVyeVNlbGZTdG9ja1JlcXVlc3QSEAoIQ2xpZW50SUQYASAB",
            "KAkiTQoWUXVlcnlTZWxmU3RvY2tSZXNwb25zZRIQCghDbGllbnRJRBgBIAEo",
            "CRIhCgdEZXRhaWxzGAIgAygLMhAucHJvdG8uU2VsZlN0b2NrImgKDExvZ2lu",
            "UmVxdWVzdBIQCghDbGllbnRJRBgBIAEoCRIPCgdBZGRyZXNzGAIgASgJEhAK",
            "CFBhc3N3b3JkGAMgASgJEiMKCUxvZ2luVHlwZRgEIAEoDjIQLnByb3RvLkxv",
            "Z2luVHlwZSKIAQoNTG9naW5SZXNwb25zZRIQCghDbGllbnRJRBgBIAEoCRIQ",
            "CghQYXNzd29yZBgCIAEoCRINCgVUb2tlbhgDIAEoBRIRCglJc1N1Y2Nlc3MY",
            "BCABKAgSIwoJTG9naW5UeXBlGAUgASgOMhAucHJvdG8uTG9naW5UeXBlEgwK",
            "BFRleHQYBiABKAkivwEKD0V4UGVyaW9kUmVxdWVzdBIQCghDbGllbnRJRBgB",
            "IAEoCRIRCglBY2NvdW50SUQYAiABKAkSEgoKQ29udHJhY3RJRBgDIAEoCRIO",
            "CgZTeW1ib2wYBCABKAkSEgoKU3ltYm9sTmFtZRgFIAEoCRIhCghFeGNoYW5n",
            "ZRgGIAEoDjIPLnByb3RvLkV4Y2hhbmdlEg4KBkV4cGlyZRgHIAEoBRIMCgRS",
            "YXRlGAggASgBEg4KBlJlbWFyaxgJIAEoCSIoChRRdWVyeUV4UGVyaW9kUmVx",
            "dWVzdBIQCghDbGllbnRJRBgBIAEoCSI6ChBFeFBlcmlvZFJlc3BvbnNlEiYK",
            "B0RldGFpbHMYASADKAsyFS5wcm90by5FeFBlcmlvZERldGFpbCKyAQoURXhQ",
            "ZXJpb2RBdWRpdFJlcXVlc3QSDwoHT3JkZXJJRBgBIAEoCRIQCghDbGllbnRJ",
            "RBgCIAEoCRISCgpDb250cmFjdElEGAMgASgJEiUKBlN0YXR1cxgEIAEoDjIV",
            "LnByb3RvLkV4cGVyaW9kU3RhdHVzEhYKDlRyYW5zZmVyRXhwaXJlGAUgASgF",
            "EhQKDFRyYW5zZmVyUmF0ZRgGIAEoARIOCgZSZW1hcmsYByABKAkiUwoVVXBk",
            "YXRlUGFzc3dvcmRSZXF1ZXN0EhAKCENsaWVudElEGAEgASgJEhMKC09sZFBh",
            "c3N3b3JkGAIgASgJEhMKC05ld1Bhc3N3b3JkGAMgASgJIj0KFlVwZGF0ZVBh",
            "c3N3b3JkUmVzcG9uc2USEAoIQ2xpZW50SUQYASABKAkSEQoJSXNTdWNjZXNz",
            "GAIgASgIIjIKFFF1ZXJ5T3JkZXJIaXNSZXF1ZXN0Eg0KBXN0YXJ0GAEgASgF",
            "EgsKA2VuZBgCIAEoBSI6ChVRdWVyeU9yZGVySGlzUmVzcG9uc2USIQoHRGV0",
            "YWlscxgBIAMoCzIQLnByb3RvLk9yZGVySW5mbyIzChVRdWVyeUJhc2tldEhp",
            "c1JlcXVlc3QSDQoFc3RhcnQYASABKAUSCwoDZW5kGAIgASgFIkEKFlF1ZXJ5",
            "QmFza2V0SGlzUmVzcG9uc2USJwoHRGV0YWlscxgBIAMoCzIWLnByb3RvLkJh",
            "c2tldE9yZGVySW5mbyI1ChdRdWVyeUV4UGVyaW9kSGlzUmVxdWVzdBINCgVz",
            "dGFydBgBIAEoBRILCgNlbmQYAiABKAUiQgoYUXVlcnlFeFBlcmlvZEhpc1Jl",
            "c3BvbnNlEiYKB0RldGFpbHMYASADKAsyFS5wcm90by5FeFBlcmlvZERldGFp",
            "bCJhChBTaWduYXR1cmVSZXF1ZXN0EhAKCENsaWVudElEGAEgASgJEhEKCUFj",
            "Y291bnRJRBgCIAEoCRITCgtNYWNoaW5lSW5mbxgDIAEoCRITCgtQcm9kdWN0",
            "TmFtZRgEIAEoCSI6ChFTaWduYXR1cmVSZXNwb25zZRIRCglBY2NvdW50SUQY",
            "ASABKAkSEgoKQ29udHJhY3RJRBgCIAEoCSI7ChVRdWVyeVNpZ25hdHVyZVJl",
            "cXVlc3QSEAoIQ2xpZW50SUQYASABKAkSEAoIQWNjb3VudHMYAiABKAkieAoR",
            "QWRkQXBwb2ludFJlcXVlc3QSHwoHT3B0VHlwZRgBIAEoDjIOLnByb3RvLk9w",
            "dFR5cGUSHQoGQVBUeXBlGAIgASgOMg0ucHJvdG8uQVBUeXBlEiMKBkRldGFp",
            "bBgDIAEoCzITLnByb3RvLkFwcG9pbnRTdG9jayJ5ChJBZGRBcHBvaW50UmVz",
            "cG9uc2USHwoHT3B0VHlwZRgBIAEoDjIOLnByb3RvLk9wdFR5cGUSHQoGQVBU",
            "eXBlGAIgASgOMg0ucHJvdG8uQVBUeXBlEiMKBkRldGFpbBgDIAEoCzITLnBy",
            "b3RvLkFwcG9pbnRTdG9jayJcChNVcGRhdGVCYXNrZXRSZXF1ZXN0Eh8KB09w",
            "dFR5cGUYASABKA4yDi5wcm90by5PcHRUeXBlEiQKBkRldGFpbBgCIAEoCzIU",
            "LnByb3RvLkFwcG9pbnRCYXNrZXQiXQoUVXBkYXRlQmFza2V0UmVzcG9uc2US",
            "HwoHT3B0VHlwZRgBIAEoDjIOLnByb3RvLk9wdFR5cGUSJAoGRGV0YWlsGAIg",
            "ASgLMhQucHJvdG8uQXBwb2ludEJhc2tldCJ8ChlVcGRhdGVCYXNrZXREZXRh",
            "aWxSZXF1ZXN0Eh8KB09wdFR5cGUYASABKA4yDi5wcm90by5PcHRUeXBlEhIK",
            "CkJhc2tldE5hbWUYAiABKAkSKgoGRGV0YWlsGAMgASgLMhoucHJvdG8uQXBw",
            "b2ludEJhc2tldERldGFpbCJ9ChpVcGRhdGVCYXNrZXREZXRhaWxSZXNwb25z",
            "ZRIfCgdPcHRUeXBlGAEgASgOMg4ucHJvdG8uT3B0VHlwZRISCgpCYXNrZXRO",
            "YW1lGAIgASgJEioKBkRldGFpbBgDIAEoCzIaLnByb3RvLkFwcG9pbnRCYXNr",
            "ZXREZXRhaWwiNwoTUXVlcnlEdWVEYXRlUmVxdWVzdBITCgtBcHBvaW50VHlw",
            "ZRgBIAEoCRILCgNEYXkYAiABKAUiOgoUUXVlcnlEdWVEYXRlUmVzcG9uc2US",
            "EQoJU3RhcnREYXRlGAEgASgFEg8KB0VuZERhdGUYAiABKAVCHAoFcHJvdG+q",
            "AhJLTUFYLkFQUE9JTlQuUHJvdG9iBnByb3RvMw=="));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::GALRETRA.APPOINT.Proto.EnumsReflection.Descriptor, global::GALRETRA.APPOINT.Proto.ModelsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.ImportAppointRequest), global::GALRETRA.APPOINT.Proto.ImportAppointRequest.Parser, new[]{ "OptType", "APType", "Details" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.QueryAppointRequest), global::GALRETRA.APPOINT.Proto.QueryAppointRequest.Parser, new[]{ "APType", "Remark" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.QueryAppointResponse), global::GALRETRA.APPOINT.Proto.QueryAppointResponse.Parser, new[]{ "APType", "Details" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.ImportBasketRequest), global::GALRETRA.APPOINT.Proto.ImportBasketRequest.Parser, new[]{ "Baskets", "Details" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.QueryBasketRequest), global::GALRETRA.APPOINT.Proto.QueryBasketRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.QueryBasketResponse), global::GALRETRA.APPOINT.Proto.QueryBasketResponse.Parser, new[]{ "Baskets", "Details" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.NewOrderRequest), global::GALRETRA.APPOINT.Proto.NewOrderRequest.Parser, new[]{ "ClientID", "AccountID", "Symbol", "SymbolName", "Exchange", "AppointType", "Quantity", "Expire", "ExpireDayType", "Rate", "Remark" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.OrderResponse), global::GALRETRA.APPOINT.Proto.OrderResponse.Parser, new[]{ "Details" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.AuditOrderRequest), global::GALRETRA.APPOINT.Proto.AuditOrderRequest.Parser, new[]{ "ClientID", "OrderID", "Status", "TransferQuantity", "TransferExpire", "TransferRate", "Remark" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.QueryOrderRequest), global::GALRETRA.APPOINT.Proto.QueryOrderRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.BasketOrderRequest), global::GALRETRA.APPOINT.Proto.BasketOrderRequest.Parser, new[]{ "ClientID", "AccountID", "BasketName", "Quantity", "Expire", "ExpireDayType", "Rate", "AppointType", "IndexName", "IndexCode", "Remark" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.BasketOrderResponse), global::GALRETRA.APPOINT.Proto.BasketOrderResponse.Parser, new[]{ "ClientID", "Details" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.BasketAuditOrderRequest), global::GALRETRA.APPOINT.Proto.BasketAuditOrderRequest.Parser, new[]{ "ClientID", "OrderID", "Status", "TransferQuantity", "TransferExpire", "TransferRate", "Remark" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.QueryBasketOrderRequest), global::GALRETRA.APPOINT.Proto.QueryBasketOrderRequest.Parser, new[]{ "ClientID" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.AddSelfStockRequest), global::GALRETRA.APPOINT.Proto.AddSelfStockRequest.Parser, new[]{ "ClientID", "Details" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.AddSelfStockResponse), global::GALRETRA.APPOINT.Proto.AddSelfStockResponse.Parser, new[]{ "ClientID", "Details" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.DelSelfStockRequest), global::GALRETRA.APPOINT.Proto.DelSelfStockRequest.Parser, new[]{ "ClientID", "Details" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.DelSelfStockResponse), global::GALRETRA.APPOINT.Proto.DelSelfStockResponse.Parser, new[]{ "ClientID", "Details" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.QuerySelfStockRequest), global::GALRETRA.APPOINT.Proto.QuerySelfStockRequest.Parser, new[]{ "ClientID" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.QuerySelfStockResponse), global::GALRETRA.APPOINT.Proto.QuerySelfStockResponse.Parser, new[]{ "ClientID", "Details" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.LoginRequest), global::GALRETRA.APPOINT.Proto.LoginRequest.Parser, new[]{ "ClientID", "Address", "Password", "LoginType" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.LoginResponse), global::GALRETRA.APPOINT.Proto.LoginResponse.Parser, new[]{ "ClientID", "Password", "Token", "IsSuccess", "LoginType", "Text" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.ExPeriodRequest), global::GALRETRA.APPOINT.Proto.ExPeriodRequest.Parser, new[]{ "ClientID", "AccountID", "ContractID", "Symbol", "SymbolName", "Exchange", "Expire", "Rate", "Remark" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.QueryExPeriodRequest), global::GALRETRA.APPOINT.Proto.QueryExPeriodRequest.Parser, new[]{ "ClientID" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.ExPeriodResponse), global::GALRETRA.APPOINT.Proto.ExPeriodResponse.Parser, new[]{ "Details" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.ExPeriodAuditRequest), global::GALRETRA.APPOINT.Proto.ExPeriodAuditRequest.Parser, new[]{ "OrderID", "ClientID", "ContractID", "Status", "TransferExpire", "TransferRate", "Remark" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.UpdatePasswordRequest), global::GALRETRA.APPOINT.Proto.UpdatePasswordRequest.Parser, new[]{ "ClientID", "OldPassword", "NewPassword" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.UpdatePasswordResponse), global::GALRETRA.APPOINT.Proto.UpdatePasswordResponse.Parser, new[]{ "ClientID", "IsSuccess" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.QueryOrderHisRequest), global::GALRETRA.APPOINT.Proto.QueryOrderHisRequest.Parser, new[]{ "Start", "End" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.QueryOrderHisResponse), global::GALRETRA.APPOINT.Proto.QueryOrderHisResponse.Parser, new[]{ "Details" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.QueryBasketHisRequest), global::GALRETRA.APPOINT.Proto.QueryBasketHisRequest.Parser, new[]{ "Start", "End" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.QueryBasketHisResponse), global::GALRETRA.APPOINT.Proto.QueryBasketHisResponse.Parser, new[]{ "Details" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.QueryExPeriodHisRequest), global::GALRETRA.APPOINT.Proto.QueryExPeriodHisRequest.Parser, new[]{ "Start", "End" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.QueryExPeriodHisResponse), global::GALRETRA.APPOINT.Proto.QueryExPeriodHisResponse.Parser, new[]{ "Details" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.SignatureRequest), global::GALRETRA.APPOINT.Proto.SignatureRequest.Parser, new[]{ "ClientID", "AccountID", "MachineInfo", "ProductName" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.SignatureResponse), global::GALRETRA.APPOINT.Proto.SignatureResponse.Parser, new[]{ "AccountID", "ContractID" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.QuerySignatureRequest), global::GALRETRA.APPOINT.Proto.QuerySignatureRequest.Parser, new[]{ "ClientID", "Accounts" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.AddAppointRequest), global::GALRETRA.APPOINT.Proto.AddAppointRequest.Parser, new[]{ "OptType", "APType", "Detail" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.AddAppointResponse), global::GALRETRA.APPOINT.Proto.AddAppointResponse.Parser, new[]{ "OptType", "APType", "Detail" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.UpdateBasketRequest), global::GALRETRA.APPOINT.Proto.UpdateBasketRequest.Parser, new[]{ "OptType", "Detail" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.UpdateBasketResponse), global::GALRETRA.APPOINT.Proto.UpdateBasketResponse.Parser, new[]{ "OptType", "Detail" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.UpdateBasketDetailRequest), global::GALRETRA.APPOINT.Proto.UpdateBasketDetailRequest.Parser, new[]{ "OptType", "BasketName", "Detail" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.UpdateBasketDetailResponse), global::GALRETRA.APPOINT.Proto.UpdateBasketDetailResponse.Parser, new[]{ "OptType", "BasketName", "Detail" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.QueryDueDateRequest), global::GALRETRA.APPOINT.Proto.QueryDueDateRequest.Parser, new[]{ "AppointType", "Day" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GALRETRA.APPOINT.Proto.QueryDueDateResponse), global::GALRETRA.APPOINT.Proto.QueryDueDateResponse.Parser, new[]{ "StartDate", "EndDate" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
