/*
 * Lists the message IDs that MessageUtil.GetMessage turns into resource keys by dropping the first
 * three characters of the name, so Msg0016 looks up MSG-0016.
 */
namespace Nouhin.Src.Common.Definitions
{
    /// <summary>
    /// メッセージID（リソースのキー「MSG-nnnn」に対応する）
    /// </summary>
    public enum MessageId
    {
        /// <summary>
        /// The numbers are not consecutive, and each name must match an existing resource key.
        /// </summary>
        Msg0001,
        Msg0003,
        Msg0004,
        Msg0005,
        Msg0006,
        Msg0012,
        Msg0014,
        Msg0015,
        Msg0016,
        Msg0017,
        Msg0018,
        Msg0019,
        Msg0020,
        Msg0021,
        Msg0022,
        Msg0023,
        Msg0044,
        Msg0045,
        Msg0046,
        Msg0047,
        Msg0048,
        Msg0049,
        Msg0051,
        Msg0052,
        Msg0053,
        Msg0054,
        Msg0055,
        Msg0056,
        Msg0057,
        Msg0058,
        Msg0059,
        Msg0060,
        Msg0061,
        Msg0062
    }
}
