using Syteto.Common.Services.Interfaces;
using System;
using System.Threading;

namespace Syteto.Common.Services;

/// <summary>
/// If you need to initialize a request context i.e. inside a message bus processor, you can call
/// SetTenantId and SetResourceSet to initialize it.
/// </summary>
public class LocalSytetoContextService : ISytetoContextService
{
    /// <summary>
    /// Returned for request-only values, which have no meaning outside an HTTP request.
    /// </summary>
    private const string NotApplicable = "N/A";

    /// <summary>
    /// Goes hand in hand with the ResourceSetMiddleware for http requests. If you need to intialize
    /// a request context i.e. inside a message bus processor, you can call SetTenantId
    /// </summary>
    private readonly AsyncLocal<string> _tenantId = new();
    /// <summary>
    /// AsyncLocal keeps each value per async flow, so concurrent processors on one instance do not
    /// see each other's tenant or resource set; a value set inside an awaited call does not flow
    /// back to the caller.
    /// </summary>
    private readonly AsyncLocal<Guid> _resourceSet = new();

    public LocalSytetoContextService()
    {
    }

    /// <summary>
    /// Overload helpful for testing.
    /// 
    /// Goes hand in hand with the ResourceSetMiddleware for http requests. If you need to intialize
    /// a request context i.e. inside a message bus processor, you can call SetTenantId
    /// </summary>
    /// <param name="tenantId"></param>
    /// <param name="resourceSet"></param>
    public LocalSytetoContextService(string tenantId, Guid resourceSet)
    {
        // Set on the constructing flow only; flows that do not descend from it see the defaults.
        _tenantId.Value = tenantId;
        _resourceSet.Value = resourceSet;
    }

    /// <summary>
    /// N/A. Set by SytetoContextService with the request context.
    /// </summary>
    public string RequestHostname => NotApplicable;
    
    /// <summary>
    /// N/A. Set by SytetoContextService with the request context.
    /// </summary>
    public string RequestPath => NotApplicable;
    
    /// <summary>
    /// This is the tenant id for the current request context. Only use when the tenant can't be reliably inferred from the request (https) context.
    /// </summary>
    /// <returns>tenant id</returns>
    public string GetTenantId()
    {
        // Null when no tenant has been set in this flow, despite the non-null return type.
        return _tenantId.Value!;
    }


    /// <summary>
    /// This is the tenant id for the current request context. Only use when the tenant can't be reliably inferred from the request (https) context.
    /// Like when initializing a message context for a message bus processor. For all other cases i.e. http requests, the tenantId should be set by middleware.
    /// </summary>
    /// <param name="id">tenant id</param>
    public void SetTenantId(string id)
    {
        _tenantId.Value = id;
    }
    
    /// <summary>
    /// The resource set id (or resource set name) for the current request context. Only use when the resource set can't be reliably inferred from the request (https) context.
    /// </summary>
    /// <returns>resource set name</returns>
    public Guid GetResourceSet()
    {
        // Guid.Empty when nothing has been set in this flow.
        return _resourceSet.Value;
    }

    /// <summary>
    /// Sets the resource set id (or resource set name) for the current request context. Only use when the resource set can't be reliably inferred from the request (https) context.
    /// Like when initializing a message context for a message bus processor. For all other cases i.e. http requests, the resource set header should be set by middleware.
    /// </summary>
    /// <param name="resourceSet">resource set name</param>
    public virtual bool SetResourceSet(string resourceSet)
    {
        // Null or empty input selects the default resource set and counts as success.
        if (string.IsNullOrEmpty(resourceSet))
        {
            _resourceSet.Value = Constants.DefaultResourceSet;
            return true;
        }

        if (Guid.TryParse(resourceSet, out var id))
        {
            _resourceSet.Value = id;
            return true;
        }

        // Input that is not a Guid leaves the current value unchanged.
        return false;
    }
}
