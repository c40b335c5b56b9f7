/*
 * Binds an integer-valued, typed property to a private instance field of an Asset through
 * reflection, and keeps such properties in a bindable collection that can also find them by type.
 * SystemProperty reads and writes the asset's field directly and raises PropertyChanged only when
 * the value really changes. SystemPropertyCollection wraps a BaseSystemPropertyCollection and
 * keeps a Hashtable index beside the list, which only AddProperty fills.
 */
namespace BrariVan.Core.BOM.Inventory
{
	#region Using Directives
	using System;
	using System.ComponentModel;
	using BrariVan.Framework.ErrorHandling;
	using BrariVan.Utility.Common;
	#endregion

	/// <summary>
	/// Summary description for SystemProperty.
	/// </summary>
	[Serializable]
	public class SystemProperty : INotifyPropertyChanged
	{
		#region Private Member Variables
		private SystemPropertyType _type;
		private Asset _asset;
		private string _fieldName;
		private System.Reflection.FieldInfo _fieldInfo;
		#endregion

		#region Public Events
		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

		#region Constructors
		public SystemProperty() {}

		public SystemProperty(SystemPropertyType type, Asset asset, string fieldName)
		{
			if (asset == null)
			{
				throw new BOMException(ErrorCode.NullObjectParameter);
			}
		
			_type = type;
			_asset = asset;
			_fieldName = fieldName;
			// Only non-public instance fields are searched on the asset's runtime type, and
			// GetField with these flags does not return private fields declared on a base class of
			// that type.
			_fieldInfo = _asset.GetType().GetField( _fieldName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance );
		}
		#endregion

		#region Public Properties
		public SystemPropertyType Type
		{
			get { return _type; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _type))
				{
					_type = value;
					NotifyPropertyChanged("Type");
				}
			}
		}

		// The value of the asset field this property is bound to
		public Nullable<int> Value
		{
			get
			{
				// The field is read as object and unboxed to int?, so the bound field must hold a
				// boxed int or null.
				return (Nullable<int>)_fieldInfo.GetValue( _asset );
			}

			set
			{
				// Compares against the field's current boxed value; when they are equal nothing is
				// written and no event is raised.
				if (!ValueUtility.AreValuesEqual(value, _fieldInfo.GetValue( _asset )) ) 
				{
					_fieldInfo.SetValue( _asset, value );
					NotifyPropertyChanged("Value");
				}
			}
		}

		#endregion

		#region Private Methods
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this,  new PropertyChangedEventArgs(eventInformation));
			}
		}
		#endregion
	}

	[Serializable]
	public class SystemPropertyCollection : BindingCollection<SystemProperty>
	{
		#region Private member variables
		/// <summary>
		/// Index from SystemPropertyType to property, kept in step with the list only by
		/// AddProperty; items that arrive through a constructor list or a direct Add are not
		/// indexed.
		/// </summary>
		private System.Collections.Hashtable _properties = new System.Collections.Hashtable();
		#endregion

		#region Constructors
		public SystemPropertyCollection() : base()
		{
		}

		public SystemPropertyCollection(System.Collections.IList l) : 
			base(new BaseSystemPropertyCollection(l))
		{
		}

		public SystemPropertyCollection(System.Collections.IList l, int maxCapacity) : 
			base(new BaseSystemPropertyCollection(l, maxCapacity))
		{
		}

		public SystemPropertyCollection(System.Collections.IList l, object source, string targetFieldName) :
			base(new BaseSystemPropertyCollection(l, source, targetFieldName))
		{
		}
		#endregion
		
		#region Public Methods
		public void AddProperty(SystemProperty systemProperty)
		{
			if (systemProperty == null)
			{
				throw new BOMException((ErrorCode)BOMErrorCode.NullSystemPropertyError);
			}

			this.Add(systemProperty);
			// Hashtable.Add throws ArgumentException for a type already present, and by then the
			// property has already been appended to the list.
			_properties.Add(systemProperty.Type, systemProperty);
		}

		public SystemProperty GetProperty(SystemPropertyType type)
		{
			// Returns null when no property of that type was added through AddProperty.
			return (SystemProperty) _properties[type];
		}
		#endregion
	}

	/// <summary>
	/// Serves as the inner list that the list-taking SystemPropertyCollection constructors build
	/// and pass to their base.
	/// </summary>
	[Serializable]
	internal class BaseSystemPropertyCollection : BOMCollection<SystemProperty>
	{
		#region Constructors
		internal BaseSystemPropertyCollection() : base()
		{
		}

		internal BaseSystemPropertyCollection(System.Collections.IList l) : base(l)
		{
		}

		internal BaseSystemPropertyCollection(System.Collections.IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}

		internal BaseSystemPropertyCollection(System.Collections.IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}
		#endregion
	}
}
