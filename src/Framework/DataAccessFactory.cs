namespace BrariVan.Core.DataAccess
{
	/// <summary>
	/// Gives the data access that the business objects use.
	/// </summary>
	public static class DataAccessFactory
	{
		public static DataAccess GetInstance()
		{
			return new DataAccess();
		}
	}
}
