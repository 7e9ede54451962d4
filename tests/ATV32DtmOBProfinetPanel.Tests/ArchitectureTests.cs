/*
 * Checks the panel under an architecture. Each test opens it with the sample control parameters
 * from ControlParameters.xml, or with a variant made by replacing text in that sample. The main
 * fields then show the architecture's values instead of the drive's, and some of them are locked.
 * A separate group shows what the drive itself holds, and both follow later changes to the control
 * parameters. One test runs the example as its own process to check that a control parameters file
 * it cannot read or parse is refused without ending the program.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using IPAddressControlLib;
using Xunit;

namespace ATV32DtmOBProfinetPanel.Tests
{
    public class ArchitectureTests
    {
        [Fact]
        public void OpenUnderArchitectureShowsAndLocksTheMasterSettings()
        {
            using (OpenedPanel opened = new OpenedPanel(OpenedPanel.Sample))
            {
                Label master = opened.Find<Label>("lblMasterUpdateMessage");
                Assert.True(master.Visible);
                Assert.Equal("The Ethernet settings are given by the architecture.", master.Text);
                TextBox deviceName = opened.Find<TextBox>("tbDevicename");
                ComboBox ipMode = opened.Find<ComboBox>("cmbIPMode");
                IPAddressControl address = opened.Find<IPAddressControl>("IPCipAddressControl");
                IPAddressControl gateway = opened.Find<IPAddressControl>("IPGipAddressControl");
                Assert.Equal("atv32-line1", deviceName.Text);
                Assert.Equal("Fixed", ipMode.Text);
                Assert.Equal("192.168.10.21", address.Text);
                Assert.Equal("255.255.255.0", opened.Find<IPAddressControl>("IPMipAddressControl").Text);
                Assert.Equal("192.168.10.1", gateway.Text);
                // Under this sample the name, address and mask are locked, while the mode and
                // gateway stay editable.
                Assert.False(deviceName.Enabled);
                Assert.True(ipMode.Enabled);
                Assert.False(address.Enabled);
                Assert.False(opened.Find<IPAddressControl>("IPMipAddressControl").Enabled);
                Assert.True(gateway.Enabled);
            }
        }

        [Fact]
        public void DeviceSettingsShowAndFollowTheControlParameters()
        {
            using (OpenedPanel opened = new OpenedPanel(OpenedPanel.Sample))
            {
                Label message = opened.Find<Label>("lblIPAddressUpdateMessage");
                Assert.True(message.Visible);
                Assert.Contains("Profinet", message.Text);
                // This group shows the drive's own settings beside the architecture's.
                Assert.True(opened.Find<GroupBox>("grpSettingParamGroupFromDevice").Visible);
                Assert.Equal("Fixed", opened.Find<TextBox>("txtBoxIPModeDevice").Text);
                Assert.Equal("atv32-01", opened.Find<TextBox>("txtBoxDeviceNameDevice").Text);
                Assert.Equal("IPC", opened.Find<Label>("lblAddress").Text);
                Assert.Equal("192.168.1.20", opened.Find<TextBox>("txtIpAddress").Text);
                Assert.Equal("255.255.255.0", opened.Find<TextBox>("txtSubnet").Text);

                // Replace changes every "Fixed" in the sample. The combo follows the control
                // parameters, while the drive group keeps the drive's mode.
                opened.ControlParameters.SetValue(OpenedPanel.Sample.Replace("Fixed", "DHCP"));
                Assert.Equal("DHCP", opened.Find<ComboBox>("cmbIPMode").Text);
                Assert.Equal("Fixed", opened.Find<TextBox>("txtBoxIPModeDevice").Text);
                // IPM 2 is what the panel writes for DHCP (see PanelTests), and IPA4 is the last
                // octet of the actual address. Both are checked only after the control parameters
                // are set again.
                opened.Drive("IPM").SetValue("2");
                opened.Drive("IPA4").SetValue("50");
                opened.ControlParameters.SetValue(OpenedPanel.Sample);
                Assert.Equal("DHCP", opened.Find<TextBox>("txtBoxIPModeDevice").Text);
                // With the drive in DHCP, the group shows the actual address and labels the
                // gateway IPT, so the address now ends in 50.
                Assert.Equal("IPT", opened.Find<Label>("lblGateway").Text);
                Assert.Equal("192.168.1.50", opened.Find<TextBox>("txtIpAddress").Text);

                // an empty value raises nothing
                opened.ControlParameters.SetValue("");
                Assert.Equal("192.168.1.50", opened.Find<TextBox>("txtIpAddress").Text);
            }
        }

        [Fact]
        public void ExampleRefusesAControlParametersFileItCannotRead()
        {
            string invalid = Path.GetTempFileName();
            File.WriteAllText(invalid, "<ControlParameters>");
            // The example runs under mono in the test's base directory, where it finds its
            // descriptor, and it is given the sample file at startup.
            ProcessStartInfo start = new ProcessStartInfo("mono", "Example.exe ControlParameters.xml");
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardError = true;
            using (Process example = Process.Start(start))
            {
                try
                {
                    // The missing file comes first, so reaching the second refusal shows that the
                    // first one did not end the console loop.
                    example.StandardInput.WriteLine("ControlParameters = missing.xml");
                    example.StandardInput.WriteLine("ControlParameters = " + invalid);
                    string refused;
                    // Standard error is read until the line that reports the unparsable file. If
                    // the stream ends first, refused is null and the assert fails.
                    while ((refused = example.StandardError.ReadLine()) != null && !refused.StartsWith("ControlParameters = " + invalid))
                    {
                    }
                    Assert.NotNull(refused);
                    // The program must still be running a second later; the finally block kills it
                    // either way and deletes the temporary file.
                    Assert.False(example.WaitForExit(1000));
                }
                finally
                {
                    if (!example.HasExited)
                        example.Kill();
                    File.Delete(invalid);
                }
            }
        }

        [Fact]
        public void ModeEntryDecidesTheComboAndAddressLocks()
        {
            // Swaps the AddressMode entry for a DHCPEnabled entry set to false and locked. The
            // combo must then be locked on Fixed, with the gateway left editable.
            string dhcpEnabled = OpenedPanel.Sample.Replace(
                "<Parameter id=\"AddressMode\" value=\"Fixed\" lockedForChanges=\"false\"/>",
                "<Parameter id=\"DHCPEnabled\" value=\"false\" lockedForChanges=\"true\"/>");
            using (OpenedPanel opened = new OpenedPanel(dhcpEnabled))
            {
                Assert.False(opened.Find<ComboBox>("cmbIPMode").Enabled);
                Assert.Equal("Fixed", opened.Find<ComboBox>("cmbIPMode").Text);
                Assert.True(opened.Find<IPAddressControl>("IPGipAddressControl").Enabled);
            }
            // With the mode entry set to DHCP, the combo stays editable and the gateway is locked,
            // the reverse of the case above.
            using (OpenedPanel opened = new OpenedPanel(OpenedPanel.Sample.Replace("Fixed", "DHCP")))
            {
                Assert.True(opened.Find<ComboBox>("cmbIPMode").Enabled);
                Assert.Equal("DHCP", opened.Find<ComboBox>("cmbIPMode").Text);
                Assert.False(opened.Find<IPAddressControl>("IPGipAddressControl").Enabled);
            }
        }
    }
}
