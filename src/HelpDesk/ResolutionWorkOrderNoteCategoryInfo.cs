using System;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// Represents a category of a resolution work order note. 
	/// </summary>
	[Serializable]
    public class ResolutionWorkOrderNoteCategoryInfo : WorkOrderNoteCategoryInfo
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.ResolutionWorkOrderNoteCategoryInfo object
        /// </summary>
        public ResolutionWorkOrderNoteCategoryInfo()
        { }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.ResolutionWorkOrderNoteCategoryInfo object
        /// </summary>
        public ResolutionWorkOrderNoteCategoryInfo(string localizedDescription)
            : base(localizedDescription)
        { }

		/// <summary>
		/// Gets the string representation of this object.
		/// </summary>
		/// <returns>A string representation of this object.</returns>
		public override string ToString()
		{
			// The prefix names this type, so a category listed in a mixed set of note categories
			// can be told apart by text alone; an unsaved instance reads as
			// "ResolutionWorkOrderNoteCategoryInfo:0" because Id stays 0 until assigned.
			return "ResolutionWorkOrderNoteCategoryInfo:" + this.Id;
		}
    }
}
