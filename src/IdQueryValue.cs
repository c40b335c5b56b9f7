namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Represents the incoming id for specific queries.
	/// </summary>
	public class IdQueryValue
	{
		/// <summary>
		/// Defaults to 0 when created through the parameterless constructor.
		/// </summary>
		private int _idQueryValue;

        /// <summary>
		/// Initialize an instance of the <see cref="IdQueryValue" /> class.
		/// Used by DAO to instantiate the object. 		
		/// </summary>
		public IdQueryValue () { }

		/// <summary>
		/// Initialize an instance of the <see cref="IdQueryValue" /> class.
		/// </summary>
		public IdQueryValue ( int value ) 
		{
			_idQueryValue = value;
		}

		/// <summary>
		/// Gets or sets the id query value.
		/// </summary>
		/// <value>Returns the value as an integer.</value>
		public int Value
		{ 
			get { return _idQueryValue; } 
			set { _idQueryValue = value; } 
		}

		/// <summary>
		/// Provide a string representing the relevant information of this object.
		/// </summary>
		/// <returns>A string containing meaningful representation of the object.</returns>
		public override string ToString()
		{
			// The text is "IdQueryValue:" followed by the number, for example "IdQueryValue:12".
			return "IdQueryValue:"+_idQueryValue; 
		}
	}
}
