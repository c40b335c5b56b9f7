/*
 * Declares an internal, serializable collection of UserInfo objects that adds no members to
 * BOMCollection<UserInfo>; each constructor only passes its arguments to the matching base
 * constructor.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Iesi.Collections.Generic;

using NHibernate;
using NHibernate.Criterion;

// DevExpress's XPO
using DevExpress.Xpo;

using BrariVan.Utility.Common;
using BrariVan.Framework.ErrorHandling;

#endregion

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>
	/// Summary description for BaseUserInfoCollection.
	/// </summary>
	[Serializable]
	internal class BaseUserInfoCollection : BOMCollection<UserInfo>
	{
		#region Constructors
		internal BaseUserInfoCollection() : base()
		{
		}

		/// <summary>
		/// Hands the given non-generic list straight to the base constructor; this class does no
		/// checking of its own.
		/// </summary>
		internal BaseUserInfoCollection(IList l) : base(l)
		{
		}

		internal BaseUserInfoCollection(IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}

		internal BaseUserInfoCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{}
		#endregion
	}
}
