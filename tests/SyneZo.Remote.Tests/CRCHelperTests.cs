/*
 * Checks CRCHelper against known check values for each supported standard, the byte order of its
 * output, and how it treats bad expected bytes and undefined standards.
 */
using System;
using System.Text;
using Xunit;

namespace SyneZo.Remote.Tests
{
    public class CRCHelperTests
    {
        /// <summary>
        /// These are the ASCII digits 1 to 9, the usual input for published CRC check values.
        /// </summary>
        private static readonly byte[] Check = Encoding.ASCII.GetBytes("123456789");

        [Theory]
        [InlineData(CRCStandard.CRC8, 0xF4UL)]
        [InlineData(CRCStandard.CRC8ITU, 0xA1UL)]
        [InlineData(CRCStandard.CRC16IBM, 0xBB3DUL)]
        [InlineData(CRCStandard.CRC16CCITT, 0x29B1UL)]
        [InlineData(CRCStandard.CRC16XMODEN, 0x31C3UL)]
        [InlineData(CRCStandard.CRC16MODBUS, 0x4B37UL)]
        [InlineData(CRCStandard.CRC32, 0xCBF43926UL)]
        [InlineData(CRCStandard.CRC64ECMA, 0x995DC9BBDF1939FAUL)]
        public void Calculate_GivesCatalogueCheckValue(CRCStandard standard, ulong expected)
        {
            Assert.Equal(expected, CRCHelper.Calculate(standard, Check));
        }

        [Fact]
        public void CalculateBytes_IsLowByteFirst()
        {
            // CRC16MODBUS of the check input is 0x4B37, and it is returned low byte first as 0x37,
            // 0x4B.
            Assert.Equal(new byte[] { 0x37, 0x4B }, CRCHelper.CalculateBytes(CRCStandard.CRC16MODBUS, Check));
        }

        [Fact]
        public void VerifyWithBytes_FalseOnLengthMismatch_ThrowsOnNullOrEmpty()
        {
            // A three-byte expected value against a two-byte CRC returns false rather than
            // throwing, while null or empty expected bytes throw ArgumentException.
            Assert.False(CRCHelper.VerifyWithBytes(CRCStandard.CRC16MODBUS, Check, new byte[] { 0x37, 0x4B, 0x00 }));
            Assert.Throws<ArgumentException>(() => CRCHelper.VerifyWithBytes(CRCStandard.CRC16MODBUS, Check, null));
            Assert.Throws<ArgumentException>(() => CRCHelper.VerifyWithBytes(CRCStandard.CRC16MODBUS, Check, new byte[0]));
        }

        [Fact]
        public void Calculate_ThrowsOnUndefinedStandard()
        {
            // Casting 99 to the enum gives an undefined standard, which must throw.
            Assert.Throws<ArgumentException>(() => CRCHelper.Calculate((CRCStandard)99, Check));
        }
    }
}
