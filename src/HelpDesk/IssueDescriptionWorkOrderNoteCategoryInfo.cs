using System;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// Represents a category of an issue description work order note. 
	/// </summary>
	[Serializable]
    public class IssueDescriptionWorkOrderNoteCategoryInfo : WorkOrderNoteCategoryInfo, IBOMInfoObjectWithId, IBOMInfoObject, IIdentifiable<int>, IComboBoxObject
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.IssueDescriptionWorkOrderNoteCategoryInfo object
        /// </summary>
        public IssueDescriptionWorkOrderNoteCategoryInfo()
        { }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.IssueDescriptionWorkOrderNoteCategoryInfo object
        /// </summary>
        public IssueDescriptionWorkOrderNoteCategoryInfo(string localizedDescription)
            : base(localizedDescription)
        { }

        /// <summary>
        /// Gets the string representation of this object.
        /// </summary>
        /// <returns>A string representation of this object.</returns>
        public override string ToString()
        {
            // The text joins the type name and Id, so two categories of different kinds with the
            // same Id still give different strings; a category not yet assigned an Id shows 0 as
            // its suffix.
            return "IssueDescriptionWorkOrderNoteCategoryInfo:" + this.Id;
        }
    }
}
