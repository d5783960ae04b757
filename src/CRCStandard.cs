namespace SyneZo.Remote
{
    /// <summary>
    /// CRC 校验标准枚举
    /// </summary>
    public enum CRCStandard
    {
        /// <summary>
        /// CRC-8标准(多项式: 0x07, 初始值: 0x00)
        /// </summary>
        CRC8,

        /// <summary>
        /// CRC-8-ITU标准(多项式: 0x07, 初始值: 0x00, 结果异或值: 0x55)
        /// </summary>
        CRC8ITU,

        /// <summary>
        /// CRC-16标准(多项式: 0x8005, 初始值: 0x0000)
        /// </summary>
        CRC16IBM,

        /// <summary>
        /// CRC-16-CCITT标准(多项式: 0x1021, 初始值: 0xFFFF)
        /// </summary>
        CRC16CCITT,

        /// <summary>
        /// CRC-16-XMODEN标准(多项式: 0x1021, 初始值: 0x0000)
        /// </summary>
        CRC16XMODEN,

        /// <summary>
        /// CRC-16-MODBUS标准(多项式: 0x8005, 初始值: 0xFFFF)
        /// </summary>
        CRC16MODBUS,

        /// <summary>
        /// CRC-32标准(多项式: 0x04C11DB7, 初始值: 0xFFFFFFFF)
        /// </summary>
        CRC32,

        /// <summary>
        /// CRC-64-ECMA标准(多项式: 0x42F0E1EBA9EA3693, 初始值: 0xFFFFFFFFFFFFFFFF)
        /// </summary>
        CRC64ECMA
    }
}
