/*
 * Holds a certificate chain whose leaf certificate has an RSA private key. The only way to build
 * one is Validate, which checks the leaf and keeps its own copy of the collection. CopyInner
 * returns a new collection on each call, so adding or removing items in it does not change the
 * stored chain.
 */
using System.Security.Cryptography.X509Certificates;

using Syteto.AgentController.Business.Helpers;

namespace Syteto.AgentController.Business.Models;

/// <summary>
/// Wrapper class for certificate chains with private keys.
/// </summary>
public sealed class TlsCertChainWithKey
{
    private readonly X509Certificate2Collection _certChainWithKey;

    /// <summary>
    /// Private, so every instance comes from Validate.
    /// </summary>
    private TlsCertChainWithKey(X509Certificate2Collection certChainWithKey)
    {
        _certChainWithKey = certChainWithKey;
    }

    public static Result<TlsCertChainWithKey> Validate(X509Certificate2Collection newChain)
    {
        var leaf = LeafCertificateExtractor.ExtractLeafCertificate(newChain);
        if (leaf == null)
        {
            return Result<TlsCertChainWithKey>.Failure("No leaf certificate was found in the certificate chain.");
        }

        // Returns null when there is no RSA private key, so a leaf with an ECDSA key fails here
        // too.
        var privateKey = leaf.GetRSAPrivateKey();
        if (privateKey == null)
        {
            return Result<TlsCertChainWithKey>.Failure("The leaf certificate in the certificate chain lacks an RSA private key.");
        }

        // Copying newChain means later edits to the caller's collection cannot change the chain
        // that was checked.
        return Result<TlsCertChainWithKey>.Success(new TlsCertChainWithKey(new X509Certificate2Collection(newChain)));
    }

    /// <summary>
    /// Make a copy of this instance's inner certificate chain.
    /// </summary>
    public X509Certificate2Collection CopyInner()
    {
        return new X509Certificate2Collection(_certChainWithKey);
    }
}
