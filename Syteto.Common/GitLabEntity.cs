/*
 * Entity kinds start at 1, and in the entity states 0 means Ready.
 */
namespace Syteto.Common
{
    public enum GitLabEntityType
    {
        Group = 1,
        Project = 2
    }

    public enum GitLabEntityState
    {
        Ready = 0,
        ToBeAdded = 1,
        ToBeUpdated = 2,
        ToBeDeleted = 3
    }
}
