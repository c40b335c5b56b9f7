/*
 * A lightweight summary of a resource allocation history record, carrying an id, a name and a link
 * to its ResourceAllocation. Only Name can be changed from outside, and its setter raises
 * PropertyChanged just when the value differs. Edit calls go to an EditableObjectHelper, and Clone
 * copies the fields into a new instance that has its own helper.
 */
namespace BrariVan.Core.BOM.Library
{
	using System;
	using System.ComponentModel;
	using System.Resources;
	using BrariVan.Utility.Common;
	using BrariVan.Framework.ErrorHandling;
	using BrariVan.Core.DataAccess;

	[Serializable]
	public class ResourceAllocationHistoryInfo : IBOMInfoObjectWithId, IIdentifiable<int>, IComboBoxObject, IClonableBOMObject
	{
        #region Fields...

		EditableObjectHelper _editableObjectHelper;

		/// <summary>
		/// Has no setter. It starts at 0 and is copied by Clone unless clearId is true.
		/// </summary>
		int _id;
		string _name;

		/// <summary>
		/// Read-only through LibraryItem. Clone copies the reference, so clone and source share the
		/// same ResourceAllocation.
		/// </summary>
		ResourceAllocation _libraryItem;

		/// <summary>
		/// Not serialized, so subscribers are dropped when an instance is deserialized.
		/// </summary>
		[NonSerialized]
		PropertyChangedEventHandler m_propertyChangedEventHandler;
		#endregion

		#region Constructors/Finalizers...
		public ResourceAllocationHistoryInfo()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
		}
		#endregion

		#region Properties...
		#region Id
		public virtual int Id
		{
			get
            {
                return _id;
            }
		}
		#endregion

		#region Name
		public string Name
		{
			get
            {
                return _name;
            }
			set
			{
                // The change check through ValueUtility.AreValuesEqual keeps repeated assignments
                // of the same name from raising events.
                if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _name))
                {
                    _name = value;
                    NotifyPropertyChanged("Name");
                }
            }
		}
		#endregion

		#region LibraryItem
		public ResourceAllocation LibraryItem
		{
			get
            {
                return _libraryItem;
            }
		}
		#endregion
		#endregion

		#region Methods...
		public override string ToString()
		{
			return "ResourceAllocationHistoryInfo:" + Id;
		}
		#region ICloneableObject
		public object Clone()
		{
			return Clone(true);
		}

		public object Clone(bool deepClone)
		{
			return Clone(deepClone, false);
		}

		/// <summary>
		/// deepClone has no effect here. The clone gets a new EditableObjectHelper from its
		/// constructor and starts with no event subscribers.
		/// </summary>
		public object Clone(bool deepClone, bool clearId)
		{
			ResourceAllocationHistoryInfo clone = new ResourceAllocationHistoryInfo();

			if (!clearId)
			{
				clone._id = _id;
			}
			clone._name = _name;
			clone._libraryItem = _libraryItem;

			return clone;
		}
		#endregion
		#region IEditableObject Members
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
		#endregion

		private void NotifyPropertyChanged(string eventInformation)
		{
			if(m_propertyChangedEventHandler != null)
			{
				m_propertyChangedEventHandler(this, new PropertyChangedEventArgs(eventInformation));
			}
		}

		#region Event Handler...
		#region PropertyChanged
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Retries the compare-and-swap until no other thread has replaced the delegate between
			// the read and the exchange, so concurrent subscriptions are not lost.
			add
			{
				System.ComponentModel.PropertyChangedEventHandler handler = m_propertyChangedEventHandler;
				System.ComponentModel.PropertyChangedEventHandler handlerOriginal;
				do
				{
					handlerOriginal = handler;
					System.ComponentModel.PropertyChangedEventHandler handlerNew = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Combine(handlerOriginal, value);
					handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref m_propertyChangedEventHandler, handlerNew, handlerOriginal);
				}
				while(handler != handlerOriginal);
			}
			// Uses the same retry loop as add, with Delegate.Remove in place of Combine.
			remove
			{
				System.ComponentModel.PropertyChangedEventHandler handler = m_propertyChangedEventHandler;
				System.ComponentModel.PropertyChangedEventHandler handlerOriginal;
				do
				{
					handlerOriginal = handler;
					System.ComponentModel.PropertyChangedEventHandler handlerNew = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Remove(handlerOriginal, value);
					handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref m_propertyChangedEventHandler, handlerNew, handlerOriginal);
				}
				while(handler != handlerOriginal);
			}
		}
		#endregion
		#endregion
		#endregion
	}
}
