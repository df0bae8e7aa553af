/*
 * Values A–F run 1–6, matching the nonzero numbers of protobuf ContractStatus; each Description
 * holds Chinese display text.
 */
using System.Collections.Concurrent;
using System.ComponentModel;

namespace com.dalbevan.galretra.api.Json
{
    public enum ContractStatus
    {
        [Description("开仓未归还")]
        A = 1,
        [Description("部分归还")]
        B,
        [Description("合约已过期")]
        C,
        [Description("客户自行了结")]
        D,
        [Description("手工了结")]
        E,
        [Description("未形成负债")]
        F
    }
}
