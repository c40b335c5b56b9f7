using System;
using System.Collections.Generic;
using System.ComponentModel;


using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// Represents note in the system.
	/// </summary>
	[GenerateDAO(false)]
	public class DecisionNote : IClonableBOMObject, IEditableObject
	{
		/// <summary>
		/// The constant is also used as the property-changed name for CreatedDate, so renaming it
		/// changes both the sort key and the event name.
		/// </summary>
		public const string NoteSortingProperty = "CreatedDate";
		#region Properties
		#region Public Properties
		/// <summary>
		/// Gets the note id.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
		}

		/// <summary>
		/// Gets the note text.
		/// </summary>
		public String Text
		{
			get
			{
				return _text;
			}
			internal set
			{
				if(!ValueUtility.AreValuesEqual(value,_text))
				{
					// An empty string is stored as null, so an empty Text reads back as null. The
					// comparison happens before this mapping, so setting empty text over null
					// still raises the event.
					_text=(value==string.Empty)?null:value;
					NotifyPropertyChanged("Text");
				}
			}
		}

		/// <summary>
		/// Gets the note creation date.
		/// </summary>
		public virtual DateTime CreatedDate
		{
			get
			{
			    // The date is stored as UTC and returned in local time.
			    return _createdDate.ToLocalTime();
			}
		}

		/// <summary>
		/// Gets the note creation author.
		/// </summary>
		public String CreatedBy
		{
			get
			{
				return _createdBy;
			}
			internal set 
			{
				if(!ValueUtility.AreValuesEqual(value,_createdBy))
				{
					_createdBy=value;
					NotifyPropertyChanged("CreatedBy");
				}
			}
		}

		/// <summary>
		/// Gets the note category.
		/// </summary>
		public DecisionNoteCategoryType Category
		{
			get
			{
				return _category;
			}
			internal set
			{
				if(!ValueUtility.AreValuesEqual(value,_category))
				{
					_category=value;
					NotifyPropertyChanged("Category");
				}
			}
		}

		/// <summary>
		/// Gets the localized category of current note.
		/// </summary>
		public string LocalizedCategory
		{
			get
			{
				// When no category info has been loaded, null is returned.
				if(_categoryInfo==null)
					return null;
				// The loaded info must match the current category. If the category has changed
				// since the info was loaded, this throws StaleEnumPropertyError.
				if(_categoryInfo.Id!=(int)_category)
					throw new BOMException(BOMErrorCode.StaleEnumPropertyError,new object[]{"DecisionNote","Category"});
				return _categoryInfo.LocalizedName;
			}
		}

		/// <summary>
		/// Gets the category info.
		/// </summary>
		protected virtual DecisionNoteCategoryInfo CategoryInfo
		{
			get
			{
				return _categoryInfo;
			}
		}
		
		/// <summary>
		/// Gets the decision containing the current note.
		/// </summary>
		protected virtual Decision Decision
		{
			get { return _decision; }
		}
		#endregion

		#region Local Fields
		#region Private Fields
		/// <summary>
		/// Handlers are marked NonSerialized so that subscribers are not serialized along with the
		/// note.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler _propertyChangedEvent;

		private EditableObjectHelper	_editableObjectHelper;

		/* Properties */
		private int _id;
		/// <summary>
		/// The text of the note.
		/// </summary>
		private string _text;
		/// <summary>
		/// The note creation date.
		/// </summary>
		private DateTime _createdDate; 
		/// <summary>
		/// The user creating the note.
		/// </summary>
		private String _createdBy;
		/// <summary>
		/// The category of the note.
		/// </summary>
		private DecisionNoteCategoryType _category;
		/// <summary>
		/// The category info of the note.
		/// </summary>
		private DecisionNoteCategoryInfo _categoryInfo;
		/// <summary>
		/// The decision containing the note.
		/// </summary>
		private Decision _decision;

		#endregion
		#endregion
		#endregion
		#region Members
		#region Public Members
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DecisionNote"/> class.
		/// </summary>
		public DecisionNote()
        {
            _editableObjectHelper=new EditableObjectHelper(this);
        }
		#endregion
		#region Internal Methods
		/// <summary>
		/// Sets  the created date.
		/// </summary>
		/// <param name="value">DateTime value to set.</param>
		/// <param name="dateTimeType">DateTime value to set.</param>
		internal void SetCreatedDate(DateTime value, DateTimeType dateTimeType)
		{
			// The change is reported with NoteSortingProperty, whose value is "CreatedDate".
			DateTimeHelper.Set(ref _createdDate, value, dateTimeType, true, new DateTimeHelper.NotifyValueChanged(NotifyPropertyChanged), NoteSortingProperty);
		}
		#endregion
		#region Overridden Methods
		/// <summary>
		/// Returns the note id presented as a string.
		/// </summary>
		/// <returns>Note information presented as a string.</returns>
		public override string ToString()
		{
			return "DecisionNote:" + Id;
		}
		#endregion
		#endregion
		#endregion

		#region INotifyPropertyChanged Events
		/// <summary>
		/// Occurs when an attribute value has changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				// The add accessor uses a lock-free compare-and-swap loop that retries when
				// another thread has changed the handler field in between.
				PropertyChangedEventHandler propertyChanged = _propertyChangedEvent;
				PropertyChangedEventHandler newPropertyChanged, lostPropertyChanged;

				do
				{
					lostPropertyChanged = propertyChanged;
					newPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(lostPropertyChanged, value);
					propertyChanged = System.Threading.Interlocked.CompareExchange(
						ref _propertyChangedEvent, newPropertyChanged, lostPropertyChanged
						);
				}
				while (propertyChanged != lostPropertyChanged);
			}
			remove
			{
				// The remove accessor follows the same retry pattern with Delegate.Remove.
				PropertyChangedEventHandler propertyChanged = _propertyChangedEvent;
				PropertyChangedEventHandler newPropertyChanged, lostPropertyChanged;

				do
				{
					lostPropertyChanged = propertyChanged;
					newPropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(lostPropertyChanged, value);
					propertyChanged = System.Threading.Interlocked.CompareExchange(
						ref _propertyChangedEvent, newPropertyChanged, lostPropertyChanged
						);
				}
				while (propertyChanged != lostPropertyChanged);
			}
		}
		#endregion

		#region IClonableBOMObject Members

		/// <summary>
		/// Clones the object deeply with a new Id.
		/// </summary>
		/// <returns>A copy of the object.</returns>
		public object Clone()
		{
			return Clone(true);
		}

		/// <summary>
		/// Clones the object with a new Id.
		/// </summary>
		/// <param name="deepClone">Whether to perform deep clone or sallow clone.</param>
		/// <returns>A copy of the object.</returns>
		public object Clone(bool deepClone)
		{
			return Clone(deepClone,false);
		}

		/// <summary>
		/// Clones the object.
		/// </summary>
		/// <param name="deepClone">Whether to perform deep clone or sallow clone.</param>
		/// <param name="clearId">Whether to clear the Id.</param>
		/// <returns>A copy of the object.</returns>
		public object Clone(bool deepClone, bool clearId)
		{
			// The category info and the owning decision are not copied, so the clone has no parent
			// and LocalizedCategory returns null.
			DecisionNote clonedObject = new DecisionNote();
            
			// When clearId is true the clone keeps the default id of zero.
			if(!clearId){
				clonedObject._id = _id;
			}
			clonedObject._text = _text;
			clonedObject._createdDate = _createdDate;
			clonedObject._createdBy = _createdBy;
			clonedObject._category = _category;
			return clonedObject;
		}
		#endregion
		#region IEditableObject Members
		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}
		/// <summary>
		/// Discards changes since the last BeginEdit call.
		/// If BeginEdit() was not called, CancelEdit throws a BOMException with error code BOMErrorCode.CannotCancelNotEditedObject.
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

		#endregion
		#region Local Methods
		#region Private Methods
		private void NotifyPropertyChanged(String eventInformation)
		{
			// The null check skips raising the event when nobody has subscribed.
			if(_propertyChangedEvent!=null)
				_propertyChangedEvent(this,new PropertyChangedEventArgs(eventInformation));
		}
		#endregion
		#endregion
	}
}
