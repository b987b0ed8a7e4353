/*
 * Checks how SerialManager frames what it sends over a pseudo-terminal and how it parses what
 * comes back, and it also checks a few tables and rules in GALVORIO01Utility. OpenPort points the
 * port setting at the terminal's slave, collects every DataReceived result into a list and opens
 * the port. Each test then either reads the raw bytes sent from the master side or writes replies
 * there and counts the results.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using Xunit;
using static GARDAREL.SerialManager;

namespace GARDAREL.Tests
{
    public class RuleTests
    {
        static SerialManager OpenPort(Pty pty, List<ReceiveResult> results)
        {
            // Reset here, because ProgramTests lowers the shared Timeout.
            GALVORIO01Utility.Timeout = 10000;
            GALVORIO01Utility.SetRegistoryData(GALVORIO01Utility.RegistoryDataType.COMPort, pty.Slave);
            SerialManager serialManager = new SerialManager();
            // Results are added under a lock, because the test thread polls the list while the
            // handler fills it.
            serialManager.DataReceived += result => { lock (results) results.Add(result); };
            Assert.True(serialManager.Start());
            return serialManager;
        }

        [Fact]
        public void FramesAreSentWithTheirChecksums()
        {
            using (Pty pty = new Pty())
            {
                SerialManager serialManager = OpenPort(pty, new List<ReceiveResult>());

                Assert.True(serialManager.SendSerial(SendCommand.FlashSelect));
                Assert.True(serialManager.SendSerial(SendCommand.FlashID));
                Assert.True(serialManager.SendSerial(SendCommand.CheckStatus));
                Assert.True(serialManager.SendSerial(SendCommand.WriteMemory, 0xE80000, 2, new byte[] { 0x12, 0xAB }));
                // No ReadMemory frame appears in the expected output, so this call sends nothing.
                Assert.False(serialManager.SendSerial(SendCommand.ReadMemory, 0xE80000, 2, new byte[2]));

                // The Radio selector is 02, and each '!' of the flash ID goes out as 0x00.
                string expected = "#CFLSL\t02\t77\r\n;" + "#CFLID\tAM059N\0\0\0\0\t19\r\n;" +
                    "#CFLSR\t00\t6B\r\n" + "#CFLWR\tE80000\t02\t12AB\t10\r\n";
                // Asking for one character more than expected makes Read wait its full two
                // seconds, so any stray trailing byte would show up and fail the comparison.
                Assert.Equal(expected, pty.Read(expected.Length + 1));
                serialManager.Close();
            }
        }

        [Fact]
        public void VersionAndStatusFramesAreRead()
        {
            List<ReceiveResult> results = new List<ReceiveResult>();
            List<string> logs = new List<string>();
            // Each write with the number of results once it is read: two replies in one read, a
            // line end split over two reads, and a log reply split over two reads.
            string[] frames = { "#CVRDQ\t01.02.03\t71\r\n", "#CVRDQ\t01.02.03\t70\r\n", "#CFLSD\t00\t7D\r\n", "#CFLSD\t01\t7C\r\n",
                "#CFLSD\t01\t7C\r\n#CFLSD\t00\t7D\r\n", "#CFLSD\t00\t7D\r", "\n", "$PMTK001,", "183,3*3A\r\n" };
            // The counts are cumulative. The bad checksum 70 still adds a result (DataError), the
            // double write adds two (4 to 6), the lone "\r" adds none until "\n" completes it (7),
            // and the log reply adds no result at all.
            int[] counts = { 1, 2, 3, 4, 6, 6, 7, 7, 7 };
            List<int> seen = new List<int>();
            using (Pty pty = new Pty())
            {
                SerialManager serialManager = OpenPort(pty, results);
                serialManager.LoggerReceived += data => logs.Add(Encoding.ASCII.GetString(data));
                // Cleared first, so that the final check proves a received frame set the version.
                GALVORIO01Utility.version = "00.00";
                for (int i = 0; i < frames.Length; i++)
                {
                    pty.Write(frames[i]);
                    // The pause makes each write arrive in its own read, so that the split cases
                    // really are split.
                    Thread.Sleep(100);
                    Stopwatch watch = Stopwatch.StartNew();
                    while (results.Count < counts[i] && watch.Elapsed.TotalSeconds < 5)
                    {
                        Thread.Sleep(10);
                    }
                    seen.Add(results.Count);
                }
                Thread.Sleep(100);
                serialManager.Close();
            }

            Assert.Equal(counts, seen);
            Assert.Equal(new List<ReceiveResult> { ReceiveResult.CmdStatusOK, ReceiveResult.DataError, ReceiveResult.CmdStatusOK, ReceiveResult.CmdStatusNG,
                ReceiveResult.CmdStatusNG, ReceiveResult.CmdStatusOK, ReceiveResult.CmdStatusOK }, results);
            Assert.Equal("01.02.03", GALVORIO01Utility.version);
            Assert.Equal(new List<string> { "$PMTK001,183,3*3A\r\n" }, logs);
        }

        [Fact]
        public void ListedMarksSortBeforeOtherMarksInEitherOrder()
        {
            Assert.True(GALVORIO01Utility.CompareChar('+', '#') < 0);
            // Both orders are checked, so that the comparison gives opposite signs and is not a
            // one-sided rule.
            Assert.True(GALVORIO01Utility.CompareChar('#', '+') > 0);
        }

        [Fact]
        public void ResultCheckerTellsSuccessErrorAndNeither()
        {
            SerialResultChecker checker = GALVORIO01Utility.SerialResultTable[SendCommand.CheckStatus];

            Assert.True(checker.Check(ReceiveResult.CmdStatusOK));
            Assert.False(checker.Check(ReceiveResult.CmdStatusNG));
            // Check has three outcomes: true for the success reply, false for the error reply, and
            // null for a reply that is neither.
            Assert.Null(checker.Check(ReceiveResult.CmdOK));
        }

        [Fact]
        public void BadWriteAreaTableIsDropped()
        {
            // One table has a non-hex digit G in its Position, and the other has a Size of zero.
            foreach (string xml in new[] { "<T><Data Position=\"0xE8000G\" Size=\"0x10\" /></T>", "<T><Data Position=\"0xE80000\" Size=\"0\" /></T>" })
            {
                Assert.Equal(false, ProgramTests.SetWriteAreaTable(xml));
                // A rejected table also clears any table loaded earlier, leaving null.
                Assert.Null(GALVORIO01Utility.WriteAreaTable);
            }
        }
    }
}
