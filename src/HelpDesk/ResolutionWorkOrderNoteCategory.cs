using System;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// Represents a category of a resolution work order note. 
	/// </summary>
	[Serializable]
    [GenerateDAO(true,"WorkOrderNoteCategory.hbm.xml")]
    public class ResolutionWorkOrderNoteCategory : WorkOrderNoteCategory
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.ResolutionWorkOrderNoteCategory object
        /// </summary>
        public ResolutionWorkOrderNoteCategory()
        { }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.ResolutionWorkOrderNoteCategory object
        /// </summary>
        public ResolutionWorkOrderNoteCategory(String localizedDescription)
            : base(localizedDescription)
        { }

		/// <summary>
		/// Gets the string representation of this object.
		/// </summary>
		/// <returns>A string representation of this object.</returns>
		public override string  ToString()
		{
			// The prefix shows the concrete category kind, because all three kinds share one
			// mapping file and their Ids alone do not say which kind a row is.
			return "ResolutionWorkOrderNoteCategory:" + this.Id;
		}
	}
}
