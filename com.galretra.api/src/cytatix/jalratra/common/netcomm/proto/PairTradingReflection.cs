/*
 * Builds the protobuf file descriptor for pair_trading.proto once per process and exposes it
 * through Descriptor, for code that looks up the message and enum descriptors of this file. The
 * static constructor decodes embedded base64 text into descriptor bytes. It passes them to
 * FileDescriptor.FromGeneratedCode along with two dependency descriptors, from TypesReflection and
 * StrategyReflection, and a table that binds CLR enum and message types to the definitions in
 * those bytes. Lookups into the result are by position, so the order of the type table has to
 * match the order of definitions in the bytes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
using pbr = global::Google.Protobuf.Reflection;
using sys = global::System;
using gp = global::Google.Protobuf;
namespace com.cytatix.jalratra.common.netcomm.proto {
  /// <summary>Holder for reflection information generated from pair_trading.proto</summary>
  public static class PairTradingReflection {

    #region Descriptor
    /// <summary>File descriptor for pair_trading.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field the static constructor filled. If that constructor threw, for example on
      // malformed base64 or a descriptor that does not match its dependencies, every read here
      // raises TypeInitializationException instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only by the static constructor; nothing shown assigns it afterwards, so all readers
    /// see the same instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// C# runs this at most once, under the runtime's type-initialization lock, before the first
    /// access to any static member, so concurrent first reads of Descriptor still build a single
    /// descriptor. Reading TypesReflection.Descriptor and StrategyReflection.Descriptor inside it
    /// triggers their own static constructors first. As a result, the dependencies are complete
    /// before this file's descriptor is linked against them.
    /// </summary>
    static PairTradingReflection() {
      // String.Concat joins the chunks, and only the joined text is decoded, so where the chunks
      // are split does not matter. FromBase64String throws FormatException if the joined text is
      // not valid base64. The decoded bytes are the serialized file descriptor that
      // FromGeneratedCode parses, so editing any chunk changes the schema the runtime sees, and
      // the type table below has to stay consistent with it.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJwYWlyX3RyYWRpbmcucHJvdG8SDnRyeC5pbXBsLnByb3RvGgt0eXBlcy5w",
            "cm90bxoOc3RyYXRlZ3kucHJvdG8iswEKEUNhdGNoVXBQYXJhbWV0ZXJzEjYK",
            "Cm9yZGVyX3R5cGUYASABKA4yIi50cnguaW1wbC5wcm90by5QYWlyVHJhZGlu",
            "Z09yZFR5cGUSEwoLc2hpZnRfdGlja3MYAiABKAUSEQoJaW50ZXJ2YWxzGAMg",
            "ASgBEg4KBmNvdW50cxgEIAEoBRIuCgtvZGRfbG90X3dheRgFIAEoDjIZLnRy",
            "eC5pbXBsLnByb3RvLk9kZExvdFdheSLjBAoOUGFpclRyYWRpbmdMZWcSDwoH",
            "YWNjb3VudBgBIAEoBRITCgtzdHJhdGVneV9pZBgCIAEoAxIOCgZzeW1ib2wY",
            "AyABKAkSMgoLZGVzdGluYXRpb24YBCABKA4yHS50cnguaW1wbC5wcm90by5F",
            "eERlc3RpbmF0aW9uEjMKDXNlY3VyaXR5X3R5cGUYBSABKA4yHC50cnguaW1w",
            "bC5wcm90by5TZWN1cml0eVR5cGUSIgoEc2lkZRgGIAEoDjIULnRyeC5pbXBs",
            "LnByb3RvLlNpZGUSLQoKb3Blbl9jbG9zZRgHIAEoDjIZLnRyeC5pbXBsLnBy",
            "b3RvLk9wZW5DbG9zZRILCgNxdHkYCCABKAUSGgoSb3JkZXJfYm9va19taW5f",
            "cXR5GAkgASgFEi0KCmhlZGdlX2ZsYWcYCiABKA4yGS50cnguaW1wbC5wcm90",
            "by5IZWRnZUZsYWcSNgoKb3JkZXJfdHlwZRgLIAEoDjIiLnRyeC5pbXBsLnBy",
            "b3RvLlBhaXJUcmFkaW5nT3JkVHlwZRIZChFwcmljZV9zaGlmdF90aWNrcxgM",
            "IAEoBRITCgtwcmljZV9kZXB0aBgNIAEoBRIYChBpc19wYXNzaXZlX29yZGVy",
            "GA4gASgIEhoKEmJ1eV9hdF9mbG9vcl9wcmljZRgPIAEoCBIZChFzZWxsX2F0",
            "X2NhcF9wcmljZRgQIAEoCBIaChJtYXhfcmVqZWN0ZWRfY291bnQYESABKAUS",
            "GgoSbWF4X2NhbmNlbGVkX2NvdW50GBIgASgFEhYKDm1heF90cmFkZWRfcXR5",
            "GBMgASgFIpYGCh1QYWlyVHJhZGluZ1N0cmF0ZWd5UGFyYW1ldGVycxIzCgtw",
            "cmltYXJ5X2xlZxgBIAEoCzIeLnRyeC5pbXBsLnByb3RvLlBhaXJUcmFkaW5n",
            "TGVnEjUKDXNlY29uZGFyeV9sZWcYAiABKAsyHi50cnguaW1wbC5wcm90by5Q",
            "YWlyVHJhZGluZ0xlZxIPCgdtYXhfbG90GAMgASgFEhMKC3RyYWRpbmdfbG90",
            "GAQgASgFEhUKDWJhc2lzX2Zvcm11bGEYBSABKAkSMQoMY29tcGFyZV9zaWdu",
            "GAYgASgOMhsudHJ4LmltcGwucHJvdG8uQ29tcGFyZVNpZ24SDQoFYmFzaXMY",
            "ByABKAESFAoMYmFzaXNfYnVmZmVyGAggASgBEhEKCXRvbGVyYW5jZRgJIAEo",
            "ARIYChBlbmFibGVfdG9sZXJhbmNlGAogASgIEhIKCnZhbGlkX2RhdGUYCyAB",
            "KAkSEwoLdmFsaWRfdGltZXMYDCABKAkSGQoRZW5hYmxlX2FsZ29fb3JkZXIY",
            "DSABKAgSNAoPYWxnb19vcmRlcl90eXBlGA4gASgOMhsudHJ4LmltcGwucHJv",
            "dG8uQWxnb09yZFR5cGUSHAoUbWFya2V0X2RlcHRoX3BlcmNlbnQYDyABKAES",
            "KQohZW5hYmxlX2FjdGl2ZV9jYXRjaF91cF9wYXJhbWV0ZXJzGBAgASgIEkUK",
            "GmFjdGl2ZV9jYXRjaF91cF9wYXJhbWV0ZXJzGBEgASgLMiEudHJ4LmltcGwu",
            "cHJvdG8uQ2F0Y2hVcFBhcmFtZXRlcnMSKgoiZW5hYmxlX3Bhc3NpdmVfY2F0",
            "Y2hfdXBfcGFyYW1ldGVycxgSIAEoCBJGChtwYXNzaXZlX2NhdGNoX3VwX3Bh",
            "cmFtZXRlcnMYEyABKAsyIS50cnguaW1wbC5wcm90by5DYXRjaFVwUGFyYW1l",
            "dGVycxIjChthY3RpdmVfb3JkZXJfY2FuY2VsX2ludGV2YWwYFCABKAESJAoc",
            "cGFzc2l2ZV9vcmRlcl9jYW5jZWxfaW50ZXZhbBgVIAEoASLYAQoZUGFpclRy",
            "YWRpbmdTdHJhdGVneVN0YXR1cxIyCgZzdGF0dXMYASABKA4yIi50cnguaW1w",
            "bC5wcm90by5TdHJhdGVneVN0YXR1c1R5cGUSFQoNZXJyb3JfbWVzc2FnZRgC",
            "IAEoCRIVCg1wcmltYXJ5X3ByaWNlGAMgASgBEhcKD3NlY29uZGFyeV9wcmlj",
            "ZRgEIAEoARIVCg1jdXJyZW50X2Jhc2lzGAUgASgBEhUKDW9uX21hcmtldF9x",
            "dHkYBiABKAUSEgoKdHJhZGVkX3F0eRgHIAEoBSKeAgoTUGFpclRyYWRpbmdT",
            "dHJhdGVneRIRCglzZXJ2ZXJfaWQYASABKAkSEwoLc3RyYXRlZ3lfaWQYAiAB",
            "KAMSFQoNc3RyYXRlZ3lfbmFtZRgDIAEoCRJKChNzdHJhdGVneV9wYXJhbWV0",
            "ZXJzGAQgASgLMi0udHJ4LmltcGwucHJvdG8uUGFpclRyYWRpbmdTdHJhdGVn",
            "eVBhcmFtZXRlcnMSQgoPc3RyYXRlZ3lfc3RhdHVzGAUgASgLMikudHJ4Lmlt",
            "cGwucHJvdG8uUGFpclRyYWRpbmdTdHJhdGVneVN0YXR1cxIgChhub19vcmRl",
            "cl9pbl9jYXBfb3JfZmxvb3IYBiABKAgSFgoOc2FmZV9kYXlfYmFzaXMYByAB",
            "KAgiuQEKFlBhaXJUcmFkaW5nU3RyYXRlZ3lMb2cSEQoJc2VydmVyX2lkGAEg",
            "ASgJEhMKC3N0cmF0ZWd5X2lkGAIgASgDEhUKDXN0cmF0ZWd5X25hbWUYAyAB",
            "KAkSDAoEdGltZRgEIAEoAxIQCghhY2NvdW50cxgFIAEoCRIvCgVsZXZlbBgG",
            "IAEoDjIgLnRyeC5pbXBsLnByb3RvLlN0cmF0ZWd5TG9nTGV2ZWwSDwoHY29u",
            "dGVudBgHIAEoCSKHAQofUXVlcnlQYWlyVHJhZGluZ1N0cmF0ZWd5UmVxdWVz",
            "dBIVCg1zZXNzaW9uX3Rva2VuGAEgASgFEhEKCWNsaWVudF9pZBgCIAEoBRIS",
            "CgpyZXF1ZXN0X2lkGAMgASgDEhEKCXNlcnZlcl9pZBgEIAEoCRITCgtzdHJh",
            "dGVneV9pZBgFIAEoAyLUAQoXUGFpclRyYWRpbmdTdHJhdGVneUxpc3QSFQoN",
            "c2Vzc2lvbl90b2tlbhgBIAEoBRIRCgljbGllbnRfaWQYAiABKAUSEgoKcmVx",
            "dWVzdF9pZBgDIAEoAxISCgppc19zdWNjZXNzGAQgASgIEg8KB2lzX2xhc3QY",
            "BSABKAgSEgoKaXNfaGlzdG9yeRgGIAEoCBIMCgR0ZXh0GAcgASgJEjQKB3Jl",
            "cG9ydHMYCCADKAsyIy50cnguaW1wbC5wcm90by5QYWlyVHJhZGluZ1N0cmF0",
            "ZWd5IswBChtQYWlyVHJhZGluZ09wZXJhdGlvblJlcXVlc3QSFQoNc2Vzc2lv",
            "bl90b2tlbhgBIAEoBRIRCgljbGllbnRfaWQYAiABKAUSEgoKcmVxdWVzdF9p",
            "ZBgDIAEoAxI4CglvcGVyYXRpb24YBCABKA4yJS50cnguaW1wbC5wcm90by5T",
            "dHJhdGVneU9wZXJhdGlvblR5cGUSNQoIc3RyYXRlZ3kYBSABKAsyIy50cngu",
            "aW1wbC5wcm90by5QYWlyVHJhZGluZ1N0cmF0ZWd5IsMBChhQYWlyVHJhZGlu",
            "Z0FjdGlvblJlcXVlc3QSFQoNc2Vzc2lvbl90b2tlbhgBIAEoBRIRCgljbGll",
            "bnRfaWQYAiABKAUSEgoKcmVxdWVzdF9pZBgDIAEoAxIyCgZhY3Rpb24YBCAB",
            "KA4yIi50cnguaW1wbC5wcm90by5TdHJhdGVneUFjdGlvblR5cGUSNQoIc3Ry",
            "YXRlZ3kYBSABKAsyIy50cnguaW1wbC5wcm90by5QYWlyVHJhZGluZ1N0cmF0",
            "ZWd5IpIBChtQYWlyVHJhZGluZ1N0cmF0ZWd5UmVzcG9uc2USFQoNc2Vzc2lv",
            "bl90b2tlbhgBIAEoBRIRCgljbGllbnRfaWQYAiABKAUSEgoKcmVxdWVzdF9p",
            "ZBgDIAEoAxI1CghzdHJhdGVneRgEIAEoCzIjLnRyeC5pbXBsLnByb3RvLlBh",
            "aXJUcmFkaW5nU3RyYXRlZ3kqjgEKElBhaXJUcmFkaW5nT3JkVHlwZRIdChlV",
            "bmtub3duUGFpclRyYWRpbmdPcmRUeXBlEAASEAoMUFRfTkVBUl9CRVNUEAES",
            "DwoLUFRfRkFSX0JFU1QQAhILCgdQVF9MQVNUEAMSEwoPUFRfQkVTVF9OX0RF",
            "UFRIEAQSFAoQUFRfRkxPT1JfT1JfQ0VJTBAFKloKC0FsZ29PcmRUeXBlEhYK",
            "ElVua25vd25BbGdvT3JkVHlwZRAAEhUKEVNtYWxsT3JkZXJzQnlBbGdvEAES",
            "HAoYU21hbGxPcmRlcnNCeU1hcmtldERlcHRoEAJCVQooY29tLmFsZ290cmFk",
            "ZS5saW5reC5jb21tb24ubmV0Y29tbS5wcm90b6oCKGNvbS5hbGdvdHJhZGUu",
            "bGlua3guY29tbW9uLm5ldGNvbW0ucHJvdG9iBnByb3RvMw=="));
      // FromGeneratedCode links the bytes against the dependency array and the CLR type table. The
      // first array binds the two top-level enums, PairTradingOrdType and AlgoOrdType, in order.
      // The second array has 11 entries, one per top-level message, and their order gives each
      // message's index: CatchUpParameters is MessageTypes[0] and PairTradingStrategyResponse is
      // MessageTypes[10]. Each entry names the CLR type, its Parser and its property names in
      // field order; the library uses these names to build reflection accessors, so they must
      // match the C# properties. The three nulls mean the message has no oneofs, no nested enums
      // and no nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::com.cytatix.jalratra.common.netcomm.proto.TypesReflection.Descriptor, global::com.cytatix.jalratra.common.netcomm.proto.StrategyReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::com.cytatix.jalratra.common.netcomm.proto.PairTradingOrdType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.AlgoOrdType), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.CatchUpParameters), global::com.cytatix.jalratra.common.netcomm.proto.CatchUpParameters.Parser, new[]{ "OrderType", "ShiftTicks", "Intervals", "Counts", "OddLotWay" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.PairTradingLeg), global::com.cytatix.jalratra.common.netcomm.proto.PairTradingLeg.Parser, new[]{ "Account", "StrategyId", "Symbol", "Destination", "SecurityType", "Side", "OpenClose", "Qty", "OrderBookMinQty", "HedgeFlag", "OrderType", "PriceShiftTicks", "PriceDepth", "IsPassiveOrder", "BuyAtFloorPrice", "SellAtCapPrice", "MaxRejectedCount", "MaxCanceledCount", "MaxTradedQty" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.PairTradingStrategyParameters), global::com.cytatix.jalratra.common.netcomm.proto.PairTradingStrategyParameters.Parser, new[]{ "PrimaryLeg", "SecondaryLeg", "MaxLot", "TradingLot", "BasisFormula", "CompareSign", "Basis", "BasisBuffer", "Tolerance", "EnableTolerance", "ValidDate", "ValidTimes", "EnableAlgoOrder", "AlgoOrderType", "MarketDepthPercent", "EnableActiveCatchUpParameters", "ActiveCatchUpParameters", "EnablePassiveCatchUpParameters", "PassiveCatchUpParameters", "ActiveOrderCancelInteval", "PassiveOrderCancelInteval" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.PairTradingStrategyStatus), global::com.cytatix.jalratra.common.netcomm.proto.PairTradingStrategyStatus.Parser, new[]{ "Status", "ErrorMessage", "PrimaryPrice", "SecondaryPrice", "CurrentBasis", "OnMarketQty", "TradedQty" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.PairTradingStrategy), global::com.cytatix.jalratra.common.netcomm.proto.PairTradingStrategy.Parser, new[]{ "ServerId", "StrategyId", "StrategyName", "StrategyParameters", "StrategyStatus", "NoOrderInCapOrFloor", "SafeDayBasis" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.PairTradingStrategyLog), global::com.cytatix.jalratra.common.netcomm.proto.PairTradingStrategyLog.Parser, new[]{ "ServerId", "StrategyId", "StrategyName", "Time", "Accounts", "Level", "Content" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.QueryPairTradingStrategyRequest), global::com.cytatix.jalratra.common.netcomm.proto.QueryPairTradingStrategyRequest.Parser, new[]{ "SessionToken", "ClientId", "RequestId", "ServerId", "StrategyId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.PairTradingStrategyList), global::com.cytatix.jalratra.common.netcomm.proto.PairTradingStrategyList.Parser, new[]{ "SessionToken", "ClientId", "RequestId", "IsSuccess", "IsLast", "IsHistory", "Text", "Reports" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.PairTradingOperationRequest), global::com.cytatix.jalratra.common.netcomm.proto.PairTradingOperationRequest.Parser, new[]{ "SessionToken", "ClientId", "RequestId", "Operation", "Strategy" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.PairTradingActionRequest), global::com.cytatix.jalratra.common.netcomm.proto.PairTradingActionRequest.Parser, new[]{ "SessionToken", "ClientId", "RequestId", "Action", "Strategy" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.PairTradingStrategyResponse), global::com.cytatix.jalratra.common.netcomm.proto.PairTradingStrategyResponse.Parser, new[]{ "SessionToken", "ClientId", "RequestId", "Strategy" }, null, null, null)
          }));
    }
    #endregion

  }

}
