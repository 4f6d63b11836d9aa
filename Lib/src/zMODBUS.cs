/*
 * Builds Modbus-style request frames as byte arrays, passes each frame to zCRC.crc16_modbus_add,
 * and returns its result.
 */
using System.Collections.Generic;

namespace Lib
{
    public class zMODBUS
    {
        //범용 frame
        public static byte[] protocal(byte SlaveID, byte Func, ushort RegAddr, ushort[] Data)
        {
            if (Data == null) return null;
            if (Data.Length == 0) return null;
            // The byte count must fit in one byte, which allows at most 127 registers; null or
            // empty Data returns null.
            if (Data.Length*2 > 255) return null;

            List<byte> temp_read_data = new List<byte>();
            temp_read_data.Add(SlaveID);
            temp_read_data.Add(Func);
            temp_read_data.Add((byte)((RegAddr & 0xff00) >> 8));
            temp_read_data.Add((byte)(RegAddr & 0xff));
            temp_read_data.Add((byte)0x00); //reg Count 없으면 0x00
            temp_read_data.Add((byte)Data.Length); //reg Count 
            temp_read_data.Add((byte)(Data.Length*2)); //byte Count 
            for (int i=0;i< Data.Length;i++)
            {
                temp_read_data.Add((byte)((Data[i] & 0xff00) >> 8));
                temp_read_data.Add((byte)(Data[i] & 0xff));
            }
            return zCRC.crc16_modbus_add(temp_read_data.ToArray(), false);
        }
        /// <summary>
        /// Single-value frame: slave id, function, then the address and the value, each as two
        /// bytes with the high byte first.
        /// </summary>
        public static byte[] protocal(byte SlaveID, byte Func, ushort RegAddr, ushort Data)
        {
            List<byte> temp_read_data = new List<byte>();
            temp_read_data.Add(SlaveID);
            temp_read_data.Add(Func);
            temp_read_data.Add((byte)((RegAddr & 0xff00) >> 8));
            temp_read_data.Add((byte)(RegAddr & 0xff));
            temp_read_data.Add((byte)((Data & 0xff00) >> 8));
            temp_read_data.Add((byte)(Data & 0xff));
            return zCRC.crc16_modbus_add(temp_read_data.ToArray(), false);
        }
    }
}
