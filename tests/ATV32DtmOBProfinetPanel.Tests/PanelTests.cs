/*
 * Checks the panel on the drive's own values, with no architecture. The tests cover what it shows
 * on opening, how an edit in each kind of field becomes a write to drive parameters, and how drive
 * changes flow back into the fields, including changes made from another thread. They also check
 * that an unlinked panel does neither. A text field is edited by setting its text and then raising
 * the key press or leave that the panel waits for before it writes, while numeric and check box
 * values are simply set.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using IPAddressControlLib;
using Xunit;

namespace ATV32DtmOBProfinetPanel.Tests
{
    public class PanelTests
    {
        [Fact]
        public void OpenShowsTheDriveSettings()
        {
            using (OpenedPanel opened = new OpenedPanel())
            {
                Assert.Equal("atv32-01", opened.Find<TextBox>("tbDevicename").Text);
                Assert.Equal("Fixed", opened.Find<ComboBox>("cmbIPMode").Text);
                Assert.Equal("192.168.1.20", opened.Find<IPAddressControl>("IPCipAddressControl").Text);
                Assert.Equal("255.255.255.0", opened.Find<IPAddressControl>("IPMipAddressControl").Text);
                Assert.Equal("192.168.1.1", opened.Find<IPAddressControl>("IPGipAddressControl").Text);
                // The timer field shows IPAT as a number, while status and profile show as text
                // rather than as codes.
                Assert.Equal(60, opened.Find<NumericUpDown>("numericUpDown1").Value);
                Assert.True(opened.Find<CheckBox>("cbEWE").Checked);
                Assert.False(opened.Find<CheckBox>("cbIPAS").Checked);
                Assert.Equal("Operational", opened.Find<TextBox>("tbIPARStatus").Text);
                Assert.Equal("PROFIdrive", opened.Find<TextBox>("tbPRFL").Text);
                Assert.Equal("0", opened.Find<TextBox>("tbIPAR").Text);
                Assert.Equal("00.80.F4.12.34.56", opened.Find<TextBox>("tbMAC").Text);
                // without control parameters, nothing of an architecture shows and every field is enabled
                Assert.False(opened.Find<Label>("lblMasterUpdateMessage").Visible);
                Assert.False(opened.Find<GroupBox>("grpSettingParamGroupFromDevice").Visible);
                Assert.True(opened.Find<TextBox>("tbDevicename").Enabled);
                Assert.True(opened.Find<IPAddressControl>("IPCipAddressControl").Enabled);
            }
        }

        [Fact]
        public void RenameWritesTheNameParameters()
        {
            using (OpenedPanel opened = new OpenedPanel())
            {
                TextBox deviceName = opened.Find<TextBox>("tbDevicename");
                // Sixteen characters fill eight PAN words of two characters each.
                Assert.Equal(16, deviceName.MaxLength);
                deviceName.Text = "atv32";
                OpenedPanel.Raise(deviceName, "OnKeyPress", new KeyPressEventArgs('\r'));
                // Each word holds two characters, the first in the high byte. "at" is 0x61 * 256 +
                // 0x74 = 24948 and "v3" is 30259, "2" with a zero low byte gives 12800, and the
                // unused words are 0.
                Assert.Equal(new[] { "24948", "30259", "12800", "0", "0", "0", "0", "0" }, opened.Drive("PAN{0}", 0, 8));
                deviceName.Text = "ab";
                OpenedPanel.Raise(deviceName, "OnLeave", EventArgs.Empty);
                // A shorter name also clears the later words: "ab" is 0x6162 = 24930, and PAN1 and
                // PAN2 go back to 0.
                Assert.Equal(new[] { "24930", "0", "0" }, opened.Drive("PAN{0}", 0, 3));
            }
        }

        [Fact]
        public void IPModeLinksConfiguredOrActualAddresses()
        {
            using (OpenedPanel opened = new OpenedPanel())
            {
                ComboBox ipMode = opened.Find<ComboBox>("cmbIPMode");
                IPAddressControl address = opened.Find<IPAddressControl>("IPCipAddressControl");
                // IPA4 is set while the mode is still Fixed, so the address field shows it only
                // after the switch.
                opened.Drive("IPA4").SetValue("77");
                ipMode.SelectedItem = "DHCP";
                OpenedPanel.Raise(ipMode, "OnSelectionChangeCommitted", EventArgs.Empty);
                // The combo writes IPM 2 for DHCP and 0 for Fixed. The labels switch from IPC and
                // IPG to IPA and IPT, and the field now shows IPA.
                Assert.Equal("2", opened.Drive("IPM").AsString());
                Assert.Equal("IPA :", opened.Find<Label>("lbIpCard").Text);
                Assert.Equal("IPT :", opened.Find<Label>("lbIPGate").Text);
                Assert.Equal("192.168.1.77", address.Text);
                Assert.False(address.Enabled);
                // While in DHCP a change to IPC does not reach the field; it shows once Fixed is
                // chosen again, as 192.168.1.5.
                opened.Drive("IPC4").SetValue("5");
                Assert.Equal("192.168.1.77", address.Text);

                ipMode.SelectedItem = "Fixed";
                OpenedPanel.Raise(ipMode, "OnSelectionChangeCommitted", EventArgs.Empty);
                Assert.Equal("0", opened.Drive("IPM").AsString());
                Assert.Equal("IPC :", opened.Find<Label>("lbIpCard").Text);
                Assert.Equal("192.168.1.5", address.Text);
                Assert.True(address.Enabled);
            }
        }

        [Fact]
        public void LeavingAnAddressWritesItsOctetsOnlyWhenValid()
        {
            using (OpenedPanel opened = new OpenedPanel())
            {
                IPAddressControl gateway = opened.Find<IPAddressControl>("IPGipAddressControl");
                gateway.Text = "10.0.0.254";
                OpenedPanel.Raise(gateway, "OnLeave", EventArgs.Empty);
                Assert.Equal(new[] { "10", "0", "0", "254" }, opened.Drive("IPG{0}", 1, 4));
                // Three octets, an octet above 255, a non-digit and an empty text are each
                // refused, and the last valid octets stay in place.
                foreach (string text in new[] { "10.0.1", "10.0.1.256", "10.0.x.1", "" })
                {
                    gateway.Text = text;
                    OpenedPanel.Raise(gateway, "OnLeave", EventArgs.Empty);
                    Assert.Equal(new[] { "10", "0", "0", "254" }, opened.Drive("IPG{0}", 1, 4));
                }
            }
        }

        [Fact]
        public void TimerAndServicesAreWritten()
        {
            using (OpenedPanel opened = new OpenedPanel())
            {
                // These changes are written at once, with no leave or key press. A checked box
                // writes 1 and an unchecked one writes 0.
                opened.Find<NumericUpDown>("numericUpDown1").Value = 120;
                opened.Find<CheckBox>("cbIPAS").Checked = true;
                opened.Find<CheckBox>("cbIPAF").Checked = false;
                Assert.Equal("120", opened.Drive("IPAT").AsString());
                Assert.Equal("1", opened.Drive("IPAS").AsString());
                Assert.Equal("0", opened.Drive("IPAF").AsString());
            }
        }

        [Fact]
        public void PanelFollowsTheDrive()
        {
            using (OpenedPanel opened = new OpenedPanel())
            {
                opened.Drive("IPAE").SetValue("2");
                opened.Drive("IPAD").SetValue("17");
                // MAC3 gives the last two octets: 22069 is 0x5635, shown as 35.56 with the low
                // byte first.
                opened.Drive("MAC3").SetValue("22069");
                // A zero PAN3 ends the name after the six characters in PAN0 to PAN2, so
                // "atv32-01" becomes "atv32-".
                opened.Drive("PAN3").SetValue("0");
                opened.Drive("ICFG").SetValue("1");
                opened.Drive("IPM2").SetValue("0");
                Assert.Equal("Configuration", opened.Find<TextBox>("tbIPARStatus").Text);
                Assert.Equal("17", opened.Find<TextBox>("tbIPAR").Text);
                Assert.Equal("00.80.F4.12.35.56", opened.Find<TextBox>("tbMAC").Text);
                Assert.Equal("atv32-", opened.Find<TextBox>("tbDevicename").Text);
                Assert.True(opened.Find<CheckBox>("cbICFG").Checked);
                Assert.Equal("255.0.255.0", opened.Find<IPAddressControl>("IPMipAddressControl").Text);

                // a change made on another thread reaches the panel on its own thread
                NumericUpDown timer = opened.Find<NumericUpDown>("numericUpDown1");
                Thread device = new Thread(() => opened.Drive("IPAT").SetValue("99"));
                device.Start();
                device.Join();
                // Pumps messages for up to about half a second (50 tries of 10 ms), stopping early
                // once the timer shows 99.
                for (int tries = 0; tries < 50 && timer.Value != 99; tries++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.Equal(99, timer.Value);
            }
        }

        [Fact]
        public void UnlinkedPanelNeitherFollowsNorWrites()
        {
            using (OpenedPanel opened = new OpenedPanel(OpenedPanel.Sample))
            {
                // Unlinks while the form stays open. None of the drive or control parameter
                // changes below may reach a field, and no edit may be written.
                opened.Panel.LinkInterface(false);
                opened.Drive("IPAE").SetValue("2");
                opened.Drive("IPC4").SetValue("21");
                opened.Drive("IPM").SetValue("2");
                opened.ControlParameters.SetValue(OpenedPanel.Sample.Replace("Fixed", "DHCP"));
                Assert.Equal("Operational", opened.Find<TextBox>("tbIPARStatus").Text);
                Assert.Equal("Fixed", opened.Find<ComboBox>("cmbIPMode").Text);
                Assert.Equal("Fixed", opened.Find<TextBox>("txtBoxIPModeDevice").Text);

                TextBox deviceName = opened.Find<TextBox>("tbDevicename");
                deviceName.Text = "zz";
                OpenedPanel.Raise(deviceName, "OnKeyPress", new KeyPressEventArgs('\r'));
                IPAddressControl address = opened.Find<IPAddressControl>("IPCipAddressControl");
                address.Text = "10.0.0.1";
                OpenedPanel.Raise(address, "OnLeave", EventArgs.Empty);
                opened.Find<CheckBox>("cbIPAS").Checked = true;
                opened.Find<NumericUpDown>("numericUpDown1").Value = 7;
                // Each value is unchanged. PAN0 still holds "at" (24948), IPC keeps the 21 this
                // test wrote itself, and IPAS and IPAT keep their opening values.
                Assert.Equal("24948", opened.Drive("PAN0").AsString());
                Assert.Equal(new[] { "192", "168", "1", "21" }, opened.Drive("IPC{0}", 1, 4));
                Assert.Equal("0", opened.Drive("IPAS").AsString());
                Assert.Equal("60", opened.Drive("IPAT").AsString());
            }
        }
    }
}
