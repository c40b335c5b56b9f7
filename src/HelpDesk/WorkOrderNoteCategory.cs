using System;
using System.ComponentModel;
using System.Xml.Serialization;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// Represents a category of a work order note. 
	/// </summary>
	[Serializable]
    [GenerateDAO(true)]
    public class WorkOrderNoteCategory : IEditableObject, IBOMObjectWithId, IComboBoxObject, INotifyPropertyChanged
    {
        #region members

        /// <summary>
        /// The helper for EditableObject operations
        /// </summary>
		protected EditableObjectHelper _editableObjectHelper;

        private int _id;
        private String _description;
        private String _localizedDescription;

        #endregion members

        #region events

        /// <summary>
        /// Occurs when a property value changed
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion events

        #region constructors

        /// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.WorkOrderNoteCategory object
        /// </summary>
		public WorkOrderNoteCategory()
        {
			// The helper is created before any property can be set, so BeginEdit, CancelEdit and
			// EndEdit always have a helper to forward to. The one-argument constructor chains here
			// for the same reason.
			this._editableObjectHelper = new EditableObjectHelper(this);
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.WorkOrderNoteCategory object
        /// </summary>
        public WorkOrderNoteCategory(String localizedDescription)
            : this()
        {
            // The field is written directly rather than through the property, so constructing an
            // object raises no PropertyChanged event.
            this._localizedDescription = localizedDescription;
        }

        #endregion constructors

        #region public methods

        /// <summary>
        /// Gets the Id of this BrariVan.Core.BOM.HelpDesk.WorkOrderNoteCategory object
        /// </summary>
        public virtual int Id
        {
            // No setter is shown, and Id stays 0 until something outside this class assigns it.
            // Equals treats 0 as "not yet stored".
            get { return this._id; }
        }

        /// <summary>
        /// Gets or sets the description of this note category
        /// </summary>
        public virtual String Description
        {
            get
            {
                return this._description;
            }
            set
            {
                // The event is raised only when the value really changes, so assigning the same
                // text again does not notify bound controls.
                if (!ValueUtility.AreValuesEqual(value, this._description))
                {
                    this._description = value;
                    this.NotifyPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Gets or sets the localized description of this note category
        /// </summary>
        public virtual String LocalizedDescription
        {
            get
            {
                return this._localizedDescription;
            }
            set
            {
                // As with Description, an unchanged value raises no event.
                if (!ValueUtility.AreValuesEqual(value, this._localizedDescription))
                {
                    this._localizedDescription = value;
                    this.NotifyPropertyChanged("LocalizedDescription");
                }
            }
        }

		/// <summary>
		/// Gets the string representation of this object.
		/// </summary>
		/// <returns>A string representation of this object.</returns>
		public override string  ToString()
		{
			return "WorkOrderNoteCategory:" + this.Id;
		}

        /// <summary>
        /// Gets whether this object is equivalent to another
        /// </summary>
        /// <param name="obj">the object to compare this item to</param>
        /// <returns>True if equivalent; else false</returns>
        public override bool Equals(object obj)
        {
            if ((obj != null) && (obj is WorkOrderNoteCategory))
            {
                // When either side has no Id, the objects are matched by localized description
                // instead. Null counts as empty and surrounding spaces are ignored, so null, ""
                // and "  " are all equal. This is what lets key-built placeholder objects match
                // stored categories.
                if ((this.Id == 0) || (((WorkOrderNoteCategory)obj).Id == 0))
                {
                    String thisdesc = (this.LocalizedDescription == null ? String.Empty : this.LocalizedDescription.Trim());
                    String objdesc = (((WorkOrderNoteCategory)obj).LocalizedDescription == null ? String.Empty : ((WorkOrderNoteCategory)obj).LocalizedDescription.Trim());

                    return (thisdesc == objdesc);
                }
                else
                {
                    // When both objects have an Id, only the Ids decide; descriptions are ignored.
                    // Ids 3 and 3 are equal, and Ids 3 and 4 are not, whatever their text.
                    return (this.Id == ((WorkOrderNoteCategory)obj).Id);
                }
            }
            else
            {
                // A null argument or an object of an unrelated type is never equal. Any subclass
                // of WorkOrderNoteCategory passes the type test.
                return false;
            }
        }

        /// <summary>
        /// Gets the hashcode
        /// </summary>
        /// <returns>the hashcode</returns>
        public override int GetHashCode()
        {
            // Equals matches either by Id or by trimmed localized description, so two equal
            // objects may share neither value; only a constant hash keeps equal objects together.
            return 0;
        }

        #endregion public methods

        #region IEditableObject Members

        /// <summary>
        /// Occurs when the object begins the editing process.
        /// </summary>
        public void BeginEdit()
        {
            this._editableObjectHelper.BeginEdit();
        }

        /// <summary>
        /// Occurs when the object cancels the editing of a BOM.
        /// </summary>
        public void CancelEdit()
        {
            this._editableObjectHelper.CancelEdit();
        }

        /// <summary>
        /// Occurs when the object ends the editing process.
        /// </summary>
        public void EndEdit()
        {
            this._editableObjectHelper.EndEdit();
        }

        #endregion

        private void NotifyPropertyChanged(String eventInformation)
        {
            // The handler is checked first because it is null when nothing subscribes. It is also
            // not serialized, so it is null again after deserialization.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
	}
}
