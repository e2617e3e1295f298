namespace ObreVio.B2E.UI { public class Startup { public void Configure(Microsoft.AspNetCore.Builder.IApplicationBuilder app) { } } }
