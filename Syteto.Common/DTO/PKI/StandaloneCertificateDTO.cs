/*
 * Carries a standalone certificate authority's leaf lifetime, validity window and counts of linked
 * client workloads and resource sets, with the lifetime checked by data annotation validation.
 */
using Syteto.Common.DTO.Tenant;
using System;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.PKI
{
    [SwaggerSchema("Individual Standalone Certificate Authority")]
    [SwaggerTag("Standalone Certificate Authority")]
    public class StandaloneCertificateDTO : EntityDTO
    {
        /// <summary>
        /// Validation accepts only 60, 1440 or 10080, so an unset default of 0 fails with the given
        /// message.
        /// </summary>
        [Required]
        [AllowedValues([60,1440,10080], ErrorMessage = "Invalid leaf certificate lifetime configuration value")]
        public int LeafLifetime { get; set; }
        public DateTime NotBefore { get; set; }
        public DateTime NotAfter { get; set; }

        /// <summary>
        /// Both counts are nullable, so null stays distinct from a count of zero.
        /// </summary>
        [SwaggerSchema("Client Workloads associated with this Standalone Certificate Authority")]
        public int? ClientWorkloadCount { get; set; }
        [SwaggerSchema("Resource Sets associated with this Standalone Certificate Authority")]
        public int? ResourceSetCount { get; set; }
    }

}
