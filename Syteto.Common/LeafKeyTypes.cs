/*
 * Leaf key kinds named in lower camel case and numbered 0 to 2.
 */
namespace Syteto.Common
{
    public enum LeafKeyTypes
    {
        hostServerWorkload,
        kerberosAttestation,
        sytetoManagedTLS,
    }
}
