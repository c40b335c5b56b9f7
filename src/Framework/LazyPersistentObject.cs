using System;
using NHibernate;

namespace BrariVan.Core.DataAccess
{
	/// <summary>
	/// A persistent object whose lists are loaded when first read, through the session that
	/// loaded it; a clone keeps that session.
	/// </summary>
	[Serializable]
	public abstract class LazyPersistentObject
	{
		[NonSerialized]
		protected ISession _session;
	}
}
