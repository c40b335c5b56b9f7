using System;
using System.ComponentModel;
using NHibernate;
using NHibernate.Mapping;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using DevExpress.Xpo;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.Administration {
	/// <summary>
	/// Business object implementing a UserLookup8 entity.
	/// </summary>
	[Serializable]
	[GenerateDAO(true)]
	public class UserLookup8 : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId {
		#region Member Variables
		
		/// <summary>
		/// Backs the IEditableObject methods below.
		/// </summary>
		private EditableObjectHelper _editableObjectHelper;

		/// <summary>
		/// The unique identifier of the object.
		/// </summary>
		private int _id;
		private string _value;
		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// The default constructor.
		/// </summary>
		public UserLookup8() {
			_editableObjectHelper = new EditableObjectHelper(this);
		}
		#endregion

		#region Properties

		/// <summary>
		/// The unique identifier of the object.
		/// </summary>
		public virtual int Id {
			get { return _id; }
		}

		public virtual string Value {
			get { return _value; }
			set {
				if(!ValueUtility.AreValuesEqual(value, _value)) {
					_value = value;
					NotifyPropertyChanged("Value");
				}
			}
		}
		#endregion
		
		#region IEditableObject Methods
		public void BeginEdit() {
			_editableObjectHelper.BeginEdit();
		}

		public void CancelEdit() {
			_editableObjectHelper.CancelEdit();
		}

		public void EndEdit() {
			_editableObjectHelper.EndEdit();
		}
		#endregion

		#region ToString Method

		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>A string representation that includes the Id of the object.</returns>
		public override string ToString() {
			return "UserLookup8:" + _id;
		}
		#endregion

		#region Comparison and Hash Code Methods

		/// <summary>
		/// Return whether the input object is the same object as this one.
		/// </summary>
		/// <param name="obj">The input object</param>
		/// <returns>If the object is null or a type that cannot equal the business rule, it will return false. Otherwise, it will return if the ids are equal.</returns>
		public override bool Equals(object obj) {
			if (obj != null) {
				if(obj is UserLookup8) {
					// required to compare objects that have no ID
					if (Id == 0 || ((UserLookup8)obj).Id == 0) {
						return Value == ((UserLookup8)obj).Value;
					}

					return Id == ((UserLookup8)obj).Id;
				}
			}

			return false;
		}

		/// <summary>
		/// Implements the hash code method for this object.
		/// </summary>
		/// <returns>The hash code for this object.</returns>
		public override int GetHashCode() {
            // Equals may match on Id or on Value, so every instance shares one hash code
            // to stay consistent with it. Editing Value does not change the hash code.
            return 0;
		}
		#endregion

		#region INotifyPropertyChanged Code
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;

		private void NotifyPropertyChanged(string eventInformation) {

			if (PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
		#endregion
	}
}
