using System;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// Represents a category of a technician work order note. 
	/// </summary>
	[Serializable]
    [GenerateDAO(true,"WorkOrderNoteCategory.hbm.xml")]
    public class TechnicianWorkOrderNoteCategory : WorkOrderNoteCategory
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.TechnicianWorkOrderNoteCategory object
        /// </summary>
        public TechnicianWorkOrderNoteCategory()
        { }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.TechnicianWorkOrderNoteCategory object
        /// </summary>
        public TechnicianWorkOrderNoteCategory(String localizedDescription)
            : base(localizedDescription)
        { }

		/// <summary>
		/// Gets the string representation of this object.
		/// </summary>
		/// <returns>A string representation of this object.</returns>
		public override string  ToString()
		{
			// The prefix identifies the technician kind, because the mapping file is shared with
			// the resolution and issue description categories.
			return "TechnicianWorkOrderNoteCategory:" + this.Id;
		}


    }
}
