using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Rules
{
    /// <summary>
    /// A type-safe collection of Action objects.
    /// </summary>
    [Serializable]
    public class ActionCollection: BindingCollection<Action>
    {
        /// <summary>
        /// Throws KeyNotFoundException when no action has the name. Use TryGet when a miss is
        /// expected.
        /// </summary>
        public Action Get(string name)
        {
            Action action = null;

            if (!TryGet(name, out action))
            {
                string err = string.Format("Could not find action named: {0}", name);
                throw new KeyNotFoundException(err);
            }

            return action;
        }

        /// <summary>
        /// Returns the first action whose Name matches exactly, using case-sensitive ordinal string
        /// equality. When names repeat, later actions with that name are never returned.
        /// </summary>
        public bool TryGet(string name, out Action action)
        {
            bool found = false;

            // This builds a full filtered collection just to take its first element, so each
            // lookup scans the whole list.
            ActionCollection results = Find(name);

            if (results.Count > 0)
            {
                IEnumerator<Action> e = results.GetEnumerator();
                e.MoveNext();
                action = e.Current;
                found = true;
            }
            else
            {
                action = null;
            }

            return found;
        }

        /// <summary>
        /// Always returns a new collection, which is empty when nothing matches. A null name
        /// matches only actions whose Name is null.
        /// </summary>
        public ActionCollection Find(string name)
        {
            ActionCollection actions = new ActionCollection();

            foreach (Action action in this)
            {
                if (action.Name == name)
                {
                    actions.Add(action);
                }
            }

            return actions;
        }

        #region Constructors

        public ActionCollection()
            : base()
        {
        }

        //
        // summary:
        //		Constructs a collection that mirrors the specified list
        //
        public ActionCollection(IList l)
            : base(new BaseActionCollection(l))
        {
        }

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
        public ActionCollection(IList l, int maxCapacity)
            : base(new BaseActionCollection(l, maxCapacity))
        {
        }

        //
        // summary:
        //		Constructs a collection that will update the
        //		specified target when the collection is modified.
        //
        // parameters:
        //		list		- list to use as a collection
        //		source		- object that manages target's contents
        //
        public ActionCollection(IList l, object source, string targetFieldName)
            : base(new BaseActionCollection(l, source, targetFieldName))
        {
        }

        #endregion
    }
}
