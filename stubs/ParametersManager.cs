// Stand-in for the DTM frame's ParametersManager: the drive's parameter model (bricks of parameters
// and attributes by path), written from the panel's calls. A write signals a change only when the
// value really changes.
using System;
using System.Collections.Generic;
using System.Xml;
using GUILibraryInterfaces.Common;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Parameters;

namespace ParametersManager.Valorizations
{
    public interface IParameter
    {
        string Id { get; }
        IAttribute GetAttribute(string name);
    }
}

namespace ParametersManager.Valorizations.Parameters
{
    public class Parameter : IParameter
    {
        public readonly Dictionary<string, IAttribute> Attributes = new Dictionary<string, IAttribute>();

        public Parameter(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }

        public IAttribute GetAttribute(string name)
        {
            IAttribute attribute;
            Attributes.TryGetValue(name, out attribute);
            return attribute;
        }
    }
}

namespace ParametersManager.Valorizations.Attributes
{
    public interface IAttribute
    {
        event EventHandler ValueChanged;
        string AsString();
        string AsDisplayedValue();
        byte[] AsBytes();
        void SetValue(string value);
    }

    public interface IEnumerableAttribute : IAttribute
    {
    }

    public class ParameterAttribute : IAttribute
    {
        private string value;

        public ParameterAttribute(string value)
        {
            this.value = value;
        }

        public event EventHandler ValueChanged;

        public string AsString()
        {
            return value;
        }

        public virtual string AsDisplayedValue()
        {
            return value;
        }

        public byte[] AsBytes()
        {
            return BitConverter.GetBytes(Convert.ToUInt16(value));
        }

        public void SetValue(string newValue)
        {
            if (newValue == value)
                return;
            value = newValue;
            EventHandler handler = ValueChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}

namespace ParametersManager.Valorizations.Attributes.Enum
{
    public abstract class AbstractEnumAttribute : ParameterAttribute, IEnumerableAttribute
    {
        protected AbstractEnumAttribute(string value, Dictionary<string, string> codes) : base(value)
        {
            Codes = codes;
        }

        /// <summary>The codes of the enum and their displayed texts.</summary>
        public Dictionary<string, string> Codes { get; private set; }

        public string GetDisplayedValueFromCode(string code)
        {
            string text;
            Codes.TryGetValue(code, out text);
            return text;
        }

        public override string AsDisplayedValue()
        {
            return GetDisplayedValueFromCode(AsString());
        }
    }

    public class EnumAttribute : AbstractEnumAttribute
    {
        public EnumAttribute(string value, Dictionary<string, string> codes) : base(value, codes)
        {
        }
    }
}

namespace ParametersManager.Architecture
{
    public class ParametersManagerBrick
    {
        public readonly Dictionary<string, object> Elements = new Dictionary<string, object>();

        public object GetElement(string path)
        {
            object element;
            Elements.TryGetValue(path, out element);
            return element;
        }
    }

    public static class ElementPath
    {
        /// <summary>The part of globalPath before the first '|' is the brick's id in the kernel, the rest its path in the brick.</summary>
        public static object GetElement(string globalPath, IKernel kernel)
        {
            int separator = globalPath.IndexOf('|');
            ParametersManagerBrick brick = kernel.ElementsProvider.GetElement(globalPath.Substring(0, separator)) as ParametersManagerBrick;
            return brick == null ? null : brick.GetElement(globalPath.Substring(separator + 1));
        }

        public static IAttribute GetAttribute(string globalPath, IKernel kernel)
        {
            return GetElement(globalPath, kernel) as IAttribute;
        }
    }
}

namespace ParametersManager.ATVDescriptor
{
    /// <summary>Reads a drive's description (stubs/ATV32Profinet.xml) into the drive's brick.</summary>
    public static class ATVDescriptorReader
    {
        public static ParametersManagerBrick Read(string fileName)
        {
            ParametersManagerBrick brick = new ParametersManagerBrick();
            XmlDocument document = new XmlDocument();
            document.Load(fileName);
            string path = document.DocumentElement.GetAttribute("path");
            foreach (XmlElement element in document.DocumentElement.SelectNodes("Parameter"))
            {
                string value = element.GetAttribute("value");
                XmlNodeList codeElements = element.SelectNodes("Code");
                ParameterAttribute attribute = new ParameterAttribute(value);
                if (codeElements.Count > 0)
                {
                    Dictionary<string, string> codes = new Dictionary<string, string>();
                    foreach (XmlElement code in codeElements)
                        codes.Add(code.GetAttribute("value"), code.GetAttribute("text"));
                    attribute = new EnumAttribute(value, codes);
                }
                Parameter parameter = new Parameter(element.GetAttribute("id"));
                parameter.Attributes.Add("Value", attribute);
                string parameterPath = path + "|PRM#" + parameter.Id;
                brick.Elements.Add(parameterPath, parameter);
                brick.Elements.Add(parameterPath + "|ATB#Value", attribute);
            }
            return brick;
        }
    }
}
