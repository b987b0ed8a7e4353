/*
 * Drives the program end to end under xUnit, with parallel runs turned off because every test
 * shares the static GALVORIO01Utility settings and the WIN32_SERIALPORT_DIR variable. Private
 * members are reached by reflection through Call. Work that makes or touches a form is queued to
 * one STA background thread, and OnFormThread blocks until that work ends. StartFrame repeats the
 * program's start-up up to the end of the handshake. RunStart then calls the background worker's
 * DoWork directly on that same thread and returns its Result, which is null on success and a
 * message otherwise.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GARDAREL.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Static and instance are both included, so Call finds static utility methods and the
        /// frame's instance handlers alike.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

        internal static object Call(Type type, object target, string name, params object[] args)
        {
            // A name that is not found makes GetMethod return null and then throws
            // NullReferenceException, and an exception inside the called method arrives wrapped in
            // TargetInvocationException.
            return type.GetMethod(name, Private).Invoke(target, args);
        }

        /// <summary>
        /// Runs a job on the one thread that plays the program's UI thread: Mono's WinForms sends
        /// every posted call to the first thread that made a control.
        /// </summary>
        static readonly BlockingCollection<Action> _FormJobs = new BlockingCollection<Action>();

        static ProgramTests()
        {
            // The consumer runs the jobs one at a time in queue order, for the life of the
            // process, so every form is made and used on this one thread.
            Thread thread = new Thread(() => { foreach (Action job in _FormJobs.GetConsumingEnumerable()) job(); });
            // WinForms controls expect a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            // As a background thread it does not keep the test process alive after the last test.
            thread.IsBackground = true;
            thread.Start();
        }

        static void OnFormThread(Action job)
        {
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // The catch keeps the consumer thread alive after a failing job and makes sure done is
            // always set; without it, WaitOne would block forever.
            _FormJobs.Add(() => { try { job(); } catch (Exception e) { error = e; } done.Set(); });
            done.WaitOne();
            if (error != null)
            {
                // The original exception stays available as InnerException, with its stack trace.
                throw new Exception("job failed", error);
            }
        }

        /// <summary>The start as Main joins it, up to the end of the handshake.</summary>
        static MainFrame StartFrame()
        {
            // These are set again on each start because another test lowers Timeout to 200 and the
            // static value would otherwise carry over.
            GALVORIO01Utility.Timeout = 10000;
            GALVORIO01Utility.RetryCount = 4;
            GALVORIO01Utility.RetryInterval = 20;
            GALVORIO01Utility.CreateWriteAreaTable();
            GALVORIO01Utility.SetDataManager(new DataManager(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "YOFG")));
            // This must run after RadioLink has set WIN32_SERIALPORT_DIR, because it looks up the
            // port in that folder.
            Call(typeof(GALVORIO01Main), null, "findRadioComPort");
            MainFrame frame = new MainFrame();
            GALVORIO01Utility.MainObject = frame;
            Assert.True(frame.Init());
            Assert.True(frame.Initialize());
            frame.Show();
            Stopwatch watch = Stopwatch.StartNew();
            // Waits up to 30 seconds and pumps messages with DoEvents, since the handshake's
            // results reach this thread as posted calls.
            while (!frame.Controls["buttonMainFormStart"].Enabled && watch.Elapsed.TotalSeconds < 30)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(frame.Controls["buttonMainFormStart"].Enabled);
            return frame;
        }

        /// <summary>The run that Start begins (txCommand 1); returns its Result.</summary>
        static object RunStart(MainFrame frame)
        {
            // DoWork is called without its button, so the command that the button would set is
            // written into the field directly.
            typeof(MainFrame).GetField("txCommand", Private).SetValue(frame, 1);
            DoWorkEventArgs args = new DoWorkEventArgs(GALVORIO01Utility.MemoryMapSize - 0x010000);
            // WorkerReportsProgress is set because BackgroundWorker.ReportProgress throws
            // InvalidOperationException when it is false.
            Call(typeof(MainFrame), frame, "backgroundWorkerProgramToRadio_DoWork", new BackgroundWorker { WorkerReportsProgress = true }, args);
            return args.Result;
        }

        internal static object SetWriteAreaTable(string xml)
        {
            // Returns the method's boxed result; RuleTests shows that it is false for a table that
            // is rejected.
            return Call(typeof(GALVORIO01Utility), null, "createWriteAreaTableByStream", new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(xml))));
        }

        [Fact]
        public void StartFindsTheRadioAndLoadsTheWriteAreaTable()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "ttyS0"), "");
            File.WriteAllText(Path.Combine(dir, "GX6000 (COM4)"), "");
            // The stub turns each of the two entries into one port, which gives findRadioComPort a
            // choice between them.
            Environment.SetEnvironmentVariable("WIN32_SERIALPORT_DIR", dir);

            Call(typeof(GALVORIO01Main), null, "findRadioComPort");
            GALVORIO01Utility.CreateWriteAreaTable();

            // The stored port is the full path, which the stub returns as DeviceID, not the bare
            // file name.
            Assert.Equal(Path.Combine(dir, "GX6000 (COM4)"), GALVORIO01Utility.GetRegistoryData(GALVORIO01Utility.RegistoryDataType.COMPort));
            WriteArea area = Assert.Single(GALVORIO01Utility.WriteAreaTable);
            Assert.Equal(0xE80000, area.Position);
            // The single area runs from 0xE80000 up to 0xE80000 + 0x170000 = 0xFF0000.
            Assert.Equal(0x170000, area.Size);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void FirmwareLoadPutsEachRecordAtItsOffset()
        {
            // Offsets are relative to 0xE80000, so the S3 record at 0xFE0010 lands at 0xFE0010 -
            // 0xE80000 = 0x160010.
            byte[] expected = Enumerable.Repeat((byte)0xFF, GALVORIO01Utility.MemoryMapSize).ToArray();
            // S2 records at 0xE80000 and 0xE80100, an S3 record at 0xFE0010.
            new byte[] { 0x12, 0x34, 0x56, 0x78, 0x9A, 0xBC, 0xDE, 0xF0 }.CopyTo(expected, 0);
            new byte[] { 0xA5, 0x5A, 0x0F, 0xF0 }.CopyTo(expected, 0x100);
            new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }.CopyTo(expected, 0x160010);

            DataManager dataManager = new DataManager(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "YOFG"));

            Assert.Equal(expected, dataManager.BinaryData);
            // 0x1234 is the same value as the image's first two bytes, 0x12 and 0x34, read
            // big-endian.
            Assert.Equal(0x1234, dataManager.GetData(DataManager.DataManagerID.HeaderModelCode));
        }

        [Fact]
        public void HandshakeEnablesStartAndReadsTheVersion()
        {
            // The link is started before the frame, so that findRadioComPort finds it when
            // StartFrame runs.
            using (new RadioLink())
            {
                OnFormThread(() =>
                {
                    MainFrame frame = StartFrame();
                    Assert.True(frame.Controls["buttonMainFormCancel"].Enabled);
                    Assert.Equal("01.02.03", GALVORIO01Utility.version);
                    frame.Close();
                });
            }
        }

        [Fact]
        public void StartWritesTheImageIntoTheRadio()
        {
            using (RadioLink radio = new RadioLink())
            {
                OnFormThread(() =>
                {
                    MainFrame frame = StartFrame();
                    Stopwatch watch = Stopwatch.StartNew();
                    Assert.Null(RunStart(frame));
                    // Sending every chunk of the area would take many minutes: the all-0xFF
                    // chunks are skipped.
                    Assert.True(watch.Elapsed.TotalSeconds < 60);
                    byte[] image = GALVORIO01Utility.GetDataManager().BinaryData;
                    Assert.Equal(image.Take(0x170000), File.ReadAllBytes(radio.FlashFile).Take(0x170000));

                    // With two areas, each is filled from its own place in the image.
                    SetWriteAreaTable("<T><Data Position=\"0xE80100\" Size=\"0x4\" /><Data Position=\"0xFE0010\" Size=\"0x8\" /></T>");
                    Assert.Null(RunStart(frame));
                    byte[] flash = File.ReadAllBytes(radio.FlashFile);
                    // 0xE80100 - 0xE80000 = 0x100, so the first area is compared at offset 0x100
                    // in both the image and the flash.
                    Assert.Equal(image.Skip(0x100).Take(4), flash.Skip(0x100).Take(4));
                    Assert.Equal(image.Skip(0x160010).Take(8), flash.Skip(0x160010).Take(8));
                    frame.Close();
                });
            }
        }

        [Fact]
        public void StartStopsAtARefusedOrUnansweredStep()
        {
            using (new RadioLink("AM059X"))
            {
                OnFormThread(() =>
                {
                    MainFrame frame = StartFrame();
                    Assert.Equal(string.Format(GALVORIO01Resources.Dialog00_04, SerialManager.SendCommand.FlashID), RunStart(frame));
                    frame.Close();
                });
            }
            using (RadioLink radio = new RadioLink())
            {
                OnFormThread(() =>
                {
                    MainFrame frame = StartFrame();
                    radio.Pause();
                    GALVORIO01Utility.Timeout = 200;
                    Assert.Equal(string.Format(GALVORIO01Resources.Dialog00_12, SerialManager.SendCommand.CommandNr), RunStart(frame));
                    frame.Close();
                });
            }
            // A write that throws, here on a dropped write-area table, is not reported as done.
            using (new RadioLink())
            {
                OnFormThread(() =>
                {
                    MainFrame frame = StartFrame();
                    SetWriteAreaTable("<T><Data Position=\"0xE80000\" Size=\"0\" /></T>");
                    Assert.Equal(GALVORIO01Resources.Dialog01_22, RunStart(frame));
                    frame.Close();
                });
            }
        }
    }
}
