using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Metadata {
	/// <summary>
	/// 	A business object and data transfer object (DTO) which represents the Metadata table in the database.
	/// </summary>
	/// <remarks>
	///     <para>
	///         The <see cref = "Metadata" /> business object was generated based on the following default policies.
	///     </para>
	/// 	<para>
	///         The <see cref = "BrariVan.Framework.CodeGenerator.WindowCodeLibrary.GenerateCodeToFile(String, String, String)" /> 
	///         method generates the classes using <see cref = "BusinessObjectDAOGenerator" /> module class which implements 
	///         <see cref = "BusinessObjectDAOGenerator" />. It in turn uses the read only <c>GenerationPolicies</c> object in 
	///         the <see cref = "BrariVan.Framework.CodeGenerator.WindowCodeLibrary.WindowCodeGenerator" />  
	///         class to build business classes and their data access objects.
	///     </para>
	/// 	<para>
	///         Note: technically this is not instantiating any business objects.  Instead, it is generating C# source code that 
	///         <i>will</i> instantiate business objects and their corresponding data access objects (DAO) too.  To find the DAO for 
	///         the <see cref = "Metadata" />, look at the <c>MetadataDAO</c> in 
	///         <c><project> \WindowBusinessObjectsDAO\Metadata.cs</c>.
	///     </para>
	///     If any of the defaults do not satisfy your needs adjust the settings in the Generation Policies object and regenerate the object.
	/// </remarks>
	/// <seealso cref="BrariVan.Framework.CodeGenerator.WindowCodeLibrary.GenerateCodeToFile(String, String, String)"/>
	/// <seealso cref="BrariVan.Framework.CodeGenerator.WindowCodeLibrary.WindowCodeGenerator"/>
	[Serializable()]
	[GenerateDAO(false)]
	public class Metadata : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId {
		#region Constants
		/// <summary>
		/// Marks a Metadata row with no database identity. Nothing in this class assigns it, so a
		/// new instance starts with an id of zero, not this value.
		/// </summary>
		public const int UndefinedMetadataId = -1;
		public const string UndefinedMetadataValue = "Undefined";
		#endregion Constants

		#region Fields

		private EditableObjectHelper _editableObjectHelper;
		private int _id;
		/// <summary>
		/// The string keys start as "Undefined" rather than null. The mask key and the
		/// default-value default are the exceptions and start as null.
		/// </summary>
		private string _accessibleNameKey = UndefinedMetadataValue;
		private string _accessibleDefaultActionDescriptionKey = UndefinedMetadataValue;
		private string _labelKey = UndefinedMetadataValue;
		private string _helpKey = UndefinedMetadataValue;
		private string _tooltipKey = UndefinedMetadataValue;
		private string _maskKey;
		private string _defaultValue = UndefinedMetadataValue;
		private string _defaultValueDefault;
		private int? _maxFieldLength;
		private int? _maxFieldCapacity;
		private bool _maintainInCache;
		private ValidationDataType _validationDataType = ValidationDataType.None;

		/// <summary>
		/// These raw lists are the backing store that the typed collections wrap. A shallow clone
		/// shares these same list instances, so edits through either object show in both.
		/// </summary>
		private IList _modules = new ArrayList();
		private ModuleCollection _modulesCollection;
		private IList _validations = new ArrayList();
		private ValidationCollection _validationsCollection;
		#endregion Fields

		#region Events and Delegates

		/// <summary>
		///		An event fired when a property on the current object has changed.
		/// </summary>
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion Events and Delegates

		#region Constructors

		/// <summary>
		/// 	Initializes a new instance of the <see cref="Metadata" /> class.
		/// </summary>
		/// <remarks>
		/// 	Represents an instance of the <see cref="Metadata" /> type within the 
		///     <c>BrariVan.Core.BOM.Metadata</c> module and is the default 
		///     constructor.
		/// </remarks>
		public Metadata() {
		}


		/// <summary>
		/// 	Initializes a new instance of the <see cref="Metadata" /> class.
		/// </summary>
		/// <param name="id">The new id value.</param>
		/// <param name="accessibleNameKey">The new accessibleNameKey value.</param>
		/// <param name="accessibleDefaultActionDescriptionKey">The new accessibleDefaultActionDescriptionKey value.</param>
		/// <param name="labelKey">The new labelKey value.</param>
		/// <param name="helpKey">The new helpKey value.</param>
		/// <param name="tooltipKey">The new tooltipKey value.</param>
		/// <param name="maskKey">The new maskKey value.</param>
		/// <param name="defaultValue">The new defaultValue value.</param>
		/// <param name="maxFieldLength">The new maxFieldLength value.</param>
		/// <param name="maintainCache">The new maintainInCache value.</param>
		/// <param name="maxFieldCapacity">The new maxFieldCapacity value.</param>
		/// <param name="validationDataType">The new validationDataType value.</param>
		/// <remarks>
		/// 	Represents an instance of the <see cref="Metadata" /> type within the 
		///     <c>BrariVan.Core.BOM.Metadata</c> module and is a fully initializing 
		///     constructor.
		/// </remarks>
		public Metadata(int id, string accessibleNameKey, string accessibleDefaultActionDescriptionKey, string labelKey, string helpKey, string tooltipKey, string maskKey, string defaultValue, int? maxFieldLength, bool maintainCache, int? maxFieldCapacity, ValidationDataType validationDataType) {
			// Every argument is stored as given, with no null or range checks. Passing null keys
			// here replaces the "Undefined" placeholders with null.
			_id = id;
			_accessibleNameKey = accessibleNameKey;
			_accessibleDefaultActionDescriptionKey = accessibleDefaultActionDescriptionKey;
			_labelKey = labelKey;
			_helpKey = helpKey;
			_tooltipKey = tooltipKey;
			_maskKey = maskKey;
			_defaultValue = defaultValue;
			_maxFieldLength = maxFieldLength;
			_maintainInCache = maintainCache;
			_maxFieldCapacity = maxFieldCapacity;
			_validationDataType = validationDataType;
		}

		#endregion Constructors

		#region Public Properties

		#region BrariVan.Core.BOM Related

		/// <summary>
		/// 	Gets the numeric unique identitfier within the system.
		/// </summary>
		/// <value>
		/// 	A numeric unique identitfier within the system.
		/// </value>
		public int Id {
			get {
				return _id;
			}
		}

		/// <summary>
		/// 	Gets/sets the default value for this piece of metadata.
		/// </summary>
		/// <value>
		/// 	The default value for this piece of metadata.
		/// </value>
		public string DefaultValue {
			get {
				return _defaultValue;
			}
			set {
				// Setting an equal value returns early, so PropertyChanged fires only on a real
				// change.
				if (ValueUtility.AreValuesEqual(value, _defaultValue)) {
					return;
				}
				_defaultValue = value;
				NotifyPropertyChanged("DefaultValue");
			}
		}

		/// <summary>
		///		The value used as the default DefaultValue property 
		///		which represents a value which has not been set.
		/// </summary>
		public string DefaultValueDefault {
			get {
				return _defaultValueDefault;
			}
		}
		/// <summary>
		/// 	Gets/sets the currently defined maximum field length PER this piece of metadata.
		/// </summary>
		/// <value>
		/// 	The maximum field length for this piece of metadata.
		/// </value>
		public int? MaxFieldLength {
			get {
				return _maxFieldLength;
			}
			set {
				if (ValueUtility.AreValuesEqual(value, _maxFieldLength)) {
					return;
				}
				_maxFieldLength = value;
				NotifyPropertyChanged("MaxFieldLength");
			}
		}

		/// <summary>
		/// 	Gets the maximum field capacity.
		/// </summary>
		/// <value>
		/// 	The maximum field capacity.
		/// </value>
		public int? MaxFieldCapacity {
			get {
				return _maxFieldCapacity;
			}
		}

		/// <summary>
		/// 	Gets whether or not to remember the value for this metadata from a previous operation to pre-populate the
		///     value in the form at the next instance of the metadata.
		/// </summary>
		/// <value>
		/// 	<c>true</c>If wishing to preserve/remember values for an operation at the next execution; 
		///     otherwise <c>false</c>.
		/// </value>
		public bool MaintainInCache {
			get {
				return _maintainInCache;
			}
		}

		/// <summary>
		/// 	Gets the validation data type.
		/// </summary>
		/// <value>
		/// 	The data type to validate against.
		/// </value>
		/// <seealso cref="BrariVan.Core.BOM.Metadata.ValidationDataType"/>
		public ValidationDataType ValidationDataType {
			get {
				return _validationDataType;
			}
		}

		/// <summary>
		/// The collection is built lazily on first access. It is bound to this object through
		/// "_metadata", which appears to be the field name that the collection targets on each
		/// added Module.
		/// </summary>
		public virtual ModuleCollection Modules {
			get {
				if (_modulesCollection == null) {
					_modulesCollection = new ModuleCollection(_modules, this, "_metadata");
				}
				return _modulesCollection;
			}
		}
		/// <summary>
		/// Unlike Modules, this collection gets no owner or target field, so adding a Validation
		/// here does not go through a back-reference.
		/// </summary>
		public virtual ValidationCollection Validations {
			get {
				if (_validationsCollection == null) {
					_validationsCollection = new ValidationCollection(_validations);
				}
				return _validationsCollection;
			}
		}
		#endregion BrariVan.Core.BOM Related

		#region Metadata

		/// <summary>
		/// 	Gets the resource key stored for the given kind of metadata.
		/// </summary>
		/// <param name="key">The kind of metadata.</param>
		/// <returns>The resource key, or an empty string for an unknown kind.</returns>
		public string this[MetadataKey key] {
			// An unrecognised MetadataKey falls through every case and returns "", not null and
			// not "Undefined". The Mask case can still return null, because the mask key has no
			// placeholder.
			get {
				string keyValue = "";
				switch (key) {
					case MetadataKey.AccessibleDefaultActionDescription:
						keyValue = AccessibleDefaultActionDescriptionKey;
						break;
					case MetadataKey.AccessibleName:
						keyValue = AccessibleNameKey;
						break;
					case MetadataKey.Tooltip:
						keyValue = TooltipKey;
						break;
					case MetadataKey.Label:
						keyValue = LabelKey;
						break;
					case MetadataKey.Mask:
						keyValue = MaskKey;
						break;
					case MetadataKey.Help:
						keyValue = HelpKey;
						break;
				}
				return keyValue;
			}
		}

		/// <summary>
		///		Gets the unique key representing 
		///		control's AccessibleName value.
		/// </summary>
		/// <value>The unique key 
		///		representing the AccessibleName value.</value>
		public string AccessibleNameKey {
			get {
				return _accessibleNameKey;
			}
		}

		/// <summary>
		///		Gets the unique key representing 
		///		control's AccessibleDefaultActionDescription
		///		value.
		/// </summary>
		/// <value>The unique key 
		///		representing the AccessibleDefaultActionDescription 
		///		value.</value>
		public string AccessibleDefaultActionDescriptionKey {
			get {
				return _accessibleDefaultActionDescriptionKey;
			}
		}

		/// <summary>
		///		Gets the unique key representing 
		///		control's Label or Text value.
		/// </summary>
		/// <value>The unique key 
		///		representing the Label or Text value.</value>
		public string LabelKey {
			get {
				return _labelKey;
			}
		}

		/// <summary>
		///		Gets the unique key representing 
		///		the control's Help value.
		/// </summary>
		/// <value>The unique key 
		///		representing the help value.</value>
		public string HelpKey {
			get {
				return _helpKey;
			}
		}

		/// <summary>
		/// 	Gets the unique key representing
		/// 	the control's tooltop value.
		/// </summary>
		/// <value>The unique key
		///		representing the tooltop value.</value>
		public string TooltipKey {
			get {
				return _tooltipKey;
			}
		}

		/// <summary>
		///		Gets the unique key representing 
		///		the control's mask value.
		/// </summary>
		/// <value>The unique key 
		///		representing the mask value.</value>
		public string MaskKey {
			get {
				return _maskKey;
			}
		}
		#endregion Metadata

		#region Utility

		/// <summary>
		///		Gets the helper which tracks edits of this object.
		/// </summary>
		public EditableObjectHelper EditableObjectHelper {
			get {
				// The helper is created lazily on first use, so the edit methods below always have
				// one to call.
				if (_editableObjectHelper == null) {
					_editableObjectHelper = new EditableObjectHelper(this);
				}
				return _editableObjectHelper;
			}
		}
		#endregion Utility
		#endregion Public Properties

		#region Public Methods

		/// <summary>
		///		Begins an edit transaction for the current object.
		/// </summary>
		public void BeginEdit() {
			EditableObjectHelper.BeginEdit();
		}

		/// <summary>
		///		Cancels an edit transaction for the current object.
		/// </summary>
		public void CancelEdit() {
			EditableObjectHelper.CancelEdit();
		}

		/// <summary>
		///		Ends an edit transaction for the current object.
		/// </summary>
		public void EndEdit() {
			EditableObjectHelper.EndEdit();
		}

		/// <summary>
		///		Returns a cloned object.
		/// </summary>
		/// <returns>A deep clone of this object.</returns>
		public Metadata Clone() {
			// The parameterless overload always makes a deep clone.
			return Clone(true);
		}

		/// <summary>
		///		Returns a cloned object.
		/// </summary>
		/// <returns>A cloned object.</returns>
		public Metadata Clone(bool deepClone) {
			// The copy carries the id, so the clone is Equals and hashes the same as the source.
			Metadata meta = new Metadata();

			meta._accessibleDefaultActionDescriptionKey = _accessibleDefaultActionDescriptionKey;
			meta._accessibleNameKey = _accessibleNameKey;
			meta._defaultValue = _defaultValue;
			meta._defaultValueDefault = _defaultValueDefault;
			meta._helpKey = _helpKey;
			meta._id = _id;
			meta._labelKey = _labelKey;
			meta._maintainInCache = _maintainInCache;
			meta._maskKey = _maskKey;
			meta._maxFieldCapacity = _maxFieldCapacity;
			meta._maxFieldLength = _maxFieldLength;
			meta._tooltipKey = _tooltipKey;
			meta._validationDataType = _validationDataType;

			// A deep clone clones each child against the new object, so each child points to the
			// clone. A shallow clone shares the child lists and wrappers, and those wrappers stay
			// bound to the original object.
			if (deepClone) {
				// Modules and Validations are created lazily, so these getters never return null.
				// Reading them here also creates the collections on the source object.
				if (Modules != null) {
					foreach (Module module in Modules) {
						meta.Modules.Add(module.Clone(meta));
					}
				}
				if (Validations != null) {
					foreach (Validation validation in Validations) {
						meta.Validations.Add(validation.Clone(meta));
					}
				}

			} else {
				meta._modules = this._modules;
				meta._modulesCollection = this._modulesCollection;
				meta._validations = this._validations;
				meta._validationsCollection = this._validationsCollection;
			}
			return meta;
		}

		/// <summary>
		///		Converts value types into a string representation.
		/// </summary>
		/// <returns>A string representation that best
		/// 	represents this instance of the
		/// 	<see cref="Metadata"/> type.
		/// </returns>
		public override string ToString() {
			return "Metadata:" + _id;
		}

		/// <summary>
		/// 	Determines whether the specified <see cref="System.Object" /> 
		///     and the current <see cref="Metadata" /> are equal.
		/// </summary>
		/// <param name="obj">The <see cref="System.Object" /> to compare with the 
		///     current <see cref="Metadata" />.
		/// </param>
		/// <returns>
		/// 	<c>true</c> if the specified <c>obj</c> is equal 
		///     to the current <see cref="Metadata" />; 
		///     otherwise, <c>false</c>.
		/// </returns>
		/// <seealso cref="System.Object.Equals(System.Object)" />
		public override bool Equals(object obj) {
			//  make sure we are working with real objects!
			if (obj == null || !(obj is Metadata)) {
				return false;
			}

			Metadata metadata = obj as Metadata;

			// Identity is the id alone. Two unsaved instances with the same default id compare
			// equal and collide in hash sets.
			return _id.Equals(metadata.Id);
		}

		/// <summary>
		/// 	Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// 	A hash code for the current <see cref="Metadata" />.
		/// </returns>
		/// <seealso cref="System.Object.GetHashCode()" />
		public override int GetHashCode() {
			return _id.GetHashCode();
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
