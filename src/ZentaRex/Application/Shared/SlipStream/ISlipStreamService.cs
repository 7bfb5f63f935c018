/*
 * Declares an ABP application service, registered as transient, for generic API calls.
 */
using System.Collections.Generic;
using Abp.Application.Services;
using Abp.Dependency;
using ZentaRex.Application.Shared.SlipStream.Dto;

namespace ZentaRex.Application.Shared.SlipStream
{
    public interface ISlipStreamService : IApplicationService, ITransientDependency
    {
        /// <summary>
        /// The caller chooses T, and the result comes back wrapped in ApiResponse.
        /// </summary>
        ApiResponse<T> CallService<T>(string apiUrlPart, Dictionary<string, string> parameters);
    }
}
