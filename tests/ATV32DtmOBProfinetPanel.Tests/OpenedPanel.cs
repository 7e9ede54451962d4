/*
 * Opens the panel the same way the example host does, through Program.CreateKernel and
 * Program.CreateForm, and shows the form so its controls have handles. Tests then work through
 * helpers that find controls by name, reach the drive's Value attributes and the control
 * parameters attribute, and call a control's protected event methods the way a user's action
 * would.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ATV32DtmOBProfinetPanel;
using Example;
using GUILibraryInterfaces.Common;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ATV32DtmOBProfinetPanel.Tests
{
    /// <summary>
    /// The panel opened on the drive as the example's host opens it
    /// </summary>
    internal sealed class OpenedPanel : IDisposable
    {
        public readonly Kernel Kernel;
        public readonly ATV32DtmOBProfinetSettingPanel Panel = new ATV32DtmOBProfinetSettingPanel();
        private readonly Form form;

        public OpenedPanel(string controlParameters = "")
        {
            Kernel = Program.CreateKernel(controlParameters);
            form = Program.CreateForm(Kernel, Panel);
            form.Show();
        }

        public static string Sample
        {
            // The file is read on every access, so a test's Replace never changes it.
            get { return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ControlParameters.xml")); }
        }

        public IAttribute ControlParameters
        {
            get { return (IAttribute)((ParametersManagerBrick)Kernel.GetElement(Program.SYSTEM_DEVICE_MODULE_ID)).GetElement(Program.CONTROL_PARAMETERS_PATH); }
        }

        public T Find<T>(string name) where T : Control
        {
            // Searches child controls at any depth. A name that is not found throws on [0], and a
            // wrong T throws on the cast.
            return (T)Panel.Controls.Find(name, true)[0];
        }

        public IAttribute Drive(string id)
        {
            ParametersManagerBrick drive = (ParametersManagerBrick)Kernel.GetElement(Program.DRIVE_ID);
            // For example, Drive("IPA4") fetches the Value attribute of the drive's IPA4
            // parameter.
            return ((IParameter)drive.GetElement(Program.DRIVE_RAM_PATH + id)).GetAttribute("Value");
        }

        public string[] Drive(string format, int first, int count)
        {
            string[] values = new string[count];
            // For example, Drive("PAN{0}", 0, 8) reads PAN0 to PAN7 as text.
            for (int index = 0; index < count; index++)
                values[index] = Drive(String.Format(format, first + index)).AsString();
            return values;
        }

        /// <summary>
        /// Raises what a user's key, choice or leaving a field raises
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            // Finds a non-public instance method whose only parameter is exactly e's runtime type,
            // such as OnLeave(EventArgs) or OnKeyPress(KeyPressEventArgs). A wrong name yields
            // null, and the call then throws.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        public void Dispose()
        {
            form.Dispose();
        }
    }
}
