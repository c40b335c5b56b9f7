using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>
	/// Database skeleton for policy information.
	/// </summary>
	[Serializable]
	[GenerateDAO(true)]
	public class Policy: LazyPersistentObject, INotifyPropertyChanged, IEditableObject, IBOMObjectWithId, IClonableBOMObject
	{
		#region Private Variables
		private EditableObjectHelper _editableObjectHelper;
		private int _id;
		private string _name;
		private string _description;
		private string _securityTreeXml;
		/// <summary>
		/// The trailing note on this field does not describe it; it holds a plain public flag.
		/// </summary>
		private bool _isPublic;		// reference to user collection object
		/// <summary>
		/// The bindable wrapper over _technicians is created on first access to Technicians and
		/// then reused.
		/// </summary>
		private TechnicianCollection _techniciansCollection;
		private IList _technicians = new ArrayList();

		/// <summary>
		/// Lazy loader for this policy's collections; Technicians asks it for the "_technicians"
		/// field.
		/// </summary>
		private LazyLoaderHelper helper;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion Private Variables

		#region Constructors
		public Policy()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
			// Created with this instance so it can later load fields of this policy.
			helper = new LazyLoaderHelper(this);
		}
		#endregion Constructors

		#region Properties
		public virtual int Id
		{
			get { return _id; }
		}

		public virtual string Name
		{
			get { return _name; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _name))
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}
		public virtual string Description
		{
			get { return _description; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _description))
				{
					_description = value;
					NotifyPropertyChanged("Description");
				}
			}
		}
		public virtual string SecurityTreeXml
		{
			get { return _securityTreeXml; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _securityTreeXml))
				{
					_securityTreeXml = value;
					NotifyPropertyChanged("SecurityTreeXml");
				}
			}
		}
		public virtual bool IsPublic
		{
			get { return _isPublic; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _isPublic))
				{
					_isPublic = value;
					NotifyPropertyChanged("IsPublic");
				}
			}
		}
		public virtual TechnicianCollection Technicians
		{
			get
			{
				// Loading happens before the wrapper is built, so the wrapper sees the loaded
				// list.
				helper.LoadCollection("_technicians", this);

				if (_techniciansCollection == null)
					_techniciansCollection = new TechnicianCollection(_technicians, this, "_policy");

				return _techniciansCollection;
			}
		}
		#endregion Properties

		#region Clonable

		/// <summary>
		/// Creates a shallow copy of a Policy object (see <seealso cref="IClonableBOMObject"/>).
		/// </summary>
		/// <returns>A shallow copy of the Policy object.</returns>   
		public object Clone()
		{
			// Deep copy with the id kept.
			return Clone(true, false);
		}
        
		/// <summary>
		/// Creates a deep copy of a Policy object (see <seealso cref="IClonableBOMObject"/>).
		/// </summary>
		/// <param name="deepClone">Indicates whether to create a deep or shallow copy (not applicable to this class).</param>
		/// <returns>A deep copy of the Policy object.</returns>   
		public object Clone(bool deepClone)
		{
			// Honours the deep flag and keeps the id.
			return Clone(deepClone, false);
		}
        
		/// <summary>
		/// Creates a deep copy of a Policy object (see <seealso cref="IClonableBOMObject"/>).
		/// </summary>
		/// <param name="deepClone">Indicates whether to create a deep or shallow copy (not applicable to this class).</param>
		/// <param name="clearId">Indicates whether the ids of cloned BOM objects should be cleared.</param>
		/// <returns>A deep copy of the Policy object.</returns>
		public object Clone(bool deepClone, bool clearId)
		{
			Policy obj = new Policy();

			// When clearId is true the copy stays at Id 0 and compares by Name.
			if (!clearId)
				obj._id = _id;

			obj._name = _name;
			obj._description = _description;
			obj._securityTreeXml = _securityTreeXml;
			obj._isPublic = _isPublic;
			// The session is shared so the copy can still lazy-load.
			obj._session = _session;

			// A shallow copy shares the same technicians list, so changes to one policy's list
			// show in the other.
			if (!deepClone)
				obj._technicians = _technicians;
			else
			{
				// A deep copy gets its own list filled with cloned technicians, which point at the copy.
				obj._technicians = new ArrayList();
				foreach (Technician item in _technicians)
					obj.Technicians.Add(item.Clone(deepClone));
			}

			return obj;
		}
		#endregion Clonable

		#region IEditableObject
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
		#endregion IEditableObject

		#region Update methods - notification
		private void NotifyPropertyChanged(String eventInformation)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}
		#endregion

		#region Overrides of Object

		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="BrariVan.Core.BOM.Administration.Policy"/>.
		/// </summary>
		/// <param name="obj">The <see cref="System.Object"/> to compare with the current <see cref="BrariVan.Core.BOM.Administration.Policy"/>.</param>
		/// <returns><value>true</value> if the specified <see cref="System.Object"/> is equal to the current
		/// <see cref="BrariVan.Core.BOM.Administration.Policy"/>; otherwise, <value>false</value>.</returns>
		public override bool Equals(object obj)
		{
			if (obj != null && obj is Policy)
			{
				// Either Id at 0 means compare by Name; otherwise compare by Id.
				return Id == 0 || ((Policy) obj).Id == 0
				       ? Name == ((Policy) obj).Name
				       : Id == ((Policy) obj).Id;
			}
			return false;
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>A hash code for the current <see cref="BrariVan.Core.BOM.Administration.Policy"/> object.</returns>
		public override int GetHashCode()
		{
			// Equals may match by Id or by Name, so every policy shares one hash.
			return 0;
		}

		#endregion
	}

	[Serializable]
	public class PolicyCollection : BindingCollection<Policy>
	{
		public PolicyCollection()
		{}

		public PolicyCollection(System.Collections.IList l) : base(new BasePolicyCollection(l))
		{}

		public PolicyCollection(System.Collections.IList l, int maxCapacity) : base(new BasePolicyCollection(l, maxCapacity))
		{}

		public PolicyCollection(System.Collections.IList l, object source, string targetFieldName) : base(new BasePolicyCollection(l, source, targetFieldName))
		{}

		/// <summary>
		/// Clones a collection of Policy BOM objects.
		/// </summary>
		/// <returns>A clone of the current collection.</returns>
		public PolicyCollection Clone()
		{
			return Clone(true);
		}

		/// <summary>
		/// Clones a collection of Policy BOM objects.
		/// </summary>
		/// <param name="deepClone">A value indicating where to deep clone the object.</param>
		/// <returns>A clone of the current collection.</returns>
		public PolicyCollection Clone(bool deepClone)
		{
			// Capacity, owner and field name are copied; then every policy is cloned.
			PolicyCollection items = new PolicyCollection();

			items._bomCollection._maxCapacity = _bomCollection._maxCapacity;
			items._bomCollection._source = _bomCollection._source;
			items._bomCollection._targetFieldName = _bomCollection._targetFieldName;

			foreach (Policy item in this)
				items.Add((Policy) item.Clone(deepClone));

			return items;
		}
	}

	[Serializable]
	internal class BasePolicyCollection : BOMCollection<Policy>
	{
		internal BasePolicyCollection()
		{
		}
		internal BasePolicyCollection(System.Collections.IList l) : base(l)
		{
		}
		internal BasePolicyCollection(System.Collections.IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}
		internal BasePolicyCollection(System.Collections.IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}
	}
}
