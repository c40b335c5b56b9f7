/*
 * Two implicitly numbered values; Public is 0 and so the default.
 */
namespace BrariVan.Core.BOM.HelpDesk
{
    public enum SolutionStateType
    {
        Public,
        Private
    }
}
