using System;
using System.Globalization;
using System.Windows.Forms;

namespace MAX34450_60_61_EV_Kit_Software
{
    public partial class MAX34450EVKit : Form
    {
        /// <summary>
        /// Scans the bus: every 8-bit address is probed with a start and the address byte, and each
        /// one that acknowledges becomes an entry "Slave XXh" under Connection > Select Slave Address,
        /// checked if it is the current slave address.
        /// </summary>
        private void FindSlaveAddress()
        {
            bool ack;

            tsm_SelectDevice.DropDownItems.Clear();
            slaveCount = 0;
            for (int address = 0; address < 0x100; address += 2)
            {
                ack = DS3900H.I2CStart() && DS3900H.I2CByteWrite((byte)address);
                DS3900H.I2CStop();
                if (ack)
                {
                    tsm_SlaveAddresses[slaveCount] = new ToolStripMenuItem("Slave " + address.ToString("X2") + "h");
                    tsm_SlaveAddresses[slaveCount].Checked = (address == slaveAddress);
                    tsm_SelectDevice.DropDownItems.Add(tsm_SlaveAddresses[slaveCount]);
                    slaveCount++;
                }
            }
            tsm_SelectDevice.Enabled = slaveCount > 0;
        }

        /// <summary>
        /// Reads MFR_MODEL (9Ah) of the selected slave into the status box. The device variant stays
        /// as chosen with the Device menu.
        /// </summary>
        private void ReadModelNumber()
        {
            byte[] data = new byte[1];

            if (DS3900H.I2CPacketRead(slaveAddress, 1, 0x9A, ref data))
                txt_Status.Text += "MFR_MODEL(9Ah) = " + data[0].ToString("X2") + "h\r\n";
            else
                txt_Status.Text += "Read MFR_MODEL(9Ah) Failed!\r\n";
        }

        /// <summary>
        /// Connection > Find Slave Addresses...: rescans the bus; the current slave address stays
        /// checked if it still answers.
        /// </summary>
        private void findAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }
            FindSlaveAddress();
            txt_Status.Text += slaveCount + " Slave Address(es) found\r\n";
        }

        /// <summary>
        /// Connection > Select Slave Address: switches to the clicked address, checks only its entry
        /// and re-reads the open tab from it.
        /// </summary>
        private void tsm_SelectDevice_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            for (int i = 0; i < slaveCount; i++)
                tsm_SlaveAddresses[i].Checked = tsm_SlaveAddresses[i] == e.ClickedItem;
            slaveAddress = (byte)(Int16.Parse(e.ClickedItem.Text.Split(' ', 'h')[1], NumberStyles.HexNumber));
            txt_Status.Text += "Slave Address changed to " + slaveAddress.ToString("X2") + "h\r\n";
            ReadModelNumber();
            ReadPowerStatus();
            ReadTab(tabControl1.SelectedTab.Text);
        }
    }
}
