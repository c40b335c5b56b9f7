using System;

namespace BrariVan.Core.BOM {
	/// <summary>
	/// 	A business object and data transfer object (DTO) which represents the PersistentObject table in the database.
	/// </summary>
	/// <seealso cref="BrariVan.Framework.CodeGenerator.WindowCodeLibrary.GenerateCodeToFile(String, String, String)"/>
	/// <seealso cref="BrariVan.Framework.CodeGenerator.WindowCodeLibrary.WindowCodeGenerator"/>
	[Serializable()]
	[System.Xml.Serialization.XmlInclude(typeof(BrariVan.Core.BOM.Administration.User))]
	[System.Xml.Serialization.XmlInclude(typeof(BrariVan.Core.BOM.Inventory.Asset))]
	[System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/")]
	class PersistentObject {
		#region Constructors

		/// <summary>
		/// 	Initializes a new instance of the <see cref="PersistentObject" /> class.
		/// </summary>
		/// <remarks>
        ///     Represents an instance of the <see cref = "PersistentObject" /> type within the
        ///     <c>BrariVan.Core.BOM</c> module and is the default 
		///     constructor.
		/// </remarks>
		private PersistentObject() {
		}
		#endregion Constructors

		#region Public Methods

		/// <summary>
		/// 	Converts value types into a string representation.
		/// </summary>
		/// <returns>
		/// 	A string representation that best
		/// 	represents this instance of the
		/// 	<see cref="PersistentObject"/> type.
		/// </returns>
		public override string ToString() {
			return "PersistentObject:";
		}
		#endregion Public Methods

	}
}
