using System;
using System.Runtime.Serialization;

namespace Gardenor.Service.Common
{
    /// <summary>
    /// Raised when calibration cannot be completed; keeps the four standard constructors so it can
    /// be thrown with or without a message or inner exception.
    /// </summary>
    public class CalibrateFailedException : Exception
    {
        //
        // 摘要:
        //     初始化 System.Exception 类的新实例。
        public CalibrateFailedException()
            : base() { }
        //
        // 摘要:
        //     使用指定错误消息初始化 System.Exception 类的新实例。
        //
        // 参数:
        //   message:
        //     描述错误的消息。
        public CalibrateFailedException(string message) : base(message) { }
        //
        // 摘要:
        //     用序列化数据初始化 System.Exception 类的新实例。
        //
        // 参数:
        //   info:
        //     System.Runtime.Serialization.SerializationInfo，它存有有关所引发异常的序列化的对象数据。
        //
        //   context:
        //     System.Runtime.Serialization.StreamingContext，它包含有关源或目标的上下文信息。
        [System.Security.SecuritySafeCritical]
        protected CalibrateFailedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        //
        // 摘要:
        //     使用指定的错误消息和对作为此异常原因的内部异常的引用来初始化 System.Exception 类的新实例。
        public CalibrateFailedException(string message, Exception innerException) : base(message, innerException) { }
    }
}
