namespace GARDAREL {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class GALVORIO01Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GALVORIO01Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GARDAREL.GALVORIO01Resources", typeof(GALVORIO01Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Initialize に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CaptionInitialize {
            get {
                return ResourceManager.GetString("CaptionInitialize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Logger Data Download に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CaptionLoggerDataDownload {
            get {
                return ResourceManager.GetString("CaptionLoggerDataDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Logger Data Erase に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CaptionLoggerDataErase {
            get {
                return ResourceManager.GetString("CaptionLoggerDataErase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Logger Data Transfer に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CaptionLoggerDataTransfer {
            get {
                return ResourceManager.GetString("CaptionLoggerDataTransfer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Password に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CaptionPassword {
            get {
                return ResourceManager.GetString("CaptionPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Print to File に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CaptionPrintToFile {
            get {
                return ResourceManager.GetString("CaptionPrintToFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Program To Radio に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CaptionProgramToRadio {
            get {
                return ResourceManager.GetString("CaptionProgramToRadio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Read From Radio に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CaptionReadFromRadio {
            get {
                return ResourceManager.GetString("CaptionReadFromRadio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SCU-30 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CaptionStart {
            get {
                return ResourceManager.GetString("CaptionStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Firmware Update  に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CaptionStart00 {
            get {
                return ResourceManager.GetString("CaptionStart00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SCU-30 Programming Software に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CaptionStart01 {
            get {
                return ResourceManager.GetString("CaptionStart01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   for GX5000/GX5400/GX6000/GX6500 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CaptionStartModel {
            get {
                return ResourceManager.GetString("CaptionStartModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Byte[] 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] CommGpsReset {
            get {
                return ((byte[])(ResourceManager.GetObject("CommGpsReset", resourceCulture)));
            }
        }
        
        /// <summary>
        ///   System.Byte[] 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] ConfigurationReset {
            get {
                return ((byte[])(ResourceManager.GetObject("ConfigurationReset", resourceCulture)));
            }
        }
        
        /// <summary>
        ///   YOFG に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultFile {
            get {
                return ResourceManager.GetString("DefaultFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Can not write the specified range. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog00_01 {
            get {
                return ResourceManager.GetString("Dialog00_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   This file is already exist. Overwrite? に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog00_02 {
            get {
                return ResourceManager.GetString("Dialog00_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The specified frequency is not programmable. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog00_03 {
            get {
                return ResourceManager.GetString("Dialog00_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Operation done. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog00_04 {
            get {
                return ResourceManager.GetString("Dialog00_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Error Occured. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog00_05 {
            get {
                return ResourceManager.GetString("Dialog00_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Are you sure? に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog00_06 {
            get {
                return ResourceManager.GetString("Dialog00_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   失敗 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog00_07 {
            get {
                return ResourceManager.GetString("Dialog00_07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   成功 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog00_08 {
            get {
                return ResourceManager.GetString("Dialog00_08", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog00_09 {
            get {
                return ResourceManager.GetString("Dialog00_09", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The information &quot;File Size&quot; was inconsistent. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog00_10 {
            get {
                return ResourceManager.GetString("Dialog00_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The data in the radio on this channel has the exact same memory location as memory location &apos;{0}&apos; Please change your programming.
        ///チャンネル{0}は他のチャンネルとメモリロケーションが同一です。チャンネルを変更して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog00_11 {
            get {
                return ResourceManager.GetString("Dialog00_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The connectin of CAT/PC cable fails. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog00_12 {
            get {
                return ResourceManager.GetString("Dialog00_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The write operation to radio was canceled. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog00_13 {
            get {
                return ResourceManager.GetString("Dialog00_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FW UPソフトを起動するには、管理者権限で実行して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog00_14 {
            get {
                return ResourceManager.GetString("Dialog00_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The selected cell has the value reserved by DALTEZO. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog00_15 {
            get {
                return ResourceManager.GetString("Dialog00_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FW UPソフトの起動に失敗しました。再試行しても起動しない場合は販売店に修理を依頼して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog00_16 {
            get {
                return ResourceManager.GetString("Dialog00_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   USB接続された本器が見つかりません。本器の電源を入れUSBケーブルを再接続してください。
        ///（問題が解決しない場合は、ご使用のPC資産管理部門、システムに詳しい方にお尋ねください） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog00_17 {
            get {
                return ResourceManager.GetString("Dialog00_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   USB接続された本器を複数検出しました。USBに接続された本器は１つにして下さい。
        ///（問題が解決しない場合は、ご使用のPC資産管理部門、システムに詳しい方にお尋ねください） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog00_18 {
            get {
                return ResourceManager.GetString("Dialog00_18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Only numeric values are input. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog00_23 {
            get {
                return ResourceManager.GetString("Dialog00_23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Disconnect the radio from Software and set MEMORY CH mode to USER mode.  に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog01_01 {
            get {
                return ResourceManager.GetString("Dialog01_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Connect your radio to the CAT/PC port with the PC programming cable. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog01_02 {
            get {
                return ResourceManager.GetString("Dialog01_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Put the radio in programming mode (hold down 5 and Left TS while powering on). Make sure the radio is powered on. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog01_03 {
            get {
                return ResourceManager.GetString("Dialog01_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Verify that the radio is in programming mode and the radio is powered on. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog01_05 {
            get {
                return ResourceManager.GetString("Dialog01_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Verify that the radio is in programming mode and turn the radio OFF and then back ON again. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog01_06 {
            get {
                return ResourceManager.GetString("Dialog01_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Turn the radio OFF and then back ON again or unplug the radio for one second and then back in again. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog01_07 {
            get {
                return ResourceManager.GetString("Dialog01_07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Verify that the CAT/PC cable is securely inserted into the proper location on the radio to see if the radio is seated properly. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog01_08 {
            get {
                return ResourceManager.GetString("Dialog01_08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Check to see if radio model, firmware version, all optional settings are the same on both radios. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog01_11 {
            get {
                return ResourceManager.GetString("Dialog01_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Turn the radio OFF and then back ON again and then reconfirm the setting on the radio. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog01_14 {
            get {
                return ResourceManager.GetString("Dialog01_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Set the SCU-30 Menu 19 TIMEOUT to 00:00. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog01_15 {
            get {
                return ResourceManager.GetString("Dialog01_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   -------------------Few minutes left---------------------。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog01_16 {
            get {
                return ResourceManager.GetString("Dialog01_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Time until next possible read／write operation; approximately に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog01_17 {
            get {
                return ResourceManager.GetString("Dialog01_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please restart the SCU-30 to the MONI mode (Power on) within approximately に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog01_18 {
            get {
                return ResourceManager.GetString("Dialog01_18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Time Remaining: に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog01_19 {
            get {
                return ResourceManager.GetString("Dialog01_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   seconds に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog01_20 {
            get {
                return ResourceManager.GetString("Dialog01_20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SCU-30 is not ready for transfer. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog01_21 {
            get {
                return ResourceManager.GetString("Dialog01_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Logger data transfer is in progress. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog01_22 {
            get {
                return ResourceManager.GetString("Dialog01_22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Set the SCU-30 Menu 10 IDLE-LOG to ON. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog01_23 {
            get {
                return ResourceManager.GetString("Dialog01_23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Could not find matching file type.  に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog02_01 {
            get {
                return ResourceManager.GetString("Dialog02_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Disconnect the radio from Software and set MEMORY CH mode to USER mode.  に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog02_02 {
            get {
                return ResourceManager.GetString("Dialog02_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Connect your radio to the CAT/PC port with the PC programming cable. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog02_03 {
            get {
                return ResourceManager.GetString("Dialog02_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Put the radio in programming mode (hold down Left TS while powering on). Make sure the radio is powered on. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog02_04 {
            get {
                return ResourceManager.GetString("Dialog02_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Verify that the radio is in programming mode and the radio is powered on. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog02_05 {
            get {
                return ResourceManager.GetString("Dialog02_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Verify that the radio is in programming mode and turn the radio OFF and then back ON again. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog02_06 {
            get {
                return ResourceManager.GetString("Dialog02_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Turn the radio OFF and then back ON again or unplug the radio for one second and then back in again. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog02_07 {
            get {
                return ResourceManager.GetString("Dialog02_07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Verify that the CAT/PC cable is securely inserted into the proper location on the radio to see if the radio is seated properly. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog02_08 {
            get {
                return ResourceManager.GetString("Dialog02_08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Check to see if the radio number, firmware version, amd all optional settings are the same on both radios. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog02_09 {
            get {
                return ResourceManager.GetString("Dialog02_09", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Make sure you are using the correct data file for the radio. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog02_10 {
            get {
                return ResourceManager.GetString("Dialog02_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Turn the radio OFF and then back ON again and then reconfirm the setting on the radio. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog02_11 {
            get {
                return ResourceManager.GetString("Dialog02_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   An error has occurred during upload. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog02_12 {
            get {
                return ResourceManager.GetString("Dialog02_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   An error has occurred during downsize. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog02_13 {
            get {
                return ResourceManager.GetString("Dialog02_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Is the power of the radio turned ON? に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog04_01 {
            get {
                return ResourceManager.GetString("Dialog04_01", resourceCulture);
            }
        }

        /// <summary>
        ///   Config Err. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog04_02 {
            get {
                return ResourceManager.GetString("Dialog04_02", resourceCulture);
            }
        }

        /// <summary>
        ///   SCU30_Data に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DocumentName {
            get {
                return ResourceManager.GetString("DocumentName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Byte[] 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] FactoryReset {
            get {
                return ((byte[])(ResourceManager.GetObject("FactoryReset", resourceCulture)));
            }
        }
        
        /// <summary>
        ///   System.Byte[] 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] FunctionReset {
            get {
                return ((byte[])(ResourceManager.GetObject("FunctionReset", resourceCulture)));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon に類似しているローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon Generic_Document {
            get {
                object obj = ResourceManager.GetObject("Generic_Document", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   GPSLOG File:Read Error! に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GPSLogError {
            get {
                return ResourceManager.GetString("GPSLogError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ;Send Request Pipe	= SNDRQST
        ///;Send Data Pipe		= SENDDATA
        ///;Receive Data Pipe	= RECVDATA
        ///
        ///;Send Request Pipe	= ＿＿＿＿＿
        ///;Send Data Pipe		= ＿＿＿＿＿＿＿
        ///;Receive Data Pipe	= ＿＿＿＿＿＿＿
        ///
        ///[COMM]
        ///Timeout	= 10000
        ///RetryCount	= 4
        ///RetryInterval	= 20
        ///
        ///;Timeout			= ＿＿＿＿＿
        ///;RetryCount		= ＿＿＿＿
        ///;RetryInterval		= ＿＿＿＿
        ///
        ///[PATH]
        ///DefaultFile = &quot;＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿..
        ///MEM//...
        ///ADR//...
        ///WR//...
        ///RD//...
        ///ARR//...
        ///YOFS//...
        ///ERR//...
        ///ERD//...
        ///OLD//...
        ///HISTORY//...
        ///NAME//...
        ///NOTE//...
        ///RECVHIS//...
        ///TEXT//...
        ///XXX///...
        ///&quot;
        ///FTM-224D = &quot;＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿..
        ///FTM-24D_AU = &quot;＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿　当ソフト..
        ///FTM-24D_EU = &quot;＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿　当ソフト..
        ///FTM-24D_HK = &quot;＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿　当ソフト..
        ///FTM-224D_AU = &quot;＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿..
        ///FTM-224D_EU = &quot;＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿..
        ///FTM-224D_HK = &quot;＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿..
        ///FT-65_72 = &quot;＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿..
        ///
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string IniFileFormat {
            get {
                return ResourceManager.GetString("IniFileFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Byte[] 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] MemoryReset {
            get {
                return ((byte[])(ResourceManager.GetObject("MemoryReset", resourceCulture)));
            }
        }
        
        /// <summary>
        ///   &amp;File に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Menu01 {
            get {
                return ResourceManager.GetString("Menu01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &amp;New に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Menu01_01 {
            get {
                return ResourceManager.GetString("Menu01_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &amp;Open に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Menu01_02 {
            get {
                return ResourceManager.GetString("Menu01_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Save &amp;As に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Menu01_03 {
            get {
                return ResourceManager.GetString("Menu01_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &amp;Radio に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Menu02 {
            get {
                return ResourceManager.GetString("Menu02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &amp;Tools (FW UP) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Menu03 {
            get {
                return ResourceManager.GetString("Menu03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Do you want to save change to opened file? に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Message00_01 {
            get {
                return ResourceManager.GetString("Message00_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Do you want to reset data? に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Message00_02 {
            get {
                return ResourceManager.GetString("Message00_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Radio Programming Software を終了しますか？
        ///
        ///閉じた後に再度使用する際は、USB・COM リンクドライバ の再設定が必要となります。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Message00_03 {
            get {
                return ResourceManager.GetString("Message00_03", resourceCulture);
            }
        }

        /// <summary>
        ///   Do you want to write firmware to SCU30? に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Message00_04 {
            get {
                return ResourceManager.GetString("Message00_04", resourceCulture);
            }
        }

        /// <summary>
        ///   FTA-750 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ModelNameFTA750 {
            get {
                return ResourceManager.GetString("ModelNameFTA750", resourceCulture);
            }
        }
        
        /// <summary>
        ///   #DALTEZO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PasswordCmd {
            get {
                return ResourceManager.GetString("PasswordCmd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PC {
            get {
                object obj = ResourceManager.GetObject("PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PrintHS {
            get {
                object obj = ResourceManager.GetObject("PrintHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon に類似しているローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon Program_to_Radio {
            get {
                object obj = ResourceManager.GetObject("Program_to_Radio", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Radio {
            get {
                object obj = ResourceManager.GetObject("Radio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon に類似しているローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon Read_from_Radio {
            get {
                object obj = ResourceManager.GetObject("Read_from_Radio", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Locale に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RegName01 {
            get {
                return ResourceManager.GetString("RegName01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   COMPort に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RegName02 {
            get {
                return ResourceManager.GetString("RegName02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CloningPipe に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RegName03 {
            get {
                return ResourceManager.GetString("RegName03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RetryCount に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RegName04 {
            get {
                return ResourceManager.GetString("RegName04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RetryInterval に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RegName05 {
            get {
                return ResourceManager.GetString("RegName05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Timeout に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RegName06 {
            get {
                return ResourceManager.GetString("RegName06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DALTEZO \POJIE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RegSubKey {
            get {
                return ResourceManager.GetString("RegSubKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Save {
            get {
                object obj = ResourceManager.GetObject("Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Processing. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status01 {
            get {
                return ResourceManager.GetString("Status01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reading. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status02 {
            get {
                return ResourceManager.GetString("Status02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Complete. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status03 {
            get {
                return ResourceManager.GetString("Status03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Failed. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status04 {
            get {
                return ResourceManager.GetString("Status04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Canceled. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status05 {
            get {
                return ResourceManager.GetString("Status05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Flash ROM書込み中。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status06 {
            get {
                return ResourceManager.GetString("Status06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PROGRAM PORT未接続。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status07 {
            get {
                return ResourceManager.GetString("Status07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Program Portと通信中。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status08 {
            get {
                return ResourceManager.GetString("Status08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メモリー読込み中。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status09 {
            get {
                return ResourceManager.GetString("Status09", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アドレス読込み中。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status10 {
            get {
                return ResourceManager.GetString("Status10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メモリー書込み中。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status11 {
            get {
                return ResourceManager.GetString("Status11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アドレス書込み中。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status12 {
            get {
                return ResourceManager.GetString("Status12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   辞書情報読込み中。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status13 {
            get {
                return ResourceManager.GetString("Status13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   辞書情報書込み中。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status14 {
            get {
                return ResourceManager.GetString("Status14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EDA読込み中。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status15 {
            get {
                return ResourceManager.GetString("Status15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EDA書込み中。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status16 {
            get {
                return ResourceManager.GetString("Status16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EDA削除中。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status17 {
            get {
                return ResourceManager.GetString("Status17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   全セクター クリア中。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status18 {
            get {
                return ResourceManager.GetString("Status18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   本体設定情報読込み中。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status19 {
            get {
                return ResourceManager.GetString("Status19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   本体設定情報書込み中。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status20 {
            get {
                return ResourceManager.GetString("Status20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EDA転送中。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status21 {
            get {
                return ResourceManager.GetString("Status21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EDA転送失敗。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status22 {
            get {
                return ResourceManager.GetString("Status22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EDA転送完了。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status23 {
            get {
                return ResourceManager.GetString("Status23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DALTEZO_LOGO_130212 {
            get {
                object obj = ResourceManager.GetObject("DALTEZO_LOGO_130212", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon に類似しているローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon GARDAREL {
            get {
                object obj = ResourceManager.GetObject("GARDAREL", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
