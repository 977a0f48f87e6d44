/*
 * Wraps one log4net logger in static helpers that write error, info and warning entries. Three of
 * them take a message id, look the text up through ResourceFactory, and, when given a non-empty
 * replacement string, put it into that text with string.Format before logging. The other two error
 * overloads log an exception with either an empty message or the caller's own message. The logger
 * is the only shared state.
 */
using Zalvalix.MelveTec.Software.DriveScan.Resources;
using System;
using log4net;
 

namespace Zalvalix.MelveTec.Software.DriveScan.Logs
{
    class LogUtils
    {
        /// <summary>
        /// The logger is named after LogUtils, so entries from these helpers appear under that name
        /// whatever the caller.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(
             System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

     

        /// <summary>
        /// Error log
        /// <param name="e">info</param>
        /// </summary>
        public static void SetErrLog(Exception e)
        {
            // The message is empty, so the entry carries only the exception.
            logger.Error("", e);
        }

        /// <summary>
        /// Info log
        /// <param name="strMsgId">Message Id</param>
        /// <param name="replacesMsg">log msg</param>
        /// </summary>
        public static void SetInfoLog(string strMsgId, string replacesMsg)
        {

            string strResource = ResourceFactory.newInstance()
                 .GetMessages(strMsgId);
            // A null or empty replacesMsg skips formatting, so placeholders stay in the text.
            // Otherwise {0} is filled: a template "Scan of {0} failed" with "C:" logs "Scan of C:
            // failed".
            if (replacesMsg != null && replacesMsg.Length > 0)
            {
                strResource = string.Format(strResource, replacesMsg);
            }
            
            logger.Info(strResource);
        }

        /// <summary>
        /// Warning Info log
        /// <param name="strMsgId">Message Id</param>
        /// <param name="replacesMsg">log msg</param>
        /// </summary>
        public static void SetWarLog(string strMsgId, string replacesMsg)
        {

            string strResource = ResourceFactory.newInstance()
                 .GetMessages(strMsgId);
            if (replacesMsg != null && replacesMsg.Length > 0)
            {
                strResource = string.Format(strResource, replacesMsg);
            }

            logger.Warn(strResource);
        }
         

        /// <summary>
        /// Error log
        /// <param name="e">info</param>
        /// <param name="strlogId">error message Id</param>
        /// <param name="replacesMsg">log message</param>
        /// </summary>
        public static void SetErrLog(Exception e, string strlogId, string replacesMsg)
        {

            string strResource = ResourceFactory.newInstance()
                 .GetMessages(strlogId);
            if (replacesMsg != null && replacesMsg.Length > 0)
            {
                strResource = string.Format(strResource, replacesMsg);
            }
            logger.Error(strResource, e);
        }


        /// <summary>
        /// strMsg is logged word for word, with no resource lookup.
        /// </summary>
        public static void SetErrLog(Exception e, string strMsg)
        {
            logger.Error(strMsg, e);
        }
    }
}
