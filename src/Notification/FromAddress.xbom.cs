/*
 * A sender address for a Message; both constructors only pass their arguments, or nothing, on to
 * MessageAddress.
 */
using System;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;
using BrariVan.Core.DataAccess;
using BrariVan.Core.FileStorage;

namespace BrariVan.Core.BOM.Notification
{
    [Serializable]
    public class FromAddress : MessageAddress , IBOMObjectWithId, IIdentifiable<int>
    {
        public FromAddress(string address, String displayName) : base(address, displayName)
        {
        }

        public FromAddress() : base()
        {
        }
    }
}
