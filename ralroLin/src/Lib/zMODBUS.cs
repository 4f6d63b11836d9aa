using System;
using System.Collections.Generic;
using System.Linq;

// https://en.wikipedia.org/wiki/Modbus
namespace Lib
{
    // ModBus MODE 1 에서 사용
    public class zMODBUS
    {
        // func 03, 06, 10은 RTU 기능, Func은 03 READ HOLDING REGISTERS, 06 WRITE SINGLE REGISTER, 10 WRITE MULTIPLE REGISTERS
        // modbus function 03 : read holding registers
        // modbus function 06 : preset single register
        // modbus function 10 : preset multiple registers
        public static byte[] protocal(byte SlaveID, byte Func, ushort RegAddr, ushort[] Data)
        {
            if (Data == null || Data.Length == 0 || (Data.Length * 2) > 255) return null;

            List<byte> buffer = new List<byte>();                                       // 리스트로 바이트 버퍼 로스트 생성해주고
            buffer.Add(SlaveID);
            buffer.Add(Func);
            buffer.Add((byte)((RegAddr >> 8) & 0x00FF));                                // 레지스터에어드레스 상위바이트 0x00FF : 0000 0000 1111 1111 16진수 서식의 마스크 비트
            buffer.Add((byte)((RegAddr) & 0x00FF));                                     // 레지스터에어드레스 하위바이트
            // High byte of the quantity is always 0, which is enough because at most 127 registers
            // get past the check.
            buffer.Add((byte)(00));
            buffer.Add((byte)(Data.Length));
            buffer.Add((byte)(Data.Length * 2));
            for (int i = 0; i < Data.Length; i++)
            {
                buffer.Add((byte)((Data[i] >> 8) & 0x00FF));                            // 데이터 상위바이트, 쉬프트해주는 이유 >> 8 기본 1메모리에 바이트 임
                buffer.Add((byte)((Data[i]) & 0x00FF));                                 // 데이터 하위바이트
            }
            // The CRC is appended by zCRC; the false argument is passed as given.
            return zCRC.crc16_modbus_add(buffer.ToArray(), false);                      // CRC16(Modbus) 추가
        }

        // single request
        public static byte[] protocal(byte SlaveID, byte Func, ushort RegAddr, ushort Data)       //16비트를 8비트씩 쪼개서 처리, ModBus 알고리즘, 패킷 분리 이유는 하위 상위 같이 보내는데 쉬프트해서 보이는 하위비트 날라가므로, 앞부터 다뒤따라야해서
        {
            List<byte> buffer = new List<byte>();                                       // 16비트(register)를 8비트씩 잘라서 하드웨어 기기에 보냄(packet), 붙여서 보내는게 아니라 따로 보내야하는데 패킷형태로 하드웨어에선 모든 패킷을 다받아야 register를 합침
            buffer.Add(SlaveID);
            buffer.Add(Func);
            buffer.Add((byte)((RegAddr >> 8) & 0x00FF));                                // 레지스터에어드레스 상위바이트
            buffer.Add((byte)((RegAddr) & 0x00FF));                                     // 레지스터에어드레스 하위바이트
            buffer.Add((byte)((Data >> 8) & 0x00FF));                                   // 데이터 상위바이트
            buffer.Add((byte)((Data) & 0x00FF));                                        // 데이터 하위바이트
            return zCRC.crc16_modbus_add(buffer.ToArray(), false);
        }
    }
}
