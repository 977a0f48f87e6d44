/*
 * Turns message IDs into WinForms message boxes. Each method gets text from
 * ResourceFactory.newInstance().GetMessages, turns a null result into an empty string, fills
 * positional placeholders where values are passed, and then shows a modal box with a fixed
 * caption, button set and icon. It returns the DialogResult the user chose. The methods share no
 * state, so they can be called in any order. GetTipMessage does the same lookup but shows nothing.
 */
using System;
using System.Windows.Forms;
using Zalvalix.MelveTec.Software.DriveScan.Resources;

namespace Zalvalix.MelveTec.Software.DriveScan.Utils
{
    /// <summary>
    /// 根据传入的ID，取得相应的Message，并进行相应的弹出消息处理
    /// </summary>
    class MessageBoxUtils
    {
        /// <summary>
        /// 根据传入的ID，取得相应的Message，并进行相应的弹出消息处理
        /// </summary>
        /// <param name="strMsgId">消息id</param>
        /// <returns></returns>
        public static DialogResult ShowErrMsg(String strMsgId)
        {
            string strMessage = ResourceFactory.newInstance().GetMessages(strMsgId);

            // Null and empty are both mapped to "", so MessageBox.Show never gets null text, and
            // the box still appears, only blank.
            if (strMessage == null || strMessage == "")
            {
                strMessage = "";
            }
            // The caption "Error", the single OK button and the error icon are fixed for every
            // error box here.
            return MessageBox.Show(strMessage, "Error",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
        }

        public static DialogResult ShowErrMsg(String strMsgId, params string[] strRepMsgs)
        {
            string strMessage = ResourceFactory.newInstance().GetMessages(strMsgId);

            // Formatting is skipped for blank text, so the passed values are ignored when the ID
            // gives nothing.
            if (strMessage == null || strMessage == "")
            {
                strMessage = "";
            }
            else
            {
                // The string[] binds as the object[] argument list, so element 0 fills {0} and
                // element 1 fills {1}; e.g. the text "Drive {0} not found" with "D:" gives "Drive
                // D: not found". A placeholder index beyond the passed values makes String.Format
                // throw FormatException, which this method does not catch.
                strMessage = String.Format(strMessage, strRepMsgs);
            }
            return MessageBox.Show(strMessage, "Error",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows the caller's text as given, with no lookup and no formatting, so braces in it are
        /// shown as they are.
        /// </summary>
        public static DialogResult ShowErrString(string strMsg)
        {
            return MessageBox.Show(strMsg, "Error",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
        }
        public static DialogResult ShowConfirmId(String strMsgId, params string[] strRepMsgs)
        {
            string strMessage = ResourceFactory.newInstance().GetMessages(strMsgId);
            if (strMessage == null || strMessage == "")
            {
                strMessage = "";
            }
            else
            {
                strMessage = String.Format(strMessage, strRepMsgs);
            }
            // MessageBoxDefaultButton.Button2 makes Cancel the default, so pressing Enter without
            // choosing returns DialogResult.Cancel.
            return MessageBox.Show(strMessage, "Confirm",
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }
        /// <summary>
        /// Works like the overload above but never formats, so braces in the looked-up text stay as
        /// they are.
        /// </summary>
        public static DialogResult ShowConfirmId(String strMsgId)
        {
            string strMessage = ResourceFactory.newInstance().GetMessages(strMsgId);

            if (strMessage == null || strMessage == "")
            {
                strMessage = "";
            }
            return MessageBox.Show(strMessage, "Confirm",
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// Information box with a single OK button; no placeholders are filled.
        /// </summary>
        public static DialogResult ShowInfoId(String strMsgId)
        {
            string strMessage = ResourceFactory.newInstance().GetMessages(strMsgId);
            if (strMessage == null || strMessage == "")
            {
                strMessage = "";
            }
            return MessageBox.Show(strMessage, "Info",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
        }
        /// <summary>
        /// 取得提示信息
        /// </summary>
        /// <param name="_msgId"></param>
        /// <returns></returns>
        public static String GetTipMessage(String _msgId)
        {
            // Returns the looked-up text without showing a box; null becomes "" so callers can
            // compare or concatenate without a null check.
            string strMessage = ResourceFactory.newInstance().GetMessages(_msgId);
            if (strMessage == null || strMessage == "")
            {
                strMessage = "";
            }
            return strMessage;
        }
    }
}
