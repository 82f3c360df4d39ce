/*
 * Starts the host by registering and initializing the ABP module, which creates the database. It
 * then maps the controllers behind a middleware that turns two exceptions into status codes.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Authorization;
using Volo.Abp.Domain.Entities;
using Zalvotia.Ics.Helmet;

var builder = WebApplication.CreateBuilder(args);
var abpApplication = await builder.Services.AddApplicationAsync<HelmetHttpApiHostModule>();
var app = builder.Build();
await abpApplication.InitializeAsync(app.Services);
app.Use(async (context, next) =>
{
    try
    {
        await next();
    }
    catch (EntityNotFoundException)
    {
        // Only the status is set, and the body stays empty; any other exception keeps propagating.
        context.Response.StatusCode = StatusCodes.Status404NotFound;
    }
    catch (AbpAuthorizationException)
    {
        context.Response.StatusCode = StatusCodes.Status403Forbidden;
    }
});
app.MapControllers();
await app.RunAsync();

public partial class Program;
