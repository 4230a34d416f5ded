/*
 * Defines a base transport whose open, close, send and receive methods all fail by default, so
 * each subclass must supply the real behaviour. Callers go through SendQueryMsg, which sends first
 * and reads a reply only when the text holds a '?', leaving the reply in MsgBuf and any failure
 * text in ErrMsg.
 */
using System;
using System.Net.Sockets;

namespace Communication
{
    class Communication
    {
        public const long DEF_TIMEOUT = 5000;  // 5s

        protected string msgBuf;
        public string MsgBuf { get { return msgBuf; } }

        protected string errMsg;  // Exceptionなどのメッセージ
        public string ErrMsg { get { return errMsg; } set { errMsg = value; } }

        public virtual bool OpenInterface(string val1)
        {
            return false;
        }
        public virtual bool OpenInterface(string val1, string val2)
        {
            return false;
        }

        public virtual bool OpenInterface(Communication intf , string speed)
        {
            return false;
        }
        public virtual bool CloseInterface()
        {
            return false;
        }

        protected virtual bool SendMsg(string strMsg)
        {
            return false;
        }

        protected virtual bool ReceiveMsg(long timeout = DEF_TIMEOUT )
        {
            return false;
        }

        public virtual bool SetRSForwardTimeout(long timeout = DEF_TIMEOUT)
        {
            return false;
        }

        /// <summary>
        /// A '?' anywhere counts, so "*IDN?" and ":A*IDN?" both send and then receive, while "*CLS"
        /// only sends; in that case the result is just the send result, and this method never calls
        /// ReceiveMsg.
        /// </summary>
        public bool SendQueryMsg(string strMsg, long timeout = DEF_TIMEOUT)
        {

            bool result = false;

            result = SendMsg(strMsg);
            if ((result == true) && (strMsg.IndexOf('?') != -1))
            {
                // '?'が付いている文字が無かったら受信しない
                result = ReceiveMsg(timeout);
            }
            return result;
        }
    }
}
