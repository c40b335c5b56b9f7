/*
 * Provides a bindable collection of ApplicationServiceVersion objects in two layers. Each public
 * constructor that takes a list wraps its arguments in a new internal
 * BaseApplicationServiceVersionCollection and passes it to BindingCollection. The internal type
 * passes the same arguments unchanged to BOMCollection.
 */
using System;
using System.Collections;

using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// A collection of ApplicationServiceVersion objects.
    /// </summary>
	[Serializable]
    public class ApplicationServiceVersionCollection : BindingCollection<ApplicationServiceVersion>
    {
        /// <summary>
        /// Parameterless: no inner base collection is built here, unlike the list-taking
        /// constructors below.
        /// </summary>
        public ApplicationServiceVersionCollection() {}

        public ApplicationServiceVersionCollection( IList l ) : base( new BaseApplicationServiceVersionCollection( l ))
        {}
        
        public ApplicationServiceVersionCollection( IList l, int maxCapacity ) : base( new BaseApplicationServiceVersionCollection( l, maxCapacity))
        {}
        
        /// <summary>
        /// source and targetFieldName go unchanged to BOMCollection's three-argument constructor.
        /// </summary>
        public ApplicationServiceVersionCollection( IList l, object source, string targetFieldName ) : base( new BaseApplicationServiceVersionCollection( l, source, targetFieldName))
        {}
    }
    
    
    /// <summary>
    /// A collection of ApplicationServiceVersion objects.
    /// </summary>
	[Serializable]
    internal class BaseApplicationServiceVersionCollection : BOMCollection<ApplicationServiceVersion>
    {
        internal BaseApplicationServiceVersionCollection() {}
        internal BaseApplicationServiceVersionCollection( IList l ) : base(l)
        {}
        
        internal BaseApplicationServiceVersionCollection( IList l, int maxCapacity ) : base(l, maxCapacity)
        {}
        
        internal BaseApplicationServiceVersionCollection( IList l, object source, string targetFieldName ) : base(l, source, targetFieldName)
        {}
    }
}
