using System.Reflection;
using Abp.AspNetCore;
using Abp.AspNetCore.Configuration;
using Abp.Modules;

namespace ZentaRex
{
    /// <summary>
    /// Registers this assembly's services and serves its application services as an HTTP API.
    /// </summary>
    [DependsOn(typeof(AbpAspNetCoreModule))]
    public class ZentaRexModule : AbpModule
    {
        public override void PreInitialize()
        {
            Configuration.Modules.AbpAspNetCore().CreateControllersForAppServices(typeof(ZentaRexModule).GetTypeInfo().Assembly);
        }

        public override void Initialize()
        {
            IocManager.RegisterAssemblyByConvention(typeof(ZentaRexModule).GetTypeInfo().Assembly);
        }
    }
}
