/*
 * Renders the German order model through the real Basket.cshtml template: the PDF generator inside
 * a web host whose content root is the test output folder, the e-mail generator from a bare
 * service collection.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using RazorLight;
using Xunit;

namespace DocumentCreation.Tests
{
    public class RenderingTests
    {
        [Fact]
        public async Task PdfGeneratorRendersTheTemplateToPdfBytesAndStream()
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Services.AddPdfGenerator();
            using var app = builder.Build();
            var generator = app.Services.GetRequiredService<IPdfGenerator>();
            var model = Baskets.Generator().GetPdfModel(Baskets.Order(), "de");

            var pdf = await generator.GeneratePdfAsync("/Templates/Basket.cshtml", model);
            // The stream comes back rewound to position 0, ready to read without seeking.
            using var stream = await generator.GeneratePdfStreamAsync("/Templates/Basket.cshtml", model);

            Assert.Equal("%PDF", Encoding.ASCII.GetString(pdf, 0, 4));
            Assert.Equal(0, stream.Position);
            var streamed = new MemoryStream();
            await stream.CopyToAsync(streamed);
            // Each run stamps its own creation time, so the two PDFs match in size and head only.
            Assert.Equal(pdf.Length, streamed.Length);
            Assert.Equal("%PDF", Encoding.ASCII.GetString(streamed.ToArray(), 0, 4));
        }

        [Fact]
        public async Task EmailGeneratorRendersTheTemplateAndThenTakesTheCachedOne()
        {
            // The e-mail generator needs no web host; AddEmailGenerator alone registers it and the
            // RazorLightEngine read below.
            using var services = new ServiceCollection().AddEmailGenerator().BuildServiceProvider();
            var generator = services.GetRequiredService<IEmailGenerator>();
            var model = Baskets.Generator().GetPdfModel(Baskets.Order(), "de");

            // The e-mail path has no leading slash, unlike the PDF path, and is the cache key
            // checked below.
            var first = await generator.GenerateEmailAsync("Templates/Basket.cshtml", model);

            Assert.Contains("[FD1] Door", first);
            Assert.Contains("1.234,50 EUR", first);
            Assert.True(services.GetRequiredService<RazorLightEngine>().Handler.Cache.RetrieveTemplate("Templates/Basket.cshtml").Success);
            // A second call using the cached template renders the same text.
            Assert.Equal(first, await generator.GenerateEmailAsync("Templates/Basket.cshtml", model));
        }
    }
}
