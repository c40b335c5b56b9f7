using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Rules
{
	/// <summary>
	/// A type-safe collection of rule objects.
	/// </summary>
	[Serializable]
    public class RuleCollection : BindingCollection<Rule>
	{
		/// <summary>
		/// Returns every rule with an exactly matching Name, in list order, as a new collection.
		/// The result is never null.
		/// </summary>
		public RuleCollection Find(string name)
		{
			RuleCollection rules = new RuleCollection();

			foreach (Rule rule in this)
			{
				if (rule.Name == name)
				{
					rules.Add(rule);
				}
			}

			return rules;
		}

		/// <summary>
		/// True if at least one rule has the name. Duplicate names are allowed.
		/// </summary>
		public bool Contains(string name)
		{
			RuleCollection rules = Find(name);
			bool contains = rules.Count > 0;
			return contains;
		}

        /// <summary>
        /// Throws KeyNotFoundException on a miss, and returns the first match when names repeat.
        /// </summary>
        public Rule Get(string name)
        {
            Rule rule = null;

            if (!TryGet(name, out rule))
            {
                string err = string.Format("Could not find rule named: {0}", name);
                throw new KeyNotFoundException(err);
            }

            return rule;
        }

        /// <summary>
        /// On failure the out value is set to null, so callers can test either the result or the
        /// out value.
        /// </summary>
        public bool TryGet(string name, out Rule rule)
        {
            bool found = false;

            RuleCollection results = Find(name);

            if (results.Count > 0)
            {
                IEnumerator<Rule> e = results.GetEnumerator();
                e.MoveNext();
                rule = e.Current;
                found = true;
            }
            else
            {
                rule = null;
            }

            return found;
        }

		#region Constructors

		public RuleCollection()
            : base()
		{
        }

		//
		// summary:
		//		Constructs a collection that mirrors the specified list
		//
		public RuleCollection(IList l)
            : base(new BaseRuleCollection(l))
		{}

		//
		// summary:
		//		Constructs a collection with an internal list that
		//		does not exceed the specified size.  The internal
		//		list will be created when an item is added.
		//
		// parameters:
		//		maxCapacity	- max number of items that may be added to the
		//					  this instance.  a value of zero indicates
		//					  there is no limit.
		//
		public RuleCollection(IList l, int maxCapacity)
            : base(new BaseRuleCollection(l, maxCapacity))
		{}

		//
		// summary:
		//		Constructs a collection that will update the
		//		specified target when the collection is modified.
		//
		// parameters:
		//		list		- list to use as a collection
		//		source		- object that manages target's contents
		//
		public RuleCollection(IList l, object source, string targetFieldName)
            : base(new BaseRuleCollection(l, source, targetFieldName))
		{}

		#endregion
	}
}
