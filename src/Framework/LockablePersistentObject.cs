using System;

namespace BrariVan.Core.DataAccess
{
	/// <summary>
	/// A persistent object that a user can lock for editing; the data store sets who holds the lock.
	/// </summary>
	[Serializable]
	public abstract class LockablePersistentObject
	{
		private string _lockedBy;

		public string LockedBy
		{
			get { return _lockedBy; }
		}
	}
}
