using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Core.BOM.Training
{
}
