/*
 * Declares the generated protobuf enum for security type, with three members, each tied to its
 * proto name through OriginalName.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using Google.Protobuf.Reflection;
namespace com.cytatix.jalratra.common.netcomm.proto.md {

  #region Enums
  public enum SecurityType {
    /// <summary>
    /// CommonStock is 0, so an unset security type field reads as CommonStock.
    /// </summary>
    [pbr::OriginalName("COMMON_STOCK")] CommonStock = 0,
    [pbr::OriginalName("FUTURE")] Future = 1,
    [pbr::OriginalName("OPTION")] Option = 2,
  }

  #endregion

}

#endregion Designer generated code
