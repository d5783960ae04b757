/*
 * Defines the data exchanged between devices, users and the server: login state records for users
 * and devices, request and response types built on the core BaseRequest and BaseResponse, and
 * TcpInteractionModel, whose JSON TcpMessageExpand frames. Several members hold JSON text as
 * strings, embedding it inside the outer serialized object.
 */
using System;
using System.Collections.Generic;
using SyneZo.Core.Models;

namespace SyneZo.Remote.Models
{
    public class DeviceInfoModel
    {
        /// <summary>
        /// When only a name is given, the location takes a fixed default text and IsUnlockData
        /// defaults to false.
        /// </summary>
        public DeviceInfoModel(string deviceName, string deviceLocation = "示例厂内",bool isUnlockData=false)
        {
            DeviceName = deviceName;
            DeviceLocation = deviceLocation;
            IsUnlockData = isUnlockData;

        }

        public string DeviceName { get; set; }
        public string DeviceLocation { get; set; }

        public bool IsUnlockData { get; set; }

    }

    /// <summary>
    /// Shared login record, with T as the identity type (UserInfoModel or DeviceInfoModel below);
    /// only LoginInfo is set by the constructor, and ClientId, IsConnected and both times keep
    /// defaults such as DateTime.MinValue until assigned.
    /// </summary>
    public class LoginStatusModel<T>
    {
        public LoginStatusModel(T loginInfo)
        {
            LoginInfo = loginInfo;
        }

        public T LoginInfo { get; set; }

        public string ClientId { get; set; }

        public bool IsConnected { get; set; }

        public DateTime LoginTime { get; set; }

        public DateTime OfflineTime { get; set; }


    }


    public class UserStatusModel: LoginStatusModel<UserInfoModel>
    {
        public UserStatusModel(UserInfoModel loginModel) : base(loginModel)
        {
        }
    }

    public class DeviceStatusModel: LoginStatusModel<DeviceInfoModel>
    {
        public DeviceStatusModel(DeviceInfoModel loginModel) : base(loginModel)
        {
        }

        /// <summary>
        /// 最后一次的心跳时间
        /// </summary>
        public DateTime LastHeartbeatTime { get; set; }
    }




    /// <summary>
    /// Base for requests naming both a user account and a device.
    /// </summary>
    public class RemoteBaseRequest : BaseRequest
    {
        public string UserAccount { get; set; }
        public string DeviceName { get; set; }
    }


    public class DeviceHeartBeat : BaseRequest
    {
        public string DeviceName { get; set; }
    }

    public class UnlockTestDataRequest : RemoteBaseRequest
    {
        public List<string> SerialNumberList { get; set; }
    }

    public class QueryTestDataRequest : RemoteBaseRequest
    {
        public string SerialNumber { get; set; }
    }

    /// <summary>
    /// Carries the query itself as a JSON string.
    /// </summary>
    public class QueryTestDataListRequest : RemoteBaseRequest
    {
        public string QueryInfoJson { get; set; }
    }

    public class DeviceLoginRequest : BaseRequest
    {
        public DeviceInfoModel DeviceInfo { get; set; }
    }



    public class RemoteBaseResponse : BaseResponse
    {
        public string DeviceName { get; set; }
        public string UserAccount { get; set; }
        
    }

    public class ErrResponse : RemoteBaseResponse
    {
        public string ErrInfo { get; set; }
        public string ErrType { get; set; }
    }



    /// <summary>
    /// Pairs one serial number with its own unlock response inside UnlockTestDataResponse.
    /// </summary>
    public class UnlockTestDataResult
    {
        public string SerialNumber { get; set; }
        public BaseResponse UnlockResult { get; set; }
    }


    public class UnlockTestDataResponse: RemoteBaseResponse
    {
        public List<UnlockTestDataResult> UnlockResultList { get; set; }
    }


    public class QueryTestDataResponse : RemoteBaseResponse
    {
        public string TestDataJson { get; set; }
    }

    public class QueryTestDataListResponse:RemoteBaseResponse
    {
        public string TestDataListJson { get; set; }
    }




    /// <summary>
    /// InteractionType tags the message and JsonData holds its body as JSON text, so after
    /// SendRequestCreate serializes this object the body is JSON nested as a string.
    /// </summary>
    public class TcpInteractionModel
    {
        public string InteractionType { get; set; }
        public string JsonData { get; set; }
    }

}
