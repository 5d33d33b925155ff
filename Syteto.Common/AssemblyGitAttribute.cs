/*
 * Assembly-only attribute that stores one string, read through GitSha; the parameterless
 * constructor stores an empty string.
 */
namespace Syteto.Common;

[AttributeUsage(AttributeTargets.Assembly)]
public class AssemblyGitAttribute(string value) : Attribute
{
    public AssemblyGitAttribute() : this(string.Empty)
    {
    }

    public string GitSha { get; } = value;
}
