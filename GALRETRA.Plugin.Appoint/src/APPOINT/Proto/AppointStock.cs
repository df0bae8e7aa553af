/*
 * Protocol Buffers enums used by the appointment messages for stock type, expiry-day type,
 * exchange, edit operation, order status, login type and reservation status. Each member carries
 * OriginalName, the name written in the .proto schema, which protobuf reflection and its JSON
 * formatter use, while C# code sees the renamed member. In every enum zero is the unknown or
 * invalid member, so a proto3 field that was never set reads back as that member.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace GALRETRA.APPOINT.Proto {

  /// <summary>
  /// 单笔. 全底仓 散底仓
  /// </summary>
  public enum APType {
    /// <summary>
    /// Zero is the proto3 default, so an unset stock-type field decodes as UnknownAptype rather
    /// than as one of the real kinds.
    /// </summary>
    [pbr::OriginalName("UnknownAPType")] UnknownAptype = 0,
    [pbr::OriginalName("All")] All = 1,
    [pbr::OriginalName("Single")] Single = 2,
    [pbr::OriginalName("Scatter")] Scatter = 3,
  }

  public enum ExpireDayType {
    /// <summary>
    /// 未知
    /// </summary>
    [pbr::OriginalName("UnKnownExpireDayType")] UnKnownExpireDayType = 0,
    /// <summary>
    /// 当天
    /// </summary>
    [pbr::OriginalName("Today")] Today = 1,
    /// <summary>
    /// 3天内 预约日配置类型= 具体预约日天数+负数 的时候使用当天和之前部分
    /// </summary>
    [pbr::OriginalName("TodayAndBefore")] TodayAndBefore = 2,
  }

  public enum Exchange {
    [pbr::OriginalName("UnKnown")] UnKnown = 0,
    /// <summary>
    /// ToString on this enum gives the C# names Sh and Sz, not the schema names SH and SZ, so any
    /// text key built from it uses those.
    /// </summary>
    [pbr::OriginalName("SH")] Sh = 1,
    [pbr::OriginalName("SZ")] Sz = 2,
  }

  public enum OptType {
    [pbr::OriginalName("UnKnownOptType")] UnKnownOptType = 0,
    [pbr::OriginalName("Add")] Add = 1,
    [pbr::OriginalName("Update")] Update = 2,
    [pbr::OriginalName("Delete")] Delete = 3,
  }

  public enum OrderStatus {
    [pbr::OriginalName("Invalid")] Invalid = 0,
    /// <summary>
    /// 发起预点击预约触发、收到了委托请求
    /// </summary>
    [pbr::OriginalName("Init")] Init = 1,
    /// <summary>
    /// 初始化拒绝
    /// </summary>
    [pbr::OriginalName("InitReject")] InitReject = 2,
    /// <summary>
    /// 已经注入
    /// </summary>
    [pbr::OriginalName("Borrow")] Borrow = 3,
    /// <summary>
    /// 预约请求拒绝
    /// </summary>
    [pbr::OriginalName("BorrowReject")] BorrowReject = 4,
    /// <summary>
    /// 交易到账了
    /// </summary>
    [pbr::OriginalName("Transfer")] Transfer = 5,
    /// <summary>
    /// 交易到账了，拒绝处理
    /// </summary>
    [pbr::OriginalName("TransferReject")] TransferReject = 6,
  }

  public enum LoginType {
    [pbr::OriginalName("UnknownTradeType")] UnknownTradeType = 0,
    [pbr::OriginalName("Admin")] Admin = 1,
    [pbr::OriginalName("User")] User = 2,
  }

  public enum ExperiodStatus {
    [pbr::OriginalName("ExperiodInvalid")] ExperiodInvalid = 0,
    /// <summary>
    /// 发起预约(触发了合约,但未返回供应商处理状态的时候)
    /// </summary>
    [pbr::OriginalName("ExperiodInit")] ExperiodInit = 1,
    /// <summary>
    /// 预约拒绝
    /// </summary>
    [pbr::OriginalName("ExperiodInitReject")] ExperiodInitReject = 2,
    /// <summary>
    /// 预约成功
    /// </summary>
    [pbr::OriginalName("ExperiodComplete")] ExperiodComplete = 3,
  }
}
