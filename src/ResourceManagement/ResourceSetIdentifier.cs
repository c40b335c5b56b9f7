using System;

namespace BrariVan.Core.BOM.ResourceManagement
{
	/// <summary>
	/// Identifier class for a resource set comprised of a resource library id and culture name.
	/// </summary>
	[Serializable]
	public class ResourceSetIdentifier
	{
		private int _resourceLibraryId;
		private string _cultureName;

		/// <summary>
		/// Constructor.
		/// </summary>
		public ResourceSetIdentifier()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="resourceLibraryId">Resource library id.</param>
		/// <param name="cultureName">Culture name.</param>
		public ResourceSetIdentifier(int resourceLibraryId, string cultureName)
		{
			_resourceLibraryId = resourceLibraryId;
			_cultureName = cultureName;
		}

		/// <summary>
		/// Resource library id.
		/// </summary>
		public int ResourceLibraryId
		{
			get { return _resourceLibraryId; }
			set { _resourceLibraryId = value; }
		}

		/// <summary>
		/// Culture name.
		/// </summary>
		public string CultureName
		{
			get { return _cultureName; }
			set { _cultureName = value; }
		}

		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		/// <returns>String representation.</returns>
		public override string ToString()
		{
			// Gives for example "ResourceSetIdentifier:7:en-US:" for library 7 and culture en-US.
			return "ResourceSetIdentifier:" + ResourceLibraryId + ":" + CultureName + ":";
		}

		/// <summary>
		/// Compares this object with the given object and
		/// returns a boolean indicating whether or not they are equal.
		/// </summary>
		/// <param name="obj">Object to compare to.</param>
		/// <returns>True if the two objects are equal, false if not.</returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			ResourceSetIdentifier testItem = obj as ResourceSetIdentifier;

			if (testItem == null)
			{
				return false;
			}

			// A null culture name equals only another null culture name; the string.Equals below
			// covers the reverse case.
			if (CultureName == null && testItem.CultureName != null)
			{
				return false;
			}

			// Both parts must match, so the same library in two cultures gives two distinct
			// identifiers.
			return (ResourceLibraryId.Equals(testItem.ResourceLibraryId) && string.Equals(CultureName, testItem.CultureName));
		}

		/// <summary>
		/// Gets the hash code for this object.
		/// </summary>
		/// <returns>Hash code for this object.</returns>
		public override int GetHashCode()
		{
			int hashCode = 0;
			int cultureHashCode = 0;

			// The hash is the sum of the two part hashes, consistent with Equals since equal
			// identifiers have equal parts; a null culture name adds zero.
			hashCode = (ResourceLibraryId).GetHashCode();
			if (CultureName != null)
			{
				cultureHashCode = CultureName.GetHashCode();
			}

			return (hashCode + cultureHashCode);
		}
	}
}
