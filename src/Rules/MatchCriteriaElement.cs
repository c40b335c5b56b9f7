using BrariVan.Core.BOM.Common;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Rules
{
    /// <summary>
    /// Class that encapsulates an element of a work order or matching filter criteria.<br/>
    /// Use for an object that may or may not be specified as part of matching filter criteria for a work order.  An example may be CategoryInfo.
    /// Please do not include DomainInfo Objects here.  The type of element should be a literal (Assets declared in other mechanisms)
    /// </summary>
    public abstract class MatchCriteriaElement : IClonableBOMObject 
    {
        /// <summary>
        /// Gets the name of the element.  This will be the convention for the name of the property it represents on the Filter object.
        /// IE: Work order may have a filter object with a property called Requestor.  The MatchCriteriaObject that represents this
        /// contains the name "Requestor".
        /// </summary>
        /// <value>The name of the element.</value>
        public string Name
        {
            // Set once in the constructor and never changed afterwards. The name has to equal the
            // filter property it stands for.
            get { return _name; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [enable wild card].
        /// </summary>
        /// <value><c>true</c> if [enable wild card]; otherwise, <c>false</c>.</value>
        public bool EnableWildCard
        {
            get { return _enableWildCard; }
            // Can be changed after construction. This alters IsWildCardMatch both for this element
            // and for any element compared against it.
            set { _enableWildCard = value; }
        }


        #region Class Variables
        private string _name;
        private bool _enableWildCard;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="T:MatchCriteriaElement"/> class.  Should never allow
        /// a null or empty name.
        /// </summary>
        /// <param name="name">The name.  Cannot be empty or null.</param>
        /// <param name="enableWildCard">if set to <c>true</c> [enable wild card].</param>
        protected MatchCriteriaElement(string name, bool enableWildCard)
        {
            // Null or empty names are rejected, so Name is never empty on any element.
            ValueUtility.AssertNotEmptyOrNullString("name", name);
            _name = name;
            // The wildcard flag is stored as given, and either side of a comparison can turn
            // wildcard matching off.
            _enableWildCard = enableWildCard;
        }

        #region Class Methods
        #region IsMatch
        /// <summary>
        /// Performs a check to see if this matches the one being matched against (we are either matching or 
        /// it has no name info (which is considered a match, since it is probably wildcard
        /// we need to match against)
        /// </summary>
        /// <param name="matchAgainst">The work order filter criteria element to match against.</param>
        /// <returns>True if they are a match.</returns>
        public virtual bool IsMatch(MatchCriteriaElement matchAgainst)
        {
            // Test the input
            ValueUtility.AssertNotNullObject("matchAgainst", matchAgainst);

            // The test pattern is wildcard okay, or just a good ol fashion match
            bool didMatch = (IsWildCardMatch(matchAgainst) || IsNonWildCardMatch(matchAgainst)); 

            // Return the result
            return didMatch;
        }

        /// <summary>
        /// Determines whether the specified WorkOrderFilterCriteriaElements are a match and support wild cards.  As a result,
        /// this method is virtual, so filter criteria elements that support different types of wildcards can do so.
        /// </summary>
        /// <param name="matchAgainst">The match against.</param>
        /// <returns>
        /// 	<c>true</c> if the specified obj is a match; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsWildCardMatch(MatchCriteriaElement matchAgainst)
        {
            // They both need wild card support to count as a match
            bool didMatch = (_enableWildCard && matchAgainst.EnableWildCard);
            // Both flags must be set. If either side disables wildcards, only IsNonWildCardMatch
            // can make IsMatch true. Because IsMatch tests this first with a short-circuit ||, a
            // subclass's IsNonWildCardMatch is not called when both sides allow wildcards.
            return didMatch;
        }

      

        /// <summary>
        /// Determines whether the specified object is a match not taking wildcards into consideration.
        /// </summary>
        /// <param name="matchAgainst">The match against.</param>
        /// <returns>
        /// 	<c>true</c> if the specified obj is a match; otherwise, <c>false</c>.
        /// </returns>
        protected abstract bool IsNonWildCardMatch(MatchCriteriaElement matchAgainst);


        #endregion

        #region IsDuplicate
        /// <summary>
        /// Determines whether the specified element positively matches this one.
        /// </summary>
        /// <param name="matchAgainst">The element to check if it duplicates.</param>
        /// <returns><c>true</c> if it duplicates; otherwise, <c>false</c>.</returns>
        public abstract bool IsDuplicate(MatchCriteriaElement matchAgainst);
        #endregion

        #region Clone
        /// <summary>
        /// Returns a cloned version of this object
        /// </summary>
        /// <returns>Cloned object, which contains no connection to this object</returns>
        public abstract object Clone();

        /// <summary>
        /// Returns a cloned version of this object
        /// </summary>
        /// <param name="deepClone">True if perform a deep copy</param>
        /// <returns>Cloned object, which contains no connection to this object</returns>
        public abstract object Clone(bool deepClone);

        /// <summary>
        /// Returns a cloned version of this object
        /// </summary>
        /// <param name="deepClone">True if perform a deep copy</param>
        /// <param name="clearId">True to clear the primary key</param>
        /// <returns>
        /// Cloned object, which contains no connection to this object
        /// </returns>
        public abstract object Clone(bool deepClone, bool clearId);

        #endregion

        #endregion
    }
}
