#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Syteto.API.EdgeController.V1 {

/// <summary>
/// The only state here is the private descriptor field. The table at the end of the static
/// constructor ties message classes such as AgentTokenResponse and its nested Types.Token to their
/// descriptor entries. Renaming, moving or reordering one of those classes therefore means changing
/// that table in the same step.
/// </summary>
public static class AgentcontrollerReflection {

  #region Descriptor
  /// <summary>File descriptor for Protos/agentcontroller.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    // The first read of this property triggers the static constructor, and every read after that
    // returns the same instance. If the constructor threw, for example on bad base64 or a
    // dependency mismatch, the CLR keeps that failure. Each later access then raises
    // TypeInitializationException wrapping the original error, so a broken descriptor shows up
    // here and not where the bytes were built.
    get { return descriptor; }
  }
  /// <summary>
  /// The field is not readonly, but the shown code assigns it only once, inside the static
  /// constructor. It should stay that way, because message descriptors looked up through this
  /// FileDescriptor are expected to remain the same objects for the life of the process.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// The CLR runs this once per application domain, before the first member access, and makes other
  /// threads wait until it finishes, so no locking is needed. The order of steps matters. The bytes
  /// are decoded first. Reading the dependency Descriptor properties then runs the Duration and
  /// Timestamp initializers. Only after that is this file's descriptor built on top of them.
  /// </summary>
  static AgentcontrollerReflection() {
    // The string pieces are joined into one base64 text and decoded into the serialized descriptor
    // bytes. Splitting the text into chunks only keeps the lines short and does not change the
    // result. Any edit to a chunk changes the decoded bytes. Text that is not valid base64 makes
    // FromBase64String throw FormatException. Valid but altered bytes fail later in
    // FromGeneratedCode, or they describe messages that no longer match the CLR classes registered
    // below.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChxQcm90b3MvYWdlbnRjb250cm9sbGVyLnByb3RvEglhZW1iaXQudjEaHmdv",
          "b2dsZS9wcm90b2J1Zi9kdXJhdGlvbi5wcm90bxofZ29vZ2xlL3Byb3RvYnVm",
          "L3RpbWVzdGFtcC5wcm90byITChFBZ2VudFRva2VuUmVxdWVzdCKGAgoSQWdl",
          "bnRUb2tlblJlc3BvbnNlEjIKBXRva2VuGAEgASgLMiMuYWVtYml0LnYxLkFn",
          "ZW50VG9rZW5SZXNwb25zZS5Ub2tlbhIyCgVlcnJvchgCIAEoCzIjLmFlbWJp",
          "dC52MS5BZ2VudFRva2VuUmVzcG9uc2UuRXJyb3IaJwoFRXJyb3ISDQoFZXJy",
          "b3IYASABKAkSDwoHaXNFcnJvchgCIAEoCBpfCgVUb2tlbhITCgthY2Nlc3NU",
          "b2tlbhgBIAEoCRIRCgl0b2tlblR5cGUYAiABKAkSLgoKZXhwaXJhdGlvbhgD",
          "IAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXAivgoKHkFnZW50Q29u",
          "dHJvbGxlclJlZ2lzdGVyUmVxdWVzdBISCgpleHRlcm5hbElkGAEgASgJEkgK",
          "CmFzc2Vzc21lbnQYAiABKAsyNC5hZW1iaXQudjEuQWdlbnRDb250cm9sbGVy",
          "UmVnaXN0ZXJSZXF1ZXN0LkFzc2Vzc21lbnQSEgoKZGV2aWNlQ29kZRgDIAEo",
          "CRqpCQoKQXNzZXNzbWVudBJnCg9hZ2VudENvbnRyb2xsZXIYASABKAsyTi5h",
          "ZW1iaXQudjEuQWdlbnRDb250cm9sbGVyUmVnaXN0ZXJSZXF1ZXN0LkFzc2Vz",
          "c21lbnQuQWdlbnRDb250cm9sbGVyQXNzZXNzbWVudBJpChZrOHNTZXJ2aWNl",
          "QWNjb3VudFRva2VuGAIgASgLMkkuYWVtYml0LnYxLkFnZW50Q29udHJvbGxl",
          "clJlZ2lzdGVyUmVxdWVzdC5Bc3Nlc3NtZW50Lkt1YmVybmV0ZXNBc3Nlc3Nt",
          "ZW50El8KEGF3c1JvbGVTaWduYXR1cmUYAyABKAsyRS5hZW1iaXQudjEuQWdl",
          "bnRDb250cm9sbGVyUmVnaXN0ZXJSZXF1ZXN0LkFzc2Vzc21lbnQuQXdzUm9s",
          "ZVNpZ25hdHVyZRJfChBhenVyZUF0dGVzdGF0aW9uGAQgASgLMkUuYWVtYml0",
          "LnYxLkFnZW50Q29udHJvbGxlclJlZ2lzdGVyUmVxdWVzdC5Bc3Nlc3NtZW50",
          "LkF6dXJlQXR0ZXN0YXRpb24aSAoZQWdlbnRDb250cm9sbGVyQXNzZXNzbWVu",
          "dBIPCgd2ZXJzaW9uGAEgASgJEgoKAmlkGAIgASgJEg4KBmdpdFNoYRgDIAEo",
          "CRozChRLdWJlcm5ldGVzQXNzZXNzbWVudBIbChNzZXJ2aWNlQWNjb3VudFRv",
          "a2VuGAEgASgJGqwDChBBd3NSb2xlU2lnbmF0dXJlEiAKGGluc3RhbmNlSWRl",
          "bnRpdHlEb2N1bWVudBgBIAEoCRIpCiFpbnN0YW5jZUlkZW50aXR5RG9jdW1l",
          "bnRTaWduYXR1cmUYAiABKAkSeAoUc3RzR2V0Q2FsbGVySWRlbnRpdHkYAyAB",
          "KAsyWi5hZW1iaXQudjEuQWdlbnRDb250cm9sbGVyUmVnaXN0ZXJSZXF1ZXN0",
          "LkFzc2Vzc21lbnQuQXdzUm9sZVNpZ25hdHVyZS5TdHNHZXRDYWxsZXJJZGVu",
          "dGl0eRrQAQoUU3RzR2V0Q2FsbGVySWRlbnRpdHkSeAoHaGVhZGVycxgBIAMo",
          "CzJnLmFlbWJpdC52MS5BZ2VudENvbnRyb2xsZXJSZWdpc3RlclJlcXVlc3Qu",
          "QXNzZXNzbWVudC5Bd3NSb2xlU2lnbmF0dXJlLlN0c0dldENhbGxlcklkZW50",
          "aXR5LkhlYWRlcnNFbnRyeRIOCgZyZWdpb24YAiABKAkaLgoMSGVhZGVyc0Vu",
          "dHJ5EgsKA2tleRgBIAEoCRINCgV2YWx1ZRgCIAEoCToCOAEa1gEKEEF6dXJl",
          "QXR0ZXN0YXRpb24SdQoQYXR0ZXN0ZWREb2N1bWVudBgBIAEoCzJbLmFlbWJp",
          "dC52MS5BZ2VudENvbnRyb2xsZXJSZWdpc3RlclJlcXVlc3QuQXNzZXNzbWVu",
          "dC5BenVyZUF0dGVzdGF0aW9uLkF6dXJlQXR0ZXN0ZWREb2N1bWVudBpLChVB",
          "enVyZUF0dGVzdGVkRG9jdW1lbnQSEAoIZW5jb2RpbmcYASABKAkSEQoJc2ln",
          "bmF0dXJlGAIgASgJEg0KBW5vbmNlGAMgASgJIjUKH0FnZW50Q29udHJvbGxl",
          "clJlZ2lzdGVyUmVzcG9uc2USEgoKZXh0ZXJuYWxJZBgBIAEoCSJDChlBZ2Vu",
          "dENvbnRyb2xsZXJDU1JSZXF1ZXN0EhkKEWFnZW50Q29udHJvbGxlcklkGAEg",
          "ASgJEgsKA2NzchgCIAEoCSJHChpBZ2VudENvbnRyb2xsZXJDU1JSZXNwb25z",
          "ZRIRCglwdWJsaWNLZXkYASABKAkSFgoKcHJpdmF0ZUtleRgCIAEoCUICGAEi",
          "UQonQWdlbnRDb250cm9sbGVyVGxzQ2VydGlmaWNhdGVDc3JSZXF1ZXN0EhkK",
          "EWFnZW50Q29udHJvbGxlcklkGAEgASgJEgsKA2NzchgCIAEoCSJCCihBZ2Vu",
          "dENvbnRyb2xsZXJUbHNDZXJ0aWZpY2F0ZUNzclJlc3BvbnNlEhYKDnRsc0Nl",
          "cnRpZmljYXRlGAEgASgJIrUBChlQb3N0VGxzQ2VydGlmaWNhdGVSZXF1ZXN0",
          "EhkKEWFnZW50Q29udHJvbGxlcklkGAEgASgJEhYKDnRsc0NlcnRpZmljYXRl",
          "GAIgASgJEkMKCG1ldGFkYXRhGAMgASgLMjEuYWVtYml0LnYxLlBvc3RUbHND",
          "ZXJ0aWZpY2F0ZVJlcXVlc3QuSG9zdE1ldGFkYXRhGiAKDEhvc3RNZXRhZGF0",
          "YRIQCghob3N0TmFtZRgBIAEoCSIvChpQb3N0VGxzQ2VydGlmaWNhdGVSZXNw",
          "b25zZRIRCglwZXJzaXN0ZWQYASABKAgiKwoOQ29tbWFuZFJlcXVlc3QSGQoR",
          "YWdlbnRDb250cm9sbGVySWQYASABKAkilAIKD0NvbW1hbmRSZXNwb25zZRI3",
          "Cgdjb21tYW5kGAEgASgOMiYuYWVtYml0LnYxLkNvbW1hbmRSZXNwb25zZS5D",
          "b21tYW5kVHlwZRIRCgljb21tYW5kSWQYAiABKAkSKwoIZHVyYXRpb24YAyAB",
          "KAsyGS5nb29nbGUucHJvdG9idWYuRHVyYXRpb24ihwEKC0NvbW1hbmRUeXBl",
          "EhwKGENPTU1BTkRfVFlQRV9VTlNQRUNJRklFRBAAEhsKF0NPTU1BTkRfVFlQ",
          "RV9HRVRfSEVBTFRIEAESHQoZQ09NTUFORF9UWVBFX0VOQUJMRV9ERUJVRxAC",
          "Eh4KGkNPTU1BTkRfVFlQRV9ESVNBQkxFX0RFQlVHEAMipwEKE1JlcG9ydEhl",
          "YWx0aFJlcXVlc3QSEQoJY29tbWFuZElkGAEgASgJEhIKCmV4dGVybmFsSWQY",
          "AiABKAkSDgoGc3RhdHVzGAMgASgJEh4KFmFnZW50Q29udHJvbGxlclZlcnNp",
          "b24YBCABKAkSDgoGZ2l0U0hBGAUgASgJEikKBnVwdGltZRgGIAEoCzIZLmdv",
          "b2dsZS5wcm90b2J1Zi5EdXJhdGlvbiIWChRSZXBvcnRIZWFsdGhSZXNwb25z",
          "ZTLWBQoYQWdlbnRDb250cm9sbGVyQ29tbWFuZGVyEnAKF1JlZ2lzdGVyQWdl",
          "bnRDb250cm9sbGVyEikuYWVtYml0LnYxLkFnZW50Q29udHJvbGxlclJlZ2lz",
          "dGVyUmVxdWVzdBoqLmFlbWJpdC52MS5BZ2VudENvbnRyb2xsZXJSZWdpc3Rl",
          "clJlc3BvbnNlEkwKDUdldEFnZW50VG9rZW4SHC5hZW1iaXQudjEuQWdlbnRU",
          "b2tlblJlcXVlc3QaHS5hZW1iaXQudjEuQWdlbnRUb2tlblJlc3BvbnNlEnAK",
          "IUdldEtlcmJlcm9zQXR0ZXN0YXRpb25DZXJ0aWZpY2F0ZRIkLmFlbWJpdC52",
          "MS5BZ2VudENvbnRyb2xsZXJDU1JSZXF1ZXN0GiUuYWVtYml0LnYxLkFnZW50",
          "Q29udHJvbGxlckNTUlJlc3BvbnNlEosBCiBHZXRBZ2VudENvbnRyb2xsZXJU",
          "bHNDZXJ0aWZpY2F0ZRIyLmFlbWJpdC52MS5BZ2VudENvbnRyb2xsZXJUbHND",
          "ZXJ0aWZpY2F0ZUNzclJlcXVlc3QaMy5hZW1iaXQudjEuQWdlbnRDb250cm9s",
          "bGVyVGxzQ2VydGlmaWNhdGVDc3JSZXNwb25zZRJhChJQb3N0VGxzQ2VydGlm",
          "aWNhdGUSJC5hZW1iaXQudjEuUG9zdFRsc0NlcnRpZmljYXRlUmVxdWVzdBol",
          "LmFlbWJpdC52MS5Qb3N0VGxzQ2VydGlmaWNhdGVSZXNwb25zZRJGCgtHZXRD",
          "b21tYW5kcxIZLmFlbWJpdC52MS5Db21tYW5kUmVxdWVzdBoaLmFlbWJpdC52",
          "MS5Db21tYW5kUmVzcG9uc2UwARJPCgxSZXBvcnRIZWFsdGgSHi5hZW1iaXQu",
          "djEuUmVwb3J0SGVhbHRoUmVxdWVzdBofLmFlbWJpdC52MS5SZXBvcnRIZWFs",
          "dGhSZXNwb25zZUIfqgIcQWVtYml0LkFQSS5FZGdlQ29udHJvbGxlci5WMWIG",
          "cHJvdG8z"));
    // FromGeneratedCode parses the bytes and resolves imported types through the dependency array,
    // which must line up with the imports recorded in the bytes. The outer entry passes no enums
    // or extensions and then one entry per top-level message, in descriptor order, giving each
    // message's type, its Parser, and property names in field order. Entries with a null name
    // list, such as AgentTokenRequest and ReportHealthResponse, are messages with no fields.
    // StsGetCallerIdentity's single null nested entry stands for the Headers map entry, which has
    // no class of its own. CommandResponse registers CommandType as its nested enum. Error_ avoids
    // a property named the same as its enclosing Error class.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.DurationReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.AgentTokenRequest), global::Syteto.API.EdgeController.V1.AgentTokenRequest.Parser, null, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.AgentTokenResponse), global::Syteto.API.EdgeController.V1.AgentTokenResponse.Parser, new[]{ "Token", "Error" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.AgentTokenResponse.Types.Error), global::Syteto.API.EdgeController.V1.AgentTokenResponse.Types.Error.Parser, new[]{ "Error_", "IsError" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.AgentTokenResponse.Types.Token), global::Syteto.API.EdgeController.V1.AgentTokenResponse.Types.Token.Parser, new[]{ "AccessToken", "TokenType", "Expiration" }, null, null, null, null)}),
          new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.AgentControllerRegisterRequest), global::Syteto.API.EdgeController.V1.AgentControllerRegisterRequest.Parser, new[]{ "ExternalId", "Assessment", "DeviceCode" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.AgentControllerRegisterRequest.Types.Assessment), global::Syteto.API.EdgeController.V1.AgentControllerRegisterRequest.Types.Assessment.Parser, new[]{ "AgentController", "K8SServiceAccountToken", "AwsRoleSignature", "AzureAttestation" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.AgentControllerRegisterRequest.Types.Assessment.Types.AgentControllerAssessment), global::Syteto.API.EdgeController.V1.AgentControllerRegisterRequest.Types.Assessment.Types.AgentControllerAssessment.Parser, new[]{ "Version", "Id", "GitSha" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.AgentControllerRegisterRequest.Types.Assessment.Types.KubernetesAssessment), global::Syteto.API.EdgeController.V1.AgentControllerRegisterRequest.Types.Assessment.Types.KubernetesAssessment.Parser, new[]{ "ServiceAccountToken" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.AgentControllerRegisterRequest.Types.Assessment.Types.AwsRoleSignature), global::Syteto.API.EdgeController.V1.AgentControllerRegisterRequest.Types.Assessment.Types.AwsRoleSignature.Parser, new[]{ "InstanceIdentityDocument", "InstanceIdentityDocumentSignature", "StsGetCallerIdentity" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.AgentControllerRegisterRequest.Types.Assessment.Types.AwsRoleSignature.Types.StsGetCallerIdentity), global::Syteto.API.EdgeController.V1.AgentControllerRegisterRequest.Types.Assessment.Types.AwsRoleSignature.Types.StsGetCallerIdentity.Parser, new[]{ "Headers", "Region" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, })}),
          new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.AgentControllerRegisterRequest.Types.Assessment.Types.AzureAttestation), global::Syteto.API.EdgeController.V1.AgentControllerRegisterRequest.Types.Assessment.Types.AzureAttestation.Parser, new[]{ "AttestedDocument" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.AgentControllerRegisterRequest.Types.Assessment.Types.AzureAttestation.Types.AzureAttestedDocument), global::Syteto.API.EdgeController.V1.AgentControllerRegisterRequest.Types.Assessment.Types.AzureAttestation.Types.AzureAttestedDocument.Parser, new[]{ "Encoding", "Signature", "Nonce" }, null, null, null, null)})})}),
          new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.AgentControllerRegisterResponse), global::Syteto.API.EdgeController.V1.AgentControllerRegisterResponse.Parser, new[]{ "ExternalId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.AgentControllerCSRRequest), global::Syteto.API.EdgeController.V1.AgentControllerCSRRequest.Parser, new[]{ "AgentControllerId", "Csr" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.AgentControllerCSRResponse), global::Syteto.API.EdgeController.V1.AgentControllerCSRResponse.Parser, new[]{ "PublicKey", "PrivateKey" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.AgentControllerTlsCertificateCsrRequest), global::Syteto.API.EdgeController.V1.AgentControllerTlsCertificateCsrRequest.Parser, new[]{ "AgentControllerId", "Csr" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.AgentControllerTlsCertificateCsrResponse), global::Syteto.API.EdgeController.V1.AgentControllerTlsCertificateCsrResponse.Parser, new[]{ "TlsCertificate" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.PostTlsCertificateRequest), global::Syteto.API.EdgeController.V1.PostTlsCertificateRequest.Parser, new[]{ "AgentControllerId", "TlsCertificate", "Metadata" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.PostTlsCertificateRequest.Types.HostMetadata), global::Syteto.API.EdgeController.V1.PostTlsCertificateRequest.Types.HostMetadata.Parser, new[]{ "HostName" }, null, null, null, null)}),
          new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.PostTlsCertificateResponse), global::Syteto.API.EdgeController.V1.PostTlsCertificateResponse.Parser, new[]{ "Persisted" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.CommandRequest), global::Syteto.API.EdgeController.V1.CommandRequest.Parser, new[]{ "AgentControllerId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.CommandResponse), global::Syteto.API.EdgeController.V1.CommandResponse.Parser, new[]{ "Command", "CommandId", "Duration" }, null, new[]{ typeof(global::Syteto.API.EdgeController.V1.CommandResponse.Types.CommandType) }, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.ReportHealthRequest), global::Syteto.API.EdgeController.V1.ReportHealthRequest.Parser, new[]{ "CommandId", "ExternalId", "Status", "AgentControllerVersion", "GitSHA", "Uptime" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Syteto.API.EdgeController.V1.ReportHealthResponse), global::Syteto.API.EdgeController.V1.ReportHealthResponse.Parser, null, null, null, null, null)
        }));
  }
  #endregion

}
}
#endregion Designer generated code
