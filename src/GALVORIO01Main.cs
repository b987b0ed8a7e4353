/*
 * Runs the startup sequence. It requires the process to be elevated and sets fixed communication
 * values and the write-area table on the shared utility class. It then creates the data manager
 * for the default file beside the executable, finds exactly one matching serial device and stores
 * its port in the registry. Only then does it build the main window, run its two init steps and
 * start the message loop. Every failure shows a message box and exits with -1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using System.Management;

namespace GARDAREL
{
    internal static class GALVORIO01Main
    {
        /// <summary>
        /// Imported by export ordinal rather than by name; any false result stops startup before
        /// anything else runs.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "#680")]
        static extern bool IsUserAnAdmin();

        /// <summary>
        /// Only NG is used in the code shown, as the process exit code on every failure path.
        /// </summary>
        static class ERROR
        {
            public const int OK      =  0;
            public const int NG      = -1;
            public const int WARNING =  1;
        }

        /// <summary>
        /// Serial情報返却用。
        /// FT-65/70の構造体が参照できない為、クラス化して返却する。
        /// </summary>
        private class SerialRadioData
        {
            internal string ComPort { get; set; }
            internal string Caption { get; set; }
        }

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // 管理者権限を確認する。UACを有効にしていても特権昇格しない限りfalseを返す。
                if (!IsUserAnAdmin())
                {
                    MessageBox.Show(GALVORIO01Resources.Dialog00_14, GALVORIO01Resources.CaptionStart + GALVORIO01Resources.CaptionStartModel, MessageBoxButtons.OK);
                    // Environment.Exit ends the process here, so none of the later setup runs.
                    Environment.Exit(ERROR.NG);
                }

                // WinForms requires this before any window is created, including the message boxes
                // above; it throws if called after one exists.
                Application.SetCompatibleTextRenderingDefault(false);

                // カレントディレクトリ取得
                string curDir   = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

                // プログラム内で固定値を使用している変数へ、値をセットする
                GALVORIO01Utility.Timeout        = 10000;
                GALVORIO01Utility.RetryCount     = 4;
                GALVORIO01Utility.RetryInterval  = 20;

                // 書込み領域テーブル更新
                GALVORIO01Utility.CreateWriteAreaTable();

                // 特定項目保存用変数
                List<string> toneList   = new List<string>();
                List<int>    freq1List  = new List<int>();

                // createDataManager always sets errCode to 0, and the value is not read
                // afterwards.
                uint errCode = 0;
                GALVORIO01Utility.SetDataManager(createDataManager(curDir, out errCode));

                // This may end the process itself when zero or several devices match, so it runs
                // before any window is built.
                findRadioComPort();

                MainFrame mainFrame = new MainFrame();
                // The window is stored on the utility class before Init and Initialize run.
                GALVORIO01Utility.MainObject = mainFrame;

                // An Init failure shows a warning and an Initialize failure shows an error, and
                // both exit with NG.
                if (!mainFrame.Init())
                {
                    MessageBox.Show(GALVORIO01Resources.Dialog01_14, GALVORIO01Resources.CaptionReadFromRadio, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Environment.Exit(ERROR.NG);
                }

                if (!mainFrame.Initialize())
                {
                    MessageBox.Show(GALVORIO01Resources.Dialog00_16, GALVORIO01Resources.CaptionStart + GALVORIO01Resources.CaptionStartModel, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(ERROR.NG);
                }

                // Blocks until the main form closes.
                Application.Run(mainFrame);
            }
            catch (Exception e)
            {
                // Any exception thrown during startup, including from the WMI query, is shown in
                // full text before exiting.
                MessageBox.Show(e.ToString(), GALVORIO01Resources.CaptionStart + GALVORIO01Resources.CaptionStartModel, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(ERROR.NG);
            }
        }

        /// <summary>
        /// Combines the executable's directory with the default file name from resources.
        /// </summary>
        private static DataManager createDataManager(string curDir, out uint errCode)
        {
            DataManager dataManager = new DataManager(Path.Combine(curDir, GALVORIO01Resources.DefaultFile));
            errCode = 0;
            return dataManager;
        }

        /// <summary>
        /// Collects Win32_SerialPort instances whose caption starts with either prefix. It reads
        /// the model number from each caption and requires exactly one device to match, then writes
        /// that device's DeviceID to the registry.
        /// </summary>
        private static void findRadioComPort()
        {
            List<SerialRadioData> serialRadioData = new List<SerialRadioData>();
            ManagementClass mcPnPEntity = new ManagementClass("Win32_SerialPort");

            foreach (var devObject in mcPnPEntity.GetInstances())//1つのDeviceは、ManagementBaseObjectで構成されています。
            {
                string deviceID = (string)devObject.GetPropertyValue("DeviceID");    //COM番号取得用
                string caption  = (string)devObject.GetPropertyValue("Caption");     //デバイスの名前取得用

                if (caption.StartsWith("GX6500") || caption.StartsWith("GX6000"))
                {
                    SerialRadioData srd = new SerialRadioData();
                    srd.ComPort = deviceID;
                    srd.Caption = caption;
                    serialRadioData.Add(srd);
                }
            }

            // 情報が見つからなかったら致命的なエラーなので、アプリを終了させる
            string comPortName = string.Empty;
            int receiveModelNo;
            if (serialRadioData.Count > 0)
            {
                // Counts matching devices; zero shows Dialog00_17 and more than one shows
                // Dialog00_18.
                int count = 0;
                foreach (SerialRadioData srd in serialRadioData)
                {
                    // Captionから数字（機種名）だけを取り出す
                    string modelName = string.Empty;
                    string targetStr = srd.Caption;
                    // Takes only the first run of digits. For example, "AB1234 (COM5)" collects 1,
                    // 2, 3, 4, then the space ends the loop, giving "1234".
                    for (int i = 0; i < targetStr.Length; i++)
                    {
                        bool isNumeric = Char.IsNumber(targetStr[i]);
                        if (!isNumeric && !string.IsNullOrEmpty(modelName)) 
                        {
                            break;
                        }
                        if (isNumeric)
                        {
                            modelName = modelName + targetStr[i];
                        }
                    }
                    // If parsing fails, receiveModelNo becomes 0, which matches neither model.
                    int.TryParse(modelName, out receiveModelNo);

                    if (receiveModelNo == 6500 || receiveModelNo == 6000)
                    {
                        comPortName = srd.ComPort;
                        count++;
                    }
                }
                if (count == 0)
                {
                    MessageBox.Show(GALVORIO01Resources.Dialog00_17, GALVORIO01Resources.CaptionStart + GALVORIO01Resources.CaptionStartModel, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(ERROR.NG);
                }
                else if (count > 1)
                {
                    MessageBox.Show(GALVORIO01Resources.Dialog00_18, GALVORIO01Resources.CaptionStart + GALVORIO01Resources.CaptionStartModel, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(ERROR.NG);
                }
            }
            else 
            {
                MessageBox.Show(GALVORIO01Resources.Dialog00_17, GALVORIO01Resources.CaptionStart + GALVORIO01Resources.CaptionStartModel, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(ERROR.NG);
            }
            
            // 取得したデータをレジストリ登録
            GALVORIO01Utility.SetRegistoryData(GALVORIO01Utility.RegistoryDataType.COMPort, comPortName);
        }
    }
}
