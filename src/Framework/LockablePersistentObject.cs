using System;

namespace BrariVan.Core.DataAccess
{
	/// <summary>
	/// A persistent object that a user can lock for editing.
	/// </summary>
	[Serializable]
	public abstract class LockablePersistentObject
	{
	}
}
