/*
 * Lightweight counterpart of the association record that carries only an id and a
 * ProgramRelationship value. Setting ProgramRelationship to a different value stores it and raises
 * PropertyChanged; an equal value does nothing. The edit methods forward to an
 * EditableObjectHelper created in the constructor, and ToString joins a fixed prefix with the Id.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;

using BrariVan.Utility.Common;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;


namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
    public class AssociatedProgramInfo :
		 IEditableObject, IBOMInfoObjectWithId, IComboBoxObject
	{
		#region Constructors

        public AssociatedProgramInfo()
        {
			_editableObjectHelper = new EditableObjectHelper(this);
        }

		#endregion // Constructors


        #region Fields (Private)

		private EditableObjectHelper _editableObjectHelper = null;
		private int _id = 0;
		private ProgramRelationship _programRelationship;

        #endregion // Fields

		#region Properties (Private)
		

		#region _editableObjectHelper Support

		/// <summary>
		/// Excluded from serialization, so a deserialized copy has no subscribers until new ones
		/// attach. The null check in NotifyPropertyChanged covers that case.
		/// </summary>
		[NonSerialized]
			private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
		/// <summary>
		/// <see cref="INotifyPropertyChanged.PropertyChanged"/>
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add { PropertyChangedEvent = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(PropertyChangedEvent, value); }
			remove { PropertyChangedEvent = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(PropertyChangedEvent, value); }
		}

		#endregion // _editableObjectHelper Support



		#endregion // Properties


        #region Properties (Public)

        /// <summary>
        /// Read-only here. A new instance reports 0, which ToString renders as
        /// "AssociatedProgramInfo:0".
        /// </summary>
        public virtual int Id
        {
            get { return _id; }
        }

		public ProgramRelationship ProgramRelationship
		{
			get { return this._programRelationship; }
			set
			{
				// ValueUtility.AreValuesEqual decides whether anything changed, and only a change
				// is stored and announced.
				if (!ValueUtility.AreValuesEqual(value, this._programRelationship))
				{
					this._programRelationship = value;
                    NotifyPropertyChanged("ProgramRelationship");
				}
			}
		}

        #endregion // Properties


		#region Methods (Private)

		private void NotifyPropertyChanged(String eventInformation)
        {
            if (PropertyChangedEvent != null) PropertyChangedEvent(this, new System.ComponentModel.PropertyChangedEventArgs(eventInformation));
        }

		#endregion // Methods

        
        #region Methods (Public)

		public override string ToString()
		{
			return "AssociatedProgramInfo:" + this.Id;
		}

		#region _editableObjectHelper Support

		/// <summary>
		/// BeginEdit, CancelEdit and EndEdit each only delegate to the helper assigned in the
		/// constructor.
		/// </summary>
		public void BeginEdit()
		{
			this._editableObjectHelper.BeginEdit();
		}

		public void CancelEdit()
		{
			this._editableObjectHelper.CancelEdit();
		}

		public void EndEdit()
		{
			this._editableObjectHelper.EndEdit();
		}

		#endregion // _editableObjectHelper Support

        #endregion // Methods

	}
}
