/*
 * Mutable permission entry holding an integer id, an entity name and separate read and write
 * flags.
 */
namespace Syteto.Common;

public class ControllerPermission()
{
    public ControllerPermission(Permissions id, string entityName, bool read, bool write)
        : this()
    {
        // Stores the enum as its integer value, so Id stays a plain int.
        Id = (int)id;
        EntityName = entityName;
        Read = read;
        Write = write;
    }

    public int Id { get; set; }

    public string? EntityName { get; set; }

    public bool Read { get; set; }

    public bool Write { get; set; }
}
