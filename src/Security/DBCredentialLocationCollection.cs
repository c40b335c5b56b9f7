/*
 * Same two-layer shape for DBCredentialLocation items: the public BindingCollection type builds an
 * internal BOMCollection from its constructor arguments and passes that to its base. DBCredential
 * creates one on first read of DbCredentialLocations, wrapping its own list field, and returns the
 * cached instance afterwards.
 */
using System ;
using System.Collections ;
using BrariVan.Utility.Filter ;

using BrariVan.Utility.Common ;
using BrariVan.Core.DataAccess ;

namespace BrariVan.Core.BOM.Security
{
	#region class DBCredentialLocationCollection

	/// <summary>
	/// DBCredential calls the three-argument form with itself and "_dBCredential", which matches
	/// the private owner field in DBCredentialLocation; the other constructors pass no owner.
	/// </summary>
	[Serializable()]
	public class DBCredentialLocationCollection : BindingCollection<DBCredentialLocation>
	{
		#region construction and finalization

		/// <summary>
		/// Constructor
		/// </summary>
		public DBCredentialLocationCollection()
		{ } 
		/// <summary>
		/// Constructor
		/// </summary>
		public DBCredentialLocationCollection(IList l )
			: base ( new BaseDBCredentialLocationCollection(l) )
		{ }
		/// <summary>
		/// Constructor
		/// </summary>
		public DBCredentialLocationCollection(IList l, int maxCapacity)
			: base ( new BaseDBCredentialLocationCollection(l, maxCapacity))
		{ }
		/// <summary>
		/// Constructor
		/// </summary>
		public DBCredentialLocationCollection(IList l, object source, string targetFieldName  )
			: base ( new BaseDBCredentialLocationCollection( l, source, targetFieldName))
		{ }

		#endregion
	}
	#endregion
	#region class BaseDBCredentialLocationCollection

	/// <summary>
	/// Internal base list; each constructor forwards its arguments unchanged to BOMCollection.
	/// </summary>
	[Serializable()]
	internal class BaseDBCredentialLocationCollection : BOMCollection<DBCredentialLocation>
	{
		#region construction and finalization

		/// <summary>
		/// Constructor
		/// </summary>
		internal BaseDBCredentialLocationCollection()
		{ } 
		/// <summary>
		/// Constructor
		/// </summary>
		internal BaseDBCredentialLocationCollection(IList l )
			:base(l)
		{ }
		/// <summary>
		/// Constructor
		/// </summary>
		internal BaseDBCredentialLocationCollection(IList l, int maxCapacity)
			:base(l, maxCapacity)
		{ }
		/// <summary>
		/// Constructor
		/// </summary>
		internal BaseDBCredentialLocationCollection(IList l, object source, string targetFieldName  )
			: base ( l, source, targetFieldName)
		{ }

		#endregion
	}
	#endregion
}
