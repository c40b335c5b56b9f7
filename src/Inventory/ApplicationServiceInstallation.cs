/*
 * Represents one installation of an application service version on an asset, with editable
 * properties that raise change notifications. Setters raise PropertyChanged only when
 * AreValuesEqual reports a difference, and the installation date is kept in UTC and returned in
 * local time. Edit calls go to an EditableObjectHelper created per instance. Clone writes fields
 * directly, bypassing setters and notifications. The event's backing delegate is updated with a
 * lock-free compare-and-swap loop.
 */
namespace BrariVan.Core.BOM.Inventory
{
	using System;
	using System.ComponentModel;
	using BrariVan.Utility.Common;
	using BrariVan.Framework.ErrorHandling;
	using BrariVan.Core.DataAccess;

	[Serializable, GenerateDAO(false)]
	public class ApplicationServiceInstallation : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId, IIdentifiable<int>, IClonableBOMObject
	{
		#region Fields...

		EditableObjectHelper _editableObjectHelper;

		/// <summary>
		/// This class assigns the Id only in Clone, so a freshly constructed instance reports 0.
		/// </summary>
		int _id;
		ApplicationServiceVersion _version;
		/// <summary>
		/// Holds UTC; the property converts on each read and write.
		/// </summary>
		DateTime _installationDate;
		Asset _asset;

		[NonSerialized]
		PropertyChangedEventHandler m_propertyChangedEventHandler;
		#endregion

		#region Constructors/Finalizers...

		public ApplicationServiceInstallation()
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

		#region Version
		public virtual ApplicationServiceVersion Version
		{
			get
            {
                return _version;
            }
			set
			{
                if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _version))
                {
                    _version = value;
                    NotifyPropertyChanged("Version");
                }
            }
		}
		#endregion

		#region InstallationDate
        public virtual DateTime InstallationDate
		{
			get
            {
                // Converts the stored UTC value on every read, e.g. 14:00 UTC reads as 15:00 on a
                // machine at UTC+1.
                return _installationDate.ToLocalTime();
            }
			set
			{
                // Compares the incoming value with the stored UTC field read back in local time, so a
                // local value equal to the stored instant does not count as a change.
                if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, InstallationDate))
                {
                    // ToUniversalTime treats a value of Unspecified kind as local time and leaves
                    // a Utc-kind value unchanged.
                    _installationDate = value.ToUniversalTime();
                    NotifyPropertyChanged("InstallationDate");
                }
            }
		}
		#endregion

		#region Asset
		public virtual Asset Asset
		{
			get
            {
                return _asset;
            }
			set
			{
                if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _asset))
                {
                    _asset = value;
                    NotifyPropertyChanged("Asset");
                }
            }
		}
		#endregion
		#endregion

		#region Methods...

		public override string ToString()
		{
			return "ApplicationServiceInstallation:" + Id;
		}
		#region IClonableBOMObject Members
		public object Clone()
		{
			// Defaults: deep clone requested, Id kept.
			return Clone(true, false);
		}

		public object Clone(bool deepClone)
		{
			return Clone(deepClone, false);
		}

		public object Clone(bool deepClone, bool clearId)
		{
			// The clone gets its own edit helper and no event subscribers; it shares the Version
			// and Asset objects, and the raw UTC date is copied without conversion.
			ApplicationServiceInstallation clone = new ApplicationServiceInstallation();

			if (!clearId)
			{
				clone._id = _id;
			}

			clone._version = _version;
			clone._installationDate = _installationDate;
			clone._asset = _asset;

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

		void NotifyPropertyChanged(string eventInformation)
		{
			if(m_propertyChangedEventHandler != null)
			{
				m_propertyChangedEventHandler(this, new PropertyChangedEventArgs(eventInformation));
			}
		}

		#region Event Handler...
		#region PropertyChanged
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				// Combines the new handler with the current delegate and publishes it only if the
				// field still holds what was read; otherwise it retries with the newer value that
				// CompareExchange returned. Delegates are immutable, so a failed attempt leaves
				// nothing half-updated.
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
					// Same retry loop using Delegate.Remove; removing a handler that is not
					// subscribed leaves the list unchanged.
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
