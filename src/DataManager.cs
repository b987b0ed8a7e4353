using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace GARDAREL {
    partial class DataManager {
        /// <summary>
        /// Starts null until an image is loaded; BinaryData hands out this same array, so callers
        /// writing into it change the stored image.
        /// </summary>
        private byte[] _BinaryData = null;
        private string[] _Firmware = null;
        internal int CurrentModel { get; set; }
        internal string CurrentDestination { get; set; }
        internal bool Edited { get; set; }
        internal byte[] BinaryData { get { return _BinaryData; } }
        internal string[] Firmware { get { return _Firmware; } }
        /// <summary>
        /// Keyed by DataManagerID, so each ID maps to at most one memory-map entry.
        /// </summary>
        private Dictionary<DataManagerID, MemoryMapTableData> _MemoryMapTable = null;

        /// <summary>
        /// Loads the scrambled S-record file at path into the image. FirmConvert stops at the
        /// first null line, so _Firmware keeps a null after the last line.
        /// </summary>
        internal DataManager(string path) {
            _Firmware = new string[0xFFFF];
            File.ReadAllLines(path).CopyTo(_Firmware, 0);
            _BinaryData = new byte[GALVORIO01Utility.MemoryMapSize];
            FirmConvert();
            createMemoryMapTable();
        }
    }
}
