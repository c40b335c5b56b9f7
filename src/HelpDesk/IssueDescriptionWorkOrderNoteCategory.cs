using System;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// Represents a category of an issue description work order note. 
	/// </summary>
	[Serializable]
    [GenerateDAO(true,"WorkOrderNoteCategory.hbm.xml")]
    public class IssueDescriptionWorkOrderNoteCategory : WorkOrderNoteCategory
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.IssueDescriptionWorkOrderNoteCategory object
        /// </summary>
        public IssueDescriptionWorkOrderNoteCategory()
        { }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.IssueDescriptionWorkOrderNoteCategory object
        /// </summary>
        public IssueDescriptionWorkOrderNoteCategory(String description)
            : base(description)
        { }

        /// <summary>
        /// Gets the string representation of this object.
        /// </summary>
        /// <returns>A string representation of this object.</returns>
        public override string ToString()
        {
            // The prefix names the issue description kind. The mapping file is shared with the
            // other category kinds, so an Id on its own is ambiguous in logs.
            return "IssueDescriptionWorkOrderNoteCategory:" + this.Id;
        }
	}
}
