/*
 * Wraps DBCredentialDepartment items in the same two-layer shape: the public BindingCollection
 * type builds an internal BOMCollection from its constructor arguments and passes it to its base.
 * DBCredential creates one lazily in its DbCredentialDepartments getter, around its own list
 * field, and returns that cached instance on later calls.
 */
using System ;
using System.Collections ;
using BrariVan.Utility.Filter ;

using BrariVan.Utility.Common ;
using BrariVan.Core.DataAccess ;

namespace BrariVan.Core.BOM.Security
{
	#region class DBCredentialDepartmentCollection

	/// <summary>
	/// DBCredential uses the three-argument constructor. It passes itself as source and
	/// "_dBCredential", the name of the private DBCredentialDepartment field that holds the owning
	/// credential, so that string must stay in step with the field's name.
	/// </summary>
	[Serializable()]
	public class DBCredentialDepartmentCollection : BindingCollection<DBCredentialDepartment>
	{
		#region construction and finalization

		/// <summary>
		/// Constructor
		/// </summary>
		public DBCredentialDepartmentCollection()
		{ } 
		/// <summary>
		/// Constructor
		/// </summary>
		public DBCredentialDepartmentCollection(IList l )
			: base ( new BaseDBCredentialDepartmentCollection(l) )
		{ }
		/// <summary>
		/// Constructor
		/// </summary>
		public DBCredentialDepartmentCollection(IList l, int maxCapacity)
			: base ( new BaseDBCredentialDepartmentCollection(l, maxCapacity))
		{ }
		/// <summary>
		/// Constructor
		/// </summary>
		public DBCredentialDepartmentCollection(IList l, object source, string targetFieldName  )
			: base ( new BaseDBCredentialDepartmentCollection( l, source, targetFieldName))
		{ }

		#endregion
	}
	#endregion
	#region class BaseDBCredentialDepartmentCollection

	/// <summary>
	/// Internal counterpart whose constructors forward their arguments unchanged to BOMCollection.
	/// </summary>
	[Serializable()]
	internal class BaseDBCredentialDepartmentCollection : BOMCollection<DBCredentialDepartment>
	{
		#region construction and finalization

		/// <summary>
		/// Constructor
		/// </summary>
		internal BaseDBCredentialDepartmentCollection()
		{ } 
		/// <summary>
		/// Constructor
		/// </summary>
		internal BaseDBCredentialDepartmentCollection(IList l )
			:base(l)
		{ }
		/// <summary>
		/// Constructor
		/// </summary>
		internal BaseDBCredentialDepartmentCollection(IList l, int maxCapacity)
			:base(l, maxCapacity)
		{ }
		/// <summary>
		/// Constructor
		/// </summary>
		internal BaseDBCredentialDepartmentCollection(IList l, object source, string targetFieldName  )
			: base ( l, source, targetFieldName)
		{ }

		#endregion
	}
	#endregion
}
