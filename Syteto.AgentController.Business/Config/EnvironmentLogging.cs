/*
 * Writes a startup snapshot of selected environment variables to the supplied logger, one "ENV:"
 * information line per variable. Each variable goes through one of three formatters that decide
 * how much is exposed: the full value, only whether it is set, or only the file name of a path. On
 * Windows the service logon account is added, and a deprecation warning follows the listing.
 */
using Syteto.AgentController.Business.Services;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace Syteto.AgentController.Business.Config
{
    public class EnvironmentLogging
    {
        private readonly ILogger _logger;

        public EnvironmentLogging(ILogger logger)
        {
            _logger = logger;
        }

        public void LogEnvironmentVariables()
        {
            _logger.LogInformation("Logging environment variables.");

            LogValue(FormatValue("SYTETO_AGENT_CONTROLLER_ID"));
            LogValue(FormatValue("SYTETO_TENANT_ID"));
            LogValue(FormatValue("SYTETO_KERBEROS_ATTESTATION_ENABLED"));
            LogValue(FormatValue("SYTETO_LOG_LEVEL"));
            LogValue(FormatValue("SYTETO_METRICS_ENABLED"));
            LogValue(FormatValue("SYTETO_STACK_DOMAIN"));
            // Only presence is logged for these two, so their values never reach the log.
            LogValue(FormatPresence("SYTETO_DEVICE_CODE"));
            LogValue(FormatPresence("SYTETO_MANAGED_TLS_HOSTNAME"));
            // A path such as "/etc/certs/server.pem" is logged as "server.pem", hiding the
            // directory.
            LogValue(FormatFileNameOrPresence("TLS_PEM_PATH"));
            LogValue(FormatFileNameOrPresence("TLS_KEY_PATH"));
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                LogValue(FormatPresence("SERVICE_LOGON_ACCOUNT"));
            }


            // The warning fires whenever the setting has any value, regardless of what that value
            // is.
            if (ConfigService.HttpPortDisabled().HasValue)
            {
                _logger.LogWarning("Environment variable SYTETO_HTTP_PORT_DISABLED is deprecated and is no longer supported.");
            }
        }

        private void LogValue(string formattedValue)
        {
            _logger.LogInformation($"ENV: {formattedValue}");
        }


        private static string FormatValue(string key)
        {
            var val = Environment.GetEnvironmentVariable(key);
            // Empty and unset variables are treated alike as "Not Present"; set values are quoted
            // so leading or trailing spaces stay visible.
            return (string.IsNullOrEmpty(val) ? $"{key}: Not Present" : $"{key}: \"{val}\"");
        }

        private static string FormatPresence(string key)
        {
            var val = Environment.GetEnvironmentVariable(key);
            return $"{key}: {(string.IsNullOrEmpty(val) ? "Not Present" : "Present")}";
        }

        private static string FormatFileNameOrPresence(string key)
        {
            var val = Environment.GetEnvironmentVariable(key);
            return (string.IsNullOrEmpty(val) ? $"{key}: Not Present" : $"{key}: \"{Path.GetFileName(val)}\"");
        }
    }
}
