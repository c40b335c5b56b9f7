/*
 * Holds the details of one software title recorded as installed on hardware: title, publisher,
 * version, licensed count and categorization. Each setter writes and raises PropertyChanged only
 * when the value differs from the stored one. Clone builds a new instance field by field and
 * clones every entry of the private audited-software list with the same flags. Edit calls are
 * forwarded to an EditableObjectHelper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
	/// <summary>
	/// Used to store information about software that was installed on hardware.
	/// </summary>
	[Serializable]
	[GenerateDAO(true)]
	public class InstalledSoftware : LazyPersistentObject, INotifyPropertyChanged, IEditableObject, IBOMObjectWithId, IBOMObject, IIdentifiable<int>
	{
		#region Public Events & Properties

		/// <summary>
		/// NonSerialized on the event's backing field keeps subscribers out of the serialized data.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		public virtual int Id
		{
			// Read-only from outside; inside this class _id is written only by Clone when clearId
			// is false.
			get { return _id; }
		}

		public virtual string SoftwareTitle
		{
			get { return _softwareTitle; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _softwareTitle))
				{
					_softwareTitle = value;
					NotifyPropertyChanged("SoftwareTitle");
				}
			}
		}

		public virtual string Publisher
		{
			get { return _publisher; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _publisher))
				{
					_publisher = value;
					NotifyPropertyChanged("Publisher");
				}
			}
		}

		public virtual string Version
		{
			get { return _version; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _version))
				{
					_version = value;
					NotifyPropertyChanged("Version");
				}
			}
		}

		public virtual int LicensedCount
		{
			get { return _licensedCount; }
			set
			{
				// Setting LicensedCount to its current value, such as 5 to 5, raises no event.
				if (!ValueUtility.AreValuesEqual(value, _licensedCount))
				{
					_licensedCount = value;
					NotifyPropertyChanged("LicensedCount");
				}
			}
		}

		public virtual SoftwareCategorization SoftwareCategorization
		{
			get { return _softwareCategorization; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _softwareCategorization))
				{
					_softwareCategorization = value;
					NotifyPropertyChanged("SoftwareCategorization");
				}
			}
		}

		#endregion

		#region Members

		/// <summary>
		/// Each entry is cast to AuditedSoftware by Clone, so anything else placed in this untyped
		/// list makes Clone throw InvalidCastException.
		/// </summary>
		private IList _auditedSoftwares = new ArrayList();

		#endregion

		#region Constructors

		/// <summary>
		/// Public so a new instance can be created directly, as Clone does.
		/// </summary>
		public InstalledSoftware()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
		    helper = new LazyLoaderHelper(this);
		}

		#endregion

		#region Private Variables

		private EditableObjectHelper _editableObjectHelper;
		private LazyLoaderHelper helper;
		private int _id;
		private string _softwareTitle;
		private string _publisher;
		private string _version;
		private int _licensedCount;
		private SoftwareCategorization _softwareCategorization;

		#endregion

		#region Public Methods

		/// <summary>
		/// Defaults to a deep clone that keeps the same Id.
		/// </summary>
		public InstalledSoftware Clone()
		{
			return (Clone(true));
		}

		/// <summary>
		/// Returns a clone of the installed software with the same Id
		/// </summary>
		public InstalledSoftware Clone(bool deepClone)
		{
			return (Clone(deepClone, false));
		}

		/// <summary>
		/// The copy is a fresh instance, so it has no PropertyChanged subscribers and its own edit
		/// and lazy-load helpers. With clearId true, the copy keeps the default Id of 0 and each
		/// audited entry is also cloned with clearId true.
		/// </summary>
		public InstalledSoftware Clone(bool deepClone, bool clearId)
		{
			InstalledSoftware installedSoftware = new InstalledSoftware();
			if (!clearId)
			{
				installedSoftware._id = this._id;
			}
			installedSoftware._softwareTitle = this._softwareTitle;
			installedSoftware._publisher = this._publisher;
			installedSoftware._version = this._version;
			installedSoftware._licensedCount = this._licensedCount;
			installedSoftware._softwareCategorization = this._softwareCategorization;

			// The flags pass unchanged to each audited entry, so one call controls both depth and
			// Id handling for the whole tree.
			foreach (AuditedSoftware auditedSoftware in _auditedSoftwares)
			{
				installedSoftware._auditedSoftwares.Add(auditedSoftware.Clone(deepClone, clearId));
			}

			return installedSoftware;
		}
		/// <summary>
		/// Announces to the parent object that edits have begun.
		/// </summary>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}

		/// <summary>
		/// Tells the parent object to abandon the editing, and discard uncommitted changes.
		/// </summary>
		public void CancelEdit()
		{
			_editableObjectHelper.CancelEdit();
		}

		/// <summary>
		/// Tells the parent object to commit the editing, and keep the changed values.
		/// </summary>
		public void EndEdit()
		{
			_editableObjectHelper.EndEdit();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Raises nothing when there are no subscribers.
		/// </summary>
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}

		#endregion
	}
}
