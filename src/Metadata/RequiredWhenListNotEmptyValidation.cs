using System;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Metadata
{
	/// <summary>
	/// Business Object Model class that represents a required when list not empty validation.
	/// </summary>
	[Serializable]
	public class RequiredWhenListNotEmptyValidation : RequiredValidation
	{
		/// <summary>
		/// Creates a new empty <see cref="RequiredWhenListNotEmptyValidation"/> instance.
		/// </summary>
		public RequiredWhenListNotEmptyValidation()
		{
		}

        #region Properties

        /// <summary>
        /// Always false whatever was loaded or saved, since the stored server flag is not read
        /// here.
        /// </summary>
        public override bool? IsServerRequired
        {
            get { return false; }
        }

        /// <summary>
        /// Saved and loaded under its own type name, so Load rebuilds this class and not
        /// RequiredValidation.
        /// </summary>
        protected override ValidationType ValidationType
        {
            get { return ValidationType.RequiredWhenListNotEmpty; }
        }
        #endregion

		#region Methods

		/// <summary>
		/// Returns a System.String that represents the current RequiredWhenListNotEmptyValidation.
		/// </summary>
		/// <returns>A System.String that represents the current RequiredWhenListNotEmptyValidation.</returns>
		public override string ToString()
		{
			return "RequiredWhenListNotEmptyValidation:" + Id;
		}
		#endregion
	}
}
