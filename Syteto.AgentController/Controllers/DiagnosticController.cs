/*
 * Answers POST requests to diag/report-tls-status with the injected state service's current TLS
 * provider, converted to a string.
 */
using Microsoft.AspNetCore.Mvc;
using Syteto.AgentController.Business.Services.StateService.Interfaces;

namespace Syteto.AgentController.Controllers;

[Route("diag")]
public class DiagnosticController : ControllerBase
{
    private readonly IStateService _stateService;

    public DiagnosticController(
        IStateService stateService
    )
    {
        _stateService = stateService;
    }

    [Route("report-tls-status")]
    [HttpPost]
    public IActionResult ReportTlsStatus()
    {
        // The provider is read on every request, so the response reflects the state service's
        // value at the time of the call.
        return Ok(new { tlsProvider = _stateService.TlsProvider.ToString() });
    }
}
