/*
 * Computes table-driven CRC checksums for a fixed set of standards, each described by width,
 * polynomial, initial value, final XOR and a reflection flag. Calculate looks up a standard's
 * parameters, builds its 256-entry lookup table on first use and caches it in a shared concurrent
 * dictionary, then folds the data in one byte at a time. CalculateBytes turns that value into
 * least-significant-first bytes. The two Verify methods compare a fresh checksum with an expected
 * number or byte array.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace SyneZo.Remote
{
    public static class CRCHelper
    {
        /// <summary>
        /// Immutable parameter set for one standard; its values come only from the CrcStandards
        /// entries and do not change after construction.
        /// </summary>
        private class CrcParameters
        {
            /// <summary>
            /// Number of CRC bits, 8 to 64 in the table below; the byte-wise code needs at least 8
            /// because it shifts by Width - 8.
            /// </summary>
            public readonly int Width;
            public readonly ulong Polynomial;
            public readonly ulong InitialValue;
            /// <summary>
            /// XORed into the register after the last byte, so CRC8ITU returns the CRC8 register
            /// value ^ 0x55.
            /// </summary>
            public readonly ulong FinalXorValue;
            /// <summary>
            /// When true, Calculate takes the right-shifting, low-byte path and GenerateLookupTable
            /// stores reflected entries.
            /// </summary>
            public readonly bool ReflectInput;
            public readonly bool ReflectOutput;

            public CrcParameters(int width, ulong polynomial, ulong initialValue,
                ulong finalXorValue, bool reflectInput, bool reflectOutput)
            {
                Width = width;
                Polynomial = polynomial;
                InitialValue = initialValue;
                FinalXorValue = finalXorValue;
                ReflectInput = reflectInput;
                ReflectOutput = reflectOutput;
            }
        }

        /// <summary>
        /// Parameter sets keyed by standard; an enum value not listed here makes Calculate throw
        /// ArgumentException.
        /// </summary>
        private static readonly Dictionary<CRCStandard, CrcParameters> CrcStandards =
        new Dictionary<CRCStandard, CrcParameters>
        {
            [CRCStandard.CRC8] = new CrcParameters(8, 0x07, 0x00, 0x0000, false, false),
            [CRCStandard.CRC8ITU] = new CrcParameters(8, 0x07, 0x00, 0x55, false, false),
            [CRCStandard.CRC16IBM] = new CrcParameters(16, 0x8005, 0x0000, 0x0000, true, true),
            [CRCStandard.CRC16CCITT] = new CrcParameters(16, 0x1021, 0xFFFF, 0x0000, false, false),
            [CRCStandard.CRC16XMODEN] = new CrcParameters(16, 0x1021, 0x0000, 0x0000, false, false),
            [CRCStandard.CRC16MODBUS] = new CrcParameters(16, 0x8005, 0xFFFF, 0x0000, true, true),
            [CRCStandard.CRC32] = new CrcParameters(32, 0x04C11DB7, 0xFFFFFFFF, 0xFFFFFFFF, true, true),
            [CRCStandard.CRC64ECMA] = new CrcParameters(64, 0x42F0E1EBA9EA3693, 0xFFFFFFFFFFFFFFFF, 0xFFFFFFFFFFFFFFFF, true, true)
        };

        // 缓存生成的查表
        private static readonly ConcurrentDictionary<CRCStandard, ulong[]> LookupTables = new ConcurrentDictionary<CRCStandard, ulong[]>();

        /// <summary>
        /// Reverses the lowest bitCount bits of value and drops any higher bits, e.g. Reflect(0x03,
        /// 8) moves bits 0 and 1 to bits 7 and 6, giving 0xC0.
        /// </summary>
        private static ulong Reflect(ulong value, int bitCount)
        {
            ulong reflected = 0;
            for (int i = 0; i < bitCount; i++)
            {
                if ((value & (1UL << i)) != 0)
                {
                    reflected |= 1UL << (bitCount - 1 - i);
                }
            }
            return reflected;
        }

        /// <summary>
        /// Runs each possible byte through eight MSB-first shift-and-XOR steps; for reflected
        /// standards the byte is reversed first and the result reversed back, so Calculate can
        /// shift right. Example CRC8, i = 1: seven shifts reach 0x80, the eighth gives 0x100 ^ 0x07
        /// = 0x107, masked to 0x07.
        /// </summary>
        private static ulong[] GenerateLookupTable(CrcParameters parameters)
        {
            ulong[] lookupTable = new ulong[256];
            ulong topBit = 1UL << (parameters.Width - 1);
            // All-ones mask of Width bits, built in two shifts because C# reduces a shift count of
            // 64 to 0, so a plain (1UL << 64) - 1 would be zero for CRC64.
            ulong mask = ((1UL << (parameters.Width - 1)) - 1) << 1 | 1;

            for (uint i = 0; i < 256; i++)
            {
                ulong crc = parameters.ReflectInput ? Reflect(i, 8) : i;
                // Moves the byte into the top eight bits of the register; for width 8 this shift
                // is zero.
                crc <<= (parameters.Width - 8);

                for (int j = 0; j < 8; j++)
                {
                    if ((crc & topBit) != 0)
                    {
                        crc = (crc << 1) ^ parameters.Polynomial;
                    }
                    else
                    {
                        crc <<= 1;
                    }
                }

                if (parameters.ReflectInput)
                {
                    crc = Reflect(crc, parameters.Width);
                }

                // Clears bits pushed above the width by the left shifts.
                lookupTable[i] = crc & mask;
            }

            return lookupTable;
        }

        /// <summary>
        /// Returns the checksum in the low Width bits of a ulong, after the final XOR.
        /// </summary>
        public static ulong Calculate(CRCStandard standard, byte[] data)
        {
            if (!CrcStandards.TryGetValue(standard, out var parameters))
            {
                throw new ArgumentException("不支持的CRC标准", nameof(standard));
            }

            // 获取或生成查表
            if (!LookupTables.TryGetValue(standard, out var lookupTable))
            {
                lookupTable = GenerateLookupTable(parameters);
                LookupTables[standard] = lookupTable;
            }

            ulong crc = parameters.InitialValue;
            ulong mask = ((1UL << (parameters.Width - 1)) - 1) << 1 | 1;

            // Empty data yields InitialValue ^ FinalXorValue, e.g. 0xFFFF for CRC16MODBUS.
            foreach (byte b in data)
            {
                if (parameters.ReflectInput)
                {
                    // Reflected standards keep the newest bits at the low end, so the low byte
                    // selects the table entry and the register shifts right.
                    byte tableIndex = (byte)((crc ^ b) & 0xFF);
                    crc = (crc >> 8) ^ (lookupTable[tableIndex]);
                }
                else
                {
                    // Non-reflected standards index with the top byte and shift left; the mask
                    // below clears bits shifted out above the width.
                    byte tableIndex = (byte)(((crc >> (parameters.Width - 8)) ^ b) & 0xFF);
                    crc = (crc << 8) ^ (lookupTable[tableIndex]);
                }
                crc &= mask;
            }

            return (crc ^ parameters.FinalXorValue) & mask;
        }

        /// <summary>
        /// Returns the checksum least-significant byte first in (Width + 7) / 8 bytes, e.g. 0x1234
        /// from a 16-bit standard becomes {0x34, 0x12}.
        /// </summary>
        public static byte[] CalculateBytes(CRCStandard standard, byte[] data)
        {
            ulong crc = Calculate(standard, data);
            // Calculate has already thrown for an unknown standard, so this lookup finds an entry.
            int byteCount = (CrcStandards[standard].Width + 7) / 8; // 计算需要多少字节
            byte[] result = new byte[byteCount];

            for (int i = 0; i < byteCount; i++)
            {
                result[i] = (byte)((crc >> (i * 8)) & 0xFF);
            }

            return result;
        }

        /// <summary>
        /// Compares numbers, so expectedCrc must be in the masked, final-XORed form Calculate
        /// returns.
        /// </summary>
        public static bool Verify(CRCStandard standard, byte[] data, ulong expectedCrc)
        {
            return Calculate(standard, data) == expectedCrc;
        }

        /// <summary>
        /// Expects bytes in CalculateBytes order; null or empty crcBytes throws, and a length
        /// mismatch, such as one byte against a 16-bit CRC, returns false.
        /// </summary>
        public static bool VerifyWithBytes(CRCStandard standard, byte[] data, byte[] crcBytes)
        {
            if (crcBytes == null || crcBytes.Length == 0)
                throw new ArgumentException("CRC校验字节不能为空", nameof(crcBytes));

            byte[] calculatedCrcBytes = CalculateBytes(standard, data);

            // 检查长度是否匹配
            if (calculatedCrcBytes.Length != crcBytes.Length)
                return false;

            // 逐字节比较
            for (int i = 0; i < calculatedCrcBytes.Length; i++)
            {
                if (calculatedCrcBytes[i] != crcBytes[i])
                    return false;
            }

            return true;
        }
    }
}
