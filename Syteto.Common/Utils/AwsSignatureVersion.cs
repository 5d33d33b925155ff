/*
 * AWS signing versions with explicit values, SigV4 being 0 and SigV4A 1.
 */
using System.Security.Cryptography;
using Syteto.Common.Utils;

namespace Syteto.Common.Utils
{
    public enum AwsSignatureVersion
    {
        SigV4 = 0,
        SigV4A = 1
    }
}
