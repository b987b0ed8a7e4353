/*
 * Keeps a device memory image in the byte array _BinaryData and maps each DataManagerID to a typed
 * field inside it. createMemoryMapTable builds the ID-to-location table. GetData and SetData look
 * up that table, then pick a big-endian integer, BCD digit string or ASCII string codec from the
 * entry's DataManagerConvType; SetData then marks the image Edited. SetMemory copies raw bytes in,
 * and getBool and setBool address single bits. FirmConvert rebuilds the whole image from the text
 * lines in _Firmware: it fills memory with 0xFF, swaps certain hex characters in each line, then
 * reads the lines as S1, S2 or S3 records and writes their data bytes at model-dependent offsets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GARDAREL
{
    /// <summary>
    /// Data Manager Class
    /// </summary>
    partial class DataManager
    {
        /// <summary>
        /// Boolean type Data Getter Delegate
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal delegate bool CheckDelegate(DataManagerID id);

        /// <summary>
        /// Binary Data Decode Type List
        /// </summary>
        internal enum DataManagerConvType
        {
            /// <summary>
            /// Convert ot Dec Digit
            /// </summary>
            Int,
            /// <summary>
            /// Convert to BCD String
            /// </summary>
            Frequency,
            /// <summary>
            /// GPSTimeSetup through UsableFrequencyBand have no case in GetData or SetData, so
            /// GetData returns null for them and SetData stores nothing.
            /// </summary>
            GPSTimeSetup,
            ListMemoryBook,
            MemoryBook,
            ListWeatherChannel,
            UsableFrequencyBand,
            /// <summary>
            /// Convert to string. 
            /// </summary>
            String,
        }

        /// <summary>
        /// ID List for Data Manager Class
        /// </summary>
        internal enum DataManagerID
        {
            // 0000 - 0001 : Model Code
            HeaderModelCode,

            // 3FFE - 3FFF : Model Code
            FooterModelCode,
        }

        /// <summary>
        /// Memory Map Table Data Class Details
        /// </summary>
        internal class MemoryMapTableData
        {
            /// <summary>
            /// Convertion Type
            /// </summary>
            internal DataManagerConvType DataType { get; set; }
            /// <summary>
            /// Memory Position
            /// </summary>
            internal int MemoryPosition { get; set; }
            /// <summary>
            /// Memory Size
            /// </summary>
            internal int Size { get; set; }

            /// <summary>
            /// Memory Map Table Data Class Constructor
            /// </summary>
            /// <param name="dataType"></param>
            /// <param name="memoryPosition"></param>
            /// <param name="size"></param>
            internal MemoryMapTableData(DataManagerConvType dataType, int memoryPosition, int size)
            {
                // Size is a byte count starting at MemoryPosition. Int entries need a size of 1 to
                // 4, because the value is placed in a 4-byte buffer at offset 4 - Size. Frequency
                // entries hold two BCD digits per byte.
                this.DataType = dataType;
                this.MemoryPosition = memoryPosition;
                this.Size = size;
            }
        }

        /// <summary>
        /// Set Memory Byte Array.
        /// </summary>
        /// <param name="position">Memory Position. Start 0.</param>
        /// <param name="mem">Setter Data.</param>
        internal void SetMemory(int position, byte[] mem)
        {

            // Bytes land at position, position + 1 and onward with no range check. mem must fit
            // inside _BinaryData, or the indexer throws after the earlier bytes are already
            // written.
            foreach (byte tmp in mem)
            {
                this._BinaryData[position] = tmp;
                position++;
            }
        }


        /// <summary>
        /// Memory Checker
        /// </summary>
        /// <param name="errCode">Error Code</param>
        /// <returns></returns>
        internal bool CheckMemory(out uint errCode)
        {
            // No check is made here: the error code is always 0 and the result always true.
            errCode = 0;


            return true;
        }

        /// <summary>
        /// Dataget
        /// </summary>
        /// <param name="id">DataID</param>
        /// <returns></returns>
        internal object GetData(DataManagerID id)
        {
            // Any int can be cast to DataManagerID, so values outside the enum are rejected before
            // the dictionary lookup.
            if (!Enum.IsDefined(typeof(DataManagerID), id))
            {
                throw new GALVORIO01Exception("Invalid ID");
            }

            // An ID defined in the enum but missing from the table built by createMemoryMapTable
            // would throw KeyNotFoundException here; both current IDs have entries.
            MemoryMapTableData memoryMapTableData = _MemoryMapTable[id];
            DataManagerConvType nowType = memoryMapTableData.DataType;

            switch (nowType)
            {
                case DataManagerConvType.Int:
                    {
                        // Stored integers are big-endian. The Size bytes go to the right end of a
                        // 4-byte buffer, which is then reversed for BitConverter, which reads host
                        // order. On a little-endian host, Size 2 with bytes 12 34 gives 00 00 12
                        // 34, reversed to 34 12 00 00, which reads as 0x1234 = 4660.
                        byte[] tmp = new byte[4];
                        Array.Copy(_BinaryData, memoryMapTableData.MemoryPosition, tmp, (4 - memoryMapTableData.Size), memoryMapTableData.Size);
                        Array.Reverse(tmp);
                        return BitConverter.ToInt32(tmp, 0);
                    }

                case DataManagerConvType.Frequency:
                    {
                        // Returns the digits as a string, or an empty string for an all-0xFF
                        // field.
                        return getBCD(memoryMapTableData.MemoryPosition, memoryMapTableData.Size);
                    }

                case DataManagerConvType.String:
                    {
                        return getString(memoryMapTableData.MemoryPosition, memoryMapTableData.Size);
                    }


                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Dataset
        /// </summary>
        /// <param name="id">DataID</param>
        /// <param name="data">Data</param>
        internal void SetData(DataManagerID id, object data)
        {
            if (!Enum.IsDefined(typeof(DataManagerID), id))
            {
                throw new GALVORIO01Exception("Invalid ID");
            }

            MemoryMapTableData memoryMapTableData = _MemoryMapTable[id];

            switch (memoryMapTableData.DataType)
            {
                case DataManagerConvType.Int:
                    {
                        // The object must be a boxed int exactly; a boxed long or short fails this
                        // test and throws.
                        if (data is int)
                        {
                            // Reversing gives big-endian order on a little-endian host, and only
                            // the low Size bytes are copied. With Size 2, the value 0x00012345
                            // becomes 00 01 23 45 and only 23 45 is stored, so higher bytes are
                            // dropped without error.
                            byte[] tmp = BitConverter.GetBytes((int)data);
                            Array.Reverse(tmp);
                            Array.Copy(tmp, (4 - memoryMapTableData.Size), this._BinaryData, memoryMapTableData.MemoryPosition, memoryMapTableData.Size);
                        }
                        else
                        {
                            throw new GALVORIO01Exception("Data Type Error : Int");
                        }
                        break;
                    }

                case DataManagerConvType.Frequency:
                    {
                        if (data is string)
                        {
                            // A null or empty string is accepted and blanks the field to 0xFF; any
                            // other string must have exactly two characters per byte.
                            setBCD((string)data, memoryMapTableData.MemoryPosition, memoryMapTableData.Size);
                        }
                        else
                        {
                            throw new GALVORIO01Exception("Data Type Error : Frequency");
                        }
                    }
                    break;

                case DataManagerConvType.String:
                    {
                        if (data is string)
                        {
                            setString((string)data, memoryMapTableData.MemoryPosition, memoryMapTableData.Size);
                        }
                        else
                        {
                            throw new GALVORIO01Exception("Data Type Error : String");
                        }
                    }
                    break;
            }

            // Set after the write so callers can see the image was changed through SetData.
            this.Edited = true;
        }

        /// <summary>
        /// BCD Data Get Function
        /// </summary>
        /// <param name="position">Target Memory Position</param>
        /// <param name="size">Decode Size</param>
        /// <returns></returns>
        private string getBCD(int position, int size)
        {
            string buffer = string.Empty;
            int dig;

            for (int i = 0; i < size; i++)
            {
                // Each byte becomes two uppercase hex digits, so bytes 0x15 0x60 give "1560"; a
                // nibble above 9 yields a letter.
                string str = Convert.ToString(this._BinaryData[position + i], 16).PadLeft(2, '0').ToUpper();
                buffer += str;
            }

            //数値チェック
            if (!int.TryParse(buffer, out dig))
            {
                //数値変換不可能。

                if (!string.IsNullOrEmpty(buffer.Replace("F", "")))
                {
                    //不正な値の場合。
                    throw new GALVORIO01Exception("Frequency Data Error.");
                }
                // A field of only F digits, such as FF FF, is treated as unset and read back as an
                // empty string. That is the same value setBCD turns into 0xFF fill.
                buffer = string.Empty;
            }

            // Returns the digits exactly as read, leading zeros included, not the parsed number.
            return buffer;
        }

        /// <summary>
        /// BCD Data Set Function
        /// </summary>
        /// <param name="value">Data Setter</param>
        /// <param name="position">Target Memory Position</param>
        /// <param name="size">Decode Size</param>
        private void setBCD(string value, int position, int size)
        {
            // Null and empty both become all-F digits, so a size of 2 writes FF FF.
            if (string.IsNullOrEmpty(value))
            {
                // 空、nullは0xFFF..で埋める。
                value = string.Empty.PadLeft((size * 2), 'F');
            }

            //長さチェック
            if (value.Length != (size * 2))
            {
                // Length must be exactly size * 2, so "156" for a 2-byte field throws rather than
                // being padded.
                throw new GALVORIO01Exception("Invalid BCD Data.");
            }


            for (int i = 0; i < size; i++)
            {
                // Each pair is parsed as hex, so "1560" writes 0x15 then 0x60. A pair that is not
                // hex makes byte.Parse throw, with earlier bytes already written.
                byte data = byte.Parse(value.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);

                this._BinaryData[position + i] = data;
            }
        }



        /// <summary>
        /// String Data Get Function
        /// </summary>
        /// <param name="position">Target Memory Position</param>
        /// <param name="maxLength">Max Length</param>
        /// <returns></returns>
        private string getString(int position, int maxLength)
        {
            // Searches only inside the field for the first 0xFF, which ends the text; with bytes
            // 41 42 FF the length is 2 and the result is "AB".
            int pos = Array.IndexOf(this._BinaryData, (byte)0xFF, position, maxLength);

            // With no 0xFF in the field, the whole field is decoded.
            int length = maxLength;
            if (pos >= 0)
            {
                length = pos - position;
            }
            // Trailing NUL characters are trimmed too, so a field padded with 0x00 reads the same
            // as one padded with 0xFF.
            return System.Text.Encoding.ASCII.GetString(this._BinaryData, position, length).TrimEnd('\0');
        }

        /// <summary>
        /// String Data Set Function
        /// </summary>
        /// <param name="value">Data Setter (ASCII ONLY or Encoding failed)</param>
        /// <param name="position">Target Memory Position</param>
        /// <param name="size">Max Length</param>
        private void setString(string value, int position, int size)
        {
            //ASCIIで設定する場合

            byte[] tmp = new byte[size];
            // The unused tail of the field becomes 0xFF, the terminator getString looks for.
            for (int i = 0; i < tmp.Length; i++)
            {
                tmp[i] = 0xFF;
            }
            // Encoding.ASCII writes '?' for characters outside ASCII. A value longer than size
            // makes GetBytes throw before anything reaches _BinaryData.
            System.Text.Encoding.ASCII.GetBytes(value, 0, value.Length, tmp, 0);

            // The whole field is overwritten, so a shorter new value leaves nothing of the old one
            // behind.
            Array.Copy(tmp, 0, this._BinaryData, position, size);
        }

        /// <summary>
        /// Boolean Data Get Function
        /// </summary>
        /// <param name="position">Target Memory Position</param>
        /// <param name="index">Bit Index</param>
        /// <returns></returns>
        private bool getBool(int position, int index)
        {
            // 位置決定
            int pos = position + (index / 8);
            // Bit index 0 is the most significant bit of the byte at position; index 9 selects
            // position + 1 with mask 0x40.
            int bits = 0x80 >> (index % 8);

            // Any set bit under the mask gives true.
            if ((this._BinaryData[pos] & bits) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Boolean Data Set Function
        /// </summary>
        /// <param name="value">Value</param>
        /// <param name="position">Target Memory Position</param>
        /// <param name="index">Bit Index</param>
        private void setBool(bool value, int position, int index)
        {
            // 位置決定
            int pos = position + (index / 8);
            // Uses the same mask rule as getBool, so both agree on which bit an index names.
            byte bits = (byte)(0x80 >> (index % 8));

            if (!value)
            {
                // Clearing ANDs with the inverted mask, leaving the other seven bits unchanged.
                this._BinaryData[pos] &= (byte)~bits;
            }
            else
            {
                // Setting ORs the mask in; a bit that is already set stays set.
                this._BinaryData[pos] |= bits;
            }
        }


        /// <summary>
        /// Memory Map Table Create Function
        /// </summary>
        private void createMemoryMapTable()
        {
            // 機種コード
            this._MemoryMapTable = new Dictionary<DataManagerID, MemoryMapTableData>()
            {
                {
                    DataManagerID.HeaderModelCode,
                    new MemoryMapTableData(DataManagerConvType.Int, 0x0, 2)
                },
                {
                    DataManagerID.FooterModelCode,
                    new MemoryMapTableData(DataManagerConvType.Int, 0x3FFE, 2)
                }
            };
        }

        /// <summary>
        /// Rebuilds _BinaryData from the text records in _Firmware. Each line is first rewritten by
        /// swapping hex characters in pairs, then read two characters at a time. The record type
        /// picks the address width, the count byte bounds the line, address bytes are accumulated,
        /// and data bytes are stored from that address minus a base chosen by CaptionStartModel.
        /// The trailing checksum byte of a record is neither read nor checked.
        /// </summary>
        private void FirmConvert()
        {
            string tmpStr;
            string preStr;
            // Number of address bytes for the current record type: 2 for S1, 3 for S2, 4 for S3.
            int dataPoint = 2;
            // Holds the record's count byte, the number of bytes that follow it in the line.
            int dataPointEndPoint = 0X100;
            byte compBuff = 0;          //integer keep buffer
            int dataAddress = 0;        //Address data position
            int dataPosition = 0;       //data write position
            // False while address bytes are being read; true once the address is complete and the
            // remaining bytes are data.
            bool dataPhase = false;
            // Set for a record type other than S1, S2 or S3, which ends that line after its first
            // pair.
            bool failure = false;

            //Clear memory
            for (int writeAddress = 0; writeAddress < GALVORIO01Utility.MemoryMapSize; writeAddress++)
            {
                // Any byte that no record writes stays 0xFF.
                this._BinaryData[writeAddress] = 0xff;
            }


            // Reading stops at the first null entry or after 0xFFFF lines.
            for (int lineCount = 0; lineCount < 0xFFFF; lineCount++)
            {

                
                if (_Firmware[lineCount] == null) break; //File data All Read Finish.

                // These per-line values are reset so nothing carries over from the previous
                // record.
                dataPoint = 0X02;                        //head data recored point(S1 0x02 0x03 0x04)
                dataPhase = false;
                failure = false;

                //Decode characters of the line
                for (int i = 0; i < Firmware[lineCount].Length; i++)
                {
                    // Each character is looked at once, so a swapped character is never swapped
                    // back within the same pass.
                    tmpStr = _Firmware[lineCount].Substring(i, 1);

                    preStr = tmpStr;

                    // The swaps are symmetric pairs, F with 0, 7 with 4 and 6 with 5; all other
                    // characters are kept, so "F0" becomes "0F".
                    switch (tmpStr)
                    {
                        case "F":
                            tmpStr = "0";
                            break;

                        case "7":
                            tmpStr = "4";
                            break;

                        case "6":
                            tmpStr = "5";
                            break;

                        case "5":
                            tmpStr = "6";
                            break;

                        case "4":
                            tmpStr = "7";
                            break;

                        case "0":
                            tmpStr = "F";
                            break;

                    }


                    // Only changed characters are rewritten. Remove followed by Insert keeps the
                    // line length the same, so index i stays aligned.
                    if (tmpStr != preStr)
                    {
                        _Firmware[lineCount] = _Firmware[lineCount].Remove(i, 1);
                        _Firmware[lineCount] = _Firmware[lineCount].Insert(i, tmpStr);
                    }

                }
                
                // dataChecker is the character offset of the current two-character byte and moves
                // ahead by 2 at the end of each pass.
                for (int dataChecker = 0; dataChecker < Firmware[lineCount].Length; )
                {
                   

                    //Get 1 byte of the line

                    tmpStr = _Firmware[lineCount].Substring(dataChecker, 2);

                    // Offset 0 is the record type, offset 2 the count, and every later offset an
                    // address or data byte.
                    switch (dataChecker)
                    {

                        case 0x00:// Phase1 Start
                            //Head memo
                            switch ( tmpStr )
                            {
                                case "S1":
                                    dataPoint = 0X02;
                                    break;

                                case "S2":
                                    dataPoint = 0X03;
                                    break;

                                case "S3":
                                    dataPoint = 0X04;
                                    break;

                                default:
                                    failure = true;
                                    break;
                            }

                            // Until the count is read, the end test below can't trigger; for a bad
                            // type, failure still stops the line right after this pass.
                            dataPointEndPoint = 0x100;

                            break;

                        case 0X02:
                            // Record data lengs 2Byte
                            dataPointEndPoint = byte.Parse(tmpStr, System.Globalization.NumberStyles.HexNumber);

                            //Address clear per 1line
                            dataAddress = 0;

                            // The address is rebuilt from zero for every line, so records don't
                            // inherit an earlier address.
                            break;

                        // Address and data bytes (When dataChecker value >= 4)
                     default: 
                             //if address data reading
                            
                             if(!dataPhase)     
                                {
                                    // Shifts the earlier address bytes up one byte before adding
                                    // the next, so S2 bytes 01 23 45 build 0x012345.
                                    dataAddress *= 0x100; // digit to digit transport
                                    compBuff = byte.Parse(tmpStr, System.Globalization.NumberStyles.HexNumber);

                                    //S3 record : top address byte is treated as 00
                                    if ( (dataPoint == 0X04) && (dataChecker == 0X04) ) compBuff = 0X00;

                                    // The address is complete after the byte at offset 6 for S1, 8
                                    // for S2 or 10 for S3, that is after 2, 3 or 4 bytes, and data
                                    // writing then starts at dataPosition 0.
                                    dataAddress += compBuff;

                                    //If address is complete, turn dataPhase is true
                                    if ((( (dataPoint == 0X02) && (dataChecker == 0X06) ) ||
                                          ( (dataPoint == 0X03) && (dataChecker == 0X08) ) ||
                                            ( (dataPoint == 0X04) && (dataChecker == 0X0A) ))) { dataPhase = true; dataPosition = 0; };

                                }
                            else
                                {
                                    compBuff = byte.Parse(tmpStr, System.Globalization.NumberStyles.HexNumber);

                                    // The base subtracted from the record address depends on the
                                    // model caption. For any other caption the data byte is parsed
                                    // but not stored, and an address that falls outside
                                    // _BinaryData makes the indexer throw.
                                    switch (GALVORIO01Resources.CaptionStartModel)
                                    {
                                        case "Radio":
                                            this._BinaryData[dataAddress - 0XE80000 + dataPosition] = compBuff; break;

                                        case "AIS":
                                            this._BinaryData[dataAddress - 0XF80000 + dataPosition] = compBuff; break;

                                        case "SCU":
                                            this._BinaryData[dataAddress - 0XF80000 + dataPosition] = compBuff; break;

                                    }

                                    // Advances once per data byte, so consecutive bytes go to
                                    // consecutive addresses.
                                    dataPosition++;
                                }

                    break;
                    }

                    dataChecker += 0x02;    //Next byte

                    // The count covers address, data and checksum bytes, so the loop breaks before
                    // the checksum. For S1 with count 0x13, bytes 2-3 are the address and 4-19 the
                    // 16 data bytes. The pass for byte 19 leaves dataChecker at 40, and 40 / 2 =
                    // 20 = count + 1, so byte 20 is never read.
                    if (((dataPointEndPoint + 1) <= (dataChecker / 2)) || failure) break;       //Check record-data's End-Point (1 Line Data end) and failure flag
                }
               
            }


        }
    }
}
