/*
 * Wraps a System.IO.Ports.SerialPort as a line-based transport for the Communication base class.
 * OpenInterface creates and opens the port, SendMsg writes one CR+LF-terminated line, ReceiveMsg
 * collects one line into msgBuf, and CloseInterface closes and disposes the port. No method throws
 * to its caller: each returns false and leaves the exception text, or "Timeout", in errMsg.
 * OpenInterface has to succeed first, because the other methods use serialPort directly and fail
 * with false while it is still null.
 */
using System;

namespace Communication
{
    internal class RS_232C : Communication
    {
        // シリアルポート
        private System.IO.Ports.SerialPort serialPort;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RS_232C()
        {
            //バッファのクリア
            this.msgBuf = "";
            //エラー情報をクリア
            this.errMsg = "";

        }

		/// <summary>
		/// ポートオープン
		/// </summary>
		/// <param name="port"></param>
		/// <param name="speed"></param>
		/// <returns></returns>
		public override bool OpenInterface(string port, string speed)
        {
            bool bRtn = false;

            // Convert.ToInt32 throws on a speed such as "abc", and Open throws when the port is
            // missing or busy; the catch turns both into false with errMsg set.
            try
            {
                //インスタンス生成
                this.serialPort = new System.IO.Ports.SerialPort();

                // ポート番号設定
                this.serialPort.PortName = port;
                // 通信速度設定
                this.serialPort.BaudRate = Convert.ToInt32(speed);

                //ハンドシェイクなし
                this.serialPort.Handshake = System.IO.Ports.Handshake.None;

                //ポートオープン
                this.serialPort.Open();

                bRtn = true;
            }
            catch (Exception e)
            {
                this.errMsg = e.Message;
            }

            return bRtn;
        }

		/// <summary>
		/// オーバーロード
		/// </summary>
		/// <param name="port"></param>
		/// <returns></returns>
		public override bool OpenInterface(string port)
        {
            // The single-argument overload always opens at 9600 baud.
            return OpenInterface(port, "9600");
        }

		/// <summary>
		/// ポートクローズ
		/// </summary>
		/// <returns></returns>
		public override bool CloseInterface()
        {
            bool bRtn = false;
            try
            {
                //ポートが開いていたらクローズする
                if (this.serialPort.IsOpen)
                {
                    this.serialPort.Close();
                }

                // Dispose also runs when the port was never opened; the field keeps the disposed
                // object, so only a new OpenInterface call makes the port usable again.
                this.serialPort.Dispose();

                bRtn = true;
            }
            catch (Exception e)
            {
                this.errMsg = e.Message;
            }

            return bRtn;
        }

		/// <summary>
		/// メッセージ送信
		/// </summary>
		/// <param name="strMsg"></param>
		/// <returns></returns>
		protected override bool SendMsg(string strMsg)
        {
            bool bRtn = false;

            // The CR+LF is added to the local copy only, so a caller passing "ABC" still holds
            // "ABC" while the port receives "ABC\r\n".
            try
            {

                //区切り文字 (CR+LF)
                strMsg += "\r\n";

                //ポートに書き込む
                this.serialPort.Write(strMsg);

                bRtn = true;
            }
            catch (Exception e)
            {
                this.errMsg = e.Message;
            }

            return bRtn;
        }

		/// <summary>
		/// メッセージ受信
		/// </summary>
		/// <param name="timeout"></param>
		/// <returns></returns>
		protected override bool ReceiveMsg(long timeout = DEF_TIMEOUT)
        {
            bool bRtn = false;
            bool bReceived = false;

            int ch;
            // The stopwatch times the whole receive rather than the gap between characters, so a
            // line still arriving when timeout milliseconds have passed is thrown away.
            System.Diagnostics.Stopwatch swTimeOut = new System.Diagnostics.Stopwatch();

            try
            {
                //受信データのクリア
                this.msgBuf = "";

                swTimeOut.Start();
                // The loop polls BytesToRead without sleeping and runs at least once, even for a
                // timeout of 0; CR is dropped and LF ends the line, so "12.5\r\n" leaves msgBuf as
                // "12.5".
                do
                {
                    if (this.serialPort.BytesToRead > 0)
                    {
                        ch = this.serialPort.ReadChar();
                        if (ch == '\n')
                        {
                            bReceived = true;
                            break;
                        }
                        else if (ch == '\r')
                        {
                            //受信データに格納しない
                            continue;
                        }
                        else
                        {
                            // 受信データに１文字追加
                            this.msgBuf += Convert.ToChar(ch);
                        }

                    }
                } while (swTimeOut.ElapsedMilliseconds <= timeout);

                // Partial data is cleared on timeout, so a caller never sees a cut-off line in
                // msgBuf.
                if (bReceived == false)
                {
                    this.msgBuf = "";
                    this.errMsg = "Timeout";
                    return bRtn;
                }
                swTimeOut.Stop();

                bRtn = true;

            }
            catch (Exception e)
            {
                this.msgBuf = "";
                this.errMsg = e.Message;
            }

            return (bRtn);

        }

    }
}
