/*
 * Round-trips TcpInteractionModel through SendRequestCreate and ParseTcpMessage. Well-formed
 * frames must come back intact, and short, altered or non-JSON frames must become failed
 * responses. Two tests also check that the login and unlock payload models survive JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using SyneZo.Core.Models;
using SyneZo.Remote.Enums;
using SyneZo.Remote.Expand;
using SyneZo.Remote.Models;
using Xunit;

namespace SyneZo.Remote.Tests
{
    public class TcpMessageExpandTests
    {
        /// <summary>
        /// The array is wrapped in a span because ParseTcpMessage extends ReadOnlySpan&lt;byte&gt;.
        /// </summary>
        private static BaseResponse<TcpInteractionModel> Parse(byte[] frame) => new ReadOnlySpan<byte>(frame).ParseTcpMessage();

        [Fact]
        public void FramedMessage_ParsesBackAsSuccess()
        {
            var msg = new TcpInteractionModel { InteractionType = nameof(TcpInteractionTypes.Heartbeat), JsonData = "{\"DeviceName\":\"Debug\"}" };

            var result = Parse(msg.SendRequestCreate());

            Assert.True(result.IsSuccess);
            Assert.Equal(msg.InteractionType, result.Data.InteractionType);
            Assert.Equal(msg.JsonData, result.Data.JsonData);
        }

        [Fact]
        public void ShortCorruptOrNonJsonFrame_ComesBackAsFailureWithException()
        {
            byte[] changed = new TcpInteractionModel { InteractionType = "Heartbeat" }.SendRequestCreate();
            // Flipping the lowest bit of byte 5 changes one bit of an otherwise valid frame.
            changed[5] ^= 0x01;
            byte[] text = Encoding.UTF8.GetBytes("not json");
            // Prefixes the text with its CRC16MODBUS bytes, low byte first, so the payload is not
            // JSON.
            byte[] nonJson = CRCHelper.CalculateBytes(CRCStandard.CRC16MODBUS, text).Concat(text).ToArray();

            // The two-byte frame, the altered frame and the non-JSON frame must each give null
            // Data and a non-null Exception instead of throwing.
            foreach (var frame in new[] { new byte[] { 0x01, 0x02 }, changed, nonJson })
            {
                var result = Parse(frame);
                Assert.False(result.IsSuccess);
                Assert.Null(result.Data);
                Assert.NotNull(result.Exception);
            }
        }

        [Fact]
        public void DeviceLoginRequest_ReadsBackFromFrame()
        {
            // nameof yields the enum member names as plain strings, one of them non-ASCII, and
            // IsUnlockData must still read true after the trip.
            var request = new DeviceLoginRequest { DeviceInfo = new DeviceInfoModel(nameof(DeviceNames.EEM07_M05_CO), nameof(DeviceLocations.合肥鑫铭), true) };
            var msg = new TcpInteractionModel { InteractionType = nameof(TcpInteractionTypes.DeviceLogin), JsonData = JsonConvert.SerializeObject(request) };

            // The payload is nested twice, as JSON in JsonData and then inside the frame, and is
            // unwrapped in reverse order.
            var info = JsonConvert.DeserializeObject<DeviceLoginRequest>(Parse(msg.SendRequestCreate()).Data.JsonData).DeviceInfo;

            Assert.Equal("EEM07_M05_CO", info.DeviceName);
            Assert.Equal("合肥鑫铭", info.DeviceLocation);
            Assert.True(info.IsUnlockData);
        }

        [Fact]
        public void UnlockTestDataResponse_KeepsEachOutcomeThroughJson()
        {
            var response = new UnlockTestDataResponse
            {
                UnlockResultList = new List<UnlockTestDataResult>
                {
                    new UnlockTestDataResult { SerialNumber = "SN1", UnlockResult = new BaseResponse { IsSuccess = true, Message = "ok" } },
                    new UnlockTestDataResult { SerialNumber = "SN2", UnlockResult = new BaseResponse { IsSuccess = false, Message = "未找到" } }
                }
            };

            // The non-generic BaseResponse has settable properties and a default constructor, so
            // Json.NET can rebuild each entry. The assertions check list order and the failed
            // entry's non-ASCII message.
            var back = JsonConvert.DeserializeObject<UnlockTestDataResponse>(JsonConvert.SerializeObject(response)).UnlockResultList;

            Assert.Equal(new[] { "SN1", "SN2" }, back.Select(r => r.SerialNumber));
            Assert.Equal(new[] { true, false }, back.Select(r => r.UnlockResult.IsSuccess));
            Assert.Equal(new[] { "ok", "未找到" }, back.Select(r => r.UnlockResult.Message));
        }
    }
}
