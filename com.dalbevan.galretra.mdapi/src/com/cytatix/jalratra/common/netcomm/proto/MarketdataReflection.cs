/*
 * Builds, once, the Protobuf file descriptor for the market data messages and enums, and exposes
 * it through a read-only static property. The static constructor decodes an embedded Base64
 * payload into descriptor bytes. It then hands those bytes to the Protobuf runtime together with
 * the already-built descriptor of one imported file and a table that binds each described enum and
 * message to a CLR type, its parser and its property names. Callers reach message, field and enum
 * metadata through Descriptor. The first touch of the class runs the whole build, and later reads
 * return the same cached object.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>Holder for reflection information generated from marketdata.proto</summary>
  public static class MarketdataReflection {
    #region Descriptor

    /// <summary>
    /// Assigned only in the static constructor and never written anywhere else in the class. The
    /// runtime completes that constructor before any static member can be read, so readers going
    /// through Descriptor never observe this field unset unless construction threw.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    /// <summary>
    /// Returns the single shared descriptor instance, so every call yields the same object and
    /// callers may compare it by reference. Reading this property is also what forces the class to
    /// initialize. This file relies on the same pattern for its own import: it reads
    /// TypesReflection.Descriptor below, which initializes that class first.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // The getter is a plain field read with no lazy check and no locking. All the work has
      // already happened in the static constructor, which the runtime guarantees has finished
      // before this line can execute.
      get { return descriptor; }
    }

    /// <summary>
    /// The runtime runs this at most once per application domain, before the first access to any
    /// static member. It blocks concurrent first callers until it finishes, so no extra
    /// synchronization is needed. If decoding or descriptor building throws, the exception surfaces
    /// as TypeInitializationException. Every later access to the class then fails the same way, so
    /// a damaged payload or a mismatched type table leaves the class unusable rather than producing
    /// a partial descriptor.
    /// </summary>
    static MarketdataReflection() {
      // The serialized descriptor is split across many short literals that string.Concat joins
      // back into one Base64 text before decoding. FromBase64String throws FormatException on an
      // invalid character or on a total length, whitespace ignored, that is not a multiple of
      // four, so the pieces must join exactly; the trailing padding on the last piece belongs to
      // that length rule. Any altered character that still decodes yields different descriptor
      // bytes. Changing the message definitions therefore means replacing the whole string and the
      // type table below together.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBtYXJrZXRkYXRhLnByb3RvEg50cnguaW1wbC5wcm90bxoLdHlwZXMucHJv",
            "dG8imQEKD0VURkFyYlF1b3RhdGlvbhIOCgZzeW1ib2wYASABKAkSDgoGbWFy",
            "a2V0GAIgASgJEhAKCGRpc2NvdW50GAMgASgBEg8KB3ByZW1pdW0YBCABKAES",
            "GQoRZXN0aW1hdGVkX2J1eV9ldGYYBSABKAESGgoSZXN0aW1hdGVkX3NlbGxf",
            "ZXRmGAYgASgBEgwKBGRvcHYYByABKAEiSgoTRVRGQXJiUXVvdGF0aW9uTGlz",
            "dBIzCgpxdW90YXRpb25zGAEgAygLMh8udHJ4LmltcGwucHJvdG8uRVRGQXJi",
            "UXVvdGF0aW9uIokLCglRdW90YXRpb24SDgoGc3ltYm9sGAEgASgJEgwKBG5h",
            "bWUYAiABKAkSDgoGbWFya2V0GAMgASgJEg4KBnNvdXJjZRgEIAEoCRIRCglz",
            "dXNwZW5kZWQYBSABKAgSDgoGc3RhdHVzGAYgASgJEhAKCGNhdGVnb3J5GAcg",
            "ASgJEgwKBGlvcHYYCCABKAESEQoJcHJlX2Nsb3NlGAkgASgBEhIKCmxhc3Rf",
            "cHJpY2UYCiABKAESEgoKb3Blbl9wcmljZRgLIAEoARITCgtjbG9zZV9wcmlj",
            "ZRgMIAEoARIVCg1oaWdoZXN0X3ByaWNlGA0gASgBEhQKDGxvd2VzdF9wcmlj",
            "ZRgOIAEoARIUCgx0cmFkZWRfdmx1bWUYDyABKAMSEAoIdHVybm92ZXIYECAB",
            "KAESGQoRdXBwZXJfbGltaXRfcHJpY2UYESABKAESGQoRbG93ZXJfbGltaXRf",
            "cHJpY2UYEiABKAESEwoLYXNrX3ByaWNlXzEYEyABKAESEwoLYXNrX3ByaWNl",
            "XzIYFCABKAESEwoLYXNrX3ByaWNlXzMYFSABKAESEwoLYXNrX3ByaWNlXzQY",
            "FiABKAESEwoLYXNrX3ByaWNlXzUYFyABKAESEwoLYXNrX3ByaWNlXzYYGCAB",
            "KAESEwoLYXNrX3ByaWNlXzcYGSABKAESEwoLYXNrX3ByaWNlXzgYGiABKAES",
            "EwoLYXNrX3ByaWNlXzkYGyABKAESFAoMYXNrX3ByaWNlXzEwGBwgASgBEhMK",
            "C2JpZF9wcmljZV8xGB0gASgBEhMKC2JpZF9wcmljZV8yGB4gASgBEhMKC2Jp",
            "ZF9wcmljZV8zGB8gASgBEhMKC2JpZF9wcmljZV80GCAgASgBEhMKC2JpZF9w",
            "cmljZV81GCEgASgBEhMKC2JpZF9wcmljZV82GCIgASgBEhMKC2JpZF9wcmlj",
            "ZV83GCMgASgBEhMKC2JpZF9wcmljZV84GCQgASgBEhMKC2JpZF9wcmljZV85",
            "GCUgASgBEhQKDGJpZF9wcmljZV8xMBgmIAEoARISCgphc2tfc2l6ZV8xGCcg",
            "ASgBEhIKCmFza19zaXplXzIYKCABKAESEgoKYXNrX3NpemVfMxgpIAEoARIS",
            "Cgphc2tfc2l6ZV80GCogASgBEhIKCmFza19zaXplXzUYKyABKAESEgoKYXNr",
            "X3NpemVfNhgsIAEoARISCgphc2tfc2l6ZV83GC0gASgBEhIKCmFza19zaXpl",
            "XzgYLiABKAESEgoKYXNrX3NpemVfORgvIAEoARITCgthc2tfc2l6ZV8xMBgw",
            "IAEoARISCgpiaWRfc2l6ZV8xGDEgASgBEhIKCmJpZF9zaXplXzIYMiABKAES",
            "EgoKYmlkX3NpemVfMxgzIAEoARISCgpiaWRfc2l6ZV80GDQgASgBEhIKCmJp",
            "ZF9zaXplXzUYNSABKAESEgoKYmlkX3NpemVfNhg2IAEoARISCgpiaWRfc2l6",
            "ZV83GDcgASgBEhIKCmJpZF9zaXplXzgYOCABKAESEgoKYmlkX3NpemVfORg5",
            "IAEoARITCgtiaWRfc2l6ZV8xMBg6IAEoARIYChBwcmVfc2V0dGxlX3ByaWNl",
            "GDsgASgBEhUKDXNldHR0bGVfcHJpY2UYPCABKAESFQoNb3Blbl9pbnRlcmVz",
            "dBg9IAEoARIRCglyZWN2X3RpbWUYPiABKAkSEQoJc2VuZF90aW1lGD8gASgJ",
            "EgwKBHRpbWUYQCABKAkSMwoNc2VjdXJpdHlfdHlwZRhBIAEoDjIcLnRyeC5p",
            "bXBsLnByb3RvLlNlY3VyaXR5VHlwZRI3Cg9leGNoYW5nZV9zdGF0dXMYQiAB",
            "KA4yHi50cnguaW1wbC5wcm90by5FeGNoYW5nZVN0YXR1cyLCCwoQUXVvdGF0",
            "aW9uMkZhcm1lchIOCgZzeW1ib2wYASABKAkSDAoEbmFtZRgCIAEoCRIOCgZt",
            "YXJrZXQYAyABKAkSDgoGc291cmNlGAQgASgJEhEKCXN1c3BlbmRlZBgFIAEo",
            "CBIOCgZzdGF0dXMYBiABKAkSEAoIY2F0ZWdvcnkYByABKAkSDAoEaW9wdhgI",
            "IAEoARIRCglwcmVfY2xvc2UYCSABKAESEgoKbGFzdF9wcmljZRgKIAEoARIS",
            "CgpvcGVuX3ByaWNlGAsgASgBEhMKC2Nsb3NlX3ByaWNlGAwgASgBEhUKDWhp",
            "Z2hlc3RfcHJpY2UYDSABKAESFAoMbG93ZXN0X3ByaWNlGA4gASgBEhUKDXRy",
            "YWRlZF92b2x1bWUYDyABKAMSEAoIdHVybm92ZXIYECABKAESGQoRdXBwZXJf",
            "bGltaXRfcHJpY2UYESABKAESGQoRbG93ZXJfbGltaXRfcHJpY2UYEiABKAES",
            "EwoLYXNrX3ByaWNlXzEYEyABKAESEwoLYXNrX3ByaWNlXzIYFCABKAESEwoL",
            "YXNrX3ByaWNlXzMYFSABKAESEwoLYXNrX3ByaWNlXzQYFiABKAESEwoLYXNr",
            "X3ByaWNlXzUYFyABKAESEwoLYXNrX3ByaWNlXzYYGCABKAESEwoLYXNrX3By",
            "aWNlXzcYGSABKAESEwoLYXNrX3ByaWNlXzgYGiABKAESEwoLYXNrX3ByaWNl",
            "XzkYGyABKAESFAoMYXNrX3ByaWNlXzEwGBwgASgBEhMKC2JpZF9wcmljZV8x",
            "GB0gASgBEhMKC2JpZF9wcmljZV8yGB4gASgBEhMKC2JpZF9wcmljZV8zGB8g",
            "ASgBEhMKC2JpZF9wcmljZV80GCAgASgBEhMKC2JpZF9wcmljZV81GCEgASgB",
            "EhMKC2JpZF9wcmljZV82GCIgASgBEhMKC2JpZF9wcmljZV83GCMgASgBEhMK",
            "C2JpZF9wcmljZV84GCQgASgBEhMKC2JpZF9wcmljZV85GCUgASgBEhQKDGJp",
            "ZF9wcmljZV8xMBgmIAEoARISCgphc2tfc2l6ZV8xGCcgASgBEhIKCmFza19z",
            "aXplXzIYKCABKAESEgoKYXNrX3NpemVfMxgpIAEoARISCgphc2tfc2l6ZV80",
            "GCogASgBEhIKCmFza19zaXplXzUYKyABKAESEgoKYXNrX3NpemVfNhgsIAEo",
            "ARISCgphc2tfc2l6ZV83GC0gASgBEhIKCmFza19zaXplXzgYLiABKAESEgoK",
            "YXNrX3NpemVfORgvIAEoARITCgthc2tfc2l6ZV8xMBgwIAEoARISCgpiaWRf",
            "c2l6ZV8xGDEgASgBEhIKCmJpZF9zaXplXzIYMiABKAESEgoKYmlkX3NpemVf",
            "MxgzIAEoARISCgpiaWRfc2l6ZV80GDQgASgBEhIKCmJpZF9zaXplXzUYNSAB",
            "KAESEgoKYmlkX3NpemVfNhg2IAEoARISCgpiaWRfc2l6ZV83GDcgASgBEhIK",
            "CmJpZF9zaXplXzgYOCABKAESEgoKYmlkX3NpemVfORg5IAEoARITCgtiaWRf",
            "c2l6ZV8xMBg6IAEoARIYChBwcmVfc2V0dGxlX3ByaWNlGDsgASgBEhUKDXNl",
            "dHR0bGVfcHJpY2UYPCABKAESFQoNb3Blbl9pbnRlcmVzdBg9IAEoARIRCgly",
            "ZWN2X3RpbWUYPiABKAkSEQoJc2VuZF90aW1lGD8gASgJEgwKBHRpbWUYQCAB",
            "KAkSMwoNc2VjdXJpdHlfdHlwZRhBIAEoDjIcLnRyeC5pbXBsLnByb3RvLlNl",
            "Y3VyaXR5VHlwZRI3Cg9leGNoYW5nZV9zdGF0dXMYQiABKA4yHi50cnguaW1w",
            "bC5wcm90by5FeGNoYW5nZVN0YXR1cxIZChFhY2NfdHJhZGVkX3ZvbHVtZRhD",
            "IAEoAxIUCgxhY2NfdHVybm92ZXIYRCABKAEiPgoNUXVvdGF0aW9uTGlzdBIt",
            "CgpxdW90YXRpb25zGAEgAygLMhkudHJ4LmltcGwucHJvdG8uUXVvdGF0aW9u",
            "InkKIVF1ZXJ5TW9uTGltaXRPcmRlclF0eVJhdGlvUmVxdWVzdBISCgpyZXF1",
            "ZXN0X2lkGAEgASgDEg8KB2FjY291bnQYAiADKAUSLwoLc3lzdGVtX3R5cGUY",
            "AyABKA4yGi50cnguaW1wbC5wcm90by5TeXN0ZW1UeXBlItoBCiJRdWVyeU1v",
            "bkxpbWl0T3JkZXJRdHlSYXRpb1Jlc3BvbnNlEhIKCnJlcXVlc3RfaWQYASAB",
            "KAMSDwoHYWNjb3VudBgCIAMoBRISCgppc19zdWNjZXNzGAMgASgIEgwKBHRl",
            "eHQYBCABKAkSPAoGcmF0aW9zGAUgAygLMiwudHJ4LmltcGwucHJvdG8uTW9u",
            "UnVubmluZ0xpbWl0T3JkZXJRdHlSYXRpbxIvCgtzeXN0ZW1fdHlwZRgGIAEo",
            "DjIaLnRyeC5pbXBsLnByb3RvLlN5c3RlbVR5cGUitAIKHE1vblJ1bm5pbmdM",
            "aW1pdE9yZGVyUXR5UmF0aW8SEQoJbWRfc3ltYm9sGAEgASgJEiMKG3N1bV9y",
            "dW5uaW5nX2xpbWl0X29yZGVyX3F0eRgCIAEoARImCh5zdW1fcnVubmluZ19s",
            "aW1pdF91bmZpbGxlZF9xdHkYAyABKAESFAoMbGltaXRfc2l6ZV8xGAQgASgB",
            "EikKIXN1bV9ydW5uaW5nX2xpbWl0X29yZGVyX3F0eV9yYXRpbxgFIAEoARIs",
            "CiRzdW1fcnVubmluZ19saW1pdF91bmZpbGxlZF9xdHlfcmF0aW8YBiABKAES",
            "FgoObWluX29yZGVyX3RpbWUYByABKAMSLQoKbGltaXRfdHlwZRgIIAEoDjIZ",
            "LnRyeC5pbXBsLnByb3RvLkxpbWl0VHlwZSKUAQopUXVlcnlSdW5uaW5nTGlt",
            "aXRRdHlHcm91cEJ5QWNjb3VudFJlcXVlc3QSEgoKcmVxdWVzdF9pZBgBIAEo",
            "AxIRCgltZF9zeW1ib2wYAiABKAkSDwoHYWNjb3VudBgDIAMoBRIvCgtzeXN0",
            "ZW1fdHlwZRgEIAEoDjIaLnRyeC5pbXBsLnByb3RvLlN5c3RlbVR5cGUi4wEK",
            "KlF1ZXJ5UnVubmluZ0xpbWl0UXR5R3JvdXBCeUFjY291bnRSZXNwb25zZRIS",
            "CgpyZXF1ZXN0X2lkGAEgASgDEhEKCW1kX3N5bWJvbBgCIAEoCRISCgppc19z",
            "dWNjZXNzGAMgASgIEgwKBHRleHQYBCABKAkSOwoEZGF0YRgFIAMoCzItLnRy",
            "eC5pbXBsLnByb3RvLlJ1bm5pbmdMaW1pdFF0eUdyb3VwQnlBY2NvdW50Ei8K",
            "C3N5c3RlbV90eXBlGAYgASgOMhoudHJ4LmltcGwucHJvdG8uU3lzdGVtVHlw",
            "ZSKHAQodUnVubmluZ0xpbWl0UXR5R3JvdXBCeUFjY291bnQSDwoHYWNjb3Vu",
            "dBgBIAEoBRImCh5zdW1fcnVubmluZ19saW1pdF91bmZpbGxlZF9xdHkYAiAB",
            "KAESLQoKbGltaXRfdHlwZRgDIAEoDjIZLnRyeC5pbXBsLnByb3RvLkxpbWl0",
            "VHlwZSKBAQopUXVlcnlNb25OZXRCdXlBbW91bnRHcm91cEJ5QWNjb3VudFJl",
            "cXVlc3QSEgoKcmVxdWVzdF9pZBgBIAEoAxIPCgdhY2NvdW50GAIgAygFEi8K",
            "C3N5c3RlbV90eXBlGAMgASgOMhoudHJ4LmltcGwucHJvdG8uU3lzdGVtVHlw",
            "ZSLrAQoqUXVlcnlNb25OZXRCdXlBbW91bnRHcm91cEJ5QWNjb3VudFJlc3Bv",
            "bnNlEhIKCnJlcXVlc3RfaWQYASABKAMSDwoHYWNjb3VudBgCIAMoBRISCgpp",
            "c19zdWNjZXNzGAMgASgIEgwKBHRleHQYBCABKAkSRQoObmV0X2J1eV9hbW91",
            "bnQYBSADKAsyLS50cnguaW1wbC5wcm90by5Nb25OZXRCdXlBbW91bnRHcm91",
            "cEJ5QWNjb3VudBIvCgtzeXN0ZW1fdHlwZRgGIAEoDjIaLnRyeC5pbXBsLnBy",
            "b3RvLlN5c3RlbVR5cGUicQodTW9uTmV0QnV5QW1vdW50R3JvdXBCeUFjY291",
            "bnQSDwoHYWNjb3VudBgBIAEoBRISCgpidXlfYW1vdW50GAIgASgBEhMKC3Nl",
            "bGxfYW1vdW50GAMgASgBEhYKDm5ldF9idXlfYW1vdW50GAQgASgBKuEBCg5F",
            "eGNoYW5nZVN0YXR1cxIaChZFeGNoYW5nZVN0YXR1c19QUkVPUEVOEAASFwoT",
            "RXhjaGFuZ2VTdGF0dXNfQVVDVBABEhgKFEV4Y2hhbmdlU3RhdHVzX09CVFJE",
            "EAISGAoURXhjaGFuZ2VTdGF0dXNfQlJFQUsQAxIYChRFeGNoYW5nZVN0YXR1",
            "c19DTE9TRRAEEhcKE0V4Y2hhbmdlU3RhdHVzX0hBTFQQBRIXChNFeGNoYW5n",
            "ZVN0YXR1c19TVVNQEAYSGgoWRXhjaGFuZ2VTdGF0dXNfVU5LTk9XThAHKj0K",
            "CUxpbWl0VHlwZRIRCg1MaW1pdF9Vbmtub3duEAASDgoKTGltaXRfSGlnaBAB",
            "Eg0KCUxpbWl0X0xvdxACKkUKClN5c3RlbVR5cGUSEgoOU3lzdGVtX1Vua25v",
            "d24QABIPCgtTeXN0ZW1fS01BWBABEhIKDlN5c3RlbV9LU1RSRUFNEAJCVQoo",
            "Y29tLmFsZ290cmFkZS5saW5reC5jb21tb24ubmV0Y29tbS5wcm90b6oCKGNv",
            "bS5hbGdvdHJhZGUubGlua3guY29tbW9uLm5ldGNvbW0ucHJvdG9iBnByb3Rv",
            "Mw=="));
      // FromGeneratedCode parses the bytes and cross-links them with the two arrays. The
      // dependency array must match the payload's recorded imports in order; its one entry comes
      // from TypesReflection. Types bind by position: the first array maps the payload's enums to
      // ExchangeStatus, LimitType and SystemType, and the nested array maps fourteen messages,
      // each with its parser and property names in field order. For example, Quotation lists 66
      // names and Quotation2Farmer 68, ending with AccTradedVolume and AccTurnover. The three
      // trailing nulls mean a message has no oneofs, nested enums or nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::com.cytatix.jalratra.common.netcomm.proto.TypesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::com.cytatix.jalratra.common.netcomm.proto.ExchangeStatus), typeof(global::com.cytatix.jalratra.common.netcomm.proto.LimitType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.SystemType), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.ETFArbQuotation), global::com.cytatix.jalratra.common.netcomm.proto.ETFArbQuotation.Parser, new[]{ "Symbol", "Market", "Discount", "Premium", "EstimatedBuyEtf", "EstimatedSellEtf", "Dopv" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.ETFArbQuotationList), global::com.cytatix.jalratra.common.netcomm.proto.ETFArbQuotationList.Parser, new[]{ "Quotations" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.Quotation), global::com.cytatix.jalratra.common.netcomm.proto.Quotation.Parser, new[]{ "Symbol", "Name", "Market", "Source", "Suspended", "Status", "Category", "Iopv", "PreClose", "LastPrice", "OpenPrice", "ClosePrice", "HighestPrice", "LowestPrice", "TradedVlume", "Turnover", "UpperLimitPrice", "LowerLimitPrice", "AskPrice1", "AskPrice2", "AskPrice3", "AskPrice4", "AskPrice5", "AskPrice6", "AskPrice7", "AskPrice8", "AskPrice9", "AskPrice10", "BidPrice1", "BidPrice2", "BidPrice3", "BidPrice4", "BidPrice5", "BidPrice6", "BidPrice7", "BidPrice8", "BidPrice9", "BidPrice10", "AskSize1", "AskSize2", "AskSize3", "AskSize4", "AskSize5", "AskSize6", "AskSize7", "AskSize8", "AskSize9", "AskSize10", "BidSize1", "BidSize2", "BidSize3", "BidSize4", "BidSize5", "BidSize6", "BidSize7", "BidSize8", "BidSize9", "BidSize10", "PreSettlePrice", "SetttlePrice", "OpenInterest", "RecvTime", "SendTime", "Time", "SecurityType", "ExchangeStatus" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.Quotation2Farmer), global::com.cytatix.jalratra.common.netcomm.proto.Quotation2Farmer.Parser, new[]{ "Symbol", "Name", "Market", "Source", "Suspended", "Status", "Category", "Iopv", "PreClose", "LastPrice", "OpenPrice", "ClosePrice", "HighestPrice", "LowestPrice", "TradedVolume", "Turnover", "UpperLimitPrice", "LowerLimitPrice", "AskPrice1", "AskPrice2", "AskPrice3", "AskPrice4", "AskPrice5", "AskPrice6", "AskPrice7", "AskPrice8", "AskPrice9", "AskPrice10", "BidPrice1", "BidPrice2", "BidPrice3", "BidPrice4", "BidPrice5", "BidPrice6", "BidPrice7", "BidPrice8", "BidPrice9", "BidPrice10", "AskSize1", "AskSize2", "AskSize3", "AskSize4", "AskSize5", "AskSize6", "AskSize7", "AskSize8", "AskSize9", "AskSize10", "BidSize1", "BidSize2", "BidSize3", "BidSize4", "BidSize5", "BidSize6", "BidSize7", "BidSize8", "BidSize9", "BidSize10", "PreSettlePrice", "SetttlePrice", "OpenInterest", "RecvTime", "SendTime", "Time", "SecurityType", "ExchangeStatus", "AccTradedVolume", "AccTurnover" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.QuotationList), global::com.cytatix.jalratra.common.netcomm.proto.QuotationList.Parser, new[]{ "Quotations" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.QueryMonLimitOrderQtyRatioRequest), global::com.cytatix.jalratra.common.netcomm.proto.QueryMonLimitOrderQtyRatioRequest.Parser, new[]{ "RequestId", "Account", "SystemType" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.QueryMonLimitOrderQtyRatioResponse), global::com.cytatix.jalratra.common.netcomm.proto.QueryMonLimitOrderQtyRatioResponse.Parser, new[]{ "RequestId", "Account", "IsSuccess", "Text", "Ratios", "SystemType" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.MonRunningLimitOrderQtyRatio), global::com.cytatix.jalratra.common.netcomm.proto.MonRunningLimitOrderQtyRatio.Parser, new[]{ "MdSymbol", "SumRunningLimitOrderQty", "SumRunningLimitUnfilledQty", "LimitSize1", "SumRunningLimitOrderQtyRatio", "SumRunningLimitUnfilledQtyRatio", "MinOrderTime", "LimitType" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.QueryRunningLimitQtyGroupByAccountRequest), global::com.cytatix.jalratra.common.netcomm.proto.QueryRunningLimitQtyGroupByAccountRequest.Parser, new[]{ "RequestId", "MdSymbol", "Account", "SystemType" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.QueryRunningLimitQtyGroupByAccountResponse), global::com.cytatix.jalratra.common.netcomm.proto.QueryRunningLimitQtyGroupByAccountResponse.Parser, new[]{ "RequestId", "MdSymbol", "IsSuccess", "Text", "Data", "SystemType" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.RunningLimitQtyGroupByAccount), global::com.cytatix.jalratra.common.netcomm.proto.RunningLimitQtyGroupByAccount.Parser, new[]{ "Account", "SumRunningLimitUnfilledQty", "LimitType" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.QueryMonNetBuyAmountGroupByAccountRequest), global::com.cytatix.jalratra.common.netcomm.proto.QueryMonNetBuyAmountGroupByAccountRequest.Parser, new[]{ "RequestId", "Account", "SystemType" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.QueryMonNetBuyAmountGroupByAccountResponse), global::com.cytatix.jalratra.common.netcomm.proto.QueryMonNetBuyAmountGroupByAccountResponse.Parser, new[]{ "RequestId", "Account", "IsSuccess", "Text", "NetBuyAmount", "SystemType" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.MonNetBuyAmountGroupByAccount), global::com.cytatix.jalratra.common.netcomm.proto.MonNetBuyAmountGroupByAccount.Parser, new[]{ "Account", "BuyAmount", "SellAmount", "NetBuyAmount" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
