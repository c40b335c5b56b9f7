using System;
using System.ComponentModel;

using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Metadata {
	/// <summary>
	/// 	A business object and data transfer object (DTO) which represents the Module table in the database.
	/// </summary>
	/// <remarks>
	/// 	<para>
	/// 		The <see cref="Module" /> business object was generated based on the following default policies.
	/// 	</para>
	/// 	<para>
	///         The <see cref="BrariVan.Framework.CodeGenerator.WindowCodeLibrary.GenerateCodeToFile(String, String, String)" /> 
	///         method generates the classes using <see cref="BusinessObjectDAOGenerator" /> module class which implements 
	///         <see cref="BusinessObjectDAOGenerator" />.  It in turn uses the read only <c>GenerationPolicies</c> object in 
	///         the <see cref="BrariVan.Framework.CodeGenerator.WindowCodeLibrary.WindowCodeGenerator" /> 
	///         class to build business classes and their data access objects.
	/// 	</para>
	/// 	<para>
	///         Note: technically this is not instantiating any business objects.  Instead, it is generating C# source code that 
	///         <i>will</i> instantiate business objects and their corresponding data access objects (DAO) too.  To find the DAO for 
	///         the <see cref="Module" />, look at the <c>ModuleDAO</c> in 
	///         <c><project> \WindowBusinessObjectsDAO\Module.cs</c>.
	/// 	</para>
	///     If any of the defaults do not satisfy your needs adjust the settings in the Generation Policies object
	///     and regenerate the object.
	/// </remarks>
	/// <seealso cref="BrariVan.Framework.CodeGenerator.WindowCodeLibrary.GenerateCodeToFile(String, String, String)"/>
	/// <seealso cref="BrariVan.Framework.CodeGenerator.WindowCodeLibrary.WindowCodeGenerator"/>
	[Serializable()]
	public class Module : INotifyPropertyChanged, IEditableObject, IBOMObject {
		
		#region Fields

		/// <summary>
		/// Unlike Metadata, the helper is created eagerly in the constructor. A Module therefore
		/// always has one, even on the default path.
		/// </summary>
		private EditableObjectHelper _editableObjectHelper;

		private Metadata _metadata;
		private string _name;
		private string _fieldName;
		#endregion Fields

		#region Events and Delegates

		/// <summary>
		/// 	An event fired when a property on the current object has changed.
		/// </summary>
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion Events and Delegates

		#region Constructors

		/// <summary>
		/// 	Initializes a new instance of the <see cref="Module" /> class.
		/// </summary>
		/// <remarks>
		/// 	Represents an instance of the <see cref="Module" /> type within the 
		///     <c>BrariVan.Core.BOM.Metadata</c> module and is the default 
		///     constructor.
		/// </remarks>
		public Module() {
			_editableObjectHelper = new EditableObjectHelper(this);
		}
		#endregion Constructors

		#region Public Properties

		#region BrariVan.Core.BOM Related
		
		/// <summary>
		/// 	Gets the metadata.
		/// </summary>
		/// <value>
		/// 	The metadata.
		/// </value>
		public Metadata Metadata {
			get {
				return _metadata;
			}
		}

		/// <summary>
		/// 	Gets the name.
		/// </summary>
		/// <value>
		/// 	The name.
		/// </value>
		public string Name {
			get {
				return _name;
			}
		}



		/// <summary>
		/// 	Gets the name of the field.
		/// </summary>
		/// <value>
		/// 	The name of the field.
		/// </value>
		public string FieldName {
			get {
				return _fieldName;
			}
		}
		#endregion BrariVan.Core.BOM Related
		#endregion Public Properties

		#region Public Methods
		
		/// <summary>
		/// Only the name, field name and owner are copied. The new module gets its own edit helper
		/// and no event subscribers.
		/// </summary>
		public Module Clone(Metadata metadata) {
			Module module = new Module();

			module._fieldName = this._fieldName;
			module._name = this._name;
			module._metadata = metadata;

			return module;
		}

		#region Utility

		/// <summary>
		/// 	Begins an edit transaction for the current object.
		/// </summary>
		public void BeginEdit() {
			_editableObjectHelper.BeginEdit();
		}

		/// <summary>
		/// 	Cancels an edit transaction for the current object.
		/// </summary>
		public void CancelEdit() {
			_editableObjectHelper.CancelEdit();
		}

		/// <summary>
		/// 	Ends an edit transaction for the current object.
		/// </summary>
		public void EndEdit() {
			_editableObjectHelper.EndEdit();
		}
		#endregion Utility

		/// <summary>
		///		Converts value types into a string representation.
		/// </summary>
		/// <returns>A string representation that best
		/// 	represents this instance of the
		/// 	<see cref="Module"/> type.
		/// </returns>
		public override string ToString() {
			// The owner is appended through Metadata.ToString, which renders as "Metadata:<id>",
			// or nothing when the owner is null.
			return "Module:" + _name + ":" + _metadata;
		}

		/// <summary>
		/// 	Determines whether the specified <see cref="System.Object" /> 
		///     and the current <see cref="Module" /> are equal.
		/// </summary>
		/// <param name="obj">The <see cref="System.Object" /> to compare with the 
		///     current <see cref="Module" />.
		/// </param>
		/// <returns>
		/// 	<c>true</c> if the specified <c>obj</c> is equal 
		///     to the current <see cref="Module" />; 
		///     otherwise, <c>false</c>.
		/// </returns>
		/// <seealso cref="System.Object.Equals(System.Object)" />
		public override bool Equals(object obj) {
			//  make sure we are working with real objects!
			if (obj == null || !(obj is Module)) {
				return false;
			}

			Module module = obj as Module;

			// Like GetHashCode, this tolerates a null _name, _metadata or _fieldName.
			if (object.Equals(_name, module.Name) &&
				object.Equals(_metadata, module.Metadata) &&
				object.Equals(_fieldName, module.FieldName)) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// 	Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// 	A hash code for the current <see cref="Module" />.
		/// </returns>
		/// <seealso cref="System.Object.GetHashCode()" />
		public override int GetHashCode() {
			// The hash adds _fieldName, which Equals also compares, so equal modules get equal hashes.
			int hashcode = 0;

			if (_name != null) {
				hashcode = _name.GetHashCode();
			}
			if (_metadata != null) {
				hashcode += _metadata.GetHashCode();
			}
			if (_fieldName != null) {
				hashcode += _fieldName.GetHashCode();
			}
			return hashcode;
		}
		#endregion Public Methods

		#region Non Public Methods

		private void NotifyPropertyChanged(string eventInformation) {
			if (PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
		#endregion Non Public Methods


	}
}
