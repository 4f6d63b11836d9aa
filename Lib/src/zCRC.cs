/*
 * Computes one-byte and two-byte check values over byte arrays: XOR block check characters, an
 * additive sum over a frame body, an 8-bit two's-complement sum, the Modbus CRC-16 with a choice
 * of byte order, and a table-driven CRC-8. Every method is static. The only state is the crc8
 * lookup table, which its static constructor fills once before the first ComputeChecksum call. The
 * "_add" and "_include" variants give back the frame with the check value appended or written into
 * it, while the others return only the value.
 */
using System;

namespace Lib
{
    public class zCRC
    {
        /// <summary>
        /// XOR 값
        /// </summary>
        /// <param name="value"></param>
        /// <param name="bcc_arr_include"></param>
        /// <returns></returns>
        public static byte xor(byte[] value, bool bcc_arr_include)
        {
            // Arrays of zero to two bytes return 0 instead of a check value, so three bytes is the
            // shortest input that is actually checked.
            if (value.Length > 2)
            {
                byte xor = value[0];

                // When the array already ends with its BCC slot, that last byte is left out: for
                // {0x01,0x02,0x03,0xFF} the result is 0x01^0x02^0x03 = 0x00.
                if (bcc_arr_include)
                {
                    for (int i = 1; i < value.Length - 1; i++)
                    {
                        xor ^= value[i];
                    }
                }
                else
                {
                    for (int i = 1; i < value.Length; i++)
                    {
                        xor ^= value[i];
                    }
                }

                return xor;
            }
            else
            {
                return 0x00;
            }
        }
        /// <summary>
        /// XOR 추가
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] xor_add(byte[] value)
        {
            // Arrays of two bytes or fewer give null, so callers must check for it; otherwise the
            // result is a new array one byte longer and the input is not modified.
            if (value.Length > 2)
            {
                byte[] value_backup = new byte[value.Length + 1];
                byte bcc = value[0];

                for (int i = 1; i < value.Length; i++)
                {
                    bcc ^= value[i];
                }

                Array.Copy(value, 0, value_backup, 0, value.Length);

                // The XOR of every input byte goes into the added last slot: {0x10,0x20,0x30}
                // becomes {0x10,0x20,0x30,0x00}, since 0x10^0x20 is 0x30 and 0x30^0x30 is 0.
                value_backup[value_backup.Length - 1] = bcc;

                return value_backup;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 파시스템 전용 체크섬
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte checksum_pas(byte[] value)
        {
            if (value.Length <= 3)
            {
                return 0x00;
            }

            int checksum = 0;

            // i runs from 0 to Length-4 and reads value[i+1], so bytes 1 through Length-3 are
            // summed, skipping the first byte and the last two; for a 6-byte frame that is indices
            // 1, 2 and 3.
            for (int i = 0; i < value.Length - 3; i++)
            {
                checksum += value[i + 1];
            }

            // Only the low 8 bits of the sum are kept, so a total of 0x1F0 becomes 0xF0.
            checksum &= 0xff;
            return (byte)checksum;
        }
        /// <summary>
        /// 파시스템 전용 체크섬
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] checksum_pas_include(byte[] value)
        {
            // Same sum as checksum_pas, but the result is written into the caller's own array and
            // that same array is returned; frames of three bytes or fewer return null and are left
            // unchanged.
            if (value.Length <= 3)
            {
                return null;
            }

            int checksum = 0;

            for (int i = 0; i < value.Length - 3; i++)
            {
                checksum += value[i + 1];
            }

            checksum &= 0xff;
            // The sum lands in the second-to-last byte, and the last byte keeps whatever it held.
            value[value.Length - 2] = (byte)checksum;

            return value;
        }
        /// <summary>
        /// checksum
        /// </summary>
        /// <param name="value"></param>
        /// <param name="start_index"></param>
        /// <param name="last_cut_length"></param>
        /// <returns></returns>
        public static byte checksum8_2s_complement(byte[] value, int start_index, int last_cut_length)
        {
            int checksum = 0;
            int temp = 0;

            // Bytes from start_index up to but not including the last last_cut_length bytes are
            // summed; with start_index 1 and last_cut_length 1 on a 5-byte array, indices 1 to 3
            // are used.
            for (int i = start_index; i < value.Length - last_cut_length; i++)
            {
                checksum += value[i];
            }

            checksum &= 0xff;
            // The two's complement makes the checked bytes plus this value total 0 modulo 256: a
            // sum of 0x1F0 masks to 0xF0 and gives 0x10, while a sum whose low byte is 0 gives
            // 0x100, masked to 0x00.
            temp = 0x100 - checksum;
            temp &= 0xff;
            return (byte)temp;
        }
        /// <summary>
        /// modbus 전용 crc16
        /// </summary>
        /// <param name="value"></param>
        /// <param name="high_low"></param>
        /// <returns></returns>
        public static int crc16_modbus(byte[] value, bool high_low)
        {
            // Inputs of zero or one byte return 0 without computing a CRC.
            if (value.Length <= 1)
            {
                return 0;
            }

            // The running register is stored per byte; each entry starts from the previous entry
            // XOR the next byte, so only the last entry holds the finished CRC.
            UInt16[] return_value = new UInt16[value.Length];
            UInt16 result = 0;

            // The register starts at 0xFFFF, XORed here with the first byte.
            return_value[0] = (UInt16)(0xFFFF ^ value[0]);

            for (int i = 0; i < value.Length; i++)
            {
                if (i != 0)
                    return_value[i] = (UInt16)(return_value[i - 1] ^ value[i]);

                // Each byte gets eight right shifts, XORing in 0xA001, the bit-reversed form of
                // polynomial 0x8005, whenever the bit shifted out is 1.
                for (int k = 0; k < 8; k++)
                {
                    if ((int)(return_value[i] & 0x01) == 0x01)
                    {
                        return_value[i] = (UInt16)(((return_value[i] >> 1) ^ 0xA001));
                    }
                    else
                    {
                        return_value[i] = (UInt16)((return_value[i] >> 1));
                    }
                }
            }


            // true returns the register as computed; false swaps its two bytes, so 0x1234 is
            // returned as 0x3412.
            if (true == high_low)//Hi Low
            {
                result = (UInt16)(return_value[value.Length - 1] & 0xFFFF);
            }
            else
            {
                result = (UInt16)((return_value[value.Length - 1] & 0xFF00) >> 8);
                result += (UInt16)((return_value[value.Length - 1] & 0x00FF) << 8);
            }

            return (int)result;
        }
        /// <summary>
        /// modbus 전용 crc16
        /// </summary>
        /// <param name="value"></param>
        /// <param name="high_low"></param>
        /// <returns></returns>
        public static byte[] crc16_modbus_add(byte[] value, bool high_low)
        {
            // Same CRC and byte-order choice as crc16_modbus, but inputs of one byte or fewer
            // return null.
            if (value.Length <= 1)
            {
                return null;
            }

            UInt16[] return_value = new UInt16[value.Length];
            UInt16 result = 0;
            // The output is the input copied into an array two bytes longer, so the input itself
            // is not changed.
            byte[] value_backup = new byte[value.Length + 2];

            Array.Copy(value, 0, value_backup, 0, value.Length);

            return_value[0] = (UInt16)(0xFFFF ^ value[0]);

            for (int i = 0; i < value.Length; i++)
            {
                if (i != 0)
                    return_value[i] = (UInt16)(return_value[i - 1] ^ value[i]);

                for (int k = 0; k < 8; k++)
                {
                    if ((int)(return_value[i] & 0x01) == 0x01)
                    {
                        return_value[i] = (UInt16)(((return_value[i] >> 1) ^ 0xA001));
                    }
                    else
                    {
                        return_value[i] = (UInt16)((return_value[i] >> 1));
                    }
                }
            }


            if (true == high_low)//Hi Low
            {
                result = (UInt16)(return_value[value.Length - 1] & 0xFFFF);
            }
            else
            {
                result = (UInt16)((return_value[value.Length - 1] & 0xFF00) >> 8);
                result += (UInt16)((return_value[value.Length - 1] & 0x00FF) << 8);
            }

            // The high byte of result is appended first, so with high_low false a register of
            // 0x1234 appends 0x34 then 0x12, and with true it appends 0x12 then 0x34.
            value_backup[value.Length] = (byte)((result & 0xFF00) >> 8);
            value_backup[value.Length + 1] = (byte)((result & 0x00FF));

            return value_backup;
        }

        /// <summary>
        /// CRC-8 with polynomial 0xd5, processed most significant bit first, with initial value 0
        /// and no final XOR.
        /// </summary>
        public static class crc8
        {
            private static byte[] table;
            private const byte poly = 0xd5;

            /// <param name="bytes"></param>
            /// <returns></returns>
            public static byte ComputeChecksum(params byte[] bytes)
            {
                byte crc = 0;

                if (bytes != null && bytes.Length > 0)
                {
                    foreach (byte b in bytes)
                    {
                        // Each input byte XORed with the current CRC indexes the table, so each
                        // byte costs one lookup; null or empty input returns 0.
                        crc = table[crc ^ b];
                    }
                }

                return crc;
            }


            /// <summary>
            /// Entry i is i put through eight left shifts, XORing poly whenever bit 7 was set; bits
            /// pushed past the eighth never reach the 0x80 test and are dropped by the byte cast.
            /// </summary>
            static crc8()
            {
                table = new byte[256];

                for (int i = 0; i < 256; i++)
                {
                    int temp = i;

                    for (int j = 0; j < 8; j++)
                    {
                        if ((temp & 0x80) != 0)
                        {
                            temp = (temp << 1) ^ poly;
                        }
                        else
                        {
                            temp <<= 1;
                        }
                    }

                    table[i] = (byte)temp;
                }
            }
        }
    }
}
