/*
 * Console host that binds route options and the "Bd" connection string, resolves the route
 * provider in one scope, and prints the API base route and then the auth route.
 */
#nullable enable
using Dalrazo.Bd;
using Dalrazo.Blazor.Server.Configuraciones;
using Dalrazo.Blazor.Server.Servicios;
using Dalrazo.Blazor.Servicios;

var constructor = Host.CreateApplicationBuilder(args);
constructor.Services.Configure<OpcionesDeRutasDeApi>(constructor.Configuration.GetSection("OpcionesDeRutasDeApi"));
constructor.Services.AddScoped<IUnidadDeTrabajo>(_ => new UnidadDeTrabajo(constructor.Configuration.GetConnectionString("Bd")!));
constructor.Services.AddScoped<IProveedorDeRutasDeApi, ProveedorDeRutasDeApiBD>();

// A scope is required because the unit of work and the provider are registered as scoped.
using var ambito = constructor.Build().Services.CreateScope();
var proveedor = ambito.ServiceProvider.GetRequiredService<IProveedorDeRutasDeApi>();
Console.WriteLine(await proveedor.DameRutaBaseDeApiAsync());
Console.WriteLine(await proveedor.DameRutaBaseDeApiAuthAsync());
