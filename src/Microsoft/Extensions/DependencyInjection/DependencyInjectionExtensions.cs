/*
 * Registers the PDF and email generators; each method returns the collection for chaining, and the
 * email one also builds a single shared Razor engine.
 */
using DocumentCreation;
using Microsoft.Extensions.DependencyInjection;
using RazorLight;
using System.IO;
using System.Reflection;
using Wkhtmltopdf.NetCore;

namespace Microsoft.Extensions.DependencyInjection
{
    public static class DependencyInjectionExtensions
    {
        public static IServiceCollection AddPdfGenerator(this IServiceCollection services)
        {

            services.AddWkhtmltopdf("Rotativa");
            services.AddTransient<IPdfGenerator, PdfGenerator>();
            return services;
        }

        public static IServiceCollection AddEmailGenerator(this IServiceCollection services)
        {

            services.AddTransient<IEmailGenerator, EmailGenerator>();
            // Templates resolve against the executing assembly's folder; as a singleton, the
            // engine's in-memory cache outlives each transient generator.
            var engine = new RazorLightEngineBuilder()
                .UseFileSystemProject(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location))
                .UseMemoryCachingProvider()
                .Build();

            services.AddSingleton(engine);
            return services;
        }
    }
}
