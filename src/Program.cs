using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.Helmet;

var builder = WebApplication.CreateBuilder(args);
var abpApplication = await builder.Services.AddApplicationAsync<HelmetApplicationContractsModule>();
var app = builder.Build();
await abpApplication.InitializeAsync(app.Services);
await app.RunAsync();

public partial class Program;
