using System.Collections;

using DevExpress.Xpo;

using BrariVan.Core.BOM.Administration;
using BrariVan.Utility.Common;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.ChangeManagement{
	/// <summary>
	/// Represents a collection of decision note categories.
	/// </summary>
	[GenerateDAO(true)]
	public partial class DecisionNoteCategoryCollection:BOMObjectCollection{

		#region Public properties

		#region Strongly typed index accessor
		/// <summary>
		/// Gets or sets the decision note category at the specified index.
		/// </summary>
		public new BrariVan.Core.BOM.ChangeManagement.DecisionNoteCategory this[int index]
		{
			get    
			{
				// The cast with "as" returns null, rather than throwing, when the stored item is
				// not a DecisionNoteCategory.
				return innerList[index] as BrariVan.Core.BOM.ChangeManagement.DecisionNoteCategory;
			}
			set    
			{
				innerList[index]=value;
			} 
		}

		#endregion

		#endregion

		#region Public Methods

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DecisionNoteCategoryCollection"/> collection.
		/// </summary>
		public DecisionNoteCategoryCollection():this(null,null){
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DecisionNoteCategoryCollection"/> collection.
		/// </summary>
		public DecisionNoteCategoryCollection(IList backingRelationPropertyCollection, object owner, string ownerPropertyName,string nameTranslationKey)
		:base(backingRelationPropertyCollection, owner,ownerPropertyName,nameTranslationKey)
		{}

		#endregion

		#endregion

		#region Internal Methods
		#region Load info

		/// <summary>
		/// Gets all the decision note categorys.
		/// </summary>
		/// <returns>All the decision note categorys.</returns>
		internal static DecisionNoteCategoryCollection GetDecisionNoteCategoryCollectionInfo()
		{
			// The criterion "AllColumns != null" is used as a filter that matches every row.
			ICriteria filter=OperandProperty.AllColumns != null;
			return GetDecisionNoteCategoryCollectionInfo(filter,null);
		}

		/// <summary>
		/// Gets all the decision note categorys that match the supplied criteria.
		/// </summary>
		/// <param name="filter">Criteria to use for filtering.</param>
		/// <returns>All the decision note categorys that match the supplied criteria.</returns>
		internal static DecisionNoteCategoryCollection GetDecisionNoteCategoryCollectionInfo(ICriteria filter)
		{
			return GetDecisionNoteCategoryCollectionInfo(filter,null);
		}

		/// <summary>
		/// Gets all the decision note categorys and sorts them by the specified property name.
		/// </summary>
		/// <param name="sortingProperty">Property name to sort by.</param>
		/// <returns>All the decision note categorys sorted by the specified property name.</returns>
		internal static DecisionNoteCategoryCollection GetDecisionNoteCategoryCollectionInfo(string sortingProperty)
		{
			ICriteria filter=OperandProperty.AllColumns != null;
			return GetDecisionNoteCategoryCollectionInfo(filter,sortingProperty);
		}

		/// <summary>
		/// Gets all the decision note categorys that match the supplied criteria and sorts them by the specified property name.
		/// </summary>
		/// <param name="filter">Criteria to use for filtering.</param>
		/// <param name="sortingProperty">Property name to sort by.</param>
		/// <returns>All the decision note categorys that match the supplied criteria sorted by the specified property name.</returns>
		internal static DecisionNoteCategoryCollection GetDecisionNoteCategoryCollectionInfo(ICriteria filter,string sortingProperty)
		{
			// Loading runs in the non-logging context, so these lookup reads are not logged.
			return GetDecisionNoteCategoryCollectionInfo(OperationContext.NonLoggingContext,filter,sortingProperty);
		}

		#endregion

		#endregion

		#region Local Methods
		#region Overridden Methods
		/// <summary>
		/// Creates a new collection based on this collection but containing objects retrieved with the supplied context and collection sorted by the supplied property.
		/// </summary>
		/// <param name="context">User context.</param>
		/// <param name="filter">The criteria to filter on.</param>
		/// <param name="sortingProperty">The property name on which to sort.</param>
		/// <returns>New collection containing retrieved objects with this collection's properties.</returns>
		protected override BOMObjectCollection CreateNewBOMObjectCollection(OperationContext context, ICriteria filter,string sortingProperty)
		{
			// A fresh collection is built with the parameterless constructor, so it has no owner
			// or backing relation list.
			DecisionNoteCategoryCollection newCollection=new DecisionNoteCategoryCollection();
			// The data layer returns rows as hashtables. If the result is not a Hashtable array,
			// the "as" cast yields null and AddRange adds nothing.
			newCollection.AddRange(DataAccessPolicy.Instance.GetCollection(context,typeof(DecisionNoteCategory),filter,null,false,sortingProperty) as System.Collections.Hashtable[]);
			return newCollection;
		}

		#endregion

		#region RoundTrip Methods

		/// <summary>
		/// Adds a range of hasttables representing DecisionNoteCategory objects.
		/// </summary>
		/// <param name="tables">Set of hasttables to add.</param>
		public void AddRange(System.Collections.Hashtable[] tables){
			// When tables is null the collection is simply left unchanged.
			if(tables!=null){
				int tableCount=tables.Length;
				for(int i=0;i<tableCount;++i){
					// Null entries are skipped by Add, so the collection can end up with fewer
					// items than there are tables.
					Add(tables[i]);
				}
			}
		}

		/// <summary>
		/// Adds a hasttable representing a DecisionNoteCategory object.
		/// </summary>
		/// <param name="table">HasTable where keys are property names of the BOM and values are typed values.</param>
		/// <returns>The zero-based index at which the new DecisionNoteCategory resides.</returns>
		public int Add(System.Collections.Hashtable table){
			if(table!=null){
				// Each hashtable maps property names to typed values and is turned into a category
				// object by the base class.
				DecisionNoteCategory newDecisionNoteCategory = ConstructFromHashtable(table) as DecisionNoteCategory;
				return this.innerList.Add(newDecisionNoteCategory);
			}else{
				// When table is null, -1 is returned in place of an index and nothing is added.
				return -1;
			}
		}
		#endregion

		#endregion
	}
}
