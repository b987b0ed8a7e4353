using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Drawing;

namespace GARDAREL
{
    public partial class MainFrame : System.Windows.Forms.Form
    {
        /// <summary>最後に選択された「表示」メニューのコントロール名を返します。</summary>
        /// <returns>「表示」メニューのコントロール名</returns>
        internal int SelectedID { get; private set; }
        /// <summary>最後に選択された「表示」メニューのサブウィンドウのコントロール名を返します。</summary>
        /// <returns>「表示」メニューのサブウィンドウのコントロール名</returns>
        internal int SelectedSubID { get; private set; }

        private readonly Dictionary<string, string[]> _SubControls = new Dictionary<string, string[]>();

        private readonly Dictionary<string, string> _MainControls;

        /// <summary>
        /// Child forms keyed by name; Initialize removes each one from Controls, disposes it and
        /// empties the dictionary.
        /// </summary>
        private Dictionary<string, System.Windows.Forms.Form> _CreateForm = new Dictionary<string, System.Windows.Forms.Form>();

        /// <summary>
        /// Form currently displayed; Initialize refreshes it and then sets it back to null.
        /// </summary>
        private Form _DispForm;

        private Dictionary<string, TreeNode> _VisibleChangeAbleTreeNode = new Dictionary<string, TreeNode>();

        private string _FilePath = string.Empty;

        /// <summary>
        /// Largest chunk, in bytes, sent per WriteMemory command. It must stay at most 255 because
        /// the chunk size is cast to byte when sent.
        /// </summary>
        private const int MAX_WRITE_SIZE = 128;

        /// <summary>
        /// Created by Init and null until then, which the worker's catch block reports as a
        /// cancelled run with an error box.
        /// </summary>
        private SerialManager _serialManager;

        /// <summary>
        /// Command awaiting a reply. DataReceived uses it to pick the checker in SerialResultTable,
        /// and the worker's error messages show it, so it must be set before each send.
        /// </summary>
        private SerialManager.SendCommand _currentCommand;

        /// <summary>
        /// Outcome of one serial exchange. Processing also means no reply has been judged yet, so a
        /// status still Processing after a wait means the wait timed out or the send returned
        /// false.
        /// </summary>
        private enum SerialStatus
        {
            /// <summary>エラー</summary>
            Error = -1,
            /// <summary>中止</summary>
            Cancel = 1,
            /// <summary>実行中</summary>
            Processing = 0,
            /// <summary>成功</summary>
            Success = 2
        }
        /// <summary>
        /// Written by the serial callbacks and read by the worker after wait() returns; each
        /// exchange sets it to Processing before its first send so an earlier outcome is not taken
        /// for the new reply.
        /// </summary>
        private SerialStatus _status;

        private List<TreeNode> _MemoryBookSubNode = new List<TreeNode>();

        /// <summary>
        /// Manual-reset event that the callbacks set once a reply is judged. Every send resets it
        /// first; otherwise a signal left from the previous reply would end the next wait at once.
        /// </summary>
        private ManualResetEvent _waitEvent = new ManualResetEvent(false);



        /// <summary>
        /// 0 selects the connection check run from the constructor and 1 the erase-and-write run
        /// started by Start; RunWorkerCompleted also reads it to decide whether to close the form.
        /// </summary>
        int txCommand;

        /// <summary>
        /// EXE起動時に実行される処理を行います。
        /// </summary>
        public MainFrame()
        {
            InitializeComponent();

            txCommand = 0;

            // Both buttons stay disabled until the connection check succeeds; RunWorkerCompleted
            // enables them.
            buttonMainFormStart.Enabled = false;
            buttonMainFormCancel.Enabled = false;
            this.Text = GALVORIO01Resources.CaptionProgramToRadio;
            labelMainFormText.Text = GALVORIO01Resources.CaptionInitialize;
            // Replaces the caption set just before, so the title ends as CaptionStart followed by
            // the model name.
            this.Text = GALVORIO01Resources.CaptionStart + GALVORIO01Resources.CaptionStartModel;

            _MainControls = new Dictionary<string, string>();

            if (backgroundWorkerProgramToRadio.IsBusy)
            {
                backgroundWorkerProgramToRadio.CancelAsync();
            }

            toolStripProgressBarA.Minimum = 0;

            // Progress is counted in bytes of address, not percent. The maximum is MemoryMapSize
            // minus 0x10000, or 0x070000 for the AIS and SCU models, and the worker below receives
            // the same value.
            toolStripProgressBarA.Maximum = GALVORIO01Utility.MemoryMapSize - 0x010000;

            if (GALVORIO01Resources.CaptionStartModel == "AIS")
            {
                toolStripProgressBarA.Maximum = 0x070000;
            }
            if (GALVORIO01Resources.CaptionStartModel == "SCU")
            {
                toolStripProgressBarA.Maximum = 0x070000;
            }
            backgroundWorkerProgramToRadio.WorkerReportsProgress = true;
            backgroundWorkerProgramToRadio.WorkerSupportsCancellation = true;

            if (GALVORIO01Resources.CaptionStartModel == "AIS")
            {
                // With txCommand still 0, this runs only the FlashSelect and Cvrrq handshake; the
                // argument is read only by the write run, which reports it as its final progress.
                backgroundWorkerProgramToRadio.RunWorkerAsync(0x070000);
            }
            else if (GALVORIO01Resources.CaptionStartModel == "SCU")
            {
                backgroundWorkerProgramToRadio.RunWorkerAsync(0x070000);
            }
            else
            {
                backgroundWorkerProgramToRadio.RunWorkerAsync(GALVORIO01Utility.MemoryMapSize - 0x010000);
            }
        }

        /// <summary>
        /// 内部情報の初期化を行います。
        /// </summary>
        /// <returns>成功したか</returns>
        internal bool Initialize()
        {
            if (_DispForm != null)
            {
                _DispForm.Refresh();
            }
            // Each form is removed and disposed inside the loop, and the dictionary is cleared
            // only afterwards, because changing it while enumerating its keys would throw.
            foreach (string serialName in _CreateForm.Keys)
            {
                Controls.Remove(_CreateForm[serialName]);
                _CreateForm[serialName].Dispose();
            }
            _CreateForm.Clear();
            _DispForm = null;

            GALVORIO01Utility.GetDataManager();

            _FilePath = string.Empty;

            Text = GALVORIO01Resources.CaptionStart + GALVORIO01Resources.ModelNameFTA750;
            // Always reports success; no step here returns false.
            return true;
        }

        internal bool Init()
        {
            // A new SerialManager is created on every call, and both handlers are attached before
            // Start is called, so they are in place for any reply from then on.
            _serialManager = new SerialManager();
            _serialManager.DataReceived += _serialManager_DataReceived;
            _serialManager.ReadReceived += _serialManager_ReadReceived;

            // Returns whatever Start reports; the caller decides what to do on false.
            return _serialManager.Start();
        }

        private void _serialManager_DataReceived(SerialManager.ReceiveResult result)
        {
            // Replies while the current command has no entry in SerialResultTable are ignored, so
            // the worker's wait runs to its timeout and _status stays Processing.
            if (GALVORIO01Utility.SerialResultTable.ContainsKey(_currentCommand))
            {
                bool? check = GALVORIO01Utility.SerialResultTable[_currentCommand].Check(result);
                // Null from Check means the reply does not settle the command yet, so the event
                // stays unset and the worker keeps waiting.
                if (check == null)
                {
                    return;
                }

                // _status is written before Set, so the worker, once woken by the event, reads the
                // new outcome.
                _status = (check == true ? SerialStatus.Success : SerialStatus.Error);
                _waitEvent.Set();
            }
        }

        private void _serialManager_ReadReceived(byte[] data, int position, int size)
        {
            // Any data returned for a read counts as success; the data, position and size are not
            // used here.
            _status = SerialStatus.Success;
            _waitEvent.Set();
        }

        /// <summary>
        /// ステータスバーの表示を変更します。
        /// </summary>
        /// <param name="message">過程</param>
        internal void ShowStatusBar(string message)
        {
            toolStripStatusLabelStartA.Text = message;
        }

        /// <summary>
        /// 内部に持っているデータに従って画面の表示を更新します。
        /// </summary>
        /// <param name="controlName">更新を行う基点になるコントロール名</param>
        internal void UpdateDisplay(string controlName)
        {
            // ステータスに文字列を表示する
            GALVORIO01Utility.SetStatusBarMessage(GALVORIO01Resources.Status01);
        }

        /// <summary>
        /// ウィンドウが閉じる直前に呼ばれる処理を行います。
        /// </summary>
        /// <param name="e">発生したイベント</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Only defers to the base class; stopping the worker and closing serial happen in
            // MainFrame_FormClosing.
            base.OnClosing(e);
        }

        /// <summary>
        /// スタートボタンクリック時に実行される処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベント</param>

        private void buttonMainFormStart_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws while the worker is busy, so a click during a run does
            // nothing.
            if (backgroundWorkerProgramToRadio.IsBusy)
            {
                return;
            }

            // Switches DoWork to the erase-and-write sequence and makes RunWorkerCompleted close
            // the form afterwards.
            txCommand = 1;


            labelMainFormText.Text =
              GALVORIO01Resources.CaptionStart00 + GALVORIO01Utility.version + "\r" +
              GALVORIO01Resources.CaptionStart01 + "\r" +
              "\r" +
              GALVORIO01Resources.Dialog01_03;

            // Both buttons stay disabled for the whole write.
            buttonMainFormStart.Enabled = false;
            buttonMainFormCancel.Enabled = false;

            toolStripProgressBarA.Minimum = 0;
            toolStripProgressBarA.Maximum = GALVORIO01Utility.MemoryMapSize - 0x010000;

            if (GALVORIO01Resources.CaptionStartModel == "AIS")
            {
                toolStripProgressBarA.Maximum = 0x070000;
            }
            if (GALVORIO01Resources.CaptionStartModel == "SCU")
            {
                toolStripProgressBarA.Maximum = 0x070000;
            }
            backgroundWorkerProgramToRadio.WorkerReportsProgress = true;
            backgroundWorkerProgramToRadio.WorkerSupportsCancellation = true;
            // Only the Radio model writes up to MemoryMapSize minus 0x10000; every other model
            // passes 0x070000, which DoWork reports as its final progress.
            if (GALVORIO01Resources.CaptionStartModel == "Radio")
            {
                backgroundWorkerProgramToRadio.RunWorkerAsync(GALVORIO01Utility.MemoryMapSize - 0x010000);
            }
            else
            {
                backgroundWorkerProgramToRadio.RunWorkerAsync(0x070000);
            }
        }

        /// <summary>
        /// キャンセルボタンクリック時に実行される処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベント</param>
        private void buttonMainFormCancel_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which cancels a running worker and closes the serial
            // manager.
            Close();
        }

        private void backgroundWorkerProgramToRadio_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            e.Result = null;
            // The argument is the progress value reported once all write areas are sent.
            int startPos = (int)e.Argument;

            // Pause in milliseconds between commands; two steps wait 50 times this.
            int interval = GALVORIO01Utility.RetryInterval;

            try
            {
                // txCommand 0 is the connection check: FlashSelect, then Cvrrq, after a
                // half-second pause.
                if (txCommand == 0)
                {
                    Thread.Sleep(500);
                    _waitEvent.Reset();
                    _currentCommand = SerialManager.SendCommand.FlashSelect;
                    SerialStatus status = sendSerial(SerialManager.SendCommand.FlashSelect);
                    // Every step maps its outcome the same way. Cancel sets e.Cancel, Error yields
                    // Dialog00_04 and Processing, meaning no judged reply on any attempt, yields
                    // Dialog00_12, both formatted with the command. Only Success moves on.
                    switch (status)
                    {
                        case SerialStatus.Cancel:
                            e.Cancel = true;
                            return;
                        case SerialStatus.Error:
                            e.Result = string.Format(GALVORIO01Resources.Dialog00_04, _currentCommand);
                            return;
                        case SerialStatus.Processing:
                            e.Result = string.Format(GALVORIO01Resources.Dialog00_12, _currentCommand);
                            return;
                        case SerialStatus.Success:
                            break;
                    }

                    Thread.Sleep(interval);
                    _status = SerialStatus.Processing;
                    _waitEvent.Reset();
                    _currentCommand = SerialManager.SendCommand.Cvrrq;
                    status = sendSerial(SerialManager.SendCommand.Cvrrq);
                    switch (status)
                    {
                        case SerialStatus.Cancel:
                            e.Cancel = true;
                            return;
                        case SerialStatus.Error:
                            e.Result = string.Format(GALVORIO01Resources.Dialog00_04, _currentCommand);
                            return;
                        case SerialStatus.Processing:
                            e.Result = string.Format(GALVORIO01Resources.Dialog00_12, _currentCommand);
                            return;
                        case SerialStatus.Success:
                            break;
                    }
                }
                else
                {

                    // Write run: CommandNr, FlashID, CommandMd, two Syncs, FlashErase and
                    // CheckBlank must each succeed, in this order, before any data is sent.
                    _status = SerialStatus.Processing;
                    _waitEvent.Reset();
                    _currentCommand = SerialManager.SendCommand.CommandNr;
                    SerialStatus status = sendSerial(SerialManager.SendCommand.CommandNr);
                    switch (status)
                    {
                        case SerialStatus.Cancel:
                            e.Cancel = true;
                            return;
                        case SerialStatus.Error:
                            e.Result = string.Format(GALVORIO01Resources.Dialog00_04, _currentCommand);
                            return;
                        case SerialStatus.Processing:
                            e.Result = string.Format(GALVORIO01Resources.Dialog00_12, _currentCommand);
                            return;
                        case SerialStatus.Success:
                            break;
                    }

                    Thread.Sleep(interval);
                    _status = SerialStatus.Processing;
                    _waitEvent.Reset();
                    _currentCommand = SerialManager.SendCommand.FlashID;
                    status = sendSerial(SerialManager.SendCommand.FlashID);
                    switch (status)
                    {
                        case SerialStatus.Cancel:
                            e.Cancel = true;
                            return;
                        case SerialStatus.Error:
                            e.Result = string.Format(GALVORIO01Resources.Dialog00_04, _currentCommand);
                            return;
                        case SerialStatus.Processing:
                            e.Result = string.Format(GALVORIO01Resources.Dialog00_12, _currentCommand);
                            return;
                        case SerialStatus.Success:
                            break;
                    }

                    // Pause of 50 intervals; with a RetryInterval of 20 ms this is one second.
                    Thread.Sleep(interval * 50);
                    _status = SerialStatus.Processing;
                    _waitEvent.Reset();
                    _currentCommand = SerialManager.SendCommand.CommandMd;
                    status = sendSerial(SerialManager.SendCommand.CommandMd);
                    switch (status)
                    {
                        case SerialStatus.Cancel:
                            e.Cancel = true;
                            return;
                        case SerialStatus.Error:
                            e.Result = string.Format(GALVORIO01Resources.Dialog00_04, _currentCommand);
                            return;
                        case SerialStatus.Processing:
                            e.Result = string.Format(GALVORIO01Resources.Dialog00_12, _currentCommand);
                            return;
                        case SerialStatus.Success:
                            break;
                    }


                    Thread.Sleep(interval);
                    _status = SerialStatus.Processing;
                    _waitEvent.Reset();
                    _currentCommand = SerialManager.SendCommand.Sync;
                    status = sendSerial(SerialManager.SendCommand.Sync);
                    switch (status)
                    {
                        case SerialStatus.Cancel:
                            e.Cancel = true;
                            return;
                        case SerialStatus.Error:
                            e.Result = string.Format(GALVORIO01Resources.Dialog00_04, _currentCommand);
                            return;
                        case SerialStatus.Processing:
                            e.Result = string.Format(GALVORIO01Resources.Dialog00_12, _currentCommand);
                            return;
                        case SerialStatus.Success:
                            break;
                    }

                    Thread.Sleep(interval);
                    _status = SerialStatus.Processing;
                    _waitEvent.Reset();
                    // Sync is sent a second time with its own retries, and both sends must
                    // succeed.
                    _currentCommand = SerialManager.SendCommand.Sync;
                    status = sendSerial(SerialManager.SendCommand.Sync);
                    switch (status)
                    {
                        case SerialStatus.Cancel:
                            e.Cancel = true;
                            return;
                        case SerialStatus.Error:
                            e.Result = string.Format(GALVORIO01Resources.Dialog00_04, _currentCommand);
                            return;
                        case SerialStatus.Processing:
                            e.Result = string.Format(GALVORIO01Resources.Dialog00_12, _currentCommand);
                            return;
                        case SerialStatus.Success:
                            break;
                    }

                    Thread.Sleep(interval);
                    _status = SerialStatus.Processing;
                    _waitEvent.Reset();
                    _currentCommand = SerialManager.SendCommand.FlashErase;
                    status = sendSerial(SerialManager.SendCommand.FlashErase);
                    switch (status)
                    {
                        case SerialStatus.Cancel:
                            e.Cancel = true;
                            return;
                        case SerialStatus.Error:
                            e.Result = string.Format(GALVORIO01Resources.Dialog00_04, _currentCommand);
                            return;
                        case SerialStatus.Processing:
                            e.Result = string.Format(GALVORIO01Resources.Dialog00_12, _currentCommand);
                            return;
                        case SerialStatus.Success:
                            break;
                    }

                    Thread.Sleep(interval);
                    _status = SerialStatus.Processing;
                    _waitEvent.Reset();
                    _currentCommand = SerialManager.SendCommand.CheckBlank;
                    status = sendSerial(SerialManager.SendCommand.CheckBlank);
                    switch (status)
                    {
                        case SerialStatus.Cancel:
                            e.Cancel = true;
                            return;
                        case SerialStatus.Error:
                            e.Result = string.Format(GALVORIO01Resources.Dialog00_04, _currentCommand);
                            return;
                        case SerialStatus.Processing:
                            e.Result = string.Format(GALVORIO01Resources.Dialog00_12, _currentCommand);
                            return;
                        case SerialStatus.Success:
                            break;
                    }

                    Thread.Sleep(interval);
                    // 送信開始

                    DataManager dataManager = GALVORIO01Utility.GetDataManager();
                    // Each write area is sent in MAX_WRITE_SIZE chunks, addressed by flash
                    // address.
                    foreach (WriteArea writeArea in GALVORIO01Utility.WriteAreaTable)
                    {
                        // Chunks run from Position up to Position + Size; with Size 300 they start
                        // at Position, +128 and +256, and the last one is 44 bytes long.
                        for (int end = writeArea.Position + writeArea.Size, start = writeArea.Position; start < end; start += MAX_WRITE_SIZE)
                        {
                            // Progress is the offset within the current area, so it restarts at 0
                            // for each area.
                            worker.ReportProgress(start - writeArea.Position);

                            int size = MAX_WRITE_SIZE;
                            // Only the last chunk of an area can be shorter: its size becomes end
                            // minus start.
                            if (start + MAX_WRITE_SIZE > end)
                            {
                                size = end - start;
                            }

                            byte[] buff = new byte[size];
                            // BinaryData is indexed, as FirmConvert fills it, by the offset of
                            // the flash address in start from the model's flash base.
                            Array.Copy(dataManager.BinaryData, start - (GALVORIO01Resources.CaptionStartModel == "Radio" ? 0xE80000 : 0xF80000), buff, 0, size);

                            int retry = 0;
                            bool written = false;
                            // Each attempt checks device status and then sends the chunk, up to
                            // RetryCount attempts and always at least one.
                            do
                            {
                                // hasData becomes true as soon as one byte differs from 0xFF.
                                bool hasData = false;
                                for (int i = 0; i < size; i++)
                                {
                                    if (buff[i] != 0xff)
                                    {
                                        hasData = true;
                                        break;
                                    }
                                }

                                // A chunk of only 0xFF bytes counts as written, and nothing is
                                // sent for it.
                                if (!hasData)
                                {
                                    written = true;
                                    break;
                                }

                                // The device must report ready through the CheckStatus exchange
                                // before each WriteMemory, retries included.
                                status = sendCheckStatusSerial();
                                switch (status)
                                {
                                    case SerialStatus.Cancel:
                                        e.Cancel = true;
                                        return;
                                    case SerialStatus.Error:
                                        e.Result = string.Format(GALVORIO01Resources.Dialog00_04, _currentCommand);
                                        return;
                                    case SerialStatus.Processing:
                                        e.Result = string.Format(GALVORIO01Resources.Dialog00_12, _currentCommand);
                                        return;
                                    case SerialStatus.Success:
                                        break;
                                }

                                // Fixed 100 ms pause between the status check and the write.
                                Thread.Sleep(100);

                                _status = SerialStatus.Processing;
                                _waitEvent.Reset();
                                _currentCommand = SerialManager.SendCommand.WriteMemory;
                                // Size fits in a byte because it is at most MAX_WRITE_SIZE. If
                                // SendSerial returns false, nothing is awaited, _status stays
                                // Processing and the attempt counts as failed.
                                if (_serialManager.SendSerial(_currentCommand, start, (byte)size, buff))
                                {
                                    // wait() only tells a cancel from anything else; the write's
                                    // outcome is read from _status next.
                                    if (wait() == SerialStatus.Cancel)
                                    {
                                        e.Cancel = true;
                                        return;
                                    }
                                }

                                if (_status == SerialStatus.Success)
                                {
                                    written = true;
                                    break;
                                }

                                retry++;
                            } while (retry < GALVORIO01Utility.RetryCount);
                            // A written chunk goes on to the next one; after RetryCount failed
                            // attempts the run ends with a message.
                            if (written)
                            {
                                continue;
                            }
                            // Processing means the last attempt got no judged reply, so the
                            // timeout message is used; otherwise a reply failed its check.
                            if (_status == SerialStatus.Processing)
                            {
                                e.Result = string.Format(GALVORIO01Resources.Dialog00_12, _currentCommand);
                            }
                            else
                            {
                                e.Result = string.Format(GALVORIO01Resources.Dialog00_04, _currentCommand);
                            }
                            return;
                        }
                    }

                    // Reports the worker argument as final progress. For the Radio, AIS and SCU
                    // models the callers pass the same value they set as the bar's Maximum, so the
                    // bar ends full.
                    worker.ReportProgress(startPos);
                    Thread.Sleep(interval * 50);

                    _status = SerialStatus.Processing;
                    _waitEvent.Reset();
                    // CommandMdr ends the write run; when it succeeds, e.Result stays null and the
                    // run counts as done.
                    _currentCommand = SerialManager.SendCommand.CommandMdr;
                    status = sendSerial(SerialManager.SendCommand.CommandMdr);
                    switch (status)
                    {
                        case SerialStatus.Cancel:
                            e.Cancel = true;
                            return;
                        case SerialStatus.Error:
                            e.Result = string.Format(GALVORIO01Resources.Dialog00_04, _currentCommand);
                            return;
                        case SerialStatus.Processing:
                            e.Result = string.Format(GALVORIO01Resources.Dialog00_12, _currentCommand);
                            return;
                        case SerialStatus.Success:
                            break;
                    }

                }
            }
            catch
            {
                // Any exception in the sequence ends here. With no SerialManager the run is marked
                // cancelled, and the message is shown here because RunWorkerCompleted shows
                // nothing for a cancelled run.
                if (_serialManager == null)
                {
                    e.Cancel = true;
                    e.Result = GALVORIO01Resources.Dialog01_22;
                    MessageBox.Show((string)e.Result, GALVORIO01Resources.CaptionProgramToRadio, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // RunWorkerCompleted shows Result, so the failed write is not reported as done.
                    e.Result = GALVORIO01Resources.Dialog01_22;
                }
            }
        }

        private SerialStatus wait()
        {
            // The return value of WaitOne is ignored: a timeout and a signal both fall through,
            // and callers tell them apart by _status, which is still Processing after a timeout.
            _waitEvent.WaitOne(GALVORIO01Utility.Timeout, false);
            // Cancellation is noticed only after the wait ends, so a cancel can take up to Timeout
            // to take effect.
            if (backgroundWorkerProgramToRadio.CancellationPending)
            {
                return SerialStatus.Cancel;
            }

            // Success here only means not cancelled.
            return SerialStatus.Success;
        }

        /// <summary>
        /// Sends one command up to RetryCount times. _status is not reset between tries, so the
        /// result is Success if any try succeeds, else Error if any reply failed its check, else
        /// Processing; with RetryCount 3 and no reply it sends three times and returns Processing.
        /// </summary>
        private SerialStatus sendSerial(SerialManager.SendCommand serialCommand)
        {
            int retry = 0;

            _status = SerialStatus.Processing;
            _currentCommand = serialCommand;

            do
            {
                _waitEvent.Reset();
                if (_serialManager.SendSerial(serialCommand))
                {
                    if (wait() == SerialStatus.Cancel)
                    {
                        return SerialStatus.Cancel;
                    }
                }

                if (_status == SerialStatus.Success)
                {
                    return SerialStatus.Success;
                }

                retry++;
            } while (retry < GALVORIO01Utility.RetryCount);

            return _status;
        }

        /// <summary>
        /// Sends CheckStatus until the device answers Success, up to RetryCount tries, after a
        /// first pause of RetryInterval.
        /// </summary>
        private SerialStatus sendCheckStatusSerial()
        {
            int interval = GALVORIO01Utility.RetryInterval;
            Thread.Sleep(interval);

            int retry = 0;

            _status = SerialStatus.Processing;
            _currentCommand = SerialManager.SendCommand.CheckStatus;

            do
            {
                _waitEvent.Reset();
                if (_serialManager.SendSerial(_currentCommand))
                {
                    if (wait() == SerialStatus.Cancel)
                    {
                        return SerialStatus.Cancel;
                    }
                }
                // Any judged reply, good or bad, is acknowledged with RepOK, and that send is not
                // awaited.
                if (_status != SerialStatus.Processing)
                {
                    _serialManager.SendSerial(SerialManager.SendCommand.RepOK);
                }

                if (_status == SerialStatus.Success)
                {
                    return SerialStatus.Success;
                }

                // For the Radio model the pause doubles after each failed try: with RetryInterval
                // 10 ms the pauses run 20, 40, 80 ms. Other models wait a fixed interval.
                if (GALVORIO01Resources.CaptionStartModel == "Radio")
                {
                    interval *= 2;
                }
                Thread.Sleep(interval);

                retry++;
                // Cancellation is checked after each failed try as well as inside wait().
                if (backgroundWorkerProgramToRadio.CancellationPending)
                {
                    return SerialStatus.Cancel;
                }
            } while (retry < GALVORIO01Utility.RetryCount);

            // As in sendSerial, this returns Error if any reply failed its check and none
            // succeeded, else Processing.
            return _status;
        }

        /// <summary>
        /// Reads size bytes at position. Each try first runs a full status check and returns that
        /// outcome unless it is Success, then sends ReadMemory, whose data arrives through
        /// ReadReceived.
        /// </summary>
        private SerialStatus sendReadSerial(int position, byte size)
        {
            int retry = 0;

            do
            {
                SerialStatus status = sendCheckStatusSerial();
                if (status != SerialStatus.Success)
                {
                    return status;
                }

                _status = SerialStatus.Processing;
                _waitEvent.Reset();
                _currentCommand = SerialManager.SendCommand.ReadMemory;
                if (_serialManager.SendSerial(_currentCommand, position, size))
                {
                    if (wait() == SerialStatus.Cancel)
                    {
                        return SerialStatus.Cancel;
                    }
                }

                // A judged reply is acknowledged with RepOK, as in sendCheckStatusSerial.
                if (_status != SerialStatus.Processing)
                {
                    _serialManager.SendSerial(SerialManager.SendCommand.RepOK);
                }

                if (_status == SerialStatus.Success)
                {
                    return SerialStatus.Success;
                }

                retry++;
            } while (retry < GALVORIO01Utility.RetryCount);

            return _status;
        }

        private void backgroundWorkerProgramToRadio_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries a byte offset, not a percentage. The bar only moves
            // forward, so the smaller offsets of a later write area leave it where it is.
            if (toolStripProgressBarA.Value < e.ProgressPercentage)
                toolStripProgressBarA.Value = e.ProgressPercentage;
        }
        private void backgroundWorkerProgramToRadio_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancelled is checked first because Result cannot be read from a cancelled run.
            if (e.Cancelled)
            {
                DialogResult = DialogResult.Cancel;
            }
            else if (e.Result != null)
            {
                // A non-null Result is an error message set by DoWork, and the form ends with
                // Abort.
                DialogResult = DialogResult.Abort;
                MessageBox.Show((string)e.Result, GALVORIO01Resources.CaptionProgramToRadio, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (e.Error != null)
            {
                DialogResult = DialogResult.Abort;
                MessageBox.Show(GALVORIO01Resources.Dialog01_22, GALVORIO01Resources.CaptionProgramToRadio, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Success of either run; only the write run shows the completion message here.
                DialogResult = DialogResult.OK;
                if (txCommand == 1)
                {
                    labelMainFormText.Text = GALVORIO01Resources.Dialog01_05;
                    MessageBox.Show(GALVORIO01Resources.Dialog00_01, GALVORIO01Resources.CaptionProgramToRadio, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // The form closes after any failure or cancel and after a finished write; only a
            // successful connection check keeps it open for Start.
            if ((DialogResult != DialogResult.OK) || (txCommand == 1))
            {
                Close();
            }
            else
            {
                labelMainFormText.Text =
                  GALVORIO01Resources.CaptionStart00 + GALVORIO01Utility.version + "\r" +
                  GALVORIO01Resources.CaptionStart01 + "\r" +
                  "\r" +
                  GALVORIO01Resources.Dialog01_02;

                buttonMainFormStart.Enabled = true;
                buttonMainFormCancel.Enabled = true;

                // With mnemonics on, the & markers set below make Alt+S and Alt+C press the
                // buttons.
                buttonMainFormStart.UseMnemonic = true;
                buttonMainFormCancel.UseMnemonic = true;

                buttonMainFormStart.Text = "&Start";
                buttonMainFormCancel.Text = "&Cancel";

                // Focus goes to Start, so Enter begins the write.
                ActiveControl = buttonMainFormStart;
            }
        }
        private void MainFrame_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 終了処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベント</param>
        private void MainFrame_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CancelAsync only requests a stop; the worker sees it when its current wait or
            // status-check try ends.
            if (backgroundWorkerProgramToRadio.IsBusy)
            {
                backgroundWorkerProgramToRadio.CancelAsync();
            }

            // _serialManager is null if Init was never called.
            if (_serialManager != null)
            {
                _serialManager.Close();
            }
        }
    }
}
