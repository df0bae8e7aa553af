#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>Holder for reflection information generated from Strategy.proto</summary>
  public static class StrategyReflection {

    #region Descriptor
    /// <summary>
    /// Holds the single descriptor for this schema. Only the static constructor assigns it, and it
    /// does so before any outside code can reach the getter, so callers of Descriptor never see it
    /// null unless construction threw.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Read-only entry point to the schema. Reading it is the first static access to the class, so
    /// in C# it forces the static constructor to finish first; TypesReflection.Descriptor gets
    /// built the same way, on its first read inside that constructor.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the cached instance without rebuilding it, so every call, from any thread, yields
      // the same FileDescriptor object, and comparing descriptors by reference works.
      get { return descriptor; }
    }
    /// <summary>
    /// The .NET runtime runs this static constructor at most once per application domain, before
    /// the first access to a static member, and it blocks other threads until it is done. If
    /// anything in it throws, whether bad Base64, a type list that does not match the bytes, or a
    /// failure while building TypesReflection, each later use of this class throws
    /// TypeInitializationException instead of retrying. So an error in the data below makes every
    /// strategy message type unusable for the rest of the process.
    /// </summary>
    static StrategyReflection() {
      // string.Concat joins the quoted pieces into one Base64 text before Convert.FromBase64String
      // decodes it, so the pieces can be split anywhere and only their joined order and content
      // matter. Reordering, dropping or editing a piece changes the decoded bytes. A joined length
      // that is not a multiple of four, or a character outside the Base64 alphabet, makes the
      // decode throw FormatException, which then fails the whole static constructor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5zdHJhdGVneS5wcm90bxIOdHJ4LmltcGwucHJvdG8aC3R5cGVzLnByb3Rv",
            "IvkDChBTdHJhdGVneVRlbXBsYXRlEhUKDXNlc3Npb25fdG9rZW4YASABKAUS",
            "EQoJY2xpZW50X2lkGAIgASgFEg8KB2FjY291bnQYAyABKAUSEwoLdGVtcGxh",
      "dGVfaWQYBCABKAMSFQoNdGVtcGxhdGVfbmFtZRgFIAEoCRITCgtjcmVhdGVf",
      "ZGF0ZRgGIAEoAxI7ChFzdHJhdGVneV9zdXBwbGllchgHIAEoDjIgLnRyeC5p",
      "bXBsLnByb3RvLlN0cmF0ZWd5U3VwcGxpZXISFgoOZWZmZWN0aXZlX2RhdGUY",
      "CCABKAMSEwoLZXhwaXJlX2RhdGUYCSABKAMSFgoOY2FwaXRhbF9hbW91bnQY",
      "CiABKAESMgoGc3RhdHVzGAsgASgOMiIudHJ4LmltcGwucHJvdG8uU3RyYXRl",
      "Z3lTdGF0dXNUeXBlEjEKBGxlZ3MYDCADKAsyIy50cnguaW1wbC5wcm90by5T",
      "dHJhdGVneVRlbXBsYXRlTGVnEg4KBnJlbWFyaxgNIAEoCRIyCgxzdHJhdGVn",
      "eVR5cGUYDiABKA4yHC50cnguaW1wbC5wcm90by5TdHJhdGVneVR5cGUSPAoR",
      "c3RyYXRlZ3lFeGVjdXRpb24YDyABKAsyIS50cnguaW1wbC5wcm90by5TdHJh",
      "dGVneUV4ZWN1dGlvbiKeBQoTU3RyYXRlZ3lUZW1wbGF0ZUxlZxIPCgdhY2Nv",
      "dW50GAEgASgFEhMKC3RlbXBsYXRlX2lkGAIgASgDEg4KBnN5bWJvbBgDIAEo",
      "CRIyCgtkZXN0aW5hdGlvbhgEIAEoDjIdLnRyeC5pbXBsLnByb3RvLkV4RGVz",
      "dGluYXRpb24SCwoDcXR5GAUgASgDEhgKEHByaWNlX3ZvbGF0aWxpdHkYBiAB",
      "KAESEwoLcHJpY2VfcmFuZ2UYByABKAkSIgoEc2lkZRgIIAEoDjIULnRyeC5p",
      "bXBsLnByb3RvLlNpZGUSLQoKb3Blbl9jbG9zZRgJIAEoDjIZLnRyeC5pbXBs",
      "LnByb3RvLk9wZW5DbG9zZRItCgpoZWRnZV9mbGFnGAogASgOMhkudHJ4Lmlt",
      "cGwucHJvdG8uSGVkZ2VGbGFnEjkKEWhrX29yZGVyX2xvdF90eXBlGAsgASgO",
      "Mh4udHJ4LmltcGwucHJvdG8uSGtPcmRlckxvdFR5cGUSMwoNc2VjdXJpdHlf",
      "dHlwZRgMIAEoDjIcLnRyeC5pbXBsLnByb3RvLlNlY3VyaXR5VHlwZRJAChRl",
      "eGVjdXRpb25fcHJpY2VfdHlwZRgNIAEoDjIiLnRyeC5pbXBsLnByb3RvLkV4",
      "ZWN1dGlvblByaWNlVHlwZRIUCgxwcmljZV9vZmZzZXQYDiABKAESKwoKb3Jk",
      "ZXJfdHlwZRgPIAEoDjIXLnRyeC5pbXBsLnByb3RvLk9yZFR5cGUSKAoKb3Ro",
      "ZXJfc2lkZRgQIAEoDjIULnRyeC5pbXBsLnByb3RvLlNpZGUSQAoUY3JlZGl0",
      "X3Bvc2l0aW9uX3R5cGUYESABKA4yIi50cnguaW1wbC5wcm90by5DcmVkaXRQ",
      "b3NpdGlvblR5cGUi8AEKF1N0cmF0ZWd5VGVtcGxhdGVSZXF1ZXN0EhUKDXNl",
      "c3Npb25fdG9rZW4YASABKAUSEgoKcmVxdWVzdF9pZBgCIAEoAxIPCgdhY2Nv",
      "dW50GAMgASgFEhEKCWNsaWVudF9pZBgEIAEoBRI9Cg5vcGVyYXRpb25fdHlw",
      "ZRgFIAEoDjIlLnRyeC5pbXBsLnByb3RvLlN0cmF0ZWd5T3BlcmF0aW9uVHlw",
      "ZRITCgt0ZW1wbGF0ZV9pZBgGIAEoAxIyCgh0ZW1wbGF0ZRgHIAEoCzIgLnRy",
      "eC5pbXBsLnByb3RvLlN0cmF0ZWd5VGVtcGxhdGUi+gEKFlN0cmF0ZWd5VGVt",
      "cGxhdGVSZXBvcnQSEgoKcmVxdWVzdF9pZBgBIAEoAxIPCgdhY2NvdW50GAIg",
      "ASgFEhEKCWNsaWVudF9pZBgDIAEoBRI9Cg5vcGVyYXRpb25fdHlwZRgEIAEo",
      "DjIlLnRyeC5pbXBsLnByb3RvLlN0cmF0ZWd5T3BlcmF0aW9uVHlwZRITCgt0",
      "ZW1wbGF0ZV9pZBgFIAEoAxIyCgh0ZW1wbGF0ZRgGIAEoCzIgLnRyeC5pbXBs",
      "LnByb3RvLlN0cmF0ZWd5VGVtcGxhdGUSEgoKaXNfc3VjY2VzcxgHIAEoCBIM",
      "CgR0ZXh0GAggASgJIvkBChpTdHJhdGVneUluc3RydWN0aW9uUmVxdWVzdBIV",
      "Cg1zZXNzaW9uX3Rva2VuGAEgASgFEhIKCnJlcXVlc3RfaWQYAiABKAMSDwoH",
      "YWNjb3VudBgDIAEoBRIRCgljbGllbnRfaWQYBCABKAUSPQoOb3BlcmF0aW9u",
      "X3R5cGUYBSABKA4yJS50cnguaW1wbC5wcm90by5TdHJhdGVneU9wZXJhdGlv",
      "blR5cGUSEwoLc3RyYXRlZ3lfaWQYBiABKAMSOAoLaW5zdHJ1Y3Rpb24YByAB",
      "KAsyIy50cnguaW1wbC5wcm90by5TdHJhdGVneUluc3RydWN0aW9uIpoCChlT",
      "dHJhdGVneUluc3RydWN0aW9uUmVwb3J0EhUKDXNlc3Npb25fdG9rZW4YASAB",
      "KAUSEgoKcmVxdWVzdF9pZBgCIAEoAxIPCgdhY2NvdW50GAMgASgFEhEKCWNs",
      "aWVudF9pZBgEIAEoBRI9Cg5vcGVyYXRpb25fdHlwZRgFIAEoDjIlLnRyeC5p",
      "bXBsLnByb3RvLlN0cmF0ZWd5T3BlcmF0aW9uVHlwZRITCgtzdHJhdGVneV9p",
      "ZBgGIAEoAxI4CgtpbnN0cnVjdGlvbhgHIAEoCzIjLnRyeC5pbXBsLnByb3Rv",
      "LlN0cmF0ZWd5SW5zdHJ1Y3Rpb24SEgoKaXNfc3VjY2VzcxgIIAEoCBIMCgR0",
      "ZXh0GAkgASgJIuwDChNTdHJhdGVneUluc3RydWN0aW9uEg8KB2FjY291bnQY",
      "ASABKAUSGgoSY2xpZW50X3N0cmF0ZWd5X2lkGAIgASgDEhMKC3N0cmF0ZWd5",
      "X2lkGAMgASgDEhUKDXN0cmF0ZWd5X25hbWUYBCABKAkSFQoNc3RyYXRlZ3lf",
      "dGltZRgFIAEoAxI7ChFzdHJhdGVneV9zdXBwbGllchgGIAEoDjIgLnRyeC5p",
      "bXBsLnByb3RvLlN0cmF0ZWd5U3VwcGxpZXISEgoKc3RhcnRfdGltZRgHIAEo",
      "AxIQCghlbmRfdGltZRgIIAEoAxIWCg5jYXBpdGFsX2Ftb3VudBgJIAEoARIy",
      "CgZzdGF0dXMYCiABKA4yIi50cnguaW1wbC5wcm90by5TdHJhdGVneVN0YXR1",
      "c1R5cGUSNAoEbGVncxgLIAMoCzImLnRyeC5pbXBsLnByb3RvLlN0cmF0ZWd5",
      "SW5zdHJ1Y3Rpb25MZWcSDgoGcmVtYXJrGAwgASgJEjIKDHN0cmF0ZWd5VHlw",
      "ZRgNIAEoDjIcLnRyeC5pbXBsLnByb3RvLlN0cmF0ZWd5VHlwZRI8ChFzdHJh",
      "dGVneUV4ZWN1dGlvbhgOIAEoCzIhLnRyeC5pbXBsLnByb3RvLlN0cmF0ZWd5",
      "RXhlY3V0aW9uIp8CChFTdHJhdGVneUV4ZWN1dGlvbhI8ChFzdHJhdGVneVBy",
      "aWNlVHlwZRgBIAEoDjIhLnRyeC5pbXBsLnByb3RvLlN0cmF0ZWd5UHJpY2VU",
      "eXBlEjAKC2NvbXBhcmVTaWduGAIgASgOMhsudHJ4LmltcGwucHJvdG8uQ29t",
      "cGFyZVNpZ24SFAoMY29tcGFyZVZhbHVlGAMgASgBEhEKCWZyZXF1ZW5jeRgE",
      "IAEoBRIPCgdsb3RTaXplGAUgASgDEhgKEG1heFN1cHBsZW1lbnROdW0YBiAB",
      "KAUSGgoSbm9FeGVjdXRpb25Ub0xpbWl0GAcgASgIEhcKD25vQ2FuY2VsVG9M",
      "aW1pdBgIIAEoCBIRCglvcGVuTGltaXQYCSABKAEi3AYKFlN0cmF0ZWd5SW5z",
      "dHJ1Y3Rpb25MZWcSDwoHYWNjb3VudBgBIAEoBRITCgtzdHJhdGVneV9pZBgC",
      "IAEoAxIXCg9zdHJhdGVneV9sZWdfaWQYAyABKAMSDgoGc3ltYm9sGAQgASgJ",
      "EjIKC2Rlc3RpbmF0aW9uGAUgASgOMh0udHJ4LmltcGwucHJvdG8uRXhEZXN0",
      "aW5hdGlvbhILCgNxdHkYBiABKAMSMgoGc3RhdHVzGAcgASgOMiIudHJ4Lmlt",
      "cGwucHJvdG8uU3RyYXRlZ3lTdGF0dXNUeXBlEhgKEHByaWNlX3ZvbGF0aWxp",
      "dHkYCCABKAESEwoLcHJpY2VfcmFuZ2UYCSABKAkSIgoEc2lkZRgKIAEoDjIU",
      "LnRyeC5pbXBsLnByb3RvLlNpZGUSLQoKb3Blbl9jbG9zZRgLIAEoDjIZLnRy",
      "eC5pbXBsLnByb3RvLk9wZW5DbG9zZRItCgpoZWRnZV9mbGFnGAwgASgOMhku",
      "dHJ4LmltcGwucHJvdG8uSGVkZ2VGbGFnEjkKEWhrX29yZGVyX2xvdF90eXBl",
      "GA0gASgOMh4udHJ4LmltcGwucHJvdG8uSGtPcmRlckxvdFR5cGUSMwoNc2Vj",
      "dXJpdHlfdHlwZRgOIAEoDjIcLnRyeC5pbXBsLnByb3RvLlNlY3VyaXR5VHlw",
      "ZRJAChRleGVjdXRpb25fcHJpY2VfdHlwZRgPIAEoDjIiLnRyeC5pbXBsLnBy",
      "b3RvLkV4ZWN1dGlvblByaWNlVHlwZRIUCgxwcmljZV9vZmZzZXQYECABKAES",
      "KwoKb3JkZXJfdHlwZRgRIAEoDjIXLnRyeC5pbXBsLnByb3RvLk9yZFR5cGUS",
      "QQoVc3VwcGxlbWVudF9wcmljZV90eXBlGBIgASgOMiIudHJ4LmltcGwucHJv",
      "dG8uRXhlY3V0aW9uUHJpY2VUeXBlEhUKDWV4ZWN1dGlvbl9zZXEYEyABKAUS",
      "EgoKbGVhdmVzX3F0eRgUIAEoAxIoCgpvdGhlcl9zaWRlGBUgASgOMhQudHJ4",
      "LmltcGwucHJvdG8uU2lkZRJAChRjcmVkaXRfcG9zaXRpb25fdHlwZRgWIAEo",
      "DjIiLnRyeC5pbXBsLnByb3RvLkNyZWRpdFBvc2l0aW9uVHlwZSLrAQoVU3Ry",
      "YXRlZ3lBY3Rpb25SZXF1ZXN0EhUKDXNlc3Npb25fdG9rZW4YASABKAUSEQoJ",
      "Y2xpZW50X2lkGAIgASgFEg8KB2FjY291bnQYAyABKAUSEwoLc3RyYXRlZ3lf",
      "aWQYBCABKAMSFwoPc3RyYXRlZ3lfbGVnX2lkGAUgASgDEjcKC2FjdGlvbl90",
      "eXBlGAYgASgOMiIudHJ4LmltcGwucHJvdG8uU3RyYXRlZ3lBY3Rpb25UeXBl",
      "EhwKFGlzX3VwZGF0ZV9sZWF2ZXNfcXR5GAcgASgIEhIKCmxlYXZlc19xdHkY",
      "CCABKAMixgEKFFN0cmF0ZWd5QWN0aW9uUmVqZWN0EhUKDXNlc3Npb25fdG9r",
      "ZW4YASABKAUSEQoJY2xpZW50X2lkGAIgASgFEg8KB2FjY291bnQYAyABKAUS",
      "EwoLc3RyYXRlZ3lfaWQYBCABKAMSFwoPc3RyYXRlZ3lfbGVnX2lkGAUgASgD",
      "EjcKC2FjdGlvbl90eXBlGAYgASgOMiIudHJ4LmltcGwucHJvdG8uU3RyYXRl",
      "Z3lBY3Rpb25UeXBlEgwKBHRleHQYByABKAkilgEKHFF1ZXJ5U3RyYXRlZ3lU",
      "ZW1wbGF0ZVJlcXVlc3QSFQoNc2Vzc2lvbl90b2tlbhgBIAEoBRIRCgljbGll",
      "bnRfaWQYAiABKAUSDwoHYWNjb3VudBgDIAEoBRISCgpyZXF1ZXN0X2lkGAQg",
      "ASgDEhMKC2N1c3RvbWVyX2lkGAUgASgFEhIKCmlzX2Zyb21fdWkYBiABKAgi",
      "0wEKH1F1ZXJ5U3RyYXRlZ3lJbnN0cnVjdGlvblJlcXVlc3QSFQoNc2Vzc2lv",
      "bl90b2tlbhgBIAEoBRIRCgljbGllbnRfaWQYAiABKAUSDwoHYWNjb3VudBgD",
      "IAEoBRISCgpyZXF1ZXN0X2lkGAQgASgDEhMKC2N1c3RvbWVyX2lkGAUgASgF",
      "EhIKCmlzX2Zyb21fdWkYBiABKAgSEgoKaXNfaGlzdG9yeRgHIAEoCBISCgpi",
      "ZWdpbl90aW1lGAggASgDEhAKCGVuZF90aW1lGAkgASgDItMBChpDbGllbnRT",
      "dHJhdGVneVRlbXBsYXRlTGlzdBIVCg1zZXNzaW9uX3Rva2VuGAEgASgFEhEK",
      "CWNsaWVudF9pZBgCIAEoBRIPCgdhY2NvdW50GAMgASgFEhIKCnJlcXVlc3Rf",
      "aWQYBCABKAMSMwoJdGVtcGxhdGVzGAUgAygLMiAudHJ4LmltcGwucHJvdG8u",
      "U3RyYXRlZ3lUZW1wbGF0ZRISCgppc19zdWNjZXNzGAYgASgIEg8KB2lzX2xh",
      "c3QYByABKAgSDAoEdGV4dBgIIAEoCSLwAQodQ2xpZW50U3RyYXRlZ3lJbnN0",
      "cnVjdGlvbkxpc3QSFQoNc2Vzc2lvbl90b2tlbhgBIAEoBRIRCgljbGllbnRf",
      "aWQYAiABKAUSDwoHYWNjb3VudBgDIAEoBRISCgpyZXF1ZXN0X2lkGAQgASgD",
      "EhIKCmlzX2hpc3RvcnkYBSABKAgSOQoMaW5zdHJ1Y3Rpb25zGAYgAygLMiMu",
      "dHJ4LmltcGwucHJvdG8uU3RyYXRlZ3lJbnN0cnVjdGlvbhISCgppc19zdWNj",
      "ZXNzGAcgASgIEg8KB2lzX2xhc3QYCCABKAgSDAoEdGV4dBgJIAEoCSrzAQoS",
      "U3RyYXRlZ3lTdGF0dXNUeXBlEh0KGVVua25vd25TdHJhdGVneVN0YXR1c1R5",
      "cGUQABIZChVTdHJhdGVneVN0YXR1c1BlbmRpbmcQARIYChRTdHJhdGVneVN0",
      "YXR1c05vcm1hbBACEhsKF1N0cmF0ZWd5U3RhdHVzU3VzcGVuZGVkEAMSGQoV",
      "U3RyYXRlZ3lTdGF0dXNTdG9wcGVkEAQSGgoWU3RyYXRlZ3lTdGF0dXNSZWpl",
      "Y3RlZBAFEhoKFlN0cmF0ZWd5U3RhdHVzQ29tcGxldGUQBhIZChVTdHJhdGVn",
      "eVN0YXR1c1JlbW92ZWQQByrAAQoSU3RyYXRlZ3lBY3Rpb25UeXBlEh0KGVVu",
      "a25vd25TdHJhdGVneUFjdGlvblR5cGUQABIbChdTdHJhdGVneV9TdXNwZW5k",
      "X0FjdGlvbhABEhgKFFN0cmF0ZWd5X1N0b3BfQWN0aW9uEAISGgoWU3RyYXRl",
      "Z3lfUmVzdW1lX0FjdGlvbhADEhwKGFN0cmF0ZWd5X0NvbXBsZXRlX0FjdGlv",
      "bhAEEhoKFlN0cmF0ZWd5X1JlbW92ZV9BY3Rpb24QBSqTAQoVU3RyYXRlZ3lP",
      "cGVyYXRpb25UeXBlEiAKHFVua25vd25TdHJhdGVneU9wZXJhdGlvblR5cGUQ",
      "ABIdChlTdHJhdGVneV9JbnNlcnRfT3BlcmF0aW9uEAESHQoZU3RyYXRlZ3lf",
      "VXBkYXRlX09wZXJhdGlvbhACEhoKFlN0cmF0ZWd5X0RlbGV0ZV9BY3Rpb24Q",
      "AyrFAQoQU3RyYXRlZ3lTdXBwbGllchIbChdVbmtub3duU3RyYXRlZ3lTdXBw",
      "bGllchAAEhAKDFNlbGZTdHJhdGVneRABEhkKFVRoaXJkUGFydHlTaGVuZ0d1",
      "YW5EYRACEhIKDlRoaXJkUGFydHlaaVd1EAMSEgoOVGhpcmRQYXJ0eUtNQVgQ",
      "BBIUChBUaGlyZFBhcnR5S2VwbGVyEAUSFAoQVGhpcmRQYXJ0eUp1a3VhbhAG",
      "EhMKD0xpZ2h0bmluZ1RyYWRlchAHKrkBCgxTdHJhdGVneVR5cGUSHAoYVW5r",
      "bm93bkFyYml0cmFnZVN0cmF0ZWd5EAASEwoPQ29uZGl0aW9uX1NoZWV0EAES",
      "FQoRRnV0dXJlc19BcmJpdHJhZ2UQAhIdChlDYWxlbmRhcl9TcHJlYWRfQXJi",
      "aXRyYWdlEAMSDwoLVDBfU3RyYXRlZ3kQBBIYChRIaWdoX0ZyZXF1ZW5jeV9R",
      "dWFudBAFEhUKEUZ1dHVyZXNfRXh0ZW5zaW9uEAYqkQEKEVN0cmF0ZWd5UHJp",
      "Y2VUeXBlEhgKFFVua25vd25QcmljZVN0cmF0ZWd5EAASEQoNQWJzb2x1dGVQ",
      "cmljZRABEhIKDkNvc3RQcmljZVJhdGlvEAISEgoOTGFzdFByaWNlUmF0aW8Q",
      "AxITCg9DbG9zZVByaWNlUmF0aW8QBBISCg5PcGVuUHJpY2VSYXRpbxAFKo4B",
      "ChJFeGVjdXRpb25QcmljZVR5cGUSGAoUVW5rbm93bkV4ZWN1dGlvblR5cGUQ",
      "ABINCglMYXN0UHJpY2UQARIOCgpCaWRfUHJpY2UxEAISDgoKQmlkX1ByaWNl",
      "MhADEg4KCkFza19QcmljZTEQBBIOCgpBc2tfUHJpY2UyEAUSDwoLTWFya2V0",
      "UHJpY2UQBipNCgtDb21wYXJlU2lnbhIWChJVbmtub3duQ29tcGFyZVNpZ24Q",
      "ABIGCgJHVBABEgYKAkdFEAISBgoCTFQQAxIGCgJMRRAEEgYKAkVREAUqUAoJ",
      "T2RkTG90V2F5EhQKEFVua25vd25PZGRMb3RXYXkQABINCglEb05vdGhpbmcQ",
      "ARIJCgVSb3VuZBACEggKBENlaWwQAxIJCgVGbG9vchAEKmkKEFN0cmF0ZWd5",
      "TG9nTGV2ZWwSGwoXVW5rbm93blN0cmF0ZWd5TG9nTGV2ZWwQABITCg9TdHJh",
      "dGVneVdhcm5pbmcQARIQCgxTdHJhdGVneUluZm8QAhIRCg1TdHJhdGVneUVy",
      "cm9yEANCVQooY29tLmFsZ290cmFkZS5saW5reC5jb21tb24ubmV0Y29tbS5w",
      "cm90b6oCKGNvbS5hbGdvdHJhZGUubGlua3guY29tbW9uLm5ldGNvbW0ucHJv",
      "dG9iBnByb3RvMw=="));
      // FromGeneratedCode parses the bytes and resolves imported types through the array of
      // dependency descriptors, here only TypesReflection.Descriptor. The first list gives the ten
      // enum CLR types, and the second gives one GeneratedClrTypeInfo per top-level message.
      // Google.Protobuf pairs both lists with the schema's enums and messages by position, so
      // their order has to match the order in the bytes. Each entry carries the message's static
      // Parser and its property names in field order; StrategyTemplate lists 15, and
      // StrategyInstructionLeg lists 22. The library looks these names up as CLR properties when
      // it builds field accessors. The three trailing nulls mean no oneof groups, nested enums or
      // nested messages for that message.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::com.cytatix.jalratra.common.netcomm.proto.TypesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::com.cytatix.jalratra.common.netcomm.proto.StrategyStatusType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.StrategyOperationType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.StrategySupplier), typeof(global::com.cytatix.jalratra.common.netcomm.proto.StrategyType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.StrategyPriceType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.CompareSign), typeof(global::com.cytatix.jalratra.common.netcomm.proto.OddLotWay), typeof(global::com.cytatix.jalratra.common.netcomm.proto.StrategyLogLevel), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplate), global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplate.Parser, new[]{ "SessionToken", "ClientId", "Account", "TemplateId", "TemplateName", "CreateDate", "StrategySupplier", "EffectiveDate", "ExpireDate", "CapitalAmount", "Status", "Legs", "Remark", "StrategyType", "StrategyExecution" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplateLeg), global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplateLeg.Parser, new[]{ "Account", "TemplateId", "Symbol", "Destination", "Qty", "PriceVolatility", "PriceRange", "Side", "OpenClose", "HedgeFlag", "HkOrderLotType", "SecurityType", "ExecutionPriceType", "PriceOffset", "OrderType", "OtherSide", "CreditPositionType" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplateRequest), global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplateRequest.Parser, new[]{ "SessionToken", "RequestId", "Account", "ClientId", "OperationType", "TemplateId", "Template" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplateReport), global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplateReport.Parser, new[]{ "RequestId", "Account", "ClientId", "OperationType", "TemplateId", "Template", "IsSuccess", "Text" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.StrategyInstructionRequest), global::com.cytatix.jalratra.common.netcomm.proto.StrategyInstructionRequest.Parser, new[]{ "SessionToken", "RequestId", "Account", "ClientId", "OperationType", "StrategyId", "Instruction" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.StrategyInstructionReport), global::com.cytatix.jalratra.common.netcomm.proto.StrategyInstructionReport.Parser, new[]{ "SessionToken", "RequestId", "Account", "ClientId", "OperationType", "StrategyId", "Instruction", "IsSuccess", "Text" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.StrategyInstruction), global::com.cytatix.jalratra.common.netcomm.proto.StrategyInstruction.Parser, new[]{ "Account", "ClientStrategyId", "StrategyId", "StrategyName", "StrategyTime", "StrategySupplier", "StartTime", "EndTime", "CapitalAmount", "Status", "Legs", "Remark", "StrategyType", "StrategyExecution" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.StrategyExecution), global::com.cytatix.jalratra.common.netcomm.proto.StrategyExecution.Parser, new[]{ "StrategyPriceType", "CompareSign", "CompareValue", "Frequency", "LotSize", "MaxSupplementNum", "NoExecutionToLimit", "NoCancelToLimit", "OpenLimit" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.StrategyInstructionLeg), global::com.cytatix.jalratra.common.netcomm.proto.StrategyInstructionLeg.Parser, new[]{ "Account", "StrategyId", "StrategyLegId", "Symbol", "Destination", "Qty", "Status", "PriceVolatility", "PriceRange", "Side", "OpenClose", "HedgeFlag", "HkOrderLotType", "SecurityType", "ExecutionPriceType", "PriceOffset", "OrderType", "SupplementPriceType", "ExecutionSeq", "LeavesQty", "OtherSide", "CreditPositionType" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionRequest), global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionRequest.Parser, new[]{ "SessionToken", "ClientId", "Account", "StrategyId", "StrategyLegId", "ActionType", "IsUpdateLeavesQty", "LeavesQty" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionReject), global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionReject.Parser, new[]{ "SessionToken", "ClientId", "Account", "StrategyId", "StrategyLegId", "ActionType", "Text" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.QueryStrategyTemplateRequest), global::com.cytatix.jalratra.common.netcomm.proto.QueryStrategyTemplateRequest.Parser, new[]{ "SessionToken", "ClientId", "Account", "RequestId", "CustomerId", "IsFromUi" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.QueryStrategyInstructionRequest), global::com.cytatix.jalratra.common.netcomm.proto.QueryStrategyInstructionRequest.Parser, new[]{ "SessionToken", "ClientId", "Account", "RequestId", "CustomerId", "IsFromUi", "IsHistory", "BeginTime", "EndTime" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.ClientStrategyTemplateList), global::com.cytatix.jalratra.common.netcomm.proto.ClientStrategyTemplateList.Parser, new[]{ "SessionToken", "ClientId", "Account", "RequestId", "Templates", "IsSuccess", "IsLast", "Text" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.ClientStrategyInstructionList), global::com.cytatix.jalratra.common.netcomm.proto.ClientStrategyInstructionList.Parser, new[]{ "SessionToken", "ClientId", "Account", "RequestId", "IsHistory", "Instructions", "IsSuccess", "IsLast", "Text" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
