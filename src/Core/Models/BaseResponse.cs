/*
 * Carries an operation's outcome. In the generic form the chosen constructor sets IsSuccess: a
 * success carries data and a message, and a failure also keeps the exception.
 */
using System;

namespace SyneZo.Core.Models
{
    /// <summary>
    /// 响应基类：操作是否成功及其信息
    /// </summary>
    public class BaseResponse
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// 带数据的响应；失败时保留异常，说明失败原因
    /// </summary>
    public class BaseResponse<T> : BaseResponse
    {
        public BaseResponse(T data, string message)
        {
            IsSuccess = true;
            Data = data;
            Message = message;
        }

        /// <summary>
        /// This is the failure path: IsSuccess is false and Exception is kept so callers can report
        /// why.
        /// </summary>
        public BaseResponse(T data, Exception exception, string message)
        {
            IsSuccess = false;
            Data = data;
            Exception = exception;
            Message = message;
        }

        public T Data { get; set; }
        public Exception Exception { get; set; }
    }
}
