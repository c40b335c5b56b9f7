// Stand-in for DevExpress XPO's Session (DevExpress is not served here): a plain object that the
// persistent objects are created with; it loads and saves nothing.
namespace DevExpress.Xpo
{
    public class Session
    {
    }
}
