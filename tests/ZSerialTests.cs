using System.Collections.Generic;
using System.Windows.Forms;
using Lib;
using Tests;
using Xunit;

/// <summary>
/// The serial-port terminal form (zSERIAL zSERIAL): a HEX frame typed in a send slot goes out
/// with the check the form adds, through the slot's button handler and zSEND, which hands the frame it
/// writes to zTX (before the port check, so no device is needed here).
/// </summary>
public class ZSerialTests
{
    [Fact]
    public void Hex_frame_goes_out_with_crc16_appended_or_checksum_before_etx()
    {
        zSERIAL form = new zSERIAL();
        try
        {
            var sent = new List<byte[]>();
            form.zTX += v => sent.Add(v);
            Erp.Get<ComboBox>(form, "cb_serial_tx_mode").SelectedIndex = 0;   // TX(HEX)

            // CRC16 (Modbus): read one register of slave 1
            Erp.Get<ComboBox>(form, "cb_serial_check").SelectedIndex = 2;
            Erp.Get<TextBox>(form, "tb_send1").Text = "01 03 00 00 00 01";
            Erp.Click(form, "btn_send_Click", "btn_send1");
            // CHECKSUM: STX '1' '2' <checksum> ETX, the checksum (two's complement of 31+32) goes before ETX
            Erp.Get<ComboBox>(form, "cb_serial_check").SelectedIndex = 3;
            Erp.Get<TextBox>(form, "tb_send1").Text = "02 31 32 00 03";
            Erp.Click(form, "btn_send_Click", "btn_send1");

            Assert.Equal(2, sent.Count);
            Assert.Equal(new byte[] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x01, 0x84, 0x0A }, sent[0]);
            Assert.Equal(new byte[] { 0x02, 0x31, 0x32, 0x9D, 0x03 }, sent[1]);
        }
        finally { form.Dispose(); }
    }
}
