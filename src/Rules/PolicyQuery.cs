/*
 * Filters a set of policies by comparing this query's elements, position by position, with each
 * policy's PolicyCriteria elements. Search walks the policies and, depending on the query's flag,
 * requires each element to be a duplicate of or a match for the policy element at the same index.
 * FindPolicies keeps every hit, while TryGetPolicy stops at the first.
 */
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Rules
{
    public class PolicyQuery : MatchCriteria
    {
        /// <summary>
        /// When true, Search compares elements with IsDuplicate instead of IsMatch; PolicyCriteria
        /// builds such queries from cloned copies of its own elements.
        /// </summary>
        private bool _isDuplicateCriteriaQuery;

        public bool IsDuplicateCriteriaQuery
        {
            get { return _isDuplicateCriteriaQuery; }
            set { _isDuplicateCriteriaQuery = value; }
        }

        public PolicyQuery(IList<MatchCriteriaElement> matchCriteriaElements) : base(matchCriteriaElements){}

        public PolicyQuery(IList<MatchCriteriaElement> matchCriteriaElements, bool isDuplicateCriteriaQuery)
            : base(matchCriteriaElements)
        {
            _isDuplicateCriteriaQuery = isDuplicateCriteriaQuery;
        }

        public RulesPolicyCollection FindPolicies(RulesPolicyCollection policies)
        {
            return Search(policies, false);
        }

        /// <summary>
        /// Succeeds only when Search, told to stop at the first hit, returns exactly one policy;
        /// otherwise resultPolicy is null.
        /// </summary>
        public bool TryGetPolicy(RulesPolicyCollection policies, out RulesPolicy resultPolicy)
        {
            bool foundPolicy = false;
            RulesPolicyCollection resultPolicies = Search(policies, true);

            if(resultPolicies != null && resultPolicies.Count == 1)
            {
                resultPolicy = resultPolicies[0];
                foundPolicy = true;
            }
            else
            {
                resultPolicy = null;
            }

            return foundPolicy;
        }

        private RulesPolicyCollection Search(RulesPolicyCollection policies, bool enableStopOnFirstResult)
        {
            RulesPolicyCollection matchedPolicies = new RulesPolicyCollection();

            bool matched;
            foreach (RulesPolicy policy in policies)
            {
                //determine if the policy applies to this query (i.e. select statement)
                matched = false;

                //Check for duplicates if this is a duplicate criteria query
                //ELSE instead of checking for duplicates, check whether the element is matched against the policy at hand
                if (_isDuplicateCriteriaQuery)
                {
                    matched = IsDuplicate(policy);
                }
                else
                {
                    matched = IsMatch(policy);
                }

                if (matched)
                {
                    matchedPolicies.Add(policy);

                    // With stop-on-first set, the loop ends right after the first policy is added,
                    // so the result holds at most one policy.
                    if (enableStopOnFirstResult && matchedPolicies.Count > 0)
                    {
                        break;
                    }
                }
            }

            return matchedPolicies;
        }

        private bool IsMatch(RulesPolicy policy)
        {
            PolicyCriteria resultPolicyDefinition = policy.PolicyCriteria;
            // Starts true, so a query with no elements matches every policy; index pairs each
            // query element with the policy element in the same position.
            bool isMatch = true;
            int index = 0;

            //make sure it matches all definition elements
            foreach (MatchCriteriaElement element in this.MatchCriteriaElements)
            {
                // The policy must list at least as many elements as the query, in the same order,
                // for this positional lookup to line up.
                if (!element.IsMatch(resultPolicyDefinition.MatchCriteriaElements[index]))
                {
                    isMatch = false;
                    break;
                }
                index++;
            }

            return isMatch;
        }

        private bool IsDuplicate(RulesPolicy policy)
        {
            PolicyCriteria resultPolicyDefinition = policy.PolicyCriteria;
            bool isMatch = true;
            int index = 0;

            //make sure it matches all definition elements
            foreach (MatchCriteriaElement element in this.MatchCriteriaElements)
            {
                // Same positional walk as IsMatch, but uses each element's IsDuplicate, which
                // compares stored values instead of applying matching rules.
                if (!element.IsDuplicate(resultPolicyDefinition.MatchCriteriaElements[index]))
                {
                    isMatch = false;
                    break;
                }
                index++;
            }

            return isMatch;
        }
    }
}
