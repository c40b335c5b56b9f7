using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Administration {
	#region Main Class

	/// <summary>
	/// Implements a collection class to store PolicyInfo objects.
	/// </summary>
	[Serializable]
	public class PolicyInfoCollection : BindingCollection<PolicyInfo> {
		#region Constructors

		/// <summary>
		/// The default constructor.
		/// </summary>
		public PolicyInfoCollection() : base() { }

		/// <summary>
		/// Creates an instance of the collection using
		/// the specified IList.
		/// </summary>
		/// <param name="l">The IList object to use</param>
		public PolicyInfoCollection(IList l) : base(new BasePolicyInfoCollection(l)) { }

		/// <summary>
		/// Creates an instance of the collection using the
		/// specified list and maximum size.
		/// </summary>
		/// <param name="l">The IList object to use</param>
		/// <param name="maxCapacity">The maximum size</param>
		public PolicyInfoCollection(IList l, int maxCapacity) : base(new BasePolicyInfoCollection(l, maxCapacity)) { }

		/// <summary>
		/// Creates an instance of the collection using
		/// the specified IList and assigns a source object and
		/// target field to use to link the collection to its owner,
		/// if any.
		/// </summary>
		/// <param name="l">The IList object to use</param>
		/// <param name="source">The owner of the collection</param>
		/// <param name="targetFieldName">The field in the collection which
		/// refers to its source/owner</param>
		public PolicyInfoCollection(IList l, object source, string targetFieldName)
			: base(new BasePolicyInfoCollection(l, source, targetFieldName)) { }
		#endregion

		#region Clone
		public PolicyInfoCollection Clone() { return Clone(true); }
		/// <summary>
		/// The clone copies the capacity, owner and back-link field name, so it links to the same
		/// owner as the original.
		/// </summary>
		public PolicyInfoCollection Clone(bool deepClone) {
			PolicyInfoCollection napn = new PolicyInfoCollection();

			napn._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
			napn._bomCollection._source = this._bomCollection._source;
			napn._bomCollection._targetFieldName = this._bomCollection._targetFieldName;

			// Items are cloned one at a time.
			foreach (PolicyInfo pn in this) {
				napn.Add((PolicyInfo)pn.Clone(deepClone));
			}

			return napn;
		}
		#endregion
	}

	#endregion

	#region Base Class

	/// <summary>
	/// Implements the base collection class to store PolicyInfo objects.
	/// </summary>
	[Serializable]
	internal class BasePolicyInfoCollection : BOMCollection<PolicyInfo> {
		#region Constructors

		/// <summary>
		/// The default constructor.
		/// </summary>
		internal BasePolicyInfoCollection() : base() { }

		/// <summary>
		/// Creates an instance of the collection using
		/// the specified IList.
		/// </summary>
		/// <param name="l">The IList object to use</param>
		internal BasePolicyInfoCollection(IList l) : base(l) { }

		/// <summary>
		/// Creates an instance of the collection using the
		/// specified list and maximum size.
		/// </summary>
		/// <param name="l">The IList object to use</param>
		/// <param name="maxCapacity">The maximum size</param>
		internal BasePolicyInfoCollection(IList l, int maxCapacity) : base(l, maxCapacity) { }

		/// <summary>
		/// Creates an instance of the collection using
		/// the specified IList and assigns a source object and
		/// target field to use to link the collection to its owner,
		/// if any.
		/// </summary>
		/// <param name="l">The IList object to use</param>
		/// <param name="source">The owner of the collection</param>
		/// <param name="targetFieldName">The field in the collection which
		/// refers to its source/owner</param>
		internal BasePolicyInfoCollection(IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName) { }
		#endregion
	}

	#endregion
}
