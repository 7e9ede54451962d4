/*
 * Binds the widgets of an option-board panel to drive attributes reached through ElementPath and
 * the kernel, in both directions. RegisterLink keeps the attribute and its change handler under a
 * key (the widget itself, or an Identifier for one octet of an address) and pushes the current
 * value at once. Model changes are marshalled to the UI thread and written into the widget, while
 * widget events go back through ChangeModelData as strings. Separately, an XML control-parameters
 * attribute is parsed on load and on each change to raise the address-mode and Ethernet-settings
 * events. Kernel and SetDrivePath must both be set before any linking, since every path is built
 * from them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using GUILibraryInterfaces.Common;
using IPAddressControlLib;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;

namespace ATV32OBFunctionalPanel
{
    /// <summary>
    /// Receives the value attribute of the AddressMode parameter found in the control-parameters
    /// XML.
    /// </summary>
    public delegate void ItemToBeUpdatedDelegate(string attributeValue);

    /// <summary>
    /// Receives the label text, the numbered IPC to IPT octet parameters, and IPM with PAN0 to
    /// PAN7.
    /// </summary>
    public delegate void UpdateIPAdressSettingsDelegate(string labelValue, List<IParameter> ethernetParameterList, List<IParameter> ethernetRestParameterList);

    /// <summary>
    /// Identifies one parameter linked to a control holding several of them
    /// </summary>
    public struct Identifier
    {
        /// <summary>
        /// As a dictionary key, two identifiers built from the same control and index compare equal
        /// through default struct equality, so a freshly built Identifier finds the entry
        /// registered earlier.
        /// </summary>
        private readonly Control control;
        private readonly int param;

        public Identifier(Control control, int param)
        {
            this.control = control;
            this.param = param;
        }

        public Control Control { get { return control; } }
        public int Param { get { return param; } }
    }

    /// <summary>
    /// Base panel of the ATV32 option boards: links the widgets to the drive's parameters
    /// </summary>
    public abstract class ATV32OBFunctionalPanel : UserControl
    {
        /// <summary>
        /// Appended to kernel.DomainId alone, without the drive path used by GetGlobalPath.
        /// </summary>
        private const string CONTROL_PARAMETERS_PATH =
            "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel|MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ControlParameters";
        /// <summary>
        /// Also the count of numbered parameters read for each address, suffixes 1 to 4.
        /// </summary>
        private const int _NbBytesForIPAddress = 4;

        protected IKernel kernel;
        private string drivePath;
        /// <summary>
        /// Keyed by widget or Identifier and kept in step with linkHandlers, which holds the
        /// handler so it can later be detached.
        /// </summary>
        private readonly Dictionary<object, IAttribute> linkedAttributes = new Dictionary<object, IAttribute>();
        private readonly Dictionary<object, EventHandler> linkHandlers = new Dictionary<object, EventHandler>();
        private readonly PropertyModel psBackColor = new PropertyModel();
        private readonly PropertyModel psVisible = new PropertyModel();
        private readonly PropertyModel psWidgetIdentifer = new PropertyModel();

        public event ItemToBeUpdatedDelegate ItemToBeUpdatedInDerivedClassComboBoxEvent;
        public event UpdateIPAdressSettingsDelegate LabelToBeUpdatedBasedOnControlParameterEvent;

        protected abstract string OptionBoardName { get; }

        public IKernel Kernel
        {
            get { return kernel; }
            set { kernel = value; }
        }

        public PropertyModel PSBackColor { get { return psBackColor; } }
        public PropertyModel PSVisible { get { return psVisible; } }
        public PropertyModel PSWidgetIdentifer { get { return psWidgetIdentifer; } }

        public virtual void LinkInterface(bool linkState)
        {
            IAttribute controlParameters = GetControlParametersAttribute();
            if (controlParameters != null)
            {
                // Detaching first means repeated calls with true leave a single subscription.
                controlParameters.ValueChanged -= ControlParameters_ValueChanged;
                if (linkState)
                    controlParameters.ValueChanged += ControlParameters_ValueChanged;
            }
        }

        protected virtual void BuildLayout()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The layout is built before the control-parameter events are raised once, so the
            // current values are handed out without waiting for a change.
            BuildLayout();
            RaiseControlParameterEvents();
        }

        protected void SetDrivePath(string path)
        {
            drivePath = path;
        }

        protected string GetGlobalPath(string item)
        {
            // For example, a drive path "D" and item "PRM#IPA1" give DomainId + "D|PRM#IPA1".
            return kernel.DomainId + drivePath + "|" + item;
        }

        /// <summary>
        /// Follows the attribute of item: each change, and its current value at once, is notified for objectId
        /// </summary>
        protected void RegisterLink(object objectId, string item)
        {
            IAttribute attribute = ElementPath.GetAttribute(GetGlobalPath(item), kernel);
            EventHandler handler = delegate { NotifyLinkedDataHasChanged(objectId, attribute.AsString()); };
            linkedAttributes[objectId] = attribute;
            linkHandlers[objectId] = handler;
            attribute.ValueChanged += handler;
            // Calling the handler once fills the widget with the current value right away.
            handler(attribute, EventArgs.Empty);
        }

        protected void UnRegisterLink(object objectId)
        {
            EventHandler handler;
            // An id that was never registered is ignored.
            if (linkHandlers.TryGetValue(objectId, out handler))
            {
                linkedAttributes[objectId].ValueChanged -= handler;
                linkHandlers.Remove(objectId);
                linkedAttributes.Remove(objectId);
            }
        }

        protected void ChangeModelData<T>(object objectId, T value)
        {
            IAttribute attribute;
            // Unlinked ids are ignored; the value is stored as its string form, so a checked box
            // writes "1".
            if (linkedAttributes.TryGetValue(objectId, out attribute))
                attribute.SetValue(Convert.ToString(value));
        }

        private void NotifyLinkedDataHasChanged(object objectId, object newValue)
        {
            // Attribute changes may come from another thread; BeginInvoke queues the update on the
            // UI thread without blocking the caller.
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(() => { ThreadSafeNotificationLinkedDataHasChanged(objectId, newValue); }));
            else
                ThreadSafeNotificationLinkedDataHasChanged(objectId, newValue);
        }

        /// <summary>
        /// Updates the widgets linked by this class
        /// </summary>
        protected virtual void ThreadSafeNotificationLinkedDataHasChanged(object objectId, object newValue)
        {
            // Widget types not matched here are left untouched. Convert.ToUInt16 and
            // Convert.ToDecimal throw on non-numeric text, and NumericUpDown.Value throws when
            // outside Minimum and Maximum.
            if (objectId is ComboBox)
            {
                AbstractEnumAttribute enumAttribute = (AbstractEnumAttribute)linkedAttributes[objectId];
                ((ComboBox)objectId).SelectedItem = enumAttribute.GetDisplayedValueFromCode(Convert.ToString(newValue));
            }
            else if (objectId is CheckBox)
            {
                ((CheckBox)objectId).Checked = Convert.ToUInt16(newValue) != 0;
            }
            else if (objectId is NumericUpDown)
            {
                ((NumericUpDown)objectId).Value = Convert.ToDecimal(newValue);
            }
            else if (objectId is Identifier && ((Identifier)objectId).Control is IPAddressControl)
            {
                Identifier identifier = (Identifier)objectId;
                ushort[] octets = (ushort[])identifier.Control.Tag;
                octets[identifier.Param] = Convert.ToUInt16(newValue);
                identifier.Control.Text = String.Join(".", octets);
            }
        }

        protected void LinkComboBox(bool linkState, ComboBox comboBox, string itemToLink)
        {
            comboBox.SelectionChangeCommitted -= ComboBox_SelectionChangeCommitted;
            if (linkState)
            {
                AbstractEnumAttribute enumAttribute = (AbstractEnumAttribute)ElementPath.GetAttribute(GetGlobalPath(itemToLink), kernel);
                // Cleared first so relinking does not duplicate the displayed values.
                comboBox.Items.Clear();
                foreach (string displayedValue in enumAttribute.Codes.Values)
                    comboBox.Items.Add(displayedValue);
                // SelectionChangeCommitted is raised only by user selection, so setting
                // SelectedItem from the model does not write back.
                comboBox.SelectionChangeCommitted += ComboBox_SelectionChangeCommitted;
                RegisterLink(comboBox, itemToLink);
            }
            else
            {
                UnRegisterLink(comboBox);
            }
        }

        private void ComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            AbstractEnumAttribute enumAttribute = (AbstractEnumAttribute)linkedAttributes[sender];
            // Every code whose displayed text matches is written, so when display texts repeat,
            // the last match wins.
            foreach (KeyValuePair<string, string> code in enumAttribute.Codes)
            {
                if (code.Value.Equals(((ComboBox)sender).SelectedItem))
                    ChangeModelData(sender, code.Key);
            }
        }

        protected void LinkCheckBox(bool linkState, CheckBox checkBox, string itemToLink)
        {
            checkBox.CheckedChanged -= CheckBox_CheckedChanged;
            if (linkState)
            {
                checkBox.CheckedChanged += CheckBox_CheckedChanged;
                RegisterLink(checkBox, itemToLink);
            }
            else
            {
                UnRegisterLink(checkBox);
            }
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ChangeModelData(sender, ((CheckBox)sender).Checked ? 1 : 0);
        }

        protected void LinkNumericUpDown(bool linkState, NumericUpDown numericUpDown, string itemToLink)
        {
            numericUpDown.ValueChanged -= NumericUpDown_ValueChanged;
            if (linkState)
            {
                numericUpDown.ValueChanged += NumericUpDown_ValueChanged;
                RegisterLink(numericUpDown, itemToLink);
            }
            else
            {
                UnRegisterLink(numericUpDown);
            }
        }

        private void NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The cast drops any fraction, so 2.7 is written as "2".
            ChangeModelData(sender, (int)((NumericUpDown)sender).Value);
        }

        /// <summary>
        /// Links the four octets of the address to the parameters of itemToLink, formatted with 1 to 4
        /// </summary>
        protected void LinkIPAddressControlLib(bool linkState, IPAddressControl ipAddressControl, string itemToLink)
        {
            ipAddressControl.Leave -= IPAddressControl_Leave;
            // the Tag of the control holds the value of each linked octet
            ipAddressControl.Tag = linkState ? new ushort[_NbBytesForIPAddress] : null;
            if (linkState)
                ipAddressControl.Leave += IPAddressControl_Leave;
            for (int index = 0; index < _NbBytesForIPAddress; index++)
            {
                Identifier identifier = new Identifier(ipAddressControl, index);
                if (linkState)
                    RegisterLink(identifier, String.Format(itemToLink, index + 1));
                else
                    UnRegisterLink(identifier);
            }
        }

        /// <summary>
        /// The model is written only when focus leaves the control, and only if all four octets are
        /// valid.
        /// </summary>
        private void IPAddressControl_Leave(object sender, EventArgs e)
        {
            IPAddressControl ipAddressControl = (IPAddressControl)sender;
            string[] texts = ipAddressControl.Text.Split('.');
            byte[] octets = new byte[_NbBytesForIPAddress];
            // For example, "10.0.0" splits into three parts and nothing is written.
            if (texts.Length != _NbBytesForIPAddress)
                return;
            for (int index = 0; index < _NbBytesForIPAddress; index++)
            {
                // Any part outside 0 to 255 or not numeric, such as "300", aborts before any octet
                // is written.
                if (!byte.TryParse(texts[index], out octets[index]))
                    return;
            }
            for (int index = 0; index < _NbBytesForIPAddress; index++)
                ChangeModelData(new Identifier(ipAddressControl, index), octets[index]);
        }

        /// <summary>
        /// "7072" gives "pr": two hex digits a character, zero bytes dropped
        /// </summary>
        protected string ConvertHexStringToString(string hex)
        {
            StringBuilder text = new StringBuilder();
            // A trailing odd digit is skipped, so "707" yields "p". Non-hex pairs make
            // Convert.ToByte throw.
            for (int index = 0; index + 1 < hex.Length; index += 2)
            {
                byte character = Convert.ToByte(hex.Substring(index, 2), 16);
                if (character != 0)
                    text.Append((char)character);
            }
            return text.ToString();
        }

        private IAttribute GetControlParametersAttribute()
        {
            // Null while Kernel is unset, so LinkInterface and RaiseControlParameterEvents do
            // nothing until it is assigned.
            return kernel == null ? null : ElementPath.GetAttribute(kernel.DomainId + CONTROL_PARAMETERS_PATH, kernel);
        }

        private void ControlParameters_ValueChanged(object sender, EventArgs e)
        {
            RaiseControlParameterEvents();
        }

        /// <summary>
        /// Hands the Ethernet settings of the architecture, and those of the device, to the derived class
        /// </summary>
        private void RaiseControlParameterEvents()
        {
            IAttribute controlParameters = GetControlParametersAttribute();
            // An absent or empty attribute raises neither event.
            if (controlParameters == null || String.IsNullOrEmpty(controlParameters.AsString()))
                return;
            XmlDocument xmlFormat = new XmlDocument();
            // With no resolver, the XML loader fetches no external resources.
            xmlFormat.XmlResolver = null;
            xmlFormat.LoadXml(controlParameters.AsString());
            XmlElement addressMode = (XmlElement)xmlFormat.SelectSingleNode("//Parameter[@id='AddressMode']");
            // Raised only when the AddressMode element exists and someone subscribes.
            if (addressMode != null && ItemToBeUpdatedInDerivedClassComboBoxEvent != null)
                ItemToBeUpdatedInDerivedClassComboBoxEvent(addressMode.GetAttribute("value"));
            // Without a subscriber to the label event, the parameter lookups below are skipped.
            if (LabelToBeUpdatedBasedOnControlParameterEvent == null)
                return;
            List<IParameter> ethernetParameterList = new List<IParameter>();
            // Six names times four suffixes give up to 24 parameters, IPC1 to IPT4, in that order.
            foreach (string parameterName in new string[] { "IPC", "IPM", "IPG", "IPA", "IPS", "IPT" })
            {
                for (int index = 1; index <= _NbBytesForIPAddress; index++)
                    AddDriveParameter(ethernetParameterList, parameterName + index);
            }
            List<IParameter> ethernetRestParameterList = new List<IParameter>();
            // IPM is looked up here without a suffix, then PAN0 to PAN7 follow, up to nine in all.
            AddDriveParameter(ethernetRestParameterList, "IPM");
            for (int index = 0; index < 8; index++)
                AddDriveParameter(ethernetRestParameterList, "PAN" + index);
            LabelToBeUpdatedBasedOnControlParameterEvent(
                String.Format("The {0} settings below are those of the device.", OptionBoardName),
                ethernetParameterList, ethernetRestParameterList);
        }

        private void AddDriveParameter(List<IParameter> parameterList, string parameterName)
        {
            // Elements that are not IParameter instances are left out, so either list may be
            // shorter or empty.
            IParameter parameter = ElementPath.GetElement(GetGlobalPath("PRM#" + parameterName), kernel) as IParameter;
            if (parameter != null)
                parameterList.Add(parameter);
        }
    }
}
