/*
 * Represents a file attachment owned by a software license. It fills in BaseAttachment with the
 * "SoftwareLicenseRepository" name, the license's id read through _parent, and a factory that
 * makes new instances. _parent is only read here, never assigned. Change subscribers are kept in a
 * local list and also passed to the base class's event. The edit calls go to the inherited helper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Filter;
using BrariVan.Utility.Common;
using BrariVan.Core.FileStorage;

namespace BrariVan.Core.BOM.Common
{
	/// <summary>
	/// Uses the shared "BaseAttachment.hbm.xml" mapping file name, like the other attachment types.
	/// </summary>
	[Serializable]
	[GenerateDAO(false, "BaseAttachment.hbm.xml")]
	public class SoftwareLicenseAttachment : BaseAttachment, System.ComponentModel.IEditableObject , IBOMObjectWithId
	{
		public const string RepositoryName = "SoftwareLicenseRepository";

		#region Private member variables

		// This is the generic BOM implementation of a many-to-one relationship,
		// which is easier than using the get implementation when using NHibernate
		private BrariVan.Core.BOM.SoftwareLicensing.SoftwareLicense _parent;		

		#endregion

		#region Constructors

		public SoftwareLicenseAttachment()
		{
		}

		#endregion

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Not serialized, so handlers do not travel with the object.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            // The lock-free loop adds the handler locally, retrying whenever another thread
            // swapped the list between read and exchange. Afterwards the same handler is attached
            // to the base event.
            add 
            {
                PropertyChangedEventHandler oldEventHandlers = _propertyChanged;
                PropertyChangedEventHandler assumedEventHandlers;
                do
                {
                    assumedEventHandlers = oldEventHandlers;
                    PropertyChangedEventHandler newEventHandlers = 
                      (PropertyChangedEventHandler)Delegate.Combine(assumedEventHandlers, value);
                    // Returns the list actually found in the field; the loop ends only once that
                    // matches the list this pass built on.
                    oldEventHandlers = Interlocked.CompareExchange(
                      ref _propertyChanged, newEventHandlers, assumedEventHandlers);
                } while (oldEventHandlers != assumedEventHandlers);
                base.PropertyChanged += value;
            }
            // Same retry pattern as add, using Delegate.Remove, followed by detaching the handler
            // from the base event.
            remove 
            {
                PropertyChangedEventHandler oldEventHandlers = _propertyChanged;
                PropertyChangedEventHandler assumedEventHandlers;
                do
                {
                    assumedEventHandlers = oldEventHandlers;
                    PropertyChangedEventHandler newEventHandlers = 
                      (PropertyChangedEventHandler)Delegate.Remove(assumedEventHandlers, value);
                    oldEventHandlers = Interlocked.CompareExchange(
                      ref _propertyChanged, newEventHandlers, assumedEventHandlers);
                } while (oldEventHandlers != assumedEventHandlers);
                base.PropertyChanged -= value;
            }
        }

		/// <summary>
		/// Raises only to the local list and does nothing when it is empty.
		/// </summary>
		private void NotifyPropertyChanged(string eventInformation)
		{
			if(_propertyChanged != null)
				_propertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}

		#endregion

		#region One-To-Many: Relationships

		#endregion

		#region Many-To-Many: Relationships

		#endregion

		#region One-To-One: Relationships

		#endregion

		#region Many-To-One: Relationships

		/// <summary>
		/// This is the generic BOM implementation, which is what is used when this BOM object
		/// refers to another generic BOM object.
		/// </summary>
		public virtual BrariVan.Core.BOM.SoftwareLicensing.SoftwareLicense Parent
		{
			get {return _parent;}
		}

		#endregion
		
		#region Field Validation

		#endregion

		#region Abstract Overrides

		public override string Repository
		{
			get { return RepositoryName; }
		}

		public override int AttachmentOwnerId
		{
			// Throws NullReferenceException if read while _parent is still null.
			get { return _parent.Id; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Pure delegation to the inherited _editableObjectHelper.
		/// </summary>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}

		public void CancelEdit()
		{
			_editableObjectHelper.CancelEdit();
		}

		public void EndEdit()
		{
			_editableObjectHelper.EndEdit();
		}

		public override string ToString()
		{
			// For example, Id 12 prints as "SoftwareLicenseAttachment:12".
			return "SoftwareLicenseAttachment:" + this.Id;
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Factory override that returns a blank SoftwareLicenseAttachment with no parent.
		/// </summary>
		protected override BaseAttachment GetInstance()
		{
			return new SoftwareLicenseAttachment();
		}

		#endregion

		#region Private Methods

		#endregion
	}
}
