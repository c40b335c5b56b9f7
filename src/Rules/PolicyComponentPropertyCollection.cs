using System;
using System.Collections.Generic;
using System.Collections;

namespace BrariVan.Core.BOM.Rules
{
	/// <summary>
	/// Defines a collection of <see cref="PolicyComponentProperty"/> objects.
	/// </summary>
	[Serializable()]
	public class PolicyComponentPropertyCollection : BindingCollection<PolicyComponentProperty>
	{
        #region Indexers
        /// <summary>
        /// Returns null rather than throwing when no property has the name.
        /// </summary>
        public PolicyComponentProperty this[string name]
        {
            get
            {
                return Get(name);
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// A linear scan; the first property with a matching name wins if names repeat.
        /// </summary>
        private PolicyComponentProperty Get(string name)
        {
            PolicyComponentProperty fnd = null;
            foreach (PolicyComponentProperty p in this)
            {
                // Names are matched case-sensitively with ordinal comparison.
                if (p.Name == name)
                {
                    fnd = p;
                    break;
                }
            }
            return fnd;
        }
        #endregion

        #region public methods
        /// <summary>
        /// Gets the value for a named property.
        /// </summary>
        /// <param name="name">The name of the property to return.</param>
        /// <returns>A string that represents the value for the named property.</returns>
        /// <exception cref="KeyNotFoundException">The property specified by <paramref>name</paramref> could not be found.</exception>
        public string GetPropertyValue(string name)
        {
            string val = null;
            bool success = TryGetPropertyValue(name, out val);

            // Thrown only when the name is missing; a property whose value is null is returned as
            // null.
            if (success == false)
            {
                throw new KeyNotFoundException("Could not find the value for property named: " + name);
            }

            return val;
        }

        /// <summary>
        /// Attempt the get the value for a named property.
        /// </summary>
        /// <param name="name">The name of the property to return.</param>
        /// <param name="value">The value for the named property if the method succeeds.</param>
        /// <returns>true if the property value could be retrieved, false otherwise.</returns>
        public bool TryGetPropertyValue(string name, out string value)
        {
            bool success = false;
            // The out value is an empty string when the name is not found, so callers must test
            // the return value rather than the string.
            value = String.Empty;

            PolicyComponentProperty pcp = null;
            if (TryGetProperty(name, out pcp))
            {
                value = pcp.Value;
                success = true;
            }

            return success;
        }

        /// <summary>
        /// Sets the value for a named property.
        /// </summary>
        /// <param name="name">The name of the property.</param>
        /// <param name="value">The value to set to the named property.</param>
        /// <remarks>If the named property does not exist in the collection it will be created.</remarks>
        public void SetPropertyValue(string name, string value)
        {
            // Updates the first property with this name in place; otherwise a new property is
            // added at the end, so the collection gains a duplicate only if one already existed.
            PolicyComponentProperty pcp = null;
            if (TryGetProperty(name, out pcp))
            {
                pcp.Value = value;
            }
            else
            {
                pcp = new PolicyComponentProperty(name, value);
                this.Add(pcp);
            }
        }

        /// <summary>
        /// Attempts to retrieve the <see cref="PolicyComponentProperty"/> object for the specified name.
        /// </summary>
        /// <param name="name">The name of the PolicyComponentProperty object to retrieve.</param>
        /// <param name="property">The PolicyComponentProperty object with the specified name.</param>
        /// <returns>true if the property name was found, false otherwise.</returns>
        public bool TryGetProperty(string name, out PolicyComponentProperty property)
        {
            bool found = false;
            property = null;

            // Same first-match scan as the indexer; the loop stops at the first hit.
            foreach (PolicyComponentProperty pcp in this)
            {
                if (pcp.Name == name)
                {
                    property = pcp;
                    found = true;
                    break;
                }
            }
            return found;
        }
        #endregion

        #region Con/Destruction
        public PolicyComponentPropertyCollection() : base() { }
        /// <summary>
        /// The list is wrapped in a BasePolicyComponentPropertyCollection before it reaches the
        /// base class.
        /// </summary>
        public PolicyComponentPropertyCollection(IList l) : base(new BasePolicyComponentPropertyCollection(l)) { }
        public PolicyComponentPropertyCollection(IList l, int maxCapacity) : base(new BasePolicyComponentPropertyCollection(l, maxCapacity)) { }
        public PolicyComponentPropertyCollection(IList l, Object source, string targetFieldName) : base(new BasePolicyComponentPropertyCollection(l, source, targetFieldName)) { }
        #endregion Con/Destruction
    }
}
