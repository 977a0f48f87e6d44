using System;

namespace Zalvalix.MelveTec.Software.DriveScan.Exceptions
{
    /// <summary>
    /// 自定义异常处理类
    /// </summary>
    class HIException : Exception
    {
        /// <summary>
        /// 自定义异常信息ID
        /// </summary>
        private string msgId;
        /// <summary>
        /// 自定义异常信息ID
        /// </summary>
        public string MsgId
        {
            get { return msgId; }
            set { msgId = value; }
        }

        /// <summary>
        /// 异常来源的异常信息
        /// </summary>
        private Exception innerException;
        /// <summary>
        /// 异常来源的异常信息
        /// </summary>
        public Exception InnerException
        {
            get { return innerException; }
            set { innerException = value; }
        }
        
        /// <summary>
        /// 无参构造
        /// </summary>
        public HIException()
        { }

        /// <summary>
        /// 带异常信息ID构造
        /// </summary>
        /// <param name="_msgId"></param>
        public HIException(string _msgId)
        {
            // Only the ID is kept; the base Message keeps its default text.
            this.MsgId = _msgId;
        }

        /// <summary>
        /// Stores ex only in this class's own InnerException, which hides the base one;
        /// Exception.InnerException stays null when read through an Exception reference.
        /// </summary>
        public HIException(Exception ex, string _msgId)
        {
            this.MsgId = _msgId;
            this.InnerException = ex;
        }
        
    }
}
