using System.Collections.Generic;

namespace BrariVan.Core.BOM.Rules
{
    /// <summary>
    /// Represents the PolicyCriteria for a given policy.
    /// </summary>
    public class PolicyCriteria : MatchCriteria
    {
        public PolicyCriteria(IList<MatchCriteriaElement> matchCriteriaElements) : base(matchCriteriaElements) { }

        /// <summary>
        /// Duplicate criteria search is similar to the PolicyQuery. The main difference is that instead of matching against a value,
        /// we match against a condition in the matching criteria. eg. matching exchange name to a particular queue.
        /// </summary>
        public PolicyQuery DuplicateCriteriaPolicyQuery
        {
            get
            {
                IList<MatchCriteriaElement> matchCriteria = new List<MatchCriteriaElement>();

                MatchCriteriaElement clonedElement;
                foreach (MatchCriteriaElement element in this.MatchCriteriaElements)
                {
                    //clone each element we add to the duplicate search criteria as the search is not to use them but match against them
                    clonedElement = (MatchCriteriaElement)element.Clone();
                    matchCriteria.Add(clonedElement);
                }

                // The flag makes Search use IsDuplicate, so a value equals a value and a pattern
                // equals the same pattern text instead of being evaluated.
                PolicyQuery duplicateCriteriaQuery = new PolicyQuery(matchCriteria, true);

                return duplicateCriteriaQuery;
            }
        }

    }
}
