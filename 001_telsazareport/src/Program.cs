/*
 * Starts an ASP.NET Core web app. It binds the Setting configuration section and makes report_path
 * relative to the content root. It registers that one object as a singleton for the controllers
 * and serves two Swagger documents, reports and graph, through the UI.
 */
using System.IO;
using braberio.Models;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.OpenApi;

var builder = WebApplication.CreateBuilder(args);
var setting = builder.Configuration.GetSection("Setting").Get<Setting>();
// Path.Combine returns report_path unchanged when it is already absolute. A relative value such as
// reports becomes ContentRootPath/reports.
setting.report_path = Path.Combine(builder.Environment.ContentRootPath, setting.report_path);
builder.Services.AddSingleton(setting);
builder.Services.AddControllers();
builder.Services.AddSwaggerGen(options =>
{
    options.SwaggerDoc("reports", new OpenApiInfo { Title = "reports", Version = "v1" });
    options.SwaggerDoc("graph", new OpenApiInfo { Title = "graph", Version = "v1" });
    options.EnableAnnotations();
});

var app = builder.Build();
app.UseSwagger();
app.UseSwaggerUI(options =>
{
    options.SwaggerEndpoint("/swagger/reports/swagger.json", "reports");
    options.SwaggerEndpoint("/swagger/graph/swagger.json", "graph");
});
app.MapControllers();
app.Run();
