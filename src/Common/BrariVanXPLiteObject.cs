/*
 * Non-persistent XPO base class that only passes its Session on to XPLiteObject.
 */
using DevExpress.Xpo;

namespace BrariVan.Core.BOM.Common
{
    [NonPersistent]
    public class BrariVanXPLiteObject : XPLiteObject
    {
        public BrariVanXPLiteObject(Session session) : base(session) { }
    }
}
