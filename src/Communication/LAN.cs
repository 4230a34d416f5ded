/*
 * Implements the transport over a TCP connection. OpenInterface connects, SendMsg writes each
 * message with a CR LF ending, and ReceiveMsg polls the stream for one line until a timeout
 * measured in milliseconds. Failures are caught and their text is stored in errMsg rather than
 * thrown.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace Communication
{
    class LAN : Communication
    {
        TcpClient LanSocket;

        public LAN()
        {
            msgBuf = "";
            errMsg = "";
        }
        public override bool OpenInterface(string ipaddress, string port)
        {
            bool result = false;
            IPAddress addr;

            try
            {
                // An unparseable address returns false without setting errMsg; a non-numeric port
                // throws inside Convert.ToInt32 and lands in the catch.
                if (IPAddress.TryParse(ipaddress, out addr))
                {
                    LanSocket = new TcpClient();
                    LanSocket.NoDelay = true;
                    LanSocket.Connect(addr, Convert.ToInt32(port));
                    result = true;
                }
            }
            catch (Exception e)
            {
                errMsg = e.Message;
            }

            return result;
        }
        public override bool CloseInterface()
        {
            bool result = false;

            try
            {
                // If OpenInterface never created the client, LanSocket is null, and the resulting
                // exception is caught and false is returned.
                LanSocket.Close();
                result = true;
             }
             catch (Exception e)
            {
                errMsg = e.Message;
            }
            return result;
        }

        protected override bool SendMsg(string strMsg)
        {
            bool result = false;

            byte[] sendBytes;

            try
            {
                strMsg += "\r\n" ;
                sendBytes = Encoding.Default.GetBytes(strMsg);
                LanSocket.GetStream().Write(sendBytes, 0, sendBytes.Length); // 送信

                result = true;
            }
            catch (Exception e)
            {
                errMsg = e.Message;
            }

            return result;
        }

        protected override bool ReceiveMsg(long timeout= DEF_TIMEOUT)
        {
            bool result = false;
            bool received = false;

            byte[] receiveBytes = new byte[1024];

            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();

            try
            {
                msgBuf = "";
                sw.Start();
                // Busy-polls one byte at a time: '\r' is dropped and '\n' ends the line, so
                // "1.23E+00\r\n" leaves msgBuf as "1.23E+00". Each byte becomes one char, so
                // multi-byte text is not decoded.
                do
                {
                    if (LanSocket.GetStream().DataAvailable == true)
                    {
                        LanSocket.GetStream().Read(receiveBytes, 0, 1);  // 1文字受信

                        if (Convert.ToChar(receiveBytes[0]) == '\n') { received = true; break; }     // 改行が来たらbreak
                        if (Convert.ToChar(receiveBytes[0]) != '\r')            // \rは無視
                        {
                             msgBuf += Convert.ToChar(receiveBytes[0]);
                        }
                    }
                } while (sw.ElapsedMilliseconds <= timeout);

                // Reached when the loop runs past the timeout (for example 5000 ms for
                // DEF_TIMEOUT) without seeing a newline; any partial text is discarded.
                if (received == false)
                {
                    msgBuf = "";
                    errMsg = "Timeout";
                    return result;
                }

                sw.Stop();
                result = true;

            }
            catch (Exception e)
            {
                msgBuf = "";
                errMsg = e.Message;
            }

            return result;
        }
    }
}
