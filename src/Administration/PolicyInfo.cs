using System;
using NHibernate;
using NHibernate.Mapping;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using DevExpress.Xpo;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.Administration {
	/// <summary>
	/// Class used to load a PolicyInfo consisting of PolicyId and PolicyName
	/// </summary>
	[Serializable]
	public class PolicyInfo : IBOMObjectWithId, IClonableBOMObject {

		#region Member Variables
		/// <summary>
		/// The unique identifier for the object
		/// </summary>
		private int _id;
		/// <summary>
		/// Name also serves as the identity for unsaved records; see Equals.
		/// </summary>
		private string _name;
		private bool _isPublic;
		#endregion

		#region Constructors and Destructors
		public PolicyInfo() { }
		#endregion

		#region Properties

		/// <summary>
		/// The unique identifier for the object
		/// </summary>
		public virtual int Id {
			get { return _id; }
		}
		
		/// <summary>
		/// The name of the object
		/// </summary>
		public virtual string Name {
			get { return _name; }
			set {
				if (!ValueUtility.AreValuesEqual(value, _name)) {
					_name = value;
				}
			}
		}

		/// <summary>
		/// Whether or not the policy is public.
		/// </summary>
		/// <returns>True if the policy is public, false otherwise</returns>
		public virtual bool IsPublic {
			get { return _isPublic; }
			set {
				if(!ValueUtility.AreValuesEqual(value, _isPublic)) {
					_isPublic = value;
				}
			}
		}
		#endregion

		#region Clone
		public object Clone() { return Clone(true); }
		public object Clone(bool deepClone) { return Clone(deepClone, false); }
		public object Clone(bool deepClone, bool clearId) {
			PolicyInfo newPolicyInfo = new PolicyInfo();

			if (!clearId) {
				newPolicyInfo._id = this._id;
			}
			newPolicyInfo._name = this._name;
			newPolicyInfo._isPublic = this._isPublic;
			return newPolicyInfo;
		}
		#endregion

		#region Comparison Methods

		/// <summary>
		/// Return whether the input object is the same object as this one.
		/// </summary>
		/// <param name="obj">The input object</param>
		/// <returns>If the object is null or a type that cannot equal the business rule, it will return false.</returns>
		public override bool Equals(object obj) {
			// If either side is unsaved (Id 0), the comparison uses Name. For example, {Id 0, "A"}
			// equals {Id 5, "A"}, but {Id 4, "A"} does not equal {Id 5, "A"}.
			if (obj != null && obj is PolicyInfo) {
				// required to compare objects that have no ID
				if (Id == 0 || ((PolicyInfo)obj).Id == 0) {
					return Name == ((PolicyInfo)obj).Name;
				}
				return Id == ((PolicyInfo)obj).Id;
			}

			return false;
		}

		/// <summary>
		/// Implements the hash code method for this object.
		/// </summary>
		/// <returns>The hash code for this object.</returns>
		public override int GetHashCode() {
			return 0;
		}
		#endregion

		#region ToString Method

		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>A string representation that includes the Id of the object.</returns>
		public override string ToString() {
			// The output has only the Id; unsaved records all print "PolicyInfo:0".
			return "PolicyInfo:" + Id;
		}
		#endregion

	}
}
