/*
 * Gathers evidence of where the agent controller runs: a Kubernetes service account token read
 * from a file, and an AWS role signature built through IAWSClient. Both are collected together the
 * first time Values is read and cached in _values, so later reads reuse them without touching the
 * file or the metadata service again. Each source fails on its own: its error is logged and its
 * value is null, so a host without one of them still yields the other.
 */
using Microsoft.Extensions.Logging;
using Syteto.AgentController.Business.Services.Clients.Interfaces;
using Syteto.Common.DTO.Agent.Assesment;
using AttestationHelperLogEvents = Syteto.AgentController.Business.Helpers.LogEvents.Business.AttestationHelper;

namespace Syteto.AgentController.Business.Helpers;

/// <summary>
/// The values that prove where the agent controller runs, for the registration assessment.
/// </summary>
public class AttestationHelper
{
    /// <summary>
    /// Used when SYTETO_K8S_TOKEN_PATH is unset.
    /// </summary>
    public const string DefaultServiceAccountTokenPath = "/var/run/secrets/kubernetes.io/serviceaccount/token";

    public class AttestationValues
    {
        public AwsRoleSignatureDto AwsRoleSignature { get; set; }
        public KubernetesAssessmentDTO K8sServiceAccountToken { get; set; }
    }

    private readonly IAWSClient _awsClient;
    private readonly ILogger<AttestationHelper> _logger;
    /// <summary>
    /// Null until Values is first read, then holds the cached values, including any member that
    /// came back null.
    /// </summary>
    private AttestationValues _values;

    public AttestationHelper(IAWSClient awsClient, ILogger<AttestationHelper> logger)
    {
        _awsClient = awsClient;
        _logger = logger;
    }

    /// <summary>
    /// Collected on first use; a value that can't be had stays null.
    /// </summary>
    public AttestationValues Values => _values ??= new AttestationValues
    {
        K8sServiceAccountToken = ReadServiceAccountToken(),
        AwsRoleSignature = GetAwsRoleSignature().GetAwaiter().GetResult()
    };

    /// <summary>
    /// SYTETO_K8S_TOKEN_PATH points at another token file than the standard one.
    /// </summary>
    private KubernetesAssessmentDTO ReadServiceAccountToken()
    {
        var path = Environment.GetEnvironmentVariable("SYTETO_K8S_TOKEN_PATH") ?? DefaultServiceAccountTokenPath;
        try
        {
            // A missing file gives null without a log entry; only a read that throws is logged.
            // Trim strips surrounding whitespace such as a trailing newline.
            return File.Exists(path) ? new KubernetesAssessmentDTO { ServiceAccountToken = File.ReadAllText(path).Trim() } : null;
        }
        catch (Exception ex)
        {
            LogServiceAccountTokenUnreadable(_logger, path, ex);
            return null;
        }
    }

    private async Task<AwsRoleSignatureDto> GetAwsRoleSignature()
    {
        try
        {
            // The three calls run one after another; if any throws, the whole signature is dropped
            // rather than returned partly filled.
            return new AwsRoleSignatureDto
            {
                InstanceIdentityDocument = await _awsClient.GetIMDSv2InstanceDocument(),
                InstanceIdentityDocumentSignature = await _awsClient.GetIMDSv2InstanceSignature(),
                StsGetCallerIdentityJSon = await _awsClient.GetAWSRoleSignature()
            };
        }
        catch (Exception ex)
        {
            // Null is passed as the exception, so only the message text fills {Reason} and no
            // stack trace is logged.
            LogAwsUnavailable(_logger, ex.Message, null);
            return null;
        }
    }

    private static readonly Action<ILogger, string, Exception?> LogServiceAccountTokenUnreadable =
        LoggerMessage.Define<string>(LogLevel.Warning,
            EventIdGenerator.Generate(AttestationHelperLogEvents.ServiceAccountTokenUnreadable),
            "The Kubernetes service account token at {Path} could not be read.");

    private static readonly Action<ILogger, string, Exception?> LogAwsUnavailable =
        LoggerMessage.Define<string>(LogLevel.Information,
            EventIdGenerator.Generate(AttestationHelperLogEvents.AwsUnavailable),
            "No AWS role signature: instance metadata did not answer ({Reason}).");
}
