#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using Google.Protobuf.Reflection;
namespace com.cytatix.jalratra.common.netcomm.proto.md {

  #region Enums
  public enum ExchangeStatus {
    /// <summary>
    /// Preopen is 0, the default, so a status field that was never set reads as Preopen and not as
    /// Unknown (7).
    /// </summary>
    [pbr::OriginalName("ExchangeStatus_PREOPEN")] Preopen = 0,
    [pbr::OriginalName("ExchangeStatus_AUCT")] Auct = 1,
    [pbr::OriginalName("ExchangeStatus_OBTRD")] Obtrd = 2,
    [pbr::OriginalName("ExchangeStatus_BREAK")] Break = 3,
    [pbr::OriginalName("ExchangeStatus_CLOSE")] Close = 4,
    [pbr::OriginalName("ExchangeStatus_HALT")] Halt = 5,
    [pbr::OriginalName("ExchangeStatus_SUSP")] Susp = 6,
    [pbr::OriginalName("ExchangeStatus_UNKNOWN")] Unknown = 7,
  }

  #endregion

}

#endregion Designer generated code
