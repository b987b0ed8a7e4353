/*
 * Static, process-wide state shared by the rest of the program: the selected model and destination
 * lists, serial settings (password mode, timeout, retry count and interval), a debug flag, and the
 * current DataManager and MainFrame references. It also checks whether input characters and
 * strings are acceptable and orders characters with digits first, then letters, then marks. Status
 * bar text is forwarded to the main frame only once MainObject has been assigned. A COM port value
 * is kept in memory under an enum key. The write-area table is built from an embedded XML resource
 * by CreateWriteAreaTable, and reads of WriteAreaTable see null before that call and after a
 * failed parse.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

namespace GARDAREL {
    #region "GALVORIO01共通ユーティリティクラス"

    /// <summary>
    /// 書込対象モデル一覧を持ち、選択可能モデル一覧や通信用の値を保持する
    /// </summary>
    /// <remarks></remarks>
    internal static class  GALVORIO01Utility {
        /// <summary>
        /// 現在選択しているモデル名/MCU名を保持する
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        internal static System.Collections.Generic.List<int> ModelList {
            // Auto-property of integers that starts as null; nothing in this class assigns it, so
            // readers get null until a caller sets a list.
            get;
            set;
        }

        /// <summary>
        /// 現在選択しているモデル名/MCU名を保持する
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks>モデル選択画面で選択した値を保持する</remarks>
        internal static List<string> DestinationList {
            // Starts as null until a caller assigns it; the class never creates or fills this list
            // itself.
            get;
            set;
        }

        /// <summary>
        /// パスワード通信モードのセット/取得
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        internal static bool PasswordMode {
            // Defaults to false until set.
            get;
            set;
        }

        /// <summary>
        /// SCUとの通信タイムアウト[ms]のセット/取得
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        internal static int Timeout {
            // Defaults to 0 until a caller sets it; nothing here checks the range.
            get;
            set;
        }

        /// <summary>
        /// SCUとの通信リトライ回数のセット/取得
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        internal static int RetryCount {
            // Defaults to 0 until set; no lower or upper bound is enforced here.
            get;
            set;
        }

        /// <summary>
        /// デバッグ用 拡張機能実行フラグのセット／取得
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        internal static bool ExpandedFlag {
            // Defaults to false, so the extended behaviour stays off unless a caller turns it on.
            get;
            set;
        }

        /// <summary>
        /// SCU通信のリトライ間隔を取得/セット
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        internal static int RetryInterval {
            // Defaults to 0 until set; no unit or range is enforced in this class.
            get;
            set;
        }

        /// <summary>
        /// 現在選択中のDataManagerオブジェクトを管理する
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        internal static DataManager GetDataManager() {
            // Returns the shared reference stored by SetDataManager, or null if that has never
            // been called.
            return _dataManager;
        }

        /// <summary>
        /// DataManagerオブジェクトを選択する
        /// </summary>
        /// <param name="dataManager">DataManagerオブジェクト</param>
        /// <returns></returns>
        /// <remarks></remarks>
        internal static void SetDataManager(DataManager dataManager) {
            // Replaces the single shared reference, so every later GetDataManager call sees this
            // object; passing null clears it.
            _dataManager = dataManager;
        }

        /// <summary>
        /// MainFrameオブジェクトをセットする
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        internal static MainFrame MainObject {
            // Write-only: there is no getter, and the stored frame is read only through the
            // backing field in SetStatusBarMessage.
            set { _MainFrame = value; }
        }

        /// <summary>
        /// SCUソフトウェア上で入力を許可する文字かどうか
        /// </summary>
        /// <param name="inChar">入力された文字</param>
        /// <returns></returns>
        /// <remarks></remarks>
        internal static bool CheckInputChar(Char inChar) {
            // Tab, CR and LF are rejected first; they are control characters and would otherwise
            // be accepted by the control-character rule below, e.g. '\n' returns false here.
            if (_SystemChar.Contains(inChar)) {
                return false;
            }

            // Listed marks are accepted before any other test, so their position in _AllowedMarks
            // has no effect on this method.
            if (_AllowedMarks.Contains(inChar)) {
                return true;
            }
            // 制御文字はDelとBS以外も入力可能にしています
            if (Char.IsControl(inChar)) {
                // Every other control character is accepted, e.g. backspace '\b' (0x08) returns
                // true.
                return true;
            }

            // Anything above U+00FF is rejected before the digit and letter tests, so the
            // full-width digit '１' (U+FF11) and the ideographic space (U+3000) both return false.
            if (inChar > 255) {
                return false;
            }

            // Char.IsNumber also matches Latin-1 digits such as '²' (U+00B2) and '½' (U+00BD), so
            // these are accepted.
            if (Char.IsNumber(inChar)) {
                return true;
            }

            // Latin-1 letters such as 'é' (U+00E9) pass this test as well as ASCII letters.
            if (Char.IsLetter(inChar)) {
                return true;
            }

            // What is left is rejected, including the ordinary space (0x20) and punctuation
            // outside the mark list such as '*' or '@'.
            return false;
        }

        /// <summary>
        /// SCUソフトウェアで通信に利用可能な文字列かどうか
        /// </summary>
        /// <param name="inString">文字列</param>
        /// <returns></returns>
        /// <remarks>全角空白などをNG扱いとする</remarks>
        internal static bool CheckInputString(String inString) {
            // An empty string never enters the loop and returns true; a null string throws
            // NullReferenceException at the foreach.
            foreach (char c in inString) {
                // Stops at the first rejected character, e.g. "AB C" returns false at the space
                // without checking 'C'.
                if (!(CheckInputChar(c))) {
                    return false;
                }
            }
            return true;
        }

        #region "文字列比較用関数"

        /// <summary>
        /// 渡された文字を比較して、数値、文字、記号の順で
        /// 先にくる方が小さいとする
        /// </summary>
        /// <param name="xChar">文字その1</param>
        /// <param name="yChar">文字その2</param>
        /// <returns></returns>
        /// <remarks></remarks>
        internal static Int32 CompareChar(Char xChar, Char yChar) {
            // Equal characters return 0 before any category test, so two identical unlisted marks
            // also give 0.
            if (xChar == yChar) {
                return 0;
            }

            // 数値の比較
            if (Char.IsNumber(xChar)) {
                if (Char.IsNumber(yChar)) {
                    // Both are digits, so they are compared by code point; the result is negative
                    // or positive, not always -1 or 1, e.g. '1' against '9'.
                    return xChar.CompareTo(yChar);
                } else {
                    // A digit sorts before any non-digit, e.g. '5' against 'A' gives -1.
                    return -1;
                }
            }
            if (Char.IsNumber(yChar)) {
                // Only reached when x is not a digit, so y being a digit puts x after it.
                return 1;
            }

            // 文字の比較
            if (Char.IsLetter(xChar)) {
                if (Char.IsLetter(yChar)) {
                    // Compared by UTF-16 code, so every uppercase ASCII letter sorts before every
                    // lowercase one: 'Z' (0x5A) comes before 'a' (0x61).
                    return xChar.CompareTo(yChar);
                } else {
                    // A letter sorts before any mark or other non-digit, non-letter character.
                    return -1;
                }
            }
            if (Char.IsLetter(yChar)) {
                // x is neither a digit nor a letter here, so a letter in y sorts first.
                return 1;
            }

            // 記号の比較
            Int32 indexX = _AllowedMarks.IndexOf(xChar);
            // For marks the order is the list order '+', ',', '-', '_', '/', '[', ']', '.', not
            // the ASCII order; -1 means the mark is not in the list.
            Int32 indexY = _AllowedMarks.IndexOf(yChar);
            if (indexX >= 0) {
                // A listed mark sorts before an unlisted one, as in the branch below.
                if (indexY >= 0 && indexX > indexY) {
                    // Worked case: x = '.' (index 7), y = '+' (index 0) gives 7 > 0, so 1 is
                    // returned and '.' sorts after '+'.
                    return 1;
                } else {
                    // Reached both when y comes later in the list and when y is unlisted (indexY =
                    // -1), so x sorts first in either case.
                    return -1;
                }
            }
            if (indexY >= 0) {
                // x is unlisted while y is listed, so y sorts first.
                return 1;
            }

            // Both are unlisted non-digit, non-letter characters, e.g. '*' and '@', and fall back
            // to code-point order.
            return xChar.CompareTo(yChar);
        }

        #endregion

        #region "ステータスバー専用メソッド"

        /// <summary>
        /// ステータスバーの値をセットする
        /// </summary>
        /// <param name="message">ステータスバーに表示する値</param>
        /// <returns></returns>
        /// <remarks></remarks>
        internal static void SetStatusBarMessage(String message) {
            // Messages sent before MainObject has been assigned are dropped without error.
            if (_MainFrame != null) {
                _MainFrame.ShowStatusBar(message);
            }
        }

        #endregion

        #region "レジストリデータ格納マネージャ関連"

        /// <summary>
        /// Keys for SetRegistoryData and GetRegistoryData; only COMPort has any storage behind it.
        /// </summary>
        internal enum RegistoryDataType {
            InitializeFile, SavePathData, SavePathLoggerData, SavePathPrintToFile, PrintOption, COMPort
        }

        /// <summary>
        /// レジストリデータのセット
        /// </summary>
        /// <param name="regType">セットするデータ種別</param>
        /// <param name="value">セットする値</param>
        /// <returns></returns>
        /// <remarks></remarks>
        internal static void SetRegistoryData(RegistoryDataType regType, Object value) {
            // Only COMPort is stored; the value for any other kind is ignored.
            switch (regType) {
                case RegistoryDataType.COMPort:
                    RegistoryCOMPort = value;
                    break;
            }
        }

        /// <summary>
        /// レジストリデータの取得
        /// </summary>
        /// <param name="regType">取得するデータ種別</param>
        /// <returns></returns>
        /// <remarks></remarks>
        internal static Object GetRegistoryData(RegistoryDataType regType) {
            switch (regType) {
                case RegistoryDataType.COMPort:
                    // Returns the last stored object, or null if none was set; the caller must
                    // cast it back to its own type.
                    return RegistoryCOMPort;
                default:
                    return null;
            }
        }

        #endregion

        #region "メモリ書込情報"

        /// <summary>
        /// 書込エリア情報一覧
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks>XMLファイルから取得したアドレスとサイズのテーブルを保持する</remarks>
        internal static List<WriteArea> WriteAreaTable {
            // Only createWriteAreaTableByStream assigns this, so it is null until
            // CreateWriteAreaTable has run and is null again after a failed parse.
            get;
            private set;
        }

        /// <summary>
        /// ファームウェアアップデート情報を格納するテーブルを再生性する
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        internal static void CreateWriteAreaTable() {
            // The reader is opened outside the parser's try block, so if GetManifestResourceStream
            // finds no resource and returns null, the StreamReader constructor throws
            // ArgumentNullException to the caller.
            using (StreamReader sr = new StreamReader(
                    Assembly.GetExecutingAssembly().GetManifestResourceStream("GARDAREL.DataManager.DataWriteArea.xml"),
                    System.Text.Encoding.GetEncoding("utf-8"))) {
                // The boolean result is not passed on, so callers detect failure only by
                // WriteAreaTable being null.
                createWriteAreaTableByStream(sr);
                }
        }

        /// <summary>
        /// テキストストリームからファームウェアアップデート情報を格納するテーブルを再生性する
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private static Boolean createWriteAreaTableByStream(StreamReader sr) {
            try {
                // A new list is created on every run, so calling again replaces the table instead
                // of appending to it.
                WriteAreaTable = new List<WriteArea>();

                XmlDocument xmlDoc = new XmlDocument();
                // Malformed XML throws here and is handled by the catch below.
                xmlDoc.Load(sr);

                // 要素"Data"のアドレスすべてを取得
                foreach (XmlElement dataElem in xmlDoc.GetElementsByTagName("Data")) {
                    // 対応するWriteAreaを作成
                    WriteArea writeArea = new WriteArea();
                    // Attributes are parsed as base-16 text, e.g. Position="8000" gives 0x8000 =
                    // 32768; text that is not valid hex throws FormatException.
                    writeArea.Position = Convert.ToInt32(dataElem.GetAttribute("Position"), 16);
                    // Size="FFFFFFFF" parses to -1 as a signed 32-bit value and is then rejected
                    // by the size check below.
                    writeArea.Size = Convert.ToInt32(dataElem.GetAttribute("Size"), 16);
                    // For these captions every Data element gets the same fixed area, whatever its
                    // XML attributes; the area ends at 0x00FF0000. The table still has one entry
                    // per Data element.
                    if (GALVORIO01Resources.CaptionStartModel == "AIS") {
                        writeArea.Position = 0x00F80000;
                        writeArea.Size = 0x70000;
                    }
                    if (GALVORIO01Resources.CaptionStartModel == "SCU") {
                        writeArea.Position = 0x00F80000;
                        writeArea.Size = 0x70000;
                    }
                    // サイズ０以下の場合は正常でないとみなす
                    if (writeArea.Size <= 0) {
                        // Thrown inside the try, so it is caught a few lines below and ends up as
                        // a null table and false rather than reaching the caller.
                        throw new GALVORIO01Exception("XML Read Error.");
                    }

                    // テーブルに追加
                    WriteAreaTable.Add(writeArea);
                }
            } catch {
                // Any failure (load, hex parse, size check) discards the entries added so far; a
                // partly filled table is never left behind.
                WriteAreaTable = null;
                return false;
            }
            // Also true when the XML has no Data elements, in which case the table is an empty
            // list rather than null.
            return true;
        }
        #endregion

        #region "使用してない変数・定数郡"

        /// <summary>
        /// 送信コマンドセット
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        internal static readonly System.Collections.Generic.Dictionary<SerialManager.SendCommand, SerialResultChecker>
            SerialResultTable = new System.Collections.Generic.Dictionary<SerialManager.SendCommand, SerialResultChecker>
                {
                    {
                        SerialManager.SendCommand.Sync,
                        new SerialResultChecker(new System.Collections.Generic.List<SerialManager.ReceiveResult>
                            { SerialManager.ReceiveResult.CmdOK },
                            new System.Collections.Generic.List<SerialManager.ReceiveResult>
                            {
                                SerialManager.ReceiveResult.CmdError, SerialManager.ReceiveResult.CmdUnknown,
                                SerialManager.ReceiveResult.CmdCheckSum
                            })
                    },
                    {
                        SerialManager.SendCommand.CheckStatus,
                        new SerialResultChecker(
                            new System.Collections.Generic.List<SerialManager.ReceiveResult>
                                { SerialManager.ReceiveResult.CmdStatusOK },
                            new System.Collections.Generic.List<SerialManager.ReceiveResult>
                            {
                                SerialManager.ReceiveResult.CmdError, SerialManager.ReceiveResult.CmdUnknown,
                                SerialManager.ReceiveResult.CmdCheckSum, SerialManager.ReceiveResult.CmdStatusNG,
                                SerialManager.ReceiveResult.DataError
                            })
                    },
                    {
                        SerialManager.SendCommand.Cvrrq,
                        new SerialResultChecker(
                            new System.Collections.Generic.List<SerialManager.ReceiveResult>
                                { SerialManager.ReceiveResult.CmdStatusOK },
                            new System.Collections.Generic.List<SerialManager.ReceiveResult>
                            {
                                SerialManager.ReceiveResult.CmdError, SerialManager.ReceiveResult.CmdUnknown,
                                SerialManager.ReceiveResult.CmdCheckSum, SerialManager.ReceiveResult.CmdStatusNG,
                                SerialManager.ReceiveResult.DataError
                            })
                    },
                    {
                        SerialManager.SendCommand.WriteMemory,
                        new SerialResultChecker(
                            new System.Collections.Generic.List<SerialManager.ReceiveResult>
                                { SerialManager.ReceiveResult.CmdStatusOK },
                            new System.Collections.Generic.List<SerialManager.ReceiveResult>
                            {
                                SerialManager.ReceiveResult.CmdError, SerialManager.ReceiveResult.CmdUnknown,
                                SerialManager.ReceiveResult.CmdCheckSum, SerialManager.ReceiveResult.CmdStatusNG,
                                SerialManager.ReceiveResult.DataError
                            })
                    },
                    {
                        SerialManager.SendCommand.ReadMemory,
                        new SerialResultChecker(new System.Collections.Generic.List<SerialManager.ReceiveResult>(),
                            new System.Collections.Generic.List<SerialManager.ReceiveResult>
                                { SerialManager.ReceiveResult.DataError })
                    },
                    {
                        SerialManager.SendCommand.CommandNr,
                        new SerialResultChecker(new System.Collections.Generic.List<SerialManager.ReceiveResult>
                            { SerialManager.ReceiveResult.CmdNd },
                            new System.Collections.Generic.List<SerialManager.ReceiveResult>
                            {
                                SerialManager.ReceiveResult.CmdError, SerialManager.ReceiveResult.CmdUnknown,
                                SerialManager.ReceiveResult.CmdCheckSum
                            })
                    },
                    {
                        SerialManager.SendCommand.FlashID,
                        new SerialResultChecker(
                            new System.Collections.Generic.List<SerialManager.ReceiveResult>
                                { SerialManager.ReceiveResult.CmdStatusOK },
                            new System.Collections.Generic.List<SerialManager.ReceiveResult>
                            {
                                SerialManager.ReceiveResult.CmdError, SerialManager.ReceiveResult.CmdUnknown,
                                SerialManager.ReceiveResult.CmdCheckSum, SerialManager.ReceiveResult.CmdStatusNG,
                                SerialManager.ReceiveResult.DataError
                            })
                    },
                    {
                        SerialManager.SendCommand.CommandMd,
                        new SerialResultChecker(new System.Collections.Generic.List<SerialManager.ReceiveResult>
                            { SerialManager.ReceiveResult.CmdOK },
                            new System.Collections.Generic.List<SerialManager.ReceiveResult>
                            {
                                SerialManager.ReceiveResult.CmdError, SerialManager.ReceiveResult.CmdUnknown,
                                SerialManager.ReceiveResult.CmdCheckSum
                            })
                    },
                    {
                        SerialManager.SendCommand.CommandMdr,
                        new SerialResultChecker(new System.Collections.Generic.List<SerialManager.ReceiveResult>
                            { SerialManager.ReceiveResult.CmdOK },
                            new System.Collections.Generic.List<SerialManager.ReceiveResult>
                            {
                                SerialManager.ReceiveResult.CmdError, SerialManager.ReceiveResult.CmdUnknown,
                                SerialManager.ReceiveResult.CmdCheckSum
                            })
                    },
                    {
                        SerialManager.SendCommand.FlashErase,
                        new SerialResultChecker(new System.Collections.Generic.List<SerialManager.ReceiveResult>
                            { SerialManager.ReceiveResult.CmdOK },
                            new System.Collections.Generic.List<SerialManager.ReceiveResult>
                            {
                                SerialManager.ReceiveResult.CmdError, SerialManager.ReceiveResult.CmdUnknown,
                                SerialManager.ReceiveResult.CmdCheckSum, SerialManager.ReceiveResult.CmdStatusNG,
                                SerialManager.ReceiveResult.DataError
                            })
                    },
                    {
                        SerialManager.SendCommand.CheckBlank,
                        new SerialResultChecker(new System.Collections.Generic.List<SerialManager.ReceiveResult>
                            { SerialManager.ReceiveResult.CmdOK },
                            new System.Collections.Generic.List<SerialManager.ReceiveResult>
                            {
                                SerialManager.ReceiveResult.CmdError, SerialManager.ReceiveResult.CmdUnknown,
                                SerialManager.ReceiveResult.CmdCheckSum, SerialManager.ReceiveResult.CmdStatusNG,
                                SerialManager.ReceiveResult.DataError
                            })
                    },
                    {
                        SerialManager.SendCommand.FlashSelect,
                        new SerialResultChecker(new System.Collections.Generic.List<SerialManager.ReceiveResult>
                            { SerialManager.ReceiveResult.CmdOK },
                            new System.Collections.Generic.List<SerialManager.ReceiveResult>
                            {
                                SerialManager.ReceiveResult.CmdError, SerialManager.ReceiveResult.CmdUnknown,
                                SerialManager.ReceiveResult.CmdCheckSum
                            })
                    }
                };

        /// <summary>
        /// 0x180000 is 1,572,864.
        /// </summary>
        internal static readonly int MemoryMapSize = 0x180000;

        #endregion

        #region "GALVORIO01共通ユーティリティクラスの変数郡"

        /// <summary>
        /// DataManagerクラスオブジェクト
        /// </summary>
        /// <remarks>クラス自体がstaticなので。。。</remarks>
        private static DataManager _dataManager = null;

        /// <summary>
        /// レジストリに保存する情報
        /// </summary>
        /// <remarks>DeviceControllerからTryGetValueのデータを格納</remarks>
        private static Object RegistoryCOMPort = null;

        /// <summary>
        /// スタートアプリで選択したモデルのバージョンを保持する
        /// </summary>
        /// <remarks></remarks>
        internal static String version = "00.00";

        /// <summary>
        /// SCUコンソールとやりとりするMainFormClassオブジェクト
        /// </summary>
        /// <remarks></remarks>
        private static MainFrame _MainFrame = null;
        internal static readonly int Model750 = 750;
        /// <summary>
        /// The only punctuation CheckInputChar accepts, and the index order CompareChar uses to
        /// rank marks; reordering the list changes the sort order.
        /// </summary>
        private static readonly List<char> _AllowedMarks = new List<char> {
            '+', ',', '-', '_', '/', '[', ']', '.'
        };
        /// <summary>
        /// Rejected by CheckInputChar before the control-character rule, which would otherwise
        /// accept them.
        /// </summary>
        private static readonly List<char> _SystemChar = new List<char> { '\t', '\r', '\n' };

        #endregion
    }

    /// <summary>
    /// GALVORIO01ソフトウェアの警告例外
    /// </summary>
    /// <remarks></remarks>
    internal class GALVORIO01Exception : Exception {
        /// <summary>
        /// Thrown by createWriteAreaTableByStream for a non-positive size and caught inside that
        /// method.
        /// </summary>
        internal GALVORIO01Exception(String message) : base(message) {
        }
    }

    #endregion
}
