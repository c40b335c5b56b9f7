/*
 * Maps each user-defined field type to a MappedFieldHelperCollection, and disposes every
 * collection it holds when it is disposed itself. The private serialization constructor lets the
 * Dictionary's serialized form be restored.
 */
namespace BrariVan.Core.BOM
{
	#region Using Directives
	using System;
	using System.Runtime.Serialization;
	using System.Collections.Generic;
	#endregion

	/// <summary>
	/// Summary description for UserDefinedFieldsDictionary.
	/// </summary>
	[Serializable]
	public sealed class UserDefinedFieldsDictionary : Dictionary<UserDefinedFieldType, MappedFieldHelperCollection>, IDisposable
	{
		#region Constructors
		public UserDefinedFieldsDictionary() : base()
		{
		}

		private UserDefinedFieldsDictionary(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Hides the base indexer but forwards to it, so a missing key still throws
		/// KeyNotFoundException.
		/// </summary>
		public new MappedFieldHelperCollection this[UserDefinedFieldType key]
		{
			get { return base[key]; }
			set { base[key] = value; }
		}
		#endregion

		#region IDisposable Members
		public void Dispose()
		{
			foreach (UserDefinedFieldType fieldType in this.Keys)
			{
				MappedFieldHelperCollection field = this[fieldType];
				field.Dispose();
			}
			// Clear runs after the loop so that the keys are not modified during enumeration.
			Clear();
		}

		#endregion
	}
}
