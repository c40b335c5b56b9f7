using System;
using System.ComponentModel;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
    /// Represents an Incident type <see cref="WorkOrder">WorkOrder</see>.
    /// </summary>
    [
    Serializable,
    GenerateDAO(true, "WorkOrder.hbm.xml")
    ]
    public class Incident : WorkOrder, IEditableObject
	{
		/// <summary>
        /// Creates a new Incident WorkOrder.
		/// </summary>
		public Incident()
		{}

        /// <summary>
        /// Begins an edit on an object.
        /// </summary>
        public void BeginEdit()
        {
            _editableObjectHelper.BeginEdit();
        }

        /// <summary>
        /// Discards changes since the last <see cref="IEditableObject.BeginEdit">BeginEdit</see> call.
        /// </summary>
        public void CancelEdit()
        {
            _editableObjectHelper.CancelEdit();
        }

        /// <summary>
        /// Pushes changes since the last BeginEdit or IBindingList.AddNew call into the underlying object.
        /// </summary>
        public void EndEdit()
        {
            _editableObjectHelper.EndEdit();
        }

		/// <summary>
		/// Outputs a string representation of the object.
		/// </summary>
		/// <returns>Returns a string representation of the object.</returns>
		public override string ToString()
		{
			// Includes Id, so an unsaved incident reads "Incident:0".
			return "Incident:" + Id;
		}

        /// <summary>
        /// Creates a new Incident so that it can clone itself.
        /// </summary>
        /// <returns>New Incident</returns>
        protected override WorkOrder GetNewInstance()
        {
            return new Incident();
        }
        /// <summary>
        /// Clones the object.
        /// </summary>
        /// <param name="deepClone">Whether to deep clone.</param>
        /// <param name="clearId">Whether to clear the id.</param>
        /// <returns>Clone of the object.</returns>
        public override object Clone(bool deepClone, bool clearId)
        {
            Incident clone = base.Clone(deepClone, clearId) as Incident;
            
            return clone;
        }
	}
}
