/*
 * Holds configuration entries in a bindable collection and adds lookup by key. The lookup is a
 * linear scan over the items using ordinal, case-sensitive string equality. The constructors wrap
 * a BaseConfigurationEntryCollection built from the given arguments.
 */
namespace BrariVan.Core.BOM.Configuration
{
    using System;
    using System.Collections;

    [Serializable]
    public class ConfigurationEntryCollection : BindingCollection<ConfigurationEntry>
    {
        /// <summary>
        /// Returns true at the first entry whose Key equals keyName. A null keyName matches an
        /// entry with a null Key, and an empty collection returns false.
        /// </summary>
        public bool ContainsEntryWithKeyName(string keyName)
        {
            foreach (ConfigurationEntry configurationEntry in this)
            {
                if (configurationEntry.Key == keyName)
                {
                    return true;
                }
            }

            return false;
        }

        ///<exception cref="ArgumentException"></exception>
        public ConfigurationEntry this[string keyName]
        {
            // When keys repeat, the first matching entry is returned; a miss throws instead of
            // returning null.
            get
            {
                foreach (ConfigurationEntry configurationEntry in this)
                {
                    if (configurationEntry.Key == keyName)
                    {
                        return configurationEntry;
                    }
                }

                throw new ArgumentException(string.Format("Key not found: {0}", keyName), "keyName");
            }
        }

        public ConfigurationEntryCollection() {}

        public ConfigurationEntryCollection(IList l)
            : base(new BaseConfigurationEntryCollection(l)) {}

        public ConfigurationEntryCollection(IList l, int maxCapacity)
            : base(new BaseConfigurationEntryCollection(l, maxCapacity)) {}

        public ConfigurationEntryCollection(IList l, object source, string targetFieldName)
            : base(new BaseConfigurationEntryCollection(l, source, targetFieldName)) {}
    }
}
