/*
 * Drives a serial link to a device at 57600 baud using ASCII command lines. Start opens the port
 * named in the registry and launches a background thread running ReceiveData. That loop gathers
 * bytes until CRLF, classifies each completed line and raises DataReceived, ReadReceived or
 * LoggerReceived. The SendSerial overloads build outgoing text, most of them adding a two-digit
 * XOR checksum from getCheckSum before the line end, and write it to the same port. Close closes
 * the port first, which ends the receive loop, then waits for the thread; handlers need to be
 * attached before replies arrive, since events are raised without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;

namespace GARDAREL
{
    class SerialManager
    {
        /// <summary>
        /// シリアル送信データ種別を定義します。
        /// </summary>
        internal enum SendCommand
        {
            /// <summary>
            /// 'P'を送信します。
            /// </summary>
            CharCode50h,
            /// <summary>
            /// '0'を送信します。
            /// </summary>
            CharCode30h,
            /// <summary>
            /// ACMD:002を送信します。
            /// </summary>
            StartCP,
            /// <summary>
            /// CMDSYを送信します。
            /// </summary>
            Sync,
            /// <summary>
            /// 現在の状態を確認します。
            /// </summary>
            CheckStatus,
            /// <summary>
            /// メモリを書き込みます。
            /// </summary>
            WriteMemory,
            /// <summary>
            /// メモリを読み出します。
            /// </summary>
            ReadMemory,
            /// <summary>
            /// CMDOKを送信します。
            /// </summary>
            RepOK,
            /// <summary>
            /// ログの読み出しを要求します。
            /// </summary>
            ReadLog,
            /// <summary>
            /// ログの状態を要求します。
            /// </summary>
            StatusLog,
            /// <summary>
            /// ログの消去を要求します。
            /// </summary>
            EraseLog,
            /// <summary>
            /// フラッシュを消去します。
            /// </summary>
            FlashErase,
            /// <summary>
            /// フラッシュのブランクチェックを行います。
            /// </summary>
            CheckBlank,
            /// <summary>
            /// CMDNRを送信します。
            /// </summary>
            CommandNr,
            /// <summary>
            /// フラッシュIDを送信します。
            /// </summary>
            FlashID,
            /// <summary>
            /// CFLMC 01を送信します。
            /// </summary>
            CommandMd,
            /// <summary>
            /// CFLMC 03を送信します。
            /// </summary>
            CommandMdr,
            /// <summary>
            /// バージョンを要求します。
            /// </summary>
            Cvrrq,
            /// <summary>
            /// 書き込み先フラッシュを選択します。
            /// </summary>
            FlashSelect,
            /// <summary>
            /// ACMDを送信します。
            /// </summary>
            ACmd,
        }

        /// <summary>
        /// 受信通知デリゲートを宣言します。
        /// </summary>
        /// <param name="result">受信データタイプ</param>
        internal delegate void ReceivedNotifyEventHandler(ReceiveResult result);

        /// <summary>
        /// メモリ受信デリゲートを宣言します。
        /// </summary>
        /// <param name="data">受信データ。</param>
        /// <param name="position">受信したメモリポジション。</param>
        /// <param name="size">受信したメモリのサイズ。</param>
        internal delegate void DataReadReceivedHandler(byte[] data, int position, int size);

        /// <summary>
        /// ログ受信デリゲートを宣言します。
        /// </summary>
        /// <param name="data">受信データ。</param>
        internal delegate void LoggerReceivedEventHandler(byte[] data);

        /// <summary>
        /// 受信データ受領イベントを定義します。
        /// </summary>
        internal event DataReadReceivedHandler ReadReceived;

        /// <summary>
        /// 受信通知イベントを定義します。
        /// </summary>
        internal event ReceivedNotifyEventHandler DataReceived;

        /// <summary>
        /// ログ受信イベントを定義します。
        /// </summary>
        internal event LoggerReceivedEventHandler LoggerReceived;

        /// <summary>
        /// シリアル受信データ種別を定義します。
        /// </summary>
        internal enum ReceiveResult
        {
            /// <summary>
            /// 成功応答
            /// </summary>
            CmdOK,
            /// <summary>
            /// エラー応答
            /// </summary>
            CmdError,
            /// <summary>
            /// Raised for a line containing #CMDUN.
            /// </summary>
            CmdUnknown,
            /// <summary>
            /// Raised for a line containing #CMDSM.
            /// </summary>
            CmdCheckSum,
            /// <summary>
            /// Raised for a #CFLSD reply with status 00, and also for a #CVRDQ version reply that
            /// passes its checks.
            /// </summary>
            CmdStatusOK,
            /// <summary>
            /// Raised for a #CFLSD reply that passes its checks but whose status field is not 00.
            /// </summary>
            CmdStatusNG,
            /// <summary>
            /// AnswerOK and AnswerERROR are raised for lines starting with OK or ERROR.
            /// </summary>
            AnswerOK,
            AnswerERROR,
            /// <summary>
            /// Raised when a #CVRDQ, #CFLSD or #CFLRD reply fails its checksum or field count.
            /// </summary>
            DataError,
            UNKNOW,
            /// <summary>
            /// Raised for a line containing #CMDND.
            /// </summary>
            CmdNd,
            Cvrdq,
        }


        /// <summary>
        /// シリアルポート
        /// </summary>
        System.IO.Ports.SerialPort myPort;

        /// <summary>
        /// 受信スレッド
        /// </summary>
        System.Threading.Thread receiveThread;


        /// <summary>
        /// CFLSRフォーマット文字列。
        /// チェックサムを付加してからENTERを付加します。
        /// </summary>
        const string Format_CFLSR = "#CFLSR\t00\t";

        /// <summary>
        /// CMDOKフォーマット文字列。
        /// </summary>
        const string Format_CMDOK = "#CMDOK\r\n";

        /// <summary>
        /// ACMDフォーマット文字列。
        /// </summary>
        const string Format_CACMD = "ACMD\r\n";

        /// <summary>
        /// CFLRRフォーマット文字列。
        /// 6桁のメモリポジション、2桁のサイズを渡してください。
        /// チェックサムを付加してからENTERを付加します。
        /// </summary>
        const string Format_CFLRR = "#CFLRR\t{0:X6}\t{1:X2}\t";


        /// <summary>
        /// CFLWRフォーマット文字列。
        /// 6桁のメモリポジション、2桁のサイズ、データを渡します。
        /// チェックサムを付加してからENTERを付加します。
        /// </summary>
        const string Format_CFLWR = "#CFLWR\t{0:X6}\t{1:X2}\t{2}\t";

        /// <summary>
        /// Flash erase command with a fixed 000000 field; SendSerial adds the checksum and line
        /// end.
        /// </summary>
        const string Format_CFLER = "#CFLER\t000000\t";

        /// <summary>
        /// Blank check command, sent the same way as the erase command.
        /// </summary>
        const string Format_CFLCB = "#CFLCB\t000000\t";

        /// <summary>
        /// SendSerial follows this with a two-digit target chosen from CaptionStartModel and a tab.
        /// </summary>
        const string Format_CFLSL = "#CFLSL\t";

        /// <summary>
        /// Sent as fixed text plus checksum and line end.
        /// </summary>
        const string Format_CMDNR = "#CMDNR\tEXAMPLE MARINE\t";

        /// <summary>
        /// '!'は0x00として送信します。
        /// </summary>
        const string Format_CFLID = "#CFLID\tAM059N!!!!\t";

        /// <summary>
        /// Used instead of Format_CFLID when CaptionStartModel is AIS; it has no '!', so no zero
        /// bytes are sent.
        /// </summary>
        const string Format_CFLID_AIS = "#CFLID\tAM059N-AIS\t";

        /// <summary>
        /// Used instead of Format_CFLID when CaptionStartModel is SCU.
        /// </summary>
        const string Format_CFLID_SCU = "#CFLID\tABA30X\t";

        /// <summary>
        /// Already ends in CRLF and is sent with no checksum.
        /// </summary>
        const string Format_CMDSY = "#CMDSY\r\n";

        /// <summary>
        /// Same command as Format_CMDMDR but with argument 01.
        /// </summary>
        const string Format_CMDMD = "#CFLMC\t01\t";

        const string Format_CMDMDR = "#CFLMC\t03\t";

        /// <summary>
        /// Version request; the device's answer is matched as #CVRDQ in ReceiveData.
        /// </summary>
        const string Format_CVRRQ = "#CVRRQ\t";

        /// <summary>
        /// Sent for StartCP as-is, with no checksum.
        /// </summary>
        const string Format_ACMD = "ACMD:002\r\n";

        /// <summary>
        /// The $PMTK strings already end in their own '*' checksum and CRLF, so SendSerial sends
        /// them unchanged.
        /// </summary>
        const string Format_PMTK = "$PMTK622,1*29\r\n";

        const string Format_PMTK_Status = "$PMTK183*38\r\n";

        const string Format_PMTK_Erase = "$PMTK184,1*22\r\n";



        #region 受信コマンドフォーマット

        /// <summary>
        /// 状態応答。
        /// </summary>
        private const string CFLSD = "#CFLSD";

        /// <summary>
        /// メモリ読み出し応答。
        /// </summary>
        private const string CFLRD = "#CFLRD";

        /// <summary>
        /// 成功応答。
        /// </summary>
        private const string CMDOK = "#CMDOK\r\n";

        /// <summary>
        /// 送受信時のエンター
        /// </summary>
        private const string ENTER = "\r\n";


        /// <summary>
        /// エラー応答。
        /// </summary>
        private const string CMDER = "#CMDER\r\n";
            
        /// <summary>
        /// 未知コマンド応答。
        /// </summary>
        private const string CMDUN = "#CMDUN\r\n";

        /// <summary>
        /// Matched with Contains and with no line end, so it hits anywhere inside a received line.
        /// </summary>
        private const string CMDND = "#CMDND";

        private const string CVRRQ = "#CVRRQ";

        /// <summary>
        /// バージョン応答。
        /// </summary>
        private const string CVRDQ = "#CVRDQ";

        /// <summary>
        /// チェックサムエラー応答。
        /// </summary>
        private const string CMDSM = "#CMDSM\r\n";

        /// <summary>
        /// Matched with StartsWith, so OK or ERROR must begin the line.
        /// </summary>
        private const string AnswerOK = "OK\r\n";

        private const string AnswerERROR = "ERROR\r\n";

        /// <summary>
        /// charコード
        /// 0x50
        /// </summary>
        private const string CharCode50h = "P";

        /// <summary>
        /// charコード
        /// 0x30
        /// </summary>
        private const string CharCode30h = "0";

        /// <summary>
        /// ログ応答。
        /// </summary>
        private const string PMTK = "$PMTK";

        #endregion



        /// <summary>
        /// Func Gen.
        /// </summary>
        internal SerialManager()
        {
        }

        /// <summary>
        /// Start Process.
        /// </summary>
        /// <returns>Result</returns>
        internal bool Start()
        {
            // Any exception while configuring or opening the port returns false before the receive
            // thread exists.
            try
            {
                // シリアルポートを開設する
                this.myPort = new System.IO.Ports.SerialPort();
                // The port name is read through GALVORIO01Utility.GetRegistoryData; a name the
                // port rejects ends up in the catch.
                this.myPort.PortName = (string)GALVORIO01Utility.GetRegistoryData(GALVORIO01Utility.RegistoryDataType.COMPort);
                this.myPort.BaudRate = 57600;
                this.myPort.Parity = System.IO.Ports.Parity.None;
                this.myPort.StopBits = System.IO.Ports.StopBits.One;
                // Reads and writes share one timeout; a write that runs past it throws, which
                // SendSerial reports as false.
                this.myPort.WriteTimeout = GALVORIO01Utility.Timeout;
                this.myPort.ReadTimeout = GALVORIO01Utility.Timeout;
                this.myPort.Open();
            }
            catch
            {
                return false;
            }
            // The thread receives this instance as its argument and runs ReceiveData until the
            // port is no longer open.
            this.receiveThread = new Thread(new ParameterizedThreadStart(ReceiveWork));
            this.receiveThread.Start(this);
            
            return true;
        }

        /// <summary>
        /// Receive Thread Method
        /// </summary>
        /// <param name="target">Simple Serial Manager Class mother</param>
        internal static void ReceiveWork(object target)
        {
            (target as SerialManager).ReceiveData();
        }





        /// <summary>
        /// シリアル通信の送信処理を実施します。
        /// </summary>
        /// <param name="mode">通信するコマンド名を指定します。</param>
        /// <returns>送信に成功したかどうかの結果を返します。</returns>
        internal bool SendSerial(SendCommand mode)
        {
            //  コマンド毎に動作を変更する。
            try
            {
                // p gathers the full command text for the chosen mode before it is encoded.
                string p;
                switch (mode)
                {
                    case SendCommand.CharCode50h:
                        p = CharCode50h;
                        break;

                    case SendCommand.CharCode30h:
                        p = CharCode30h;
                        break;

                    case SendCommand.StartCP:
                        p = Format_ACMD;
                        break;

                    // アンサーバック
                    case SendCommand.Sync:
                        p = Format_CMDSY;
                        break;

                    // 状態を確認する
                    case SendCommand.CheckStatus:
                        // The checksum covers the whole prefix including its final tab, followed
                        // by a plain CRLF.
                        p = Format_CFLSR + getCheckSum(Format_CFLSR) + ENTER;
                        break;

                    case SendCommand.RepOK:
                        p = Format_CMDOK;
                        break;

                    case SendCommand.ReadLog:
                        p = Format_PMTK;
                        break;

                    case SendCommand.StatusLog:
                        p = Format_PMTK_Status;
                        break;

                    case SendCommand.EraseLog:
                        p = Format_PMTK_Erase;
                        break;

                    case SendCommand.FlashErase:
                        p = Format_CFLER;
                        // This and the checksummed commands below end with CR, LF and a ';'
                        // character.
                        p = p + getCheckSum(p) + "\r\n;";
                        break;

                    case SendCommand.CheckBlank:
                        p = Format_CFLCB;
                        p = p + getCheckSum(p) + "\r\n;";
                        break;

                    case SendCommand.CommandNr:
                        p = Format_CMDNR;
                        p = p + getCheckSum(p) + "\r\n;";
                        break;

                    case SendCommand.FlashID:
                        // The default ID contains '!' characters that go out as 0x00 bytes; the
                        // AIS and SCU captions swap in their own IDs.
                        p = Format_CFLID;
                        if (GALVORIO01Resources.CaptionStartModel == "AIS")
                        {
                            p = Format_CFLID_AIS;
                        }
                        if (GALVORIO01Resources.CaptionStartModel == "SCU")
                        {
                            p = Format_CFLID_SCU;
                        }
                        p = p + getCheckSum(p) + "\r\n;";
                        break;

                    case SendCommand.CommandMd:
                        p = Format_CMDMD;
                        p = p + getCheckSum(p) + "\r\n;";
                        break;

                    case SendCommand.CommandMdr:
                        p = Format_CMDMDR;
                        p = p + getCheckSum(p) + "\r\n;";
                        break;

                    case SendCommand.Cvrrq:
                        p = Format_CVRRQ;
                        p = p + getCheckSum(p) + "\r\n;";
                        break;

                    // 機種毎に書き込み先を選択する
                    case SendCommand.FlashSelect:
                        p = Format_CFLSL;
                        // An unrecognised caption adds no target field, leaving only #CFLSL and
                        // its tab before the checksum.
                        switch (GALVORIO01Resources.CaptionStartModel)
                        {
                            case "Radio":
                                p += "02\t";
                                break;

                            case "AIS":
                                p += "03\t";
                                break;

                            case "SCU":
                                p += "04\t";
                                break;
                        }
                        p = p + getCheckSum(p) + "\r\n;";
                        break;

                    case SendCommand.ACmd:
                        p = Format_CACMD;
                        break;

                    default:
                        // WriteMemory and ReadMemory need address arguments; they land here and
                        // return false without sending.
                        return false;
                }
                Byte[] bPaket = System.Text.Encoding.ASCII.GetBytes(p);

                for (int i = 0; i < bPaket.Length; i++)
                {

                    // Replaced after the checksum is computed. getCheckSum skips '!', and XOR with
                    // 0x00 changes nothing, so the checksum still matches the bytes sent.
                    if (bPaket[i] == '!' ) bPaket[i] = 0;
                }
                // Any failure here, including a port that was never opened, is caught and reported
                // as false.
                this.myPort.Write(bPaket, 0, bPaket.Length);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// シリアル通信の送信処理を実施します。
        /// </summary>
        /// <param name="mode">通信するコマンド名を指定します。</param>
        /// <param name="position">書き込むメモリポジション。</param>
        /// <param name="size">書き込むサイズ。</param>
        /// <param name="buffer">書き込むデータ。</param>
        /// <returns>送信に成功したかどうかの結果を返します。</returns>
        internal bool SendSerial(SendCommand mode, int position, byte size, byte[] buffer)
        {
            // 他のコマンドを呼ぶ
            if (mode != SendCommand.WriteMemory)
            {
                // Only WriteMemory is accepted by this overload.
                return false;
            }

            try
            {

                string tmp = this.byteToString(buffer);
                // Position becomes six hex digits and size two, then the data as hex. Position
                // 0x1000, size 0x10 and 16 bytes give #CFLWR, 001000, 10 and 32 hex digits,
                // separated by tabs. size is sent as given, not taken from buffer.Length.
                string p = string.Format(Format_CFLWR, position, size, tmp);
                // The checksum covers everything up to and including the trailing tab, matching
                // what checkSum expects on replies.
                p = p + this.getCheckSum(p) + ENTER;
                Byte[] bPaket = System.Text.Encoding.ASCII.GetBytes(p);
                this.myPort.Write(bPaket, 0, bPaket.Length);


                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// シリアル通信の送信処理を実施します。
        /// </summary>
        /// <param name="mode">通信するコマンド名を指定します。</param>
        /// <param name="position">読み出すメモリポジション。</param>
        /// <param name="size">読み出すサイズ。</param>
        /// <returns>送信に成功したかどうかの結果を返します。</returns>
        internal bool SendSerial(SendCommand mode, int position, byte size)
        {
            // 他のコマンドを呼ぶ
            if (mode != SendCommand.ReadMemory)
            {
                // Only ReadMemory is accepted by this overload.
                return false;
            }

            try
            {
                // Position 0x000200 with size 0x20 gives #CFLRR, 000200 and 20 separated by tabs,
                // with the checksum and CRLF added next.
                string p = string.Format(Format_CFLRR, position, size);
                p = p + this.getCheckSum(p) + ENTER;
                Byte[] bPaket = System.Text.Encoding.ASCII.GetBytes(p);
                this.myPort.Write(bPaket, 0, bPaket.Length);


                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// byte配列を16進数文字列に変換する
        /// </summary>
        /// <param name="inputData">変換するデータ。</param>
        private string byteToString(byte[] inputData)
        {
            if (inputData == null)
            {
                // A null result makes string.Format print an empty data field in the write
                // command.
                return null;
            }
            
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (byte b in inputData)
            {
                // Two uppercase digits per byte, so {0x0A, 0xFF} gives "0AFF".
                sb.Append(b.ToString("X2"));
            }

            return sb.ToString();
        }

        /// <summary>
        /// 16進数文字列からbyteに変更する。
        /// </summary>
        /// <param name="inputString">変更する文字列</param>
        /// <returns>変換した配列を返す</returns>
        private byte[] stringToByte(string inputString)
        {
            try
            {
                if (inputString.Length % 2 == 1)
                {
                    // Odd-length text can't form whole bytes, so null is returned.
                    return null;
                }

                List<byte> byteList = new List<byte>();

                for (int i = 0; i < inputString.Length / 2; i ++)
                {
                    // "0AFF" gives {0x0A, 0xFF}; a pair that is not hex makes Convert.ToByte
                    // throw, and the catch returns null.
                    byteList.Add(Convert.ToByte(inputString.Substring(i * 2, 2), 16));
                }

                return byteList.ToArray();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// シリアル送信時に付与するチェックサムを算出するメソッドです
        /// </summary>
        /// <param name="inStr">チェックサム算出対象の文字列</param>
        /// <returns>生成したチェックサムを返す</returns>
        private string getCheckSum(string inStr)
        {
            //先頭文字を初期位置としてセットする
            char cSum = inStr[0];

            //先頭文字以外の文字列を先頭からXORしてチェックサムを生成する
            for (int index = 1; index < inStr.Length; index++)
            {
                // '!'は0x00として扱う
                if (inStr[index] != '!')
                {
                    // Each character is XORed into the running value; "#A" gives 0x23 ^ 0x41 =
                    // 0x62, returned as "62". Only the low 8 bits survive the byte cast. An empty
                    // string would throw at inStr[0]; every caller passes non-empty text.
                    cSum ^= inStr[index];
                }
            }

            // 16進数で返す。
            return ((byte)cSum).ToString("X2");
        }

        /// <summary>
        /// 受信データのチェックサムが正常であるか判定する
        /// </summary>
        /// <param name="buffer">受信データ</param>
        /// <returns>チェック結果</returns>
        private bool checkSum(string buffer)
        {
            //受信データバッファの最後が改行でない場合
            if (!buffer.EndsWith(ENTER) && !buffer.EndsWith("\r"))
            {
                // Lines must end in CRLF or a lone CR; anything else fails.
                return false;
            }

            //受信データからチェックサムの直前の位置を取得する
            int tabIndex = buffer.LastIndexOf('\t');

            //チェックサムを算出する
            char c = buffer[0];
            // XOR runs from the first character through the last tab inclusive, as getCheckSum
            // does for outgoing commands, and the two characters after that tab must match. With
            // no tab, tabIndex is -1, and only the first character is used and compared with the
            // first two.
            for (int index = 1; index <= tabIndex; index++)
            {
                c ^= buffer[index];
            }

            // 16進数で置き換える。
            string s = ((byte)c).ToString("X2");

            //算出したチェックサムと受信したチェックサムの値が同じ場合
            if (s == buffer.Substring(tabIndex + 1, 2))
            {
                return true;
            }

            return false;
        }
    
        /// <summary>
        /// 受信した文字列から受信コマンドを仕分けして識別します。
        /// </summary>
        internal void ReceiveData()
        {

            // 受信バッファ
            string buffer = "";

            // 今回受信した文字列
            string received = "";

            // Without an opened port the thread ends at once.
            if (myPort == null)
            {
                return;
            }

            // Polls BytesToRead without waiting and stops only when the port is no longer open,
            // which Close brings about.
            do
            {
                try
                {
                    int enterIndex;

                    // ポートからメッセージを受信する
                    int n = myPort.BytesToRead;

                    // Text left after a line end in an earlier read is handled before more comes.
                    if (n > 0 || received.Contains(ENTER))
                    {
                        // When n is 0 this array is empty, and only text already held in received
                        // is processed.
                        byte[] byData = new byte[n];
                        int readCount = 0;

                        // Read may return fewer bytes than requested, so it repeats until all n
                        // bytes are in.
                        while (readCount < n)
                        {
                            int count = myPort.Read(byData, readCount, n - readCount);
                            readCount += count;
                        }

                        // Text after the first CRLF stays in received for the next pass, so a
                        // second reply in the same read is handled too.
                        received += System.Text.Encoding.ASCII.GetString(byData);

                        // 改行を受信するまでバッファに溜める
                        if (!received.Contains(ENTER))
                        {
                            // In a do-while, continue jumps to the IsOpen test; the partial line
                            // stays in received.
                            continue;
                        }

                        enterIndex = received.IndexOf(ENTER);
                        // buffer takes the first line with its CRLF, and received keeps the rest.
                        // "#CMDOK CRLF OK CRLF" gives #CMDOK now and OK on the next pass.
                        buffer = received.Substring(0, enterIndex + 2);
                        received = received.Substring(enterIndex + 2);

                        // The checks below are independent, so one line can raise more than one
                        // event. Raising an event with no handler throws, and the catch then drops
                        // the rest of that line.
                        if (buffer.Contains(CMDOK))
                        {
                            this.DataReceived(ReceiveResult.CmdOK);
                        }

                        if (buffer.Contains(CMDER))
                        {
                            this.DataReceived(ReceiveResult.CmdError);
                        }

                        if (buffer.Contains(CMDUN))
                        {
                            this.DataReceived(ReceiveResult.CmdUnknown);
                        }

                        if (buffer.Contains(CMDSM))
                        {
                            this.DataReceived(ReceiveResult.CmdCheckSum);
                        }

                        if (buffer.Contains(CMDND))
                        {
                            this.DataReceived(ReceiveResult.CmdNd);
                        }

                        // バージョン応答を判定する
                        if (buffer.Contains(CVRDQ))
                        {
                            // The reply is cut from the #CVRDQ marker to exactly 20 characters.
                            // #CVRDQ with a tab, an 8-character version, a tab, a 2-character
                            // checksum and CRLF make exactly 20. A line shorter than that makes
                            // Substring throw, and it is dropped.
                            int pos = buffer.IndexOf(CVRDQ);
                            buffer = buffer.Substring(pos);
                            buffer = buffer.Substring(0, 20);
                            string[] items = buffer.Split('\t');

                            // The version is stored globally only after the checksum and the
                            // 3-item split pass; success is reported as CmdStatusOK.
                            if (this.checkSum(buffer) && items.Length == 3)
                            {
                                GALVORIO01Utility.version = items[1];
                                this.DataReceived(ReceiveResult.CmdStatusOK);
                            }
                            else
                            {
                                this.DataReceived(ReceiveResult.DataError);
                            }
                        }

                        // 状態応答を判定する
                        if (buffer.Contains(CFLSD))
                        {
                            int pos = buffer.IndexOf(CFLSD);
                            buffer = buffer.Substring(pos);
                            // #CFLSD with a tab, a 2-digit status, a tab, a 2-digit checksum and
                            // CRLF is exactly 14 characters, and it splits on tabs into the 3
                            // items tested below.
                            buffer = buffer.Substring(0, 14);
                            string[] items = buffer.Split('\t');

                            // チェックサムが通ったかを判定する
                            if (this.checkSum(buffer) && items.Length == 3)
                            {
                                // 00は正常
                                if (items[1] == "00")
                                {
                                    this.DataReceived(ReceiveResult.CmdStatusOK);
                                }
                                else
                                {
                                    this.DataReceived(ReceiveResult.CmdStatusNG);
                                }
                            }
                            else
                            {
                                this.DataReceived(ReceiveResult.DataError);
                            }
                        }

                        // メモリ読み出し応答を判定する
                        if (buffer.StartsWith(CFLRD))
                        {
                            // A read reply splits into #CFLRD, position, size, hex data, and the
                            // checksum with CRLF: 5 items in all.
                            string[] items = buffer.Split('\t');

                            if (this.checkSum(buffer) && items.Length == 5)
                            {
                                int position;
                                // A failed parse leaves position or size at 0 without raising
                                // DataError.
                                int.TryParse(items[1], System.Globalization.NumberStyles.HexNumber, null, out position);
                                byte size;
                                byte.TryParse(items[2], System.Globalization.NumberStyles.HexNumber, null, out size);
                                // An odd-length or non-hex data field gives null, which is still
                                // passed to ReadReceived.
                                byte[] data = this.stringToByte(items[3]);
                                this.ReadReceived(data, position, size);
                            }
                            else
                            {
                                this.DataReceived(ReceiveResult.DataError);
                            }
                        }

                        if (buffer.StartsWith(AnswerOK))
                        {
                            this.DataReceived(ReceiveResult.AnswerOK);
                        }
                     
                        if (buffer.StartsWith(AnswerERROR))
                        {
                            this.DataReceived(ReceiveResult.AnswerERROR);
                        }

                        if (buffer.StartsWith(PMTK))
                        {
                            // Passes the whole line with its CRLF, however many reads it came in.
                            this.LoggerReceived(System.Text.Encoding.ASCII.GetBytes(buffer));
                        }

                        // バッファを初期化する
                        buffer = "";

                    }
                }
                catch (Exception)
                {
                }
           
            } while (myPort.IsOpen);
        }

        /// <summary>
        /// シリアルポートを閉じます。
        /// </summary>
        internal void Close()
        {
            // ポートが開かれている場合は閉じる
            try
            {
                // Closing the port first makes IsOpen false, so the receive loop exits and the
                // Join below can return.
                if (myPort != null)
                {
                    myPort.Close();
                }
            }
            catch
            {
            }

            try
            {
                // スレッドを閉じる
                if (receiveThread != null)
                {
                    // Join waits with no timeout until ReceiveData returns.
                    this.receiveThread.Join();
                }
            }
            catch
            {
            }
        }

    }
}
