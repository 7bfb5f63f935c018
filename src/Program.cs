/*
 * Hosts the back end: ABP's Castle Windsor container resolves services, and the app services that
 * ZentaRexModule registers are served as Newtonsoft-JSON controllers through routing.
 */
using Abp.AspNetCore;
using Abp.AspNetCore.Dependency;
using Abp.Dependency;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using ZentaRex;

var builder = WebApplication.CreateBuilder(args);
builder.Host.UseCastleWindsor(IocManager.Instance.IocContainer);
builder.Services.AddControllers().AddNewtonsoftJson();
builder.Services.AddAbpWithoutCreatingServiceProvider<ZentaRexModule>();

var app = builder.Build();
app.UseAbp();
app.UseRouting();
app.MapControllers();
app.Run();
