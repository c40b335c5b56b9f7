/*
 * Represents a version string of an application service, with editable properties that raise
 * change notifications. Setters raise PropertyChanged only when AreValuesEqual reports a
 * difference. Edits go through a per-instance EditableObjectHelper. Clone writes fields directly,
 * without notifications. The event's backing delegate is updated with a compare-and-swap loop.
 */
namespace BrariVan.Core.BOM.Inventory
{
	using System;
	using BrariVan.Framework.ErrorHandling;
	using BrariVan.Core.DataAccess;
	using System.ComponentModel;
	using BrariVan.Utility.Common;

	[Serializable, GenerateDAO(false)]
	public class ApplicationServiceVersion : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId, IIdentifiable<int>, IClonableBOMObject
	{
		#region Fields...

		EditableObjectHelper _editableObjectHelper;

		int _id;
		string _version;

		ApplicationService _service;

		[NonSerialized]
		PropertyChangedEventHandler m_propertyChangedEventHandler;
		#endregion

		#region Constructors/Finalizers...

		public ApplicationServiceVersion()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
		}
		#endregion

		#region Properties...

		#region Id
		/// <summary>
		/// This class assigns the Id only in Clone, so a freshly constructed instance reports 0.
		/// </summary>
		public virtual int Id
		{
			get
            {
                return _id;
            }
		}
		#endregion

		#region Version
		public virtual string Version
		{
			get
            {
                return _version;
            }
			set
			{
                // The event fires only after the field has been updated, so handlers that read
                // Version see the new value.
                if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _version))
                {
                    _version = value;
                    NotifyPropertyChanged("Version");
                }
            }
		}
		#endregion

		#region Service
		public virtual ApplicationService Service
		{
			get
            {
                return _service;
            }
			set
			{
                if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _service))
                {
                    _service = value;
                    NotifyPropertyChanged("Service");
                }
            }
		}
		#endregion

		#endregion

		#region Methods...

		public override string ToString()
		{
			return "ApplicationServiceVersion:" + Id;
		}

		#region IEditableObject Implementation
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

		#region IClonableBOMObject Members
		public object Clone()
		{
			return Clone(true, false);
		}

		public object Clone(bool deepClone)
		{
			return Clone(deepClone, false);
		}

		public object Clone(bool deepClone, bool clearId)
		{
			// Built through the public constructor, so the clone gets its own edit helper and
			// starts with no event subscribers.
			ApplicationServiceVersion clone = new ApplicationServiceVersion();

			if (!clearId)
			{
				clone._id = _id;
			}


			// Copies the Service reference, so the clone and the original share one
			// ApplicationService object; clearId true leaves the clone's Id at 0.
			clone._service = _service;
			clone._version = _version;

			return clone;
		}
		#endregion

		#region Event Handler...
		#region PropertyChanged
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				// Lock-free subscribe: combine with the delegate that was read and publish via
				// CompareExchange; if another thread changed the field meanwhile, retry with the
				// value returned.
				PropertyChangedEventHandler handler = m_propertyChangedEventHandler;
				PropertyChangedEventHandler handlerOriginal;
				do
				{
					handlerOriginal = handler;
					PropertyChangedEventHandler handlerNew = (PropertyChangedEventHandler)Delegate.Combine(handlerOriginal, value);
					handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref m_propertyChangedEventHandler, handlerNew, handlerOriginal);
				}
				while(handler != handlerOriginal);
			}
			remove
			{
				PropertyChangedEventHandler handler = m_propertyChangedEventHandler;
				PropertyChangedEventHandler handlerOriginal;
				do
				{
					handlerOriginal = handler;
					// Same loop using Delegate.Remove; a handler that is not subscribed leaves the
					// list unchanged.
					PropertyChangedEventHandler handlerNew = (PropertyChangedEventHandler)Delegate.Remove(handlerOriginal, value);
					handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref m_propertyChangedEventHandler, handlerNew, handlerOriginal);
				}
				while(handler != handlerOriginal);
			}
		}
		#endregion
		#endregion

		#endregion
	}
}
