/*
 * Builds a device-login frame from the command-line arguments, prints it as hex, then parses the
 * same bytes back and prints the decoded device. It returns 0 on success and 1 when arguments are
 * missing or the parse fails.
 */
using System;
using Newtonsoft.Json;
using SyneZo.Remote.Enums;
using SyneZo.Remote.Expand;
using SyneZo.Remote.Models;

namespace SyneZo.Remote.Example
{
    /// <summary>
    /// 设备登录示例：组帧、打印十六进制帧，再像接收端一样解析
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: example <DeviceName> [DeviceLocation]");
                return 1;
            }

            // A second argument selects the two-argument constructor, which takes the location;
            // any further arguments are ignored.
            var deviceInfo = args.Length > 1 ? new DeviceInfoModel(args[0], args[1]) : new DeviceInfoModel(args[0]);
            var msg = new TcpInteractionModel
            {
                InteractionType = TcpInteractionTypes.DeviceLogin.ToString(),
                JsonData = JsonConvert.SerializeObject(new DeviceLoginRequest { DeviceInfo = deviceInfo })
            };

            byte[] frame = msg.SendRequestCreate();
            Console.WriteLine(Convert.ToHexString(frame));

            // Parsing the bytes just produced runs the same path a receiver would use on them.
            var result = new ReadOnlySpan<byte>(frame).ParseTcpMessage();
            if (!result.IsSuccess)
            {
                Console.WriteLine(result.Exception.Message);
                return 1;
            }

            var device = JsonConvert.DeserializeObject<DeviceLoginRequest>(result.Data.JsonData).DeviceInfo;
            Console.WriteLine($"{result.Data.InteractionType}: {device.DeviceName} @ {device.DeviceLocation}");
            return 0;
        }
    }
}
