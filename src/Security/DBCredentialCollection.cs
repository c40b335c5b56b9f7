/*
 * Pairs a public bindable collection of DBCredential with an internal BOMCollection. Each public
 * constructor that takes arguments builds the internal collection from those same arguments and
 * passes it to BindingCollection. Neither class adds any members beyond its constructors.
 */
using System ;
using System.Collections ;
using BrariVan.Utility.Filter ;

using BrariVan.Utility.Common ;
using BrariVan.Core.DataAccess ;

namespace BrariVan.Core.BOM.Security
{
	#region class DBCredentialCollection

	/// <summary>
	/// The parameterless constructor passes no inner collection to the base, unlike the other
	/// three, so the base is left to handle that case itself.
	/// </summary>
	[Serializable()]
	public class DBCredentialCollection : BindingCollection<DBCredential>
	{
		#region construction and finalization

		/// <summary>
		/// Constructor
		/// </summary>
		public DBCredentialCollection()
		{ } 
		/// <summary>
		/// Constructor
		/// </summary>
		public DBCredentialCollection(IList l )
			: base ( new BaseDBCredentialCollection(l) )
		{ }
		/// <summary>
		/// Constructor
		/// </summary>
		public DBCredentialCollection(IList l, int maxCapacity)
			: base ( new BaseDBCredentialCollection(l, maxCapacity))
		{ }
		/// <summary>
		/// Constructor
		/// </summary>
		public DBCredentialCollection(IList l, object source, string targetFieldName  )
			: base ( new BaseDBCredentialCollection( l, source, targetFieldName))
		{ }

		#endregion
	}
	#endregion
	#region class BaseDBCredentialCollection

	/// <summary>
	/// Internal counterpart built by the public constructors above; its constructors forward their
	/// arguments straight to BOMCollection.
	/// </summary>
	[Serializable()]
	internal class BaseDBCredentialCollection : BOMCollection<DBCredential>
	{
		#region construction and finalization

		/// <summary>
		/// Constructor
		/// </summary>
		internal BaseDBCredentialCollection()
		{ } 
		/// <summary>
		/// Constructor
		/// </summary>
		internal BaseDBCredentialCollection(IList l )
			:base(l)
		{ }
		/// <summary>
		/// Constructor
		/// </summary>
		internal BaseDBCredentialCollection(IList l, int maxCapacity)
			:base(l, maxCapacity)
		{ }
		/// <summary>
		/// Constructor
		/// </summary>
		internal BaseDBCredentialCollection(IList l, object source, string targetFieldName  )
			: base ( l, source, targetFieldName)
		{ }

		#endregion
	}
	#endregion
}
