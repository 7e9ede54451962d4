// Stand-in for the DTM frame's GUILibraryInterfaces: the kernel that the frame hands to its panels,
// holding the project's elements (parameter bricks) by id, and the designer's PropertyModel.
using System.Collections.Generic;

namespace GUILibraryInterfaces.Common
{
    public class PropertyModel
    {
        public enum OperationValue { None }

        public string AttributeName { get; set; }
        public string AttributeType { get; set; }
        public OperationValue Operation { get; set; }
    }

    public interface IElementsProvider
    {
        object GetElement(string id);
    }

    public interface IKernel
    {
        string DomainId { get; }
        IElementsProvider ElementsProvider { get; }
    }

    public class Kernel : IKernel, IElementsProvider
    {
        public readonly Dictionary<string, object> Elements = new Dictionary<string, object>();

        public string DomainId { get; set; }

        public IElementsProvider ElementsProvider
        {
            get { return this; }
        }

        public object GetElement(string id)
        {
            object element;
            Elements.TryGetValue(id, out element);
            return element;
        }
    }
}
