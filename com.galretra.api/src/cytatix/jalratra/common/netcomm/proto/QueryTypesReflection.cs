/*
 * Builds one protobuf file descriptor that holds ten enum types and no message types, and exposes
 * it through Descriptor. The static constructor decodes a Base64 text into the serialized
 * descriptor bytes. It hands those bytes to FileDescriptor.FromGeneratedCode together with the CLR
 * enum types. The CLR runs that constructor before any static member is first used, so Descriptor
 * is filled by the time a caller reads it.
 */
#pragma warning disable 1591, 0612, 0674
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  public static class QueryTypesReflection {
    #region Descriptor
    /// <summary>
    /// Assigned only in the static constructor and never replaced afterwards, so every reader
    /// shares the same descriptor instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion

    /// <summary>
    /// Runs once per process. If Base64 decoding or descriptor building throws here, the CLR wraps
    /// the error in a TypeInitializationException, and every later use of this class fails the same
    /// way.
    /// </summary>
    static QueryTypesReflection() {
      // The string pieces are joined before decoding, because a Base64 character group can
      // straddle two pieces; decoding them one at a time would fail or yield wrong bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFxdWVyeV90eXBlcy5wcm90bxIOdHJ4LmltcGwucHJvdG8qUQoOUXVlcnlP",
            "cmRlclR5cGUSFAoQVW5rbm93bk9yZGVyVHlwZRAAEg8KC0NvbW1vbk9yZGVy",
            "EAESGAoUQ29sbGF0ZXJhbEluT3V0T3JkZXIQAipkChFRdWVyeVBvc2l0aW9u",
            "VHlwZRIcChhVbmtub3duUXVlcnlQb3NpdGlvblR5cGUQABIVChFOb3JtYWxQ",
            "b3N0aW9uVHlwZRABEhoKFlN0YW5kYXJkU2VjdXJpdGllc1R5cGUQAiqGAQoW",
            "Q2FzaFRyYW5zZmVyUmVjb3JkVHlwZRIlCiFVbmtub3duTm9uVHJhZGVhYmxl",
            "Q2FzaFJlY29yZFR5cGUQABIeChpTZWN1cml0aWVzQ2FzaFRyYW5zZmVyVHlw",
            "ZRABEiUKIUJhbmtBbmRTZWN1cml0aWVzQ2FzaFRyYW5zZmVyVHlwZRACKqAD",
            "ChVGb3JjZVJlZnJlc2hRdWVyeVR5cGUSGQoVVW5rbm93bkZvcmNlUXVlcnlU",
            "eXBlEAASFAoQRm9yY2VSZWZyZXNoQ2FzaBABEhgKFEZvcmNlUmVmcmVzaFBv",
            "c2l0aW9uEAISGwoXRm9yY2VSZWZlcnNoQ3JlZGl0QXNzZXQQAxIbChdGb3Jj",
            "ZVJlZnJlc2hPcHRpb25Bc3NldBAEEiIKHkZvcmNlUmVmcmVzaFNoYXJlaG9s",
            "ZGVyTWVldGluZxAFEiMKH0ZvcmNlUmVmcmVzaE1lZXRpbmdQcm9wb3NhbExp",
            "c3QQBhIhCh1Gb3JjZVJlZnJlc2hPcHRpb25Db3ZlclN0b2NrcxAHEiMKH0Zv",
            "cmNlUmVmcmVzaE9wdGlvbkV4ZXJjaXNlRGVidHMQCBIhCh1Gb3JjZVJlZnJl",
            "c2hPcHRpb25FeGVyY2lzZUdhcBAJEicKI0ZvcmNlUmVmcmVzaE9wdGlvbkV4",
            "ZXJjaXNlRGVsaXZlcnlzEAoSJQohRm9yY2VSZWZyZXNoT3B0aW9uRXhlcmNp",
            "c2VBc3NpZ25zEAsqnQEKE1F1ZXJ5U2VjdXJpdGllc1R5cGUSHgoaVW5rbm93",
            "blF1ZXJ5U2VjdXJpdGllc1R5cGUQABIXChNRdWVyeUNvbW1vblNlY3VyaXR5",
            "EAESFwoTUXVlcnlNYXJnaW5TZWN1cml0eRACEgwKCFF1ZXJ5RVRGEAMSJgoi",
            "UXVlcnlDb21tb25TZWN1cml0eU1hcmVrZXREYXRhSW5mbxAEKoEBCg5FVEZS",
            "ZXBsYWNlRmxhZxIZChVVbmtub3duRVRGUmVwbGFjZUZsYWcQABIXChNOb3RB",
            "bGxvd0Nhc2hSZXBsYWNlEAESDwoLQ2FzaFJlcGxhY2UQAhIVChFSZWZ1bmRD",
            "YXNoUmVwbGFjZRADEhMKD09ubHlDYXNoUmVwbGFjZRAEKqYBChpFVEZDcmVh",
            "dGlvblJlZGVwdGlvblN0YXR1cxIlCiFVbmtub3duRVRGQ3JlYXRpb25SZWRl",
            "cHRpb25TdGF0dXMQABIeChpOb3RBbGxvd0NyZWF0aW9uUmVkZW1wdGlvbhAB",
            "EhsKF0FsbG93Q3JlYXRpb25SZWRlbXB0aW9uEAISEAoMT25seUNyZWF0aW9u",
            "EAMSEgoOT25seVJlZGVtcHRpb24QBCpLCgxCdXNpbmVzc1R5cGUSFwoTVW5r",
            "bm93bkJ1c2luZXNzVHlwZRAAEggKBFJlcG8QARIYChRFVEZDcmVhdGlvblJl",
            "ZGVwdGlvbhACKkwKC01lZXRpbmdUeXBlEhYKElVua25vd25NZWV0aW5nVHlw",
            "ZRAAEhEKDUFubnVhbE1lZXRpbmcQARISCg5JbnRlcmltTWVldGluZxACKkoK",
            "CFZvdGVUeXBlEhMKD1Vua25vd25Wb3RlVHlwZRAAEhIKDkN1bXVsYXRpdmVW",
            "b3RlEAESFQoRTm90Q3VtdWxhdGl2ZVZvdGUQAkJVCihjb20uYWxnb3RyYWRl",
            "Lmxpbmt4LmNvbW1vbi5uZXRjb21tLnByb3RvqgIoY29tLmFsZ290cmFkZS5s",
            "aW5reC5jb21tb24ubmV0Y29tbS5wcm90b2IGcHJvdG8z"));
      // The empty array means the descriptor imports no other file. The enum types are matched to
      // the descriptor's enums by position, so reordering this list would bind each CLR enum to
      // the wrong descriptor. Passing null for messages reflects that the file declares none.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::com.cytatix.jalratra.common.netcomm.proto.QueryOrderType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.QueryPositionType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.CashTransferRecordType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.ForceRefreshQueryType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.QuerySecuritiesType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.ETFReplaceFlag), typeof(global::com.cytatix.jalratra.common.netcomm.proto.ETFCreationRedeptionStatus), typeof(global::com.cytatix.jalratra.common.netcomm.proto.BusinessType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.MeetingType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.VoteType), }, null));
    }
  }

}

#endregion Designer generated code
