/*
 * Relays commands through another interface that is already open. OpenInterface stores that
 * interface and sends the forward speed through it. SendMsg prefixes ':A' and sends through that
 * interface's SendQueryMsg with the forward timeout, and ReceiveMsg just copies its MsgBuf and
 * ErrMsg. Because the inner call already reads a reply when '?' is present, the outer receive only
 * mirrors that result.
 */
using System;

namespace Communication
{
    class RS_232C_Forward : Communication
    {
        const long DEF_FORWARD_TIMEOUT = 60;

        long forward_timeout;
        Communication scanner_if;

        public RS_232C_Forward()
        {
            msgBuf = "";
            errMsg = "";
            // Timeouts are given in seconds but kept in milliseconds, so 60 becomes 60000.
            forward_timeout = DEF_FORWARD_TIMEOUT * 1000; // 時間設定はms
        }

        public override bool OpenInterface(Communication intf, string speed)
        {
            bool result = false;

            try
            {
                scanner_if = intf;
                result = scanner_if.SendQueryMsg(":SYST:COMM:FORW:RS232C:SPEED " + speed, DEF_TIMEOUT);
            }
            catch (Exception e)
            {
                errMsg = e.Message;
            }
            return result;
        }
        public override bool CloseInterface()
        {
            return true;
        }
        protected override bool SendMsg(string strMsg)
        {
            bool result = false;

            try
            {
                strMsg = ":A" + strMsg;

                result = scanner_if.SendQueryMsg(strMsg, forward_timeout);
            }
            catch (Exception e)
            {
                errMsg = e.Message;
            }
            return result;
        }

        protected override bool ReceiveMsg(long timeout = DEF_TIMEOUT)
        {
            // Runs only after SendMsg has returned true, and that call already covered the inner
            // read.
            msgBuf = scanner_if.MsgBuf;
            errMsg = scanner_if.ErrMsg;

            return true;
        }

        public override bool SetRSForwardTimeout( long timeout_s = DEF_FORWARD_TIMEOUT)
        {
            bool result = false;

            try
            {
                // forward_timeout is updated before the command is sent, so it changes even if
                // sending fails.
                forward_timeout = timeout_s * 1000;
                result = scanner_if.SendQueryMsg(":SYST:COMM:FORW:TIM " + timeout_s.ToString(), DEF_TIMEOUT);
            }
            catch (Exception e)
            {
                errMsg = e.Message;
            }
            return result;

        }
    }
}
