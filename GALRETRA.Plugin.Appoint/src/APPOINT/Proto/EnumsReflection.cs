/*
 * Builds and exposes the protobuf reflection descriptor for the proto file's seven enum types. The
 * static constructor decodes a serialized descriptor held as Base64 text and links it to the C#
 * enums, storing the result in a private field. The Descriptor property only reads that field, so
 * the descriptor exists once any static member has been touched.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GALRETRA.APPOINT.Proto {

  /// <summary>Holder for reflection information generated from enums.proto</summary>
  public static class EnumsReflection {
    #region Descriptor
    /// <summary>
    /// Written only by the static constructor and read by Descriptor afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>File descriptor for enums.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// The runtime runs this once, before the first access to Descriptor.
    /// </summary>
    static EnumsReflection() {
      // Joins the pieces into one Base64 string and decodes it to the serialized descriptor bytes;
      // invalid Base64 would throw FormatException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgtlbnVtcy5wcm90bxIFcHJvdG8qPQoGQVBUeXBlEhEKDVVua25vd25BUFR5",
            "cGUQABIHCgNBbGwQARIKCgZTaW5nbGUQAhILCgdTY2F0dGVyEAMqdAoLT3Jk",
            "ZXJTdGF0dXMSCwoHSW52YWxpZBAAEggKBEluaXQQARIOCgpJbml0UmVqZWN0",
            "EAISCgoGQm9ycm93EAMSEAoMQm9ycm93UmVqZWN0EAQSDAoIVHJhbnNmZXIQ",
            "BRISCg5UcmFuc2ZlclJlamVjdBAGKicKCEV4Y2hhbmdlEgsKB1VuS25vd24Q",
            "ABIGCgJTSBABEgYKAlNaEAIqNgoJTG9naW5UeXBlEhQKEFVua25vd25UcmFk",
            "ZVR5cGUQABIJCgVBZG1pbhABEggKBFVzZXIQAiplCg5FeHBlcmlvZFN0YXR1",
            "cxITCg9FeHBlcmlvZEludmFsaWQQABIQCgxFeHBlcmlvZEluaXQQARIWChJF",
            "eHBlcmlvZEluaXRSZWplY3QQAhIUChBFeHBlcmlvZENvbXBsZXRlEAMqSAoN",
            "RXhwaXJlRGF5VHlwZRIYChRVbktub3duRXhwaXJlRGF5VHlwZRAAEgkKBVRv",
            "ZGF5EAESEgoOVG9kYXlBbmRCZWZvcmUQAio+CgdPcHRUeXBlEhIKDlVuS25v",
            "d25PcHRUeXBlEAASBwoDQWRkEAESCgoGVXBkYXRlEAISCgoGRGVsZXRlEANC",
            "HAoFcHJvdG+qAhJLTUFYLkFQUE9JTlQuUHJvdG9iBnByb3RvMw=="));
      // The empty array declares no imported files, and null declares no message types. The seven
      // enum types are matched by position to the descriptor's enum definitions.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::GALRETRA.APPOINT.Proto.APType), typeof(global::GALRETRA.APPOINT.Proto.OrderStatus), typeof(global::GALRETRA.APPOINT.Proto.Exchange), typeof(global::GALRETRA.APPOINT.Proto.LoginType), typeof(global::GALRETRA.APPOINT.Proto.ExperiodStatus), typeof(global::GALRETRA.APPOINT.Proto.ExpireDayType), typeof(global::GALRETRA.APPOINT.Proto.OptType), }, null));
    }
    #endregion

  }
}

#endregion Designer generated code
