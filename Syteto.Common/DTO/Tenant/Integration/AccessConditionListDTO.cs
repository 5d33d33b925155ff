/*
 * Carries one page of access condition records, with a total record count and a status code, as a
 * Swagger-documented API response.
 */
using System.Collections.Generic;
using Syteto.Common.DTO.Tenant.AccessCondition;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Integration
{
    [SwaggerSchema("Page of Access Conditions")]
    [SwaggerTag("Access Condition")]
    public class AccessConditionListDTO : ListDTO
    {
        public int RecordsTotal { get; set; } = 0;
        /// <summary>
        /// No initializer, so this stays null until a caller assigns a list.
        /// </summary>
        public List<AccessConditionDTO> AccessConditions { get; set; }
        /// <summary>
        /// Defaults to 200 unless a caller sets another value.
        /// </summary>
        public int StatusCode { get; set; } = 200;
    }
}
