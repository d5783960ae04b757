/*
 * Frames and unframes TCP messages as two CRC-16/MODBUS bytes, low byte first, followed by the
 * UTF-8 JSON of a TcpInteractionModel.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Text;
using SyneZo.Core.Models;
using SyneZo.Remote.Models;

namespace SyneZo.Remote.Expand
{
    public static class TcpMessageExpand
    {
        /// <summary>
        /// Serializes msg with Json.NET and prepends the checksum of those bytes, so a 100-byte
        /// JSON body gives a 102-byte frame.
        /// </summary>
        public static byte[] SendRequestCreate(this TcpInteractionModel msg)
        {
            string jsonStr = JsonConvert.SerializeObject(msg);
            byte[] bytes = Encoding.UTF8.GetBytes(jsonStr);

            return CRCHelper.CalculateBytes(CRCStandard.CRC16MODBUS,bytes).Concat(bytes).ToArray();


        }

        /// <summary>
        /// Reverses SendRequestCreate: fewer than 3 bytes, a checksum mismatch or any thrown
        /// exception, including bad JSON, yields a response carrying an exception instead of a
        /// model.
        /// </summary>
        public static BaseResponse<TcpInteractionModel> ParseTcpMessage(this ReadOnlySpan<byte> data)
        {
            try
            {
                if (data.Length < 3)
                {
                    return new BaseResponse<TcpInteractionModel>(null, new Exception("数组长度异常"), "");
                }

                byte[] crcData = data.Slice(0, 2).ToArray();
                byte[] msgData = data.Slice(2).ToArray();

                if (!CRCHelper.VerifyWithBytes(CRCStandard.CRC16MODBUS, msgData, crcData))
                {
                    return new BaseResponse<TcpInteractionModel>(null, new Exception("CRC校验失败"), "");
                }

                return new BaseResponse<TcpInteractionModel>(JsonConvert.DeserializeObject<TcpInteractionModel>(Encoding.UTF8.GetString(msgData)), "");

            }catch(Exception ex)
            {
                return new BaseResponse<TcpInteractionModel>(null, ex, "") ;
            }
        } 
    }
}
