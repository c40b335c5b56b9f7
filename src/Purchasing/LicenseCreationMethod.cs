/*
 * Two implicitly numbered creation methods; Single is 0 and the default.
 */
using System;

namespace BrariVan.Core.BOM.Purchasing
{
    public enum LicenseCreationMethod
    {
        Single,
        Bundled
    }
}
