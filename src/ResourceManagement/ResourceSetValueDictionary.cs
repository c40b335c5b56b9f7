using System.Collections.Generic;

namespace BrariVan.Core.BOM.ResourceManagement
{
    /// <summary>
    /// Defines a collection of <see cref="ResourceSetValue"/> objects.
    /// </summary>
    public class ResourceSetValueDictionary : Dictionary<string, ResourceSetValue>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceSetValueDictionary"/> class.
        /// </summary>
        public ResourceSetValueDictionary() { }
    }
}
