/*
 * A bindable collection of Module items that can be cloned against a different Metadata owner. Its
 * constructors wrap a BaseModuleCollection built from their arguments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Core.BOM.Metadata;

namespace BrariVan.Core.BOM.Metadata
{
    [Serializable]
    public class ModuleCollection : BindingCollection<Module>
    {
        /// <summary>
        /// Builds an empty collection and copies this collection's capacity and target field name
        /// into it. It then sets the source to the given metadata rather than the current one, and
        /// adds a clone of each module made with that same metadata. Both the collection and its
        /// items end up tied to the new owner.
        /// </summary>
        public ModuleCollection Clone(Metadata metadata)
        {
            ModuleCollection clonedCollection = new ModuleCollection();
            // These settings are written straight into the wrapped BOMCollection, because the
            // parameterless constructor takes no arguments to carry them.
            clonedCollection._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
            clonedCollection._bomCollection._source = metadata;
            clonedCollection._bomCollection._targetFieldName = this._bomCollection._targetFieldName;

            foreach (Module module in this)
            {
                Module clonedModule = module.Clone(metadata);
                clonedCollection.Add(clonedModule);
            }
            return clonedCollection;
        }
        public ModuleCollection() { }
        public ModuleCollection(System.Collections.IList l) : base(new BaseModuleCollection(l)) { }
        public ModuleCollection(System.Collections.IList l, int maxCapacity) : base(new BaseModuleCollection(l, maxCapacity)) { }
        public ModuleCollection(System.Collections.IList l, object source, string targetFieldName) : base(new BaseModuleCollection(l, source, targetFieldName)) { }
    }
}
