using System;
using System.ComponentModel;

using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Metadata {
	#region Range Validation
	/// <summary>
	/// 	A business object and data transfer object (DTO) which represents the RangeValidation table in the database.
	/// </summary>
	/// <remarks>
	/// 	<para>
	/// 		The <see cref="RangeValidation" /> business object was generated based on the following default policies.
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
	///         the <see cref="RangeValidation" />, look at the <c>RangeValidationDAO</c> in 
	///         <c><project> \WindowBusinessObjectsDAO\RangeValidation.cs</c>.
	/// 	</para>
	///     If any of the defaults do not satisfy your needs adjust the settings in the Generation Policies object
	///     and regenerate the object.
	/// </remarks>
	/// <seealso cref="BrariVan.Framework.CodeGenerator.WindowCodeLibrary.GenerateCodeToFile(String, String, String)"/>
	/// <seealso cref="BrariVan.Framework.CodeGenerator.WindowCodeLibrary.WindowCodeGenerator"/>
	[Serializable()]
	public class RangeValidation : Validation, INotifyPropertyChanged, IBOMObjectWithId {

		#region Fields

		private string _minValue;
		private string _maxValue;
		private string _minValueDefault;
		private string _maxValueDefault;

		#endregion Fields

		#region Events and Delegates

		/// <summary>
		///		An event fired when a property on the current object has changed.
		/// </summary>
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion Events and Delegates

		#region Properties
		/// <summary>
		/// Bounds are held as strings. Parsing and ordering them is left to whatever consumes the
		/// validation.
		/// </summary>
		public string MinValue {
			get {
				return _minValue;
			}
			set {
				if (!ValueUtility.AreValuesEqual(value, _minValue)) {
					_minValue = value;
					NotifyPropertyChanged("MinValue");
				}
			}
		}

		public string MaxValue {
			get {
				return _maxValue;
			}
			set {
				if (!ValueUtility.AreValuesEqual(value, _maxValue)) {
					_maxValue = value;
					NotifyPropertyChanged("MaxValue");
				}
			}

		}


		/// <summary>
		///		The value used as the default MinValue property 
		///		which represents a value which has not been set.
		/// </summary>
		public string MinValueDefault {
			get {
				return _minValueDefault;
			}
		}

		/// <summary>
		///		The value used as the default MaxValue property 
		///		which represents a value which has not been set.
		/// </summary>
		public string MaxValueDefault {
			get {
				return _maxValueDefault;
			}
		}

		protected override ValidationType ValidationType {
			get { return BrariVan.Core.BOM.Metadata.ValidationType.Range; }
		}


		#endregion Properties

		#region Public Methods
		/// <summary>
		/// Only the bounds are copied. The *Default fields are left null, and the base Clone fills
		/// in the shared Validation state and the new owner.
		/// </summary>
		public override Validation Clone(Metadata metadata) {
			RangeValidation rangeValidation = new RangeValidation();
			rangeValidation._maxValue = _maxValue;
			rangeValidation._minValue = _minValue;

			Clone(rangeValidation, metadata);

			return rangeValidation;
		}

		/// <summary>
		///		Converts value types into a string representation.
		/// </summary>
		/// <returns>A string representation that best
		/// 	represents this instance of the
		/// 	<see cref="RangeValidation"/> type.
		/// </returns>
		public override string ToString() {
			return "RangeValidation:" + Id;
		}

		#region Non Public Methods

		private void NotifyPropertyChanged(string eventInformation) {
			if (PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
		#endregion Non Public Methods

		public override string Save() {
			// Appends "|min|max" to the base record, so the bounds land at parts 3 and 4, which
			// Load reads back. A bound that contains '|' would shift those positions.
			return base.Save() + "|" + string.Format("{0}|{1}", _minValue, _maxValue);
		}

		/// <summary>
		/// Expects at least five parts, because indexes 0 to 2 belong to the base record. A shorter
		/// line throws IndexOutOfRangeException.
		/// </summary>
		protected override void Load(string[] validationLineParts) {
			base.Load(validationLineParts);

			_minValue = validationLineParts[3];
			_maxValue = validationLineParts[4];
		}
		#endregion Public Methods

	}
	#endregion Range Validation
	#region RegExp Validation
	/// <summary>
	/// 	A business object and data transfer object (DTO) which represents the RegularExpressionValidation table in the database.
	/// </summary>
	/// <remarks>
	/// 	<para>
	/// 		The <see cref="RegularExpressionValidation" /> business object was generated based on the following default policies.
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
	///         the <see cref="RegularExpressionValidation" />, look at the <c>RegularExpressionValidationDAO</c> in 
	///         <c><project> \WindowBusinessObjectsDAO\RegularExpressionValidation.cs</c>.
	/// 	</para>
	///     If any of the defaults do not satisfy your needs adjust the settings in the Generation Policies object
	///     and regenerate the object.
	/// </remarks>
	/// <seealso cref="BrariVan.Framework.CodeGenerator.WindowCodeLibrary.GenerateCodeToFile(String, String, String)"/>
	/// <seealso cref="BrariVan.Framework.CodeGenerator.WindowCodeLibrary.WindowCodeGenerator"/>
	[Serializable()]
	public class RegularExpressionValidation : Validation, INotifyPropertyChanged, IBOMObjectWithId {

		#region Fields

		private string _key;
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
		///		Initializes a new instance of the <see cref="RegularExpressionValidation" /> class.
		/// </summary>
		/// <remarks>
		///		Represents an instance of the <see cref="RegularExpressionValidation" /> type within the 
		///     <c>BrariVan.Core.BOM.Metadata</c> module and is the default 
		///     constructor.
		/// </remarks>
		public RegularExpressionValidation() {
		}
		#endregion Constructors

		#region Public Properties

		#region BrariVan.Core.BOM Related
		
		/// <summary>
		/// 	Gets the key.
		/// </summary>
		/// <value>
		/// 	The key.
		/// </value>
		public string Key {
			get {
				return _key;
			}
		}
		#endregion BrariVan.Core.BOM Related


		#region BOMCollection Specific
		protected override ValidationType ValidationType {
			get { return BrariVan.Core.BOM.Metadata.ValidationType.RegExp; }
		}

		#endregion BOMCollection Specific
		#endregion Public Properties

		#region Public Methods
		public override Validation Clone(Metadata metadata) {
			RegularExpressionValidation regularExpressionValidation = new RegularExpressionValidation();
			regularExpressionValidation._key = _key;

			Clone(regularExpressionValidation, metadata);

			return regularExpressionValidation;
		}

		/// <summary>
		///		Converts value types into a string representation.
		/// </summary>
		/// <returns>A string representation that best
		/// 	represents this instance of the
		/// 	<see cref="RegularExpressionValidation"/> type.
		/// </returns>
		public override string ToString() {
			return "RegularExpressionValidation:" + Id;
		}

		#region Non Public Methods

		private void NotifyPropertyChanged(string eventInformation) {
			if (PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
		#endregion Non Public Methods

		/// <summary>
		/// Appends "|key" so the key sits at part 3, where Load reads it.
		/// </summary>
		public override string Save() {
			return base.Save() + "|" + string.Format("{0}", _key);
		}

		protected override void Load(string[] validationLineParts) {
			base.Load(validationLineParts);

			_key = validationLineParts[3];
		}
		#endregion Public Methods

	}
	#endregion RegExp Validation
}
