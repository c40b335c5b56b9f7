/*
 * Bindable list of LicenseType items. Each constructor that takes a list wraps it in a
 * BaseLicenseTypeCollection, so adds and inserts made through the binding list pass through
 * BOMCollection's capacity check and owner wiring. The parameterless constructor keeps the binding
 * list's own storage instead.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.Administration
{

    /// <summary>
    /// Provides a strongly typed, bindable collection of LicenseType objects.
    /// </summary>
    [Serializable]
    public class LicenseTypeCollection : BindingCollection<LicenseType>
    {

        public LicenseTypeCollection():base()
        {
        }

        public LicenseTypeCollection(IList l) : base(new BaseLicenseTypeCollection(l))
        {
        }

        public LicenseTypeCollection(IList l, int maxCapacity) : base(new BaseLicenseTypeCollection(l, maxCapacity))
        {
        }

        public LicenseTypeCollection(IList l, object source, string targetFieldName) : base(new BaseLicenseTypeCollection(l, source, targetFieldName))
        {
        }

    }
}
