/*
 * Runs the settings panel against a kernel that holds two bricks: one for the drive, read from
 * ATV32Profinet.xml, and one whose single attribute carries the control parameters text. Before
 * the form opens, Main hooks the Value attribute of every drive parameter, so each value the panel
 * writes on its own thread is printed as "id = value". Once the form is shown, a background thread
 * turns each console line into a write, either to a drive parameter or, for ControlParameters, to
 * the control parameters attribute. Those writes run on that thread, so they are not printed back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using ATV32DtmOBProfinetPanel;
using GUILibraryInterfaces.Common;
using ParametersManager.Architecture;
using ParametersManager.ATVDescriptor;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;

namespace Example
{
    /// <summary>
    /// The host's part: builds the kernel, links the panel and shows it. Each value the panel writes
    /// to the drive is printed; a line "ID = value" typed on the console is a value read from the drive
    /// ("ControlParameters = file.xml" sets the architecture's control parameters).
    /// </summary>
    public static class Program
    {
        public const string DOMAIN_ID = "Project1";
        public const string DRIVE_ID = DOMAIN_ID + "#DEV#Drive#DeviceModule.CD.ParameterModel";
        /// <summary>
        /// A console id is appended to this to find its parameter. It matches the descriptor
        /// reader's keys only when the description's path attribute is
        /// MDL#DeviceParameters|CFG#RAM.
        /// </summary>
        public const string DRIVE_RAM_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#";
        public const string SYSTEM_DEVICE_MODULE_ID = DOMAIN_ID + "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        public const string CONTROL_PARAMETERS_PATH = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ControlParameters";

        /// <summary>
        /// An empty controlParameters string gives a kernel with no architecture; Main passes that
        /// when it is given no file.
        /// </summary>
        public static Kernel CreateKernel(string controlParameters)
        {
            Kernel kernel = new Kernel();
            kernel.DomainId = DOMAIN_ID;
            // The description is looked up beside the executable, not in the working directory,
            // and a missing file throws here.
            kernel.Elements.Add(DRIVE_ID, ATVDescriptorReader.Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ATV32Profinet.xml")));
            ParametersManagerBrick systemDeviceModule = new ParametersManagerBrick();
            systemDeviceModule.Elements.Add(CONTROL_PARAMETERS_PATH, new ParameterAttribute(controlParameters));
            kernel.Elements.Add(SYSTEM_DEVICE_MODULE_ID, systemDeviceModule);
            return kernel;
        }

        /// <summary>
        /// Hands the kernel to the panel, links it and puts it in a form that unlinks it when closed
        /// </summary>
        public static Form CreateForm(Kernel kernel, ATV32DtmOBProfinetSettingPanel panel)
        {
            // The kernel must be set before LinkInterface(true) links the panel. The FormClosed
            // handler unlinks it again when the form closes.
            panel.Kernel = kernel;
            panel.LinkInterface(true);
            Form form = new Form();
            form.Text = "ATV32 Profinet settings";
            form.ClientSize = panel.Size;
            form.Controls.Add(panel);
            form.FormClosed += delegate { panel.LinkInterface(false); };
            return form;
        }

        [STAThread]
        public static void Main(string[] args)
        {
            // The first argument names a control parameters file, which is read as it is, without
            // the XML check the console command makes.
            Kernel kernel = CreateKernel(args.Length > 0 ? File.ReadAllText(args[0]) : "");
            ParametersManagerBrick drive = (ParametersManagerBrick)kernel.GetElement(DRIVE_ID);
            ATV32DtmOBProfinetSettingPanel panel = new ATV32DtmOBProfinetSettingPanel();
            // Elements can hold entries that are not parameters, and the as-cast skips them.
            foreach (KeyValuePair<string, object> element in drive.Elements)
            {
                IParameter parameter = element.Value as IParameter;
                if (parameter == null)
                    continue;
                IAttribute attribute = parameter.GetAttribute("Value");
                // only the panel's writes, made on its thread, are passed on to the device
                attribute.ValueChanged += delegate
                {
                    // A write made by the console thread raises this on that thread, where
                    // InvokeRequired is true, so a value read from the drive is not echoed as a
                    // write.
                    if (!panel.InvokeRequired)
                        Console.WriteLine(parameter.Id + " = " + attribute.AsString());
                };
            }
            Form form = CreateForm(kernel, panel);

            // Each line is split on '=', and a line with no '=' or with more than one is skipped.
            // Both sides are trimmed, so "IPAT = 99" writes "99" to IPAT.
            Thread device = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    string[] parts = line.Split('=');
                    if (parts.Length != 2)
                        continue;
                    string id = parts[0].Trim();
                    // A drive parameter is tried first, so ControlParameters is special only when
                    // the drive has no parameter of that name.
                    IParameter parameter = drive.GetElement(DRIVE_RAM_PATH + id) as IParameter;
                    if (parameter != null)
                        parameter.GetAttribute("Value").SetValue(parts[1].Trim());
                    else if (id == "ControlParameters")
                    {
                        // a file that can't be read, or isn't XML, is refused and the device goes on
                        string controlParameters;
                        try
                        {
                            controlParameters = File.ReadAllText(parts[1].Trim());
                            // An empty file skips the check and is set as an empty value.
                            if (controlParameters.Length > 0)
                            {
                                XmlDocument xmlFormat = new XmlDocument();
                                // With no resolver, no external DTD or entity is fetched while the
                                // text is checked.
                                xmlFormat.XmlResolver = null;
                                // The parsed document is only a check and is then dropped; the raw
                                // text is what gets set.
                                xmlFormat.LoadXml(controlParameters);
                            }
                        }
                        catch (Exception exception)
                        {
                            // The message starts with the line as it was typed, which the
                            // example's test waits for on standard error.
                            Console.Error.WriteLine(line + ": " + exception.Message);
                            continue;
                        }
                        ((IAttribute)((ParametersManagerBrick)kernel.GetElement(SYSTEM_DEVICE_MODULE_ID)).GetElement(CONTROL_PARAMETERS_PATH)).SetValue(controlParameters);
                    }
                }
            });
            // A thread blocked in ReadLine does not keep the process alive after Application.Run
            // returns when the form closes.
            device.IsBackground = true;
            // Starting on Shown means the panel is linked and its handle exists before any console
            // value arrives, which the InvokeRequired check above relies on.
            form.Shown += delegate { device.Start(); };
            Application.Run(form);
        }
    }
}
