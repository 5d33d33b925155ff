/*
 * Configures AutoMapper conversions between the edge controller's protobuf gRPC messages and the
 * agent DTOs. Token responses become DTOs, and register DTOs become register requests with nested
 * assessment messages. Many members substitute "" for null source strings because generated
 * protobuf string setters throw on null. The private helpers supply the computed members: the
 * remaining token lifetime, error fields read from an optional error message, and header
 * dictionaries copied into protobuf map fields.
 */
using Syteto.API.EdgeController.V1;
using Syteto.Common.DTO.Agent;
using Syteto.Common.DTO.Agent.Assesment;
using Syteto.Common.DTO.API;
using AutoMapper;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using AgentControllerRegisterRequest = Syteto.API.EdgeController.V1.AgentControllerRegisterRequest;
using AwsRoleSignature = Syteto.API.EdgeController.V1.AgentControllerRegisterRequest.Types.Assessment.Types.AwsRoleSignature;
using AzureAttestedDocument = Syteto.API.EdgeController.V1.AgentControllerRegisterRequest.Types.Assessment.Types.AzureAttestation.Types.AzureAttestedDocument;

namespace Syteto.AgentController.Business.Config;

public class AutoMapperProfile : Profile
{
    /// <summary>
    /// The nested maps let AutoMapper convert members whose names match, such as the assessment
    /// inside a register request, through their own mappings and the ForMember overrides defined
    /// for them.
    /// </summary>
    public AutoMapperProfile()
    {
        // Mapping for AgentTokenResponse to AgentTokenDTO
        CreateMap<AgentTokenResponse, AgentTokenDTO>()
            .ForMember(dest => dest.Error, opt =>
                opt.MapFrom(src => MapToErrorString(src)))
            .ForMember(dest => dest.IsError, opt =>
                opt.MapFrom(src => MapToIsError(src)));

        // Mapping for Expiration (Timestamp) to int
        CreateMap<AgentTokenResponse.Types.Token, TokenDTO>()
            .ForMember(dest => dest.ExpiresIn, opt =>
                opt.MapFrom(src => ConvertToIntSeconds(src.Expiration)));

        // Mapping for AgentControllerRegisterDTO to AgentControllerRegisterRequest
        CreateMap<AgentControllerRegisterDTO, AgentControllerRegisterRequest>()
            .ForMember(dest => dest.DeviceCode, opt => opt.MapFrom(src => src.DeviceCode ?? ""))
            .ForMember(dest => dest.ExternalId, opt => opt.MapFrom(src => src.ExternalId ?? ""));

        // Mapping for AssessmentDTO to AgentControllerRegisterRequest.Types.Assessment
        CreateMap<AssessmentDTO, AgentControllerRegisterRequest.Types.Assessment>();

        // Mapping for AgentControllerAssesmentDTO to AgentControllerAssessment
        CreateMap<AgentControllerAssesmentDTO,
                AgentControllerRegisterRequest.Types.Assessment.Types.AgentControllerAssessment>()
            .ForMember(dest => dest.Id, opt => opt.MapFrom(src => src.Id ?? ""))
            .ForMember(dest => dest.GitSha, opt => opt.MapFrom(src => src.GitSha ?? ""))
            .ForMember(dest => dest.Version, opt => opt.MapFrom(src => src.Version ?? ""));

        // Mapping for KubernetesAssessmentDTO to KubernetesAssessment
        CreateMap<KubernetesAssessmentDTO,
                AgentControllerRegisterRequest.Types.Assessment.Types.KubernetesAssessment>()
            .ForMember(dest => dest.ServiceAccountToken, opt => opt.MapFrom(src => src.ServiceAccountToken ?? ""));

        // Mapping for AwsRoleSignature
        CreateMap<AwsRoleSignatureDto,
                AgentControllerRegisterRequest.Types.Assessment.Types.AwsRoleSignature>()
            .ForMember(dest => dest.InstanceIdentityDocument, opt => opt.MapFrom(src => src.InstanceIdentityDocument ?? ""))
            .ForMember(dest => dest.InstanceIdentityDocumentSignature,
                opt => opt.MapFrom(src => src.InstanceIdentityDocumentSignature ?? ""))
            .ForMember(dest => dest.StsGetCallerIdentity, opt =>
                opt.MapFrom(src => src.StsGetCallerIdentityJSon));

        // Mapping for StsGetCallerIdentityDTO to StsGetCallerIdentity
        CreateMap<StsGetCallerIdentityDTO, AwsRoleSignature.Types.StsGetCallerIdentity>()
            .ForMember(dest => dest.Headers,
                opt => opt.MapFrom(src => ConvertFromDictionary(src.Headers)));

        // Mapping for AzureAttestationDTO to AzureAttestation
        CreateMap<AzureAttestationDTO,
                AgentControllerRegisterRequest.Types.Assessment.Types.AzureAttestation>();

        // Mapping for AzureAttestedDocumentDTO to AzureAttestedDocument
        CreateMap<AzureAttestedDocumentDTO, AzureAttestedDocument>()
            .ForMember(dest => dest.Encoding, opt => opt.MapFrom(src => src.Encoding ?? ""))
            .ForMember(dest => dest.Signature, opt => opt.MapFrom(src => src.Signature ?? ""))
            .ForMember(dest => dest.Nonce, opt => opt.MapFrom(src => src.Nonce ?? ""));
    }

    /// <summary>
    /// Gives the seconds left until the timestamp, measured against the current UTC clock.
    /// </summary>
    private static int ConvertToIntSeconds(Timestamp src)
    {
        // ToDateTime yields a UTC DateTime, so subtracting UtcNow compares like with like; the
        // cast drops the fraction, so an expiration 90.7 seconds ahead gives 90.
        var timeDifference = (int)(src.ToDateTime() - DateTime.UtcNow).TotalSeconds;
        // An expiration already in the past, say 10 seconds ago, gives -10 and is clamped to 0, so
        // ExpiresIn is never negative.
        return Math.Max(timeDifference, 0);
    }

    private static bool MapToIsError(AgentTokenResponse src)
    {
        // A response without an Error submessage counts as not an error.
        return src.Error?.IsError ?? false;
    }

    private static string? MapToErrorString(AgentTokenResponse src)
    {
        // Yields null rather than "" when no Error submessage is present, so the DTO's Error stays
        // unset.
        return src.Error?.Error_;
    }

    /// <summary>
    /// Produces the protobuf map type expected by the request's Headers member from a plain
    /// dictionary.
    /// </summary>
    private static MapField<string, string> ConvertFromDictionary(IDictionary<string, string> headers)
    {
        var mapField = new MapField<string, string>();
        // Copies every entry from the dictionary into the new map field; keys cannot repeat
        // because they come from a dictionary.
        mapField.MergeFrom(headers);
        return mapField;
    }
}
