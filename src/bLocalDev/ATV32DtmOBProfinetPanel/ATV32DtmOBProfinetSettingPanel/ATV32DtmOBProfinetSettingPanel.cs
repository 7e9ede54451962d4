/*
 * Binds network settings controls to drive parameters through the base panel's link registry, and
 * shows the device's own network values, which arrive as XML in a control-parameters attribute.
 * LinkInterface registers each control against a parameter path.
 * ThreadSafeNotificationLinkedDataHasChanged receives value changes and rebuilds values that span
 * several parameters (a device name from eight 16-bit words, a MAC address from three) from ushort
 * arrays kept in each TextBox's Tag. BuildLayout looks up the XML attribute, subscribes to two
 * base-class events and then fills and enables controls from the XML; both event handlers re-post
 * themselves to the UI thread. Editing the device name writes it back word by word, with a flag
 * that stops the notifications arriving meanwhile from rewriting the box.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

using ATV32OBFunctionalPanel;
using GUILibraryInterfaces.Common;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Attributes.Enum;
using System.Diagnostics;
using System.Text;
using IPAddressControlLib;
using ParametersManager.ATVDescriptor;
using System.Xml;
using ATV32DtmOBProfinetPanel.Properties;
using ParametersManager.Architecture;

namespace ATV32DtmOBProfinetPanel
{
    public partial class ATV32DtmOBProfinetSettingPanel : ATV32OBFunctionalPanel.ATV32OBFunctionalPanel
    {
        private const string OPTION_BOARD_NAME = "Profinet";

        /// <summary>
        /// Passed to SetDrivePath at the start of LinkInterface, ahead of every Link call that uses
        /// the relative parameter paths below.
        /// </summary>
        private const string DRIVE_RAM_PATH =
            "#DEV#Drive#DeviceModule.CD.ParameterModel|MDL#DeviceParameters|CFG#RAM";

        private const string DRIVE_ETHER_PATH =
            "#DEV#Drive#DeviceModule.CD.ParameterModel|MDL#DeviceParameters|CFG#EthernetIPParameters";

        private const string IPAR_TIMER_SETTING_PATH = "PRM#IPAT|ATB#Value";
        private const string IP_MODE_PATH = "PRM#IPM|ATB#Value";
        /// <summary>
        /// Paths containing {0} are templates that the linking code completes with a parameter
        /// index; the three IP templates here are handed to LinkIPAddressControlLib as they are.
        /// </summary>
        private const string EEPROM_IP_ADDRESS_PATH = "PRM#IPC{0}|ATB#Value";
        private const string EEPROM_IP_MASK_PATH = "PRM#IPM{0}|ATB#Value";
        private const string EEPROM_IP_GATEWAY_PATH = "PRM#IPG{0}|ATB#Value";
        private const string SERVICES_EWE_PATH = "PRM#EWE|ATB#Value";
        /// <summary>
        /// LinkDeviceName formats this with indexes 0 to 7, one path per 16-bit word of the name,
        /// for example PRM#PAN0|ATB#Value for the first word.
        /// </summary>
        private const string DHCP_DEVICE_NAME_PATH = "PRM#PAN{0}|ATB#Value";
        /// <summary>
        /// LinkMacAddress formats this with indexes 1 to 3 rather than 0 to 2, so the first word's
        /// path is PRM#MAC1|ATB#Value.
        /// </summary>
        private const string MAC_ADDRESS_PATH = "PRM#MAC{0}|ATB#Value";
        private const string IPAR_SERVICE_PATH = "PRM#IPAV|ATB#Value";
        private const string AUTOSAVE_SERVICE_PATH = "PRM#IPAS|ATB#Value";
        private const string SERVER_CONFIG_PATH = "PRM#ICFG|ATB#Value";
        private const string FAULT_MGMNT_PATH = "PRM#IPAF|ATB#Value";
        private const string IPAR_STATUS_PATH = "PRM#IPAE|ATB#Value";

        private const string IPAR_ERROR_PATH = "PRM#IPAD|ATB#Value";
        private const string IPAR_PROFILE_PATH = "PRM#PRFL|ATB#Value";
        private const string ETHERNET_ERROR_PATH = "PRM#ERR|ATB#Value";
        /// <summary>
        /// The IPA, IPS and IPT templates form the second set that UpdateIPMState links to the
        /// three IP controls, in place of IPC, IPM and IPG, when the mode value is not zero.
        /// </summary>
        private const string EEPROM_IPA_PATH = "PRM#IPA{0}|ATB#Value";
        private const string EEPROM_IPS_PATH = "PRM#IPS{0}|ATB#Value";
        private const string EEPROM_IPT_PATH = "PRM#IPT{0}|ATB#Value";

        /// <summary>
        /// Three 16-bit words give six bytes, which UpdateMacAddress shows as twelve hex digits.
        /// </summary>
        private const int _NbParamsForMacAddress = 3;
        /// <summary>
        /// Eight 16-bit words hold at most sixteen ASCII bytes, the largest name ApplyDeviceName
        /// can write.
        /// </summary>
        private const int _NbParamsForDeviceName = 8;

        /// <summary>
        /// Set by CheckForControlParameterAttributeValue. While it is null or its string is empty,
        /// every XML-based method returns without doing anything, so enabling of the IP controls is
        /// left to UpdateIPMState alone.
        /// </summary>
        IAttribute controlParametersAttribute = null;
        protected override string OptionBoardName
        {
            get { return OPTION_BOARD_NAME; }
        }
        /// <summary>
        /// True while ApplyDeviceName is writing the name words. Application.DoEvents runs between
        /// the writes, so notifications can be handled in that window; with the flag set, they do
        /// not rebuild the box from half-written words.
        /// </summary>
        bool deviceNameValidating = false; // to show validating state 
        public ATV32DtmOBProfinetSettingPanel() : base()
        {
            InitializeComponent();
        }

        public override void LinkInterface(bool linkState)
        {
            // The base class is linked or unlinked first, and then this panel's own controls.
            base.LinkInterface(linkState);

            SetDrivePath(DRIVE_RAM_PATH);
            LinkDeviceName(linkState, tbDevicename, DHCP_DEVICE_NAME_PATH);
            LinkComboBox(linkState, cmbIPMode, IP_MODE_PATH);
            // When unlinking, both IP template sets are removed, because UpdateIPMState may have
            // left either one linked. When linking, the IP controls are not linked here; that
            // happens only in UpdateIPMState, on a mode notification for cmbIPMode.
            if (linkState == false)
            {
                LinkIPAddressControlLib(linkState, IPCipAddressControl, EEPROM_IP_ADDRESS_PATH);
                LinkIPAddressControlLib(linkState, IPMipAddressControl, EEPROM_IP_MASK_PATH);
                LinkIPAddressControlLib(linkState, IPGipAddressControl, EEPROM_IP_GATEWAY_PATH);
                LinkIPAddressControlLib(linkState, IPCipAddressControl, EEPROM_IPA_PATH);
                LinkIPAddressControlLib(linkState, IPMipAddressControl, EEPROM_IPS_PATH);
                LinkIPAddressControlLib(linkState, IPGipAddressControl, EEPROM_IPT_PATH);

            }
            LinkNumericUpDown(linkState, numericUpDown1, IPAR_TIMER_SETTING_PATH);
            LinkCheckBox(linkState, cbEWE, SERVICES_EWE_PATH);
            LinkCheckBox(linkState, cbIPAV, IPAR_SERVICE_PATH);
            LinkCheckBox(linkState, cbIPAS, AUTOSAVE_SERVICE_PATH);
            LinkCheckBox(linkState, cbICFG, SERVER_CONFIG_PATH);
            LinkCheckBox(linkState, cbIPAF, FAULT_MGMNT_PATH);
            LinkTextBoxControl(linkState, tbIPARStatus, IPAR_STATUS_PATH);
            LinkTextBoxControl(linkState, tbIPAR, IPAR_ERROR_PATH);
            LinkTextBoxControl(linkState, tbPRFL, IPAR_PROFILE_PATH);
            LinkTextBoxControl(linkState, tbERR, ETHERNET_ERROR_PATH);

            // The MAC box takes three links, one per word, and LinkMacAddress gives it its own Tag
            // array.
            LinkMacAddress(linkState, tbMAC, MAC_ADDRESS_PATH);
           
        }


        /// <summary>
        /// The Tag comes from LinkTextBoxControl. For the status and profile boxes it holds an
        /// enumerable attribute; for the other two it holds a plain attribute.
        /// </summary>
        private void UpdateTextBoxWithEnumValue(TextBox textBox)
        {
            AbstractEnumAttribute enumAttribute = textBox.Tag as AbstractEnumAttribute;
            IAttribute iAttribute = textBox.Tag as IAttribute;
            // The enum case is tested first so that an enum attribute shows its displayed text for
            // the current code rather than the raw code. An empty result leaves the previous text
            // in the box.
            if (enumAttribute != null)
            {
                string strDisplayedEnum = enumAttribute.GetDisplayedValueFromCode(enumAttribute.AsString());
                if (!string.IsNullOrEmpty(strDisplayedEnum))
                    textBox.Text = strDisplayedEnum;
            }
            else if(iAttribute!=null)
            {
                string strResourceEnum = iAttribute.AsString();
                if (!string.IsNullOrEmpty(strResourceEnum))
                    textBox.Text = strResourceEnum;
            }
        }

        protected override void BuildLayout()
        {
            // This has to run first, because the event handlers and the two update calls below all
            // test controlParametersAttribute.
            CheckForControlParameterAttributeValue();
            ItemToBeUpdatedInDerivedClassComboBoxEvent+= new ItemToBeUpdatedDelegate(ATV32DtmOBProfinetSettingPanel_ItemToBeUpdatedInDerivedClassComboBoxEvent);
            LabelToBeUpdatedBasedOnControlParameterEvent += new UpdateIPAdressSettingsDelegate(ATV32DtmOBProfinetSettingPanel_LabelToBeUpdatedBasedOnControlParameterEvent);
            
            // The values are filled before UpdateControlEnableState runs, because that method
            // reads cmbIPMode.Text to decide whether the IP controls may be enabled.
            UpdateValuesForEthernetParameters();
            UpdateControlEnableState();
        }

        private void UpdateValuesForEthernetParameters()
        {
             // The green banner is shown, and the XML is turned into a map from parameter id to
             // value. The DeviceName, IPAddress, Subnet and GatewayAddress keys must be present,
             // or the dictionary indexer throws KeyNotFoundException; AddressMode is optional.
             if (controlParametersAttribute != null && !string.IsNullOrEmpty(controlParametersAttribute.AsString()))
            {

                UpdateLabelForMasterUpdate();
                Dictionary<string, string> valueOfEthernetParameters;
                ReadValueOfEthernetParameters(controlParametersAttribute.AsString(), out valueOfEthernetParameters);
                tbDevicename.Text = valueOfEthernetParameters["DeviceName"];
                if (valueOfEthernetParameters.ContainsKey("AddressMode"))
                {
                    cmbIPMode.Text = valueOfEthernetParameters["AddressMode"];
                }
              
                    IPCipAddressControl.Text = valueOfEthernetParameters["IPAddress"];
                    IPMipAddressControl.Text = valueOfEthernetParameters["Subnet"];
                    IPGipAddressControl.Text = valueOfEthernetParameters["GatewayAddress"];
            }
        }


        /// <summary>
        /// Fills the read-only device-side group from parameters read from the device. When called
        /// from another thread it re-posts itself with BeginInvoke and returns, so all control
        /// updates run on the UI thread.
        /// </summary>
        void ATV32DtmOBProfinetSettingPanel_LabelToBeUpdatedBasedOnControlParameterEvent(string labelValue, List<IParameter> ethernetParameterList, List<IParameter> ethernetRestParameterList)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => { ATV32DtmOBProfinetSettingPanel_LabelToBeUpdatedBasedOnControlParameterEvent(labelValue, ethernetParameterList, ethernetRestParameterList); }));
                return;
            }
            else
            {
                if (controlParametersAttribute != null && !string.IsNullOrEmpty(controlParametersAttribute.AsString()))
                {

                    SetLabel(labelValue);


                    // This must come before the mode test, because it fills txtBoxIPModeDevice
                    // from the IPM parameter. A displayed text such as "Fixed" lowercases to
                    // "fixed" and selects the IPC, IPM and IPG parameters; any other text,
                    // including an empty box, selects IPA, IPS and IPT.
                    UpdatePANandIPMParameters(ethernetRestParameterList);
                    if (txtBoxIPModeDevice.Text.ToLowerInvariant() == "fixed")
                    {
                        updateEthernetParametersFromDeviceIfManual(ethernetParameterList);

                    }
                    else
                    {
                        updateEthernetParametersFromDeviceIfDHCP(ethernetParameterList);
                    }


                }
            }
        }

        /// <summary>
        /// The boxes are cleared first because every update method that follows appends with +=.
        /// Without the clear, a second event would add its values after the first event's.
        /// </summary>
        private void SetLabel(string labelValue)
        {
            ClearTextBox();

            lblIPAddressUpdateMessage.Visible = true;
            this.infoProvider.SetError(this.lblIPAddressUpdateMessage, labelValue);
            this.infoProvider.SetIconAlignment(this.lblIPAddressUpdateMessage, ErrorIconAlignment.TopLeft);
            this.lblIPAddressUpdateMessage.Text = labelValue;
            grpSettingParamGroupFromDevice.Visible = true;
        }


        private void updateEthernetParametersFromDeviceIfDHCP(List<IParameter> ethernetParameterList)
        {
            lblAddress.Text = "IPA";
            lblSubnet.Text = "IPS";
            lblGateway.Text = "IPT";
            foreach (IParameter parameter in ethernetParameterList)
            {
                if (parameter.Id.StartsWith("IPA"))
                {
                    txtIpAddress.Text += Convert.ToUInt16(parameter.GetAttribute("Value").AsString()).ToString();
                    if (!parameter.Id.EndsWith("4"))
                        txtIpAddress.Text += ".";
                }
                else if (parameter.Id.StartsWith("IPS"))
                {
                    txtSubnet.Text += Convert.ToUInt16(parameter.GetAttribute("Value").AsString()).ToString();
                    if (!parameter.Id.EndsWith("4"))
                        txtSubnet.Text += ".";
                }
                else if (parameter.Id.StartsWith("IPT"))
                {
                    txtGateway.Text += Convert.ToUInt16(parameter.GetAttribute("Value").AsString()).ToString();
                    if (!parameter.Id.EndsWith("4"))
                        txtGateway.Text += ".";
                }
            }




        }

        /// <summary>
        /// Works like the DHCP variant but on the IPC, IPM and IPG prefixes.
        /// </summary>
        private void updateEthernetParametersFromDeviceIfManual(List<IParameter> ethernetParameterList)
        {
            lblAddress.Text = "IPC";
            lblSubnet.Text = "IPM";
            lblGateway.Text = "IPG";
            foreach (IParameter parameter in ethernetParameterList)
            {
                if (parameter.Id.StartsWith("IPC"))
                {
                    txtIpAddress.Text += Convert.ToUInt16(parameter.GetAttribute("Value").AsString()).ToString();
                    if (!parameter.Id.EndsWith("4"))
                        txtIpAddress.Text += ".";
                }
                else if (parameter.Id.StartsWith("IPM") && parameter.Id.Length > 3)
                {
                    txtSubnet.Text += Convert.ToUInt16(parameter.GetAttribute("Value").AsString()).ToString();
                    if (!parameter.Id.EndsWith("4"))
                        txtSubnet.Text += ".";
                }
                else if (parameter.Id.StartsWith("IPG"))
                {
                    txtGateway.Text += Convert.ToUInt16(parameter.GetAttribute("Value").AsString()).ToString();
                    if (!parameter.Id.EndsWith("4"))
                        txtGateway.Text += ".";
                }
            }
        }

        /// <summary>
        /// The exact id IPM gives the displayed mode text. Each parameter whose id starts with PAN
        /// is turned into ASCII and then has its character order reversed, so the bytes spelling
        /// "ba" become "ab". The reversed pieces are appended in list order.
        /// </summary>
        private void UpdatePANandIPMParameters(List<IParameter> ethernetRestParameterList)
        {
            byte[] integerArrayForDeviceName;
            foreach (IParameter parameter in ethernetRestParameterList)
            {
                if (parameter.Id.Equals("IPM"))
                {
                    txtBoxIPModeDevice.Text = parameter.GetAttribute("Value").AsDisplayedValue();
                }
                if (parameter.Id.StartsWith("PAN"))
                {
                    Trace.WriteLine("Panel : parameters LabelToBeUpdatedBasedOnControlParameterEvent id: " + parameter.Id);
                    integerArrayForDeviceName = parameter.GetAttribute("Value").AsBytes();
                    Trace.WriteLine("Panel : parameters LabelToBeUpdatedBasedOnControlParameterEvent value: " + parameter.GetAttribute("Value").AsString());

                    String asciiStringDevice = Encoding.ASCII.GetString(integerArrayForDeviceName);

                    StringBuilder sb = new StringBuilder();
                    for (int i = asciiStringDevice.Length - 1; i >= 0; i--)
                    {
                        // Trim on a one-character string drops it when it is whitespace, so spaces
                        // in the name are removed. A NUL character is not whitespace and is kept.
                        sb.Append(asciiStringDevice[i].ToString().Trim());
                    }
                    txtBoxDeviceNameDevice.Text += sb.ToString();
                }
            }
        }

        private void ClearTextBox()
        {
            txtBoxIPModeDevice.Clear();
            txtBoxDeviceNameDevice.Clear();
            txtIpAddress.Clear();
            txtSubnet.Clear();
            txtGateway.Clear();


        }

        /// <summary>
        /// Same thread handling as the label event: when called off the UI thread, it re-posts
        /// itself with BeginInvoke and returns.
        /// </summary>
        void ATV32DtmOBProfinetSettingPanel_ItemToBeUpdatedInDerivedClassComboBoxEvent(string attributeValue)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => { ATV32DtmOBProfinetSettingPanel_ItemToBeUpdatedInDerivedClassComboBoxEvent(attributeValue); }));
                return;
            }
            else
        {
                UpdateIPMCombobox(attributeValue);
            }
        }
        /// <summary>
        /// The combo text is set first, and then the enable state is worked out again, because that
        /// state depends on whether the text is "fixed".
        /// </summary>
        private void UpdateIPMCombobox( string attributeValue)
        {
            cmbIPMode.Text = attributeValue;

            UpdateControlEnableState();
        }

        /// <summary>
        /// Each flag is a lockedForChanges string parsed by Convert.ToBoolean, which accepts "true"
        /// or "false" in any case and gives false for null; a control is enabled when it is not
        /// locked. The mode combo uses the AddressMode flag when present, otherwise the DHCPEnabled
        /// flag. For example, lockedForChanges="true" on IPAddress disables the IPC control, but
        /// only when the mode text is "fixed". In any other mode all three IP controls are
        /// disabled. The DeviceName key must be present.
        /// </summary>
        private void UpdateControlEnableState()
        {
            Dictionary<string, string> lockStatusForEthernetParameters;
            if (controlParametersAttribute != null && !string.IsNullOrEmpty(controlParametersAttribute.AsString()))
            {
                ReadLockedForChanges(controlParametersAttribute.AsString(), out lockStatusForEthernetParameters);
                tbDevicename.Enabled = !Convert.ToBoolean(lockStatusForEthernetParameters["DeviceName"]);
                if (lockStatusForEthernetParameters.ContainsKey("AddressMode"))
                {
                    cmbIPMode.Enabled = !Convert.ToBoolean(lockStatusForEthernetParameters["AddressMode"]);
                }
                else
                {
                    cmbIPMode.Enabled = !Convert.ToBoolean(lockStatusForEthernetParameters["DHCPEnabled"]);
                }
                if (cmbIPMode.Text.ToLowerInvariant().Equals("fixed"))
                {
                    IPCipAddressControl.Enabled = !Convert.ToBoolean(lockStatusForEthernetParameters["IPAddress"]);
                    IPMipAddressControl.Enabled = !Convert.ToBoolean(lockStatusForEthernetParameters["Subnet"]);
                    IPGipAddressControl.Enabled = !Convert.ToBoolean(lockStatusForEthernetParameters["GatewayAddress"]);
                }
                else
                {
                    IPCipAddressControl.Enabled = false;
                    IPMipAddressControl.Enabled = false;
                    IPGipAddressControl.Enabled = false;
                }
            }
        }

        private void UpdateLabelForMasterUpdate()
        {
            this.lblMasterUpdateMessage.Visible = true;
            // The same resource text serves as the ErrorProvider tooltip and as the label text,
            // with the icon at the top left of the label.
            this.infoProvider.SetError(this.lblMasterUpdateMessage, global::ATV32DtmOBProfinetPanel.Properties.Resource1.ZALLANEXBASEDARCHITECTURE);
            this.infoProvider.SetIconAlignment(this.lblMasterUpdateMessage, ErrorIconAlignment.TopLeft);
            this.lblMasterUpdateMessage.Text = global::ATV32DtmOBProfinetPanel.Properties.Resource1.ZALLANEXBASEDARCHITECTURE;
        }



        /// <summary>
        /// Expects a root whose children each carry an id attribute. Only the child with id
        /// "EthernetParameters" is read: its own lockedForChanges value goes under the key
        /// "EthernetParameters", and each of its children adds id -&gt; lockedForChanges. For
        /// example, a child with id="IPAddress" and lockedForChanges="true" gives the entry
        /// IPAddress -&gt; "true". Two children with the same id make Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        private void ReadLockedForChanges(string controlParameters, out Dictionary<string, string> lockStatusForEthernetParameters)
        {
            lockStatusForEthernetParameters = new Dictionary<string, string>();
            XmlDocument xmlFormat = new XmlDocument();
            // With no XmlResolver set, LoadXml does not fetch any external DTD or entity that the
            // string refers to.
            xmlFormat.XmlResolver = null;
            xmlFormat.LoadXml(controlParameters);
            if (xmlFormat.DocumentElement.ChildNodes.Count > 0)
            {
                foreach (XmlNode childNode in xmlFormat.DocumentElement.ChildNodes)
                {
                    if (childNode.Attributes["id"].Value == "EthernetParameters")
                    {
                        if (!lockStatusForEthernetParameters.ContainsKey("EthernetParameters"))
                        {
                            lockStatusForEthernetParameters.Add("EthernetParameters", childNode.Attributes["lockedForChanges"].Value);
                        }
                        XmlNodeList childNodes = childNode.ChildNodes;
                        if (childNodes.Count > 0)
                        {
                            for (int index = 0; index < childNodes.Count; index++)
                            {
                                string parameterId = null; string lockedForChanges = null;
                                foreach (XmlAttribute attribute in childNodes[index].Attributes)
                                {

                                    if (attribute.Name == "id")
                                    {
                                        parameterId = attribute.Value;
                                    }
                                    else if (attribute.Name == "lockedForChanges")
                                    {
                                        lockedForChanges = attribute.Value;
                                    }
                                }
                                lockStatusForEthernetParameters.Add(parameterId, lockedForChanges);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Parses the same XML shape as ReadLockedForChanges but maps each child id to its value
        /// attribute. That attribute name is matched in any case, so "value" and "Value" both work,
        /// and a child without one maps to null. The "EthernetParameters" key still holds that
        /// node's lockedForChanges flag, not a value.
        /// </summary>
        private void ReadValueOfEthernetParameters(string controlParameters, out Dictionary<string, string> valueOfEthernetParameters)
        {
            valueOfEthernetParameters = new Dictionary<string, string>();
            XmlDocument xmlFormat = new XmlDocument();
            xmlFormat.XmlResolver = null;
            xmlFormat.LoadXml(controlParameters);
            if (xmlFormat.DocumentElement.ChildNodes.Count > 0)
            {
                foreach (XmlNode childNode in xmlFormat.DocumentElement.ChildNodes)
                {
                    if (childNode.Attributes["id"].Value == "EthernetParameters")
                    {
                        if (!valueOfEthernetParameters.ContainsKey("EthernetParameters"))
                        {
                            valueOfEthernetParameters.Add("EthernetParameters", childNode.Attributes["lockedForChanges"].Value);
                        }
                        XmlNodeList childNodes = childNode.ChildNodes;
                        if (childNodes.Count > 0)
                        {
                            for (int index = 0; index < childNodes.Count; index++)
                            {
                                string parameterId = null; string parameterValue = null;
                                foreach (XmlAttribute attribute in childNodes[index].Attributes)
                                {

                                    if (attribute.Name == "id")
                                    {
                                        parameterId = attribute.Value;
                                    }
                                    else if (attribute.Name.ToLowerInvariant() == "value")
                                    {
                                        parameterValue = attribute.Value;
                                    }
                                }
                                valueOfEthernetParameters.Add(parameterId, parameterValue);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Forms the element id by appending the system module suffix to kernel.DomainId, then
        /// reads the ControlParameters attribute from that ParametersManagerBrick. If the kernel,
        /// its DomainId or the brick is missing, the field keeps its earlier value, which is null
        /// at first.
        /// </summary>
        private void CheckForControlParameterAttributeValue()
        {
        
          String attributeControlParameters="MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ControlParameters";
             String SYSTEMDEVICEMODULE = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
                    if (kernel != null && kernel.DomainId != null)
                    {
                        ParametersManagerBrick parametersManagerBrick = kernel.ElementsProvider.GetElement(kernel.DomainId + SYSTEMDEVICEMODULE) as ParametersManagerBrick;
                        if (parametersManagerBrick != null)
                        {
                            controlParametersAttribute = parametersManagerBrick.GetElement(attributeControlParameters) as IAttribute;

                        }
                    }
         }



        /// <summary>
        /// Handle Notifications of widgets
        /// </summary>
        protected override void ThreadSafeNotificationLinkedDataHasChanged(object objectId, object newValue)
        {
            #region COMBOBOX
            // if the notification is about the combo of Address mode
            if (objectId == cmbIPMode)
            {
                // The combo's new value is the mode code. UpdateIPMState uses it to switch the
                // three IP controls between the two parameter sets.
                UpdateIPMState(Convert.ToUInt16(newValue));
                // nothing to do more since no constraints are linked with the combo of mode in this dialog
            }// if the notification is about the device name TextBoxe 
            else
            {
                #region OBJECTID
                // An Identifier pairs a control with an index. For the device name and MAC boxes,
                // that index is the word slot in the Tag array.
                if (objectId is Identifier)
                {
                    Identifier identifier = (Identifier)objectId;
                    if (identifier.Control is TextBox)
                    {
                        TextBox textBox = (TextBox)identifier.Control;

                        #region TEXTBOXCONTROL
                        // if the textBox is the one for the device Name
                        if (textBox == tbDevicename)
                        {
                            // Skipped while ApplyDeviceName is writing, so the name being typed is
                            // not replaced by the words echoed back during the write.
                            if (deviceNameValidating == false)
                            {
                                int deviceNameParameterId = identifier.Param;
                                UInt16 deviceNameParameterValue = Convert.ToUInt16(newValue);
                                UpdateDeviceName(textBox, deviceNameParameterId, deviceNameParameterValue);
                            }
                        }
                        else if (textBox == tbMAC)
                        {
                            int macParameterId = identifier.Param;
                            UInt16 macParameterValue = Convert.ToUInt16(newValue);
                            UpdateMacAddress(textBox, macParameterId, macParameterValue);
                        }
                        else if ((textBox == tbIPARStatus) || (textBox == tbPRFL) || (textBox == tbERR ) || (textBox == tbIPAR))
                        {
                            // These boxes show the attribute held in their Tag rather than
                            // newValue.
                            UpdateTextBoxWithEnumValue(textBox);
                        }
                        #endregion
                    }

                }
                #endregion
            }
            #endregion

            // notify parent, in order to make this dialog respect PushButtons constraints
            base.ThreadSafeNotificationLinkedDataHasChanged(objectId, newValue);
        }

        /// <summary>
        /// Unlinking clears the Tag and removes the same three identifiers. The path index runs one
        /// ahead of the slot, so slot 0 is linked to the MAC1 parameter.
        /// </summary>
        protected void LinkMacAddress(bool linkState, TextBox textBox, string itemToLink)
        {
            if (linkState)
            {
                // the Tag of the textBox object is an array of ushort
                // holding the value of each linked parameter
                textBox.Tag = new ushort[_NbParamsForMacAddress];
                for (int index = 0; index < _NbParamsForMacAddress; index++)
                {
                    Identifier identifier = new Identifier(textBox, index);
                    RegisterLink(identifier, String.Format(itemToLink, index + 1));
                }
            }
            else
            {
                textBox.Tag = null;
                for (int index = 0; index < _NbParamsForMacAddress; index++)
                {
                    Identifier identifier = new Identifier(textBox, index);
                    UnRegisterLink(identifier);
                }

            }
        }

        /// <summary>
        /// The attribute is looked up through the global path, while RegisterLink receives the
        /// relative path. The status and profile boxes keep the attribute cast to
        /// IEnumerableAttribute, which gives null if the cast fails; the error boxes keep the
        /// attribute uncast.
        /// </summary>
        protected void LinkTextBoxControl(bool linkState, TextBox textBox, string itemToLink)
        {
            if (linkState)
            {
                Identifier identifier = new Identifier(textBox, 0);
                string pathToAttribute = GetGlobalPath(itemToLink);
                if ((textBox == tbIPARStatus) || (textBox == tbPRFL))
                {
                    textBox.Tag = ElementPath.GetAttribute(pathToAttribute, kernel) as IEnumerableAttribute;
                }
                else if ((textBox == tbIPAR) || (textBox == tbERR))
                {
                    textBox.Tag = ElementPath.GetAttribute(pathToAttribute, kernel);
                }

                // a new notification of changed value will be implemented in kernel
                // when value will change
                RegisterLink(identifier, itemToLink);
            }
            else
            {
                Identifier identifier = new Identifier(textBox, 0);
                textBox.Tag = null;
                UnRegisterLink(identifier);
            }
        }

        /// <summary>
        /// Unlike the MAC links, the slot and the path index are equal here, so slots 0 to 7 link
        /// to PAN0 to PAN7.
        /// </summary>
        protected void LinkDeviceName(bool linkState, TextBox textBox, string itemToLink)
        {
            if (linkState)
            {
                // the Tag of the textBox object is an array of ushort
                // holding the value of each linked parameter
                textBox.Tag = new ushort[_NbParamsForDeviceName];
                for (int index = 0; index < _NbParamsForDeviceName; index++)
                {
                    Identifier identifier = new Identifier(textBox, index);
                    RegisterLink(identifier, String.Format(itemToLink, index));
                }
            }
            else
            {
                textBox.Tag = null;
                for (int index = 0; index < _NbParamsForDeviceName; index++)
                {
                    Identifier identifier = new Identifier(textBox, index);
                    UnRegisterLink(identifier);
                }

            }
        }

        /// <summary>
        /// Stores the new word in its slot, then rebuilds the name from slot 0 and stops at the
        /// first word of 255 or less, which is a word whose high byte is zero. Each word before
        /// that is written as hex text, for example 0x4142 as "4142", and passed to
        /// ConvertHexStringToString. Slots that have not been notified yet are still 0, so the name
        /// is cut off before them.
        /// </summary>
        private void UpdateDeviceName(TextBox textBox, int panParamId, ushort panParamVal)
        {
            if (deviceNameValidating == false)
            {
                ushort[] deviceNameParamTable = (ushort[])textBox.Tag;
                StringBuilder tempDeviceName = new StringBuilder();

                deviceNameParamTable[panParamId] = panParamVal;
                for (int index = 0; index < _NbParamsForDeviceName; index++)
                {
                    if (deviceNameParamTable[index] <= 255)
                    {
                        break;
                    }
                    tempDeviceName.Append(ConvertHexStringToString(deviceNameParamTable[index].ToString("X")));
                }
                textBox.Text = tempDeviceName.ToString();
            }

        }

        /// <summary>
        /// Writes tbDevicename as eight 16-bit parameters while showing a wait cursor and holding
        /// deviceNameValidating. The 16-byte buffer starts zeroed, so words past the end of the
        /// name are written as 0, which UpdateDeviceName treats as the end of the name. A name
        /// longer than 16 ASCII bytes makes CopyTo throw ArgumentException.
        /// </summary>
        private void ApplyDeviceName()
        {
            Cursor lastCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            deviceNameValidating = true;

            {
                byte[] asciiDeviceName = new byte[_NbParamsForDeviceName * 2];

                byte[] deviceByteName = Encoding.ASCII.GetBytes(tbDevicename.Text);
                deviceByteName.CopyTo(asciiDeviceName, 0);
                int byteOffset = 0;
                // Each pair of bytes is swapped before BitConverter reads the word. For "AB",
                // panTable becomes {0x42, 0x41}, which is 0x4142 on a little-endian machine, so
                // the first character sits in the high byte. A one-letter last pair gives 0x4100,
                // which stays above 255.
                for (int paramId = 0; paramId < _NbParamsForDeviceName; paramId++)
                {
                    byte[] panTable = new byte[2];
                    // the bytest get from the name is reverted in order
                    // to feet with the drive convention
                    for (int byteId = 1; byteId >= 0; byteId--)
                    {
                        panTable[byteId] = asciiDeviceName[byteOffset++];
                    }

                    UInt16 panParamValue = System.BitConverter.ToUInt16(panTable, 0);
                    Identifier identifier = new Identifier(tbDevicename, paramId);
                    ChangeModelData<UInt16>(identifier, panParamValue);
                    // DoEvents runs queued messages between the parameter writes, which is why
                    // deviceNameValidating must already be true at this point.
                    Application.DoEvents();
                }
            }
            deviceNameValidating = false;

            this.Cursor = lastCursor;
        }

      
        /// <summary>
        /// Mode 0 links the IP controls to the IPC, IPM and IPG templates; they are then enabled,
        /// or follow the XML lock flags when that XML is present. Any other value links them to
        /// IPA, IPS and IPT and disables them. The old set is always unlinked before the new set is
        /// linked, so a control is never bound to both sets.
        /// </summary>
        private void UpdateIPMState(UInt16 ipmValue)
        {
            if (ipmValue == 0)
            {
                LinkIPAddressControlLib(false, IPCipAddressControl, EEPROM_IPA_PATH);
                LinkIPAddressControlLib(false, IPMipAddressControl, EEPROM_IPS_PATH);
                LinkIPAddressControlLib(false, IPGipAddressControl, EEPROM_IPT_PATH);
                LinkIPAddressControlLib(true, IPCipAddressControl, EEPROM_IP_ADDRESS_PATH);
                LinkIPAddressControlLib(true, IPMipAddressControl, EEPROM_IP_MASK_PATH);
                LinkIPAddressControlLib(true, IPGipAddressControl, EEPROM_IP_GATEWAY_PATH);

                lbIpCard.Text = "IPC :";
                lbIPMask.Text = "IPM :";
                lbIPGate.Text = "IPG :";
                if (controlParametersAttribute != null && !string.IsNullOrEmpty(controlParametersAttribute.AsString()))
                {

                    UpdateControlEnableState();
                }
                else
                {
                    IPCipAddressControl.Enabled = true;
                    IPMipAddressControl.Enabled = true;
                    IPGipAddressControl.Enabled = true;
                }


            }
            else
            {
                LinkIPAddressControlLib(false, IPCipAddressControl, EEPROM_IP_ADDRESS_PATH);
                LinkIPAddressControlLib(false, IPMipAddressControl, EEPROM_IP_MASK_PATH);
                LinkIPAddressControlLib(false, IPGipAddressControl, EEPROM_IP_GATEWAY_PATH);
                LinkIPAddressControlLib(true, IPCipAddressControl, EEPROM_IPA_PATH);
                LinkIPAddressControlLib(true, IPMipAddressControl, EEPROM_IPS_PATH);
                LinkIPAddressControlLib(true, IPGipAddressControl, EEPROM_IPT_PATH);

                lbIpCard.Text = "IPA :";
                lbIPMask.Text = "IPS :";
                lbIPGate.Text = "IPT :";
                IPCipAddressControl.Enabled = false;
                IPMipAddressControl.Enabled = false;
                IPGipAddressControl.Enabled = false;
            }




        }
        /// <summary>
        /// Each word is padded to four hex digits, and its two bytes are swapped. The twelve digits
        /// are then split into pairs by a dot after each even-numbered digit up to the tenth. For
        /// example, 0x1A2B, 0x3C4D and 0x5E6F give "2B1A4D3C6F5E", which becomes
        /// "2B.1A.4D.3C.6F.5E".
        /// </summary>
        private void UpdateMacAddress(TextBox textBox, int macParamId, ushort macParamVal)
        {
            ushort[] deviceMacAddressParamTable = (ushort[])textBox.Tag;
            StringBuilder tempMacAddress = new StringBuilder();
            StringBuilder dottedMacAddress = new StringBuilder();

            deviceMacAddressParamTable[macParamId] = macParamVal;
            for (int index = 0; index < _NbParamsForMacAddress; index++)
            {
                string s = deviceMacAddressParamTable[index].ToString("X").PadLeft(4, '0');
                string highByte = s.Substring(0, 2);

                s = s.Substring(2, 2);
                tempMacAddress.Append(s + highByte);
            }
            int digitCount = 0;
            if (tempMacAddress != null)
            {
                string macAddress = tempMacAddress.ToString();
                foreach (char ch in macAddress)
                {
                    dottedMacAddress.Append(ch);
                    if ((++digitCount % 2) == 0 && digitCount < 11)
                        dottedMacAddress.Append('.');
                }
            }
            textBox.Text = dottedMacAddress.ToString();
        }

        private void tbDevicename_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter writes the name at once. Leaving the box afterwards writes it again through
            // tbDevicename_Leave.
            if (e.KeyChar == (char)Keys.Enter)
            {
                ApplyDeviceName();
            }
        }

        private void tbDevicename_Leave(object sender, EventArgs e)
        {
            // Leaving the box writes the name, so the value is written even if the user never
            // presses Enter.
            ApplyDeviceName();
        }

     

        private void lblIPAddressUpdateMessage_Click(object sender, EventArgs e)
        {  
            
        }

        
    }
}
