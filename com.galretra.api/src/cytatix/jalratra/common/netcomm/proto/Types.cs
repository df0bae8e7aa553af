#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>Holder for reflection information generated from types.proto</summary>
  public static class TypesReflection {
    #region Descriptor
    /// <summary>File descriptor for types.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property triggers the static constructor on first use, so the value returned
      // is already built. If building failed, the access throws TypeInitializationException
      // instead of returning null, and every later access on the type fails the same way.
      get { return descriptor; }
    }
    /// <summary>
    /// Only the static constructor writes this field, and only Descriptor reads it. Because it is
    /// assigned once during type initialization and never replaced, every caller shares the same
    /// FileDescriptor instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs at most once per application domain, ahead of the first access to Descriptor. The CLR
    /// guards type initialization, so concurrent first reads don't build two descriptors or see a
    /// half-set field. The two steps must stay in this order, because the bytes have to exist
    /// before FromGeneratedCode can parse them.
    /// </summary>
    static TypesReflection() {
      // The pieces are concatenated before decoding, so a piece boundary may fall anywhere inside
      // a base64 group; only the joined string has to be valid base64. If it isn't,
      // FromBase64String throws FormatException and the whole type initialization fails. Editing
      // any piece changes the serialized descriptor. After such an edit, the descriptor must still
      // parse and must still define its enums in the same order as the type array passed below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cgt0eXBlcy5wcm90bxIOdHJ4LmltcGwucHJvdG8qMQoIQ3VycmVuY3kSEwoP",
            "VW5rbm93bkN1cnJlbmN5EAASBwoDQ05ZEAESBwoDSEtEEAIqjQEKCFVzZXJU",
            "eXBlEhMKD1Vua25vd25Vc2VyVHlwZRAAEgwKCFN5c0FkbWluEAESCQoFQWRt",
            "aW4QAhIJCgVUcmFkZRADEhYKEkluc3RydWN0aW9uTWFuYWdlchAEEhkKFUlu",
            "c3RydWN0aW9uRGlzcGF0Y2hlchAFEhUKEUluc3RydWN0aW9uVHJhZGVyEAYq",
            "IgoLUGF5bG9hZFR5cGUSCQoFUFJPVE8QABIICgRKU09OEAEqTQoRU3RyYXRl",
            "Z3lPcmRlclR5cGUSFwoTVW5rbm93blN0cmF0ZWd5VHlwZRAAEh8KG0hpZGRl",
            "bk9yZGVyQmVmb3JlTWFya2V0T3BlbhABKvsBCg1FeERlc3RpbmF0aW9uEhcK",
            "E1Vua25vd25fRGVzdGluYXRpb24QABIICgRTSF9BEAESCAoEU0hfQhACEgkK",
            "BVNIX0hLEAMSCAoEU1pfQRAEEggKBFNaX0IQBRIJCgVTWl9ISxAGEgkKBUNG",
            "RkVYEAcSDQoJU0hfT1BUSU9OEAgSDQoJU1pfT1BUSU9OEAkSBgoCSEsQChIJ",
            "CgVIS19TSBALEgkKBUhLX1NaEAwSCAoEU0hGRRANEggKBENaQ0UQDhIHCgNE",
            "Q0UQDxIHCgNJTkUQEBIICgROUV9BEBESCAoETlFfQhASEggKBEJKX0EQExII",
            "CgRCSl9CEBQqewoTU2VjdXJpdHlSZXBheVN0YXR1cxIYChRVTktOT1dOX1JF",
            "UEFZX1NUQVRVUxAAEhUKEVJFUEFZX1BFTkRJTkdfTkVXEAESDQoJUkVQQVlf",
            "TkVXEAISEAoMUkVQQVlfRklMTEVEEAMSEgoOUkVQQVlfUkVKRUNURUQQBCp5",
            "Cg5BcHByb3ZhbFN0YXR1cxIbChdVTktOT1dOX0FQUFJPVkFMX1NUQVRVUxAA",
            "EhQKEFBFTkRJTkdfQVBQUk9WQUwQARIMCghBUFBST1ZFRBACEg8KC1VOQVBQ",
            "Uk9WQUVEEAMSFQoRQVBQUk9WQUxfQ0FOQ0VMRUQQBCqYAQoJT3JkU3RhdHVz",
            "EhIKDlVOS05PV05fU1RBVFVTEAASBwoDTkVXEAESFAoQUEFSVElBTExZX0ZJ",
            "TExFRBACEgoKBkZJTExFRBADEgwKCENBTkNFTEVEEAQSEgoOUEVORElOR19D",
            "QU5DRUwQBRIMCghSRUpFQ1RFRBAGEg8KC1BFTkRJTkdfTkVXEAcSCwoHRVhQ",
            "SVJFRBAIKnoKCEV4ZWNUeXBlEhQKEEV4ZWNUeXBlX1VOS05PV04QABIUChBF",
            "eGVjVHlwZV9SVU5OSU5HEAESFgoSRXhlY1R5cGVfU1VTUEVOREVEEAISFAoQ",
            "RXhlY1R5cGVfU1RPUFBFRBADEhQKEEV4ZWNUeXBlX1JFU1VNRUQQBCraAQoH",
            "T3JkVHlwZRITCg9Vbmtub3duX09yZFR5cGUQABIJCgVMSU1JVBABEhUKEUhL",
            "X0VOSEFOQ0VEX0xJTUlUEAISEgoOQkVTVF9PUl9DQU5DRUwQAxISCg5CRVNU",
            "NV9PUl9MSU1JVBAEEhMKD0JFU1Q1X09SX0NBTkNFTBAFEg0KCU5FQVJfQkVT",
            "VBAGEgwKCEZBUl9CRVNUEAcSFgoSTElNSVRfRklMTF9PUl9LSUxMEAgSEAoM",
            "RklMTF9PUl9LSUxMEAkSFAoQSEtfQVVDVElPTl9MSU1JVBAKKlgKDFNlY3Vy",
            "aXR5VHlwZRIQCgxDT01NT05fU1RPQ0sQABIKCgZGVVRVUkUQARIKCgZPUFRJ",
            "T04QAhIUChBDT05WRVJUSUJMRV9CT05EEAMSCAoEUkVQTxAEKo8CCgRTaWRl",
            "EhAKDFVOS05PV05fU0lERRAAEgcKA0JVWRABEggKBFNFTEwQAhINCglNYXJn",
            "aW5CdXkQAxINCglTaG9ydFNlbGwQBBIMCghCdXlSZXBheRAFEg0KCVNlbGxS",
            "ZXBheRAGEg0KCUNhc2hSZXBheRAHEg4KClN0b2NrUmVwYXkQCBIVChFDb2xs",
            "YXRlcmFsVHJhbnNJbhAJEhYKEkNvbGxhdGVyYWxUcmFuc091dBAKEgwKCENy",
            "ZWF0aW9uEAsSDgoKUmVkZW1wdGlvbhAMEgkKBVNwbGl0EA0SCQoFTWVyZ2UQ",
            "DhIMCghFeGVyY2lzZRAPEhcKE0NvbWJpbmF0aW9uRXhlcmNpc2UQECqXAQoO",
            "QmxvY2tUcmFkZVR5cGUSGQoVVW5rbm93bkJsb2NrVHJhZGVUeXBlEAASEAoM",
            "SW50ZW50T3JkZXJzEAESEQoNUHJpY2luZ09yZGVycxACEhMKD0V4ZWN1dGlv",
            "bk9yZGVycxADEhYKEk90aGVyVHlwZXNPZk9yZGVycxAEEhgKFEJsb2NrT3Jk",
            "ZXJzQWZ0ZXJIb3VyEAUqbQoST3B0aW9uUG9zaXRpb25UeXBlEh0KGVVua25v",
            "d25PcHRpb25Qb3NpdGlvblR5cGUQABIQCgxMb25nUG9zaXRpb24QARIRCg1T",
            "aG9ydFBvc2l0aW9uEAISEwoPQ292ZXJlZFBvc2l0aW9uEAMqkgEKHE9wdGlv",
            "blVuZGVybHlpbmdTZWN1cml0eVR5cGUSJwojVW5rbm93bk9wdGlvblVuZGVy",
            "bHlpbmdTZWN1cml0eVR5cGUQABIRCg1VbmRlcmx5aW5nRVRGEAESIAocVW5k",
            "ZXJseWluZ0NvbW1vblN0b2NrQVNoYXJlcxACEhQKEFVuZGVybHlpbmdGdXR1",
            "cmUQAyo/CgpPcHRpb25UeXBlEhUKEVVua25vd25PcHRpb25UeXBlEAASDAoI",
            "RXVyb3BlYW4QARIMCghBbWVyaWNhbhACKjQKCUNhbGxPclB1dBIUChBVbmtu",
            "b3duQ2FsbE9yUHV0EAASCAoEQ0FMTBABEgcKA1BVVBACKs8BChJPcHRpb25T",
            "dHJhdGVneVR5cGUSHQoZVW5rbm93bk9wdGlvblN0cmF0ZWd5VHlwZRAAEhIK",
            "DkJ1bGxDYWxsU3ByZWFkEAESEQoNQmVhclB1dFNwcmVhZBACEhEKDUJ1bGxQ",
            "dXRTcHJlYWQQAxISCg5CZWFyQ2FsbFNwcmVhZBAEEhAKDFNlbGxTdHJhZGRs",
            "ZRAFEhAKDFNlbGxTdHJhbmdsZRAGEhMKD05vcm1hbFRvQ292ZXJlZBAHEhMK",
            "D0NvdmVyZWRUb05vcm1hbBAIKoABChZPcHRpb25Mb2FuQ29udHJhY3RUeXBl",
            "EiEKHVVua25vd25PcHRpb25Mb2FuQ29udHJhY3RUeXBlEAASDwoLQWR2YW5j",
            "ZUZ1bmQQARIQCgxBZHZhbmNlU3RvY2sQAhISCg5UdXJuVG9EaXNwb3NhbBAD",
            "EgwKCFRvUGF5b2ZmEAQqagoUT3B0aW9uQ29udHJhY3RTdGF0dXMSHwobVW5r",
            "bm93bk9wdGlvbkNvbnRyYWN0U3RhdHVzEAASDgoKTm9uZVJldHVybhABEhEK",
            "DVBhcnRpYWxSZXR1cm4QAhIOCgpGdWxsUmV0dXJuEAMqVAoVT3B0aW9uRXhl",
            "cmNpc2VHYXBUeXBlEiAKHFVua25vd25PcHRpb25FeGVyY2lzZUdhcFR5cGUQ",
            "ABILCgdDYXNoR2FwEAESDAoIU3RvY2tHYXAQAipNCglJUE9TdGF0dXMSFAoQ",
            "VW5rbm93bklQT1N0YXR1cxAAEg0KCUNhc2hTaG9ydBABEgoKBkNhc2hPSxAC",
            "Eg8KC1VucHJvY2Vzc2VkEAMqTAoPSVBPUmVwb3J0U3RhdHVzEhoKFlVua25v",
            "d25JUE9SZXBvcnRTdGF0dXMQABIMCghSZXBvcnRlZBABEg8KC05vdFJlcG9y",
            "dGVkEAIqaQoSU3RvY2tMaXF1aWRpdHlUeXBlEh0KGVVua25vd25TdG9ja0xp",
            "cXVpZGl0eVR5cGUQABIcChhMaXF1aWRpdHlSZXN0cmljdGVkU3RvY2sQARIW",
            "ChJOb25SZXN0cmljdGVkU3RvY2sQAirwAwoXRXh0cmFUcmFkaW5nUmVxdWVz",
            "dFR5cGUSHQoZVW5rbm93blRyYWRpbmdSZXF1ZXN0VHlwZRAAEigKJFNUQVJN",
            "YXJrZXRBZnRlckhvdXJGaXhlZFByaWNlVHJhZGluZxABEg4KCkJsb2NrVHJh",
            "ZGUQAhIHCgNJUE8QAxILCgdDb252ZXJ0EAQSCwoHUHV0QmFjaxAFEhAKDE9u",
            "bGluZVZvdGluZxAGEgkKBUxPRkNSEAcSEQoNRVRGSFNNYXJrZXRDUhAIEhYK",
            "EkVURkhTQ3Jvc3NCb3JkZXJDUhAJEg0KCUVURkdvbGRDUhAKEg0KCUVURkJv",
            "bmRDUhALEg4KCkVURk1vbmV5Q1IQDBIYChRFVEZDb21tb2RpdHlGdXR1cmVD",
            "UhANEhgKFEVURk1hcmtldEFmdGVySG91ckNSEA4SDQoJU0hNb25leUNSEA8S",
            "DAoIU0hGdW5kQ1IQEBITCg9BZGRpdGlvbmFsSXNzdWUQERISCg5SaWdodHNP",
            "ZmZlcmluZxASEh0KGU9ubGluZUNhcGl0YWxTdWJzY3JpcHRpb24QExIeChpP",
            "ZmZsaW5lQ2FwaXRhbFN1YnNjcmlwdGlvbhAUEhwKGE9mZmxpbmVTdG9ja1N1",
            "YnNjcmlwdGlvbhAVEgwKCElQT1F1b3RlEBcqXQoJT3BlbkNsb3NlEhUKEVVO",
            "S05PV05fT1BFTkNMT1NFEAASCAoET1BFThABEgkKBUNMT1NFEAISDwoLQ0xP",
            "U0VfVE9EQVkQAxITCg9DTE9TRV9ZRVNURVJEQVkQBCpeCglIZWRnZUZsYWcS",
            "FQoRVW5rbm93bl9IZWRnZUZsYWcQABIPCgtTcGVjdWxhdGlvbhABEg0KCUFy",
            "Yml0cmFnZRACEgkKBUhlZGdlEAMSDwoLTWFya2V0TWFrZXIQBCpHCgtRdWVy",
            "eVN0YXR1cxIXChNVbmtub3duX1F1ZXJ5U3RhdHVzEAASDwoLUXVlcnlOb3Jt",
            "YWwQARIOCgpRdWVyeUVycm9yEAIqRgoOSGtPcmRlckxvdFR5cGUSGgoWVW5r",
            "bm93bl9Ia09yZGVyTG90VHlwZRAAEgwKCEJvYXJkTG90EAESCgoGT2RkTG90",
            "EAIqXQoSQ3JlZGl0UG9zaXRpb25UeXBlEh4KGlVua25vd25fQ3JlZGl0UG9z",
            "aXRpb25UeXBlEAASEgoOTm9ybWFsUG9zaXRpb24QARITCg9TcGVjaWFsUG9z",
            "aXRpb24QAipXChBBY2NvdW50Q29ublN0YXRlEhQKEFVua25vd25Db25uU3Rh",
            "dGUQABIUChBBY2NvdW50Q29ubmVjdGVkEAESFwoTQWNjb3VudERpc2Nvbm5l",
            "Y3RlZBACKmgKDEFjY291bnRTdGF0ZRIXChNVbmtub3duQWNjb3VudFN0YXRl",
            "EAASEQoNQWNjb3VudE5vcm1hbBABEhIKDkFjY291bnRGcm9uemVuEAISGAoU",
            "QWNjb3VudFVuSW5pdGlhbGl6ZWQQAyqLAQoLQWNjb3VudFR5cGUSFgoSVW5r",
            "bm93bkFjY291bnRUeXBlEAASEAoMU3RvY2tBY2NvdW50EAESEQoNRnV0dXJl",
            "QWNjb3VudBACEhEKDU9wdGlvbkFjY291bnQQAxIRCg1NYXJnaW5BY2NvdW50",
            "EAQSGQoVRnV0dXJlQW5kU3RvY2tBY2NvdW50EAUqYgoPT3JkZXJBY3Rpb25U",
            "eXBlEhUKEVVua25vd25BY3Rpb25UeXBlEAASEQoNQ0FOQ0VMX0FDVElPThAB",
            "EhIKDlNVU1BFTkRfQUNUSU9OEAISEQoNUkVTVU1FX0FDVElPThADKlEKDlNl",
            "Y3VyaXR5U3RhdHVzEhkKFVVua25vd25TZWN1cml0eVN0YXR1cxAAEgoKBk5v",
            "cm1hbBABEgsKB1N1c3BlbmQQAhILCgdEaXNjYXJkEAMqZAoVQWNjb3VudENv",
            "bm5BY3Rpb25UeXBlEhwKGFVua25vd25BY2NvdW50Q29ubkFjdGlvbhAAEgkK",
            "BVN0YXJ0EAESCAoEU3RvcBACEgoKBkZyb3plbhADEgwKCFVuZnJvemVuEAQq",
            "jQEKDkNvbnRyYWN0U3RhdHVzEhkKFVVua25vd25Db250cmFjdFN0YXR1cxAA",
            "EgsKB05vUmVwYXkQARISCg5QYXJ0aWFsbHlSZXBheRACEgsKB0V4cGlyZWQQ",
            "AxIPCgtDbGllbnRSZXBheRAEEg8KC01hbnVhbFJlcGF5EAUSEAoMTm90TGlh",
            "YmlsaXR5EAYqogMKE0ludGVybmFsUHJvY2Vzc1R5cGUSFgoSVW5rbm93blBy",
            "b2Nlc3NUeXBlEAASDwoLVHJhZGVGcm9udHMQARINCglGaXhGcm9udHMQAhIP",
            "CgtRdWVyeUZyb250cxADEg4KClJpc2tBZG1pbnMQBBINCglTeXNBZG1pbnMQ",
            "BRIOCgpEYXRhQWRtaW5zEAYSDwoLQWxnb1JvdXRlcnMQBxIRCg1Db25uZWN0",
            "aXZpdHlzEAgSDQoJRGF0YVN5bmNzEAkSDAoIQXJjaGl2ZXMQChIMCghCYXNl",
            "U3luYxALEhMKD0NvbW1vbkRhdGFBZG1pbhAMEhQKEENvbW1vblF1ZXJ5RnJv",
            "bnQQDRIRCg1NYXJrZXRTZXJ2aWNlEA4SDgoKQ2FsU2VydmljZRAPEhEKDVBv",
            "c2l0aW9uQWRtaW4QEBISCg5TdHJhdGVneVJvdXRlchAREhEKDVN0cmF0ZWd5",
            "VHJhZGUQEhINCglNc2dDZW50ZXIQExIPCgtQYWlyVHJhZGluZxAUEgsKB1Qw",
            "VHJhZGUQFRIPCgtUcmFkZVNlcnZlchAWKv0BChJNb25pdG9yTWVzc2FnZVR5",
            "cGUSHQoZVW5rbm93bk1vbml0b3JNZXNzYWdlVHlwZRAAEhIKDlByb2Nlc3NN",
            "c2dUeXBlEAESHQoZSW50cmFTeXN0ZW1Db25uU3RhdHVzVHlwZRACEhYKElVz",
            "ZXJDb25uU3RhdHVzVHlwZRADEhQKEEFsZXJ0TWVzc2FnZVR5cGUQBBIXChNG",
            "SVhDb25uU3RhdGVNc2dUeXBlEAUSGQoVQ2xpZW50TG9naW5TdGF0dXNUeXBl",
            "EAYSGwoXQWNjb3VudENvbm5TdGF0ZU1zZ1R5cGUQBxIWChJSaXNrV2Fybmlu",
            "Z01zZ1R5cGUQCCpuChRJbnN0cnVjdGlvblByaWNlVHlwZRIfChtVbmtub3du",
            "SW5zdHJ1Y3Rpb25QcmljZVR5cGUQABIZChVJbnN0cnVjdGlvbkxpbWl0UHJp",
            "Y2UQARIaChZJbnN0cnVjdGlvbk1hcmtldFByaWNlEAIqXgoSSW5zdHJ1Y3Rp",
            "b25RdHlUeXBlEh0KGVVua25vd25JbnN0cnVjdGlvblF0eVR5cGUQABISCg5J",
            "bnN0cnVjdGlvblF0eRABEhUKEUluc3RydWN0aW9uQW1vdW50EAIq2gEKEUlu",
            "c3RydWN0aW9uU3RhdHVzEhwKGFVua25vd25JbnN0cnVjdGlvblN0YXR1cxAA",
            "EhcKE0luc3RydWN0aW9uQ3JlYXRpb24QARIXChNJbnN0cnVjdGlvbkRpc3Bh",
            "dGNoEAISFAoQSW5zdHJ1Y3Rpb25UcmFkZRADEhcKE0luc3RydWN0aW9uQ2Fu",
            "Y2VsZWQQBBIXChNJbnN0cnVjdGlvblJlamVjdGVkEAUSFgoSSW5zdHJ1Y3Rp",
            "b25TdG9wcGVkEAYSFQoRSW5zdHJ1Y3Rpb25GaWxsZWQQByqzAQoVSW5zdHJ1",
            "Y3Rpb25BY3Rpb25UeXBlEiAKHFVua25vd25JbnN0cnVjdGlvbkFjdGlvblR5",
            "cGUQABIdChlJbnN0cnVjdGlvbl9DYW5jZWxfQWN0aW9uEAESHwobSW5zdHJ1",
            "Y3Rpb25fRGlzcGF0Y2hfQWN0aW9uEAISGwoXSW5zdHJ1Y3Rpb25fU3RvcF9B",
            "Y3Rpb24QAxIbChdJbnN0cnVjdGlvbl9GaWxsX0FjdGlvbhAEKl4KE0luc3Ry",
            "dWN0aW9RdWVyeVR5cGUSHgoaVW5rbm93bkluc3RydWN0aW9RdWVyeVR5cGUQ",
            "ABIVChFJbnN0cnVjdGlvbl9RdWVyeRABEhAKDEJhc2tldF9RdWVyeRACKrAB",
            "ChFTdG9ja1Bvc2l0aW9uVHlwZRIcChhVbmtub3duU3RvY2tQb3NpdGlvblR5",
            "cGUQABIbChdDb21tb25TdG9ja1Bvc2l0aW9uVHlwZRABEhQKEEZ1bmRQb3Np",
            "dGlvblR5cGUQAhIeChpSaWdodHNPZmZlcmluZ1Bvc2l0aW9uVHlwZRADEhQK",
            "EFJlcG9Qb3NpdGlvblR5cGUQBBIUChBCb25kUG9zaXRpb25UeXBlEAUq2wEK",
            "CUlzc3VlVHlwZRIUChBVbmtub3duSXNzdWVUeXBlEAASFAoQSW5pdGlhbElz",
            "c3VlVHlwZRABEhcKE0FkZGl0aW9uYWxJc3N1ZVR5cGUQAhIdChlDb252ZXJ0",
            "aWJsZUJvbmRzSXNzdWVUeXBlEAMSHQoZQm9va2J1aWxkaW5nSXNzdWVUeXBl",
            "Qm9vaxAEEiEKHUJvb2tidWlsZGluZ0lzc3VlVHlwZVB1cmNoYXNlEAUSEgoO",
            "Rml4ZWRJc3N1ZVR5cGUQBhIUChBCaWRkaW5nSXNzdWVUeXBlEAcqTAoNT3Bl",
            "cmF0aW9uUm9sZRIYChRVbmtub3duT3BlcmF0aW9uUm9sZRAAEg8KC1Jpc2tE",
            "cmFmdGVyEAESEAoMUmlza0FwcHJvdmVyEAIqMgoKRnVuZFN0YXR1cxILCgdV",
            "bmtub3duEAASCQoFQWxsb3cQARIMCghOb3RBbGxvdxACKlkKC05xU3RvY2tU",
            "eXBlEhYKElVua25vd25OcVN0b2NrVHlwZRAAEg0KCUJKTnFTdG9jaxABEhMK",
            "D0lubm92YXRpdmVMYXllchACEg4KCkJhc2ljTGF5ZXIQAyqNAQoLTnFUcmFk",
            "ZVR5cGUSFgoSVW5rbm93bk5xVHJhZGVUeXBlEAASDQoJQWdyZWVtZW50EAES",
            "EAoMTWFya2V0TWFraW5nEAISFQoRQ29udGludW91c0JpZGRpbmcQAxIPCgtD",
            "YWxsQXVjdGlvbhAEEgkKBU90aGVyEAUSEgoOSVBPTnFUcmFkZVR5cGUQBioh",
            "Cg1SZWZTb3VyY2VUeXBlEgcKA0NBQRAAEgcKA1NQQRABKskCCg5SZWZDb21w",
            "YWN0VHlwZRIZChVVbmtub3duUmVmQ29tcGFjdFR5cGUQABIRCg1EYXlSZWZD",
            "b21wYWN0EAESIAocRXF1aXR5Q29tcGVuc2F0aW9uUmVmQ29tcGFjdBACEhoK",
            "Fk1hcmdpbkJyZWFjaFJlZkNvbXBhY3QQAxIfChtBY2NvdW50QWRqdXN0bWVu",
            "dFJlZkNvbXBhY3QQBBIUChBJbnNpZGVSZWZDb21wYWN0EAUSJgoiSW5zaWRl",
            "RXF1aXR5Q29tcGVuc2F0aW9uUmVmQ29tcGFjdBAGEhcKE0V4dGVuc2lvblJl",
            "ZkNvbXBhY3QQBxIcChhDYXNoU2V0dGxlbWVudFJlZkNvbXBhY3QQCBIUChBC",
            "cmVhY2hSZWZDb21wYWN0EAkSHwobQWR2YW5jZVNldHRsZW1lbnRSZWZDb21w",
            "YWN0EAoqMQoHUmVmVHlwZRIQCgxGaW5hbmNpbmdSZWYQABIUChBBY2NvbW1v",
            "ZGF0aW9uUmVmEAEqxgEKEFJlZkNvbXBhY3RTdGF0dXMSGwoXVW5rbm93blJl",
            "ZkNvbXBhY3RTdGF0dXMQABIbChdOb1JlcGF5UmVmQ29tcGFjdFN0YXR1cxAB",
            "EiIKHlBhcnRpYWxseVJlcGF5UmVmQ29tcGFjdFN0YXR1cxACEhsKF0FkdmFu",
            "Y2VSZWZDb21wYWN0U3RhdHVzEAMSGgoWRXhwaXJlUmVmQ29tcGFjdFN0YXR1",
            "cxAEEhsKF092ZXJkdWVSZWZDb21wYWN0U3RhdHVzEAUqfQoQUHJvZHVjdENs",
            "YXNzVHlwZRIbChdVbmtub3duUHJvZHVjdENsYXNzVHlwZRAAEgsKB0Z1dHVy",
            "ZXMQARILCgdPcHRpb25zEAISDwoLQ29tYmluYXRpb24QAxIICgRTcG90EAQS",
            "BwoDRUZQEAUSDgoKU3BvdE9wdGlvbhAGQlUKKGNvbS5hbGdvdHJhZGUubGlu",
            "a3guY29tbW9uLm5ldGNvbW0ucHJvdG+qAihjb20uYWxnb3RyYWRlLmxpbmt4",
            "LmNvbW1vbi5uZXRjb21tLnByb3RvYgZwcm90bzM="));
      // The empty FileDescriptor array declares that this descriptor depends on no other
      // descriptor, so nothing else has to be loaded first. GeneratedClrTypeInfo pairs the listed
      // CLR enum types with the descriptor's enums by position: the first typeof goes with the
      // first enum defined, the second with the second, and so on to the end of the list.
      // Reordering, inserting or removing a type without the matching change to the bytes would
      // bind value names and numbers to the wrong C# enum. Passing null for the nested infos
      // registers no message types at all.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::com.cytatix.jalratra.common.netcomm.proto.Currency), typeof(global::com.cytatix.jalratra.common.netcomm.proto.UserType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.PayloadType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.StrategyOrderType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.ExDestination), typeof(global::com.cytatix.jalratra.common.netcomm.proto.SecurityRepayStatus), typeof(global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus), typeof(global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus), typeof(global::com.cytatix.jalratra.common.netcomm.proto.ExecType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.OrdType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.SecurityType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.Side), typeof(global::com.cytatix.jalratra.common.netcomm.proto.BlockTradeType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.OptionPositionType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.OptionUnderlyingSecurityType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.OptionType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.CallOrPut), typeof(global::com.cytatix.jalratra.common.netcomm.proto.OptionStrategyType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.OptionLoanContractType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.OptionContractStatus), typeof(global::com.cytatix.jalratra.common.netcomm.proto.OptionExerciseGapType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.IPOStatus), typeof(global::com.cytatix.jalratra.common.netcomm.proto.IPOReportStatus), typeof(global::com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.OpenClose), typeof(global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag), typeof(global::com.cytatix.jalratra.common.netcomm.proto.QueryStatus), typeof(global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.AccountConnState), typeof(global::com.cytatix.jalratra.common.netcomm.proto.AccountState), typeof(global::com.cytatix.jalratra.common.netcomm.proto.AccountType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.OrderActionType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.SecurityStatus), typeof(global::com.cytatix.jalratra.common.netcomm.proto.AccountConnActionType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.ContractStatus), typeof(global::com.cytatix.jalratra.common.netcomm.proto.InternalProcessType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.MonitorMessageType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.InstructionPriceType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.InstructionQtyType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.InstructionStatus), typeof(global::com.cytatix.jalratra.common.netcomm.proto.InstructionActionType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.InstructioQueryType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.StockPositionType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.IssueType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.OperationRole), typeof(global::com.cytatix.jalratra.common.netcomm.proto.FundStatus), typeof(global::com.cytatix.jalratra.common.netcomm.proto.NqStockType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.NqTradeType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.RefSourceType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.RefCompactType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.RefType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.RefCompactStatus), typeof(global::com.cytatix.jalratra.common.netcomm.proto.ProductClassType)}, null));
    }
    #endregion

  }
}

#endregion Designer generated code
