/*
 * Works as a command line tool: it needs a mode of order or offer and a file path, reads that file
 * as web-default JSON (camelCase, case-insensitive) into the matching basket type, and asks
 * BasketHtmlGenerator for a model in the given language, "de" when none is given. One model and
 * one template path then feed both generators, so the PDF saved as the basket's Reference plus the
 * configured suffix and the e-mail body printed to standard output come from the same data.
 */
using System;
using System.IO;
using System.Text.Json;
using Basket.Types;
using DocumentCreation;
using DocumentCreation.ToHtml;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

// Does the host's part: registers the library's services, then turns one basket file into a PDF
// and an e-mail body.
if (args.Length < 2 || (args[0] != "order" && args[0] != "offer"))
{
    Console.Error.WriteLine("usage: order|offer FILE [language]");
    return 1;
}

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
builder.Services.AddPdfGenerator().AddEmailGenerator();
builder.Services.Configure<BasketPdfConfiguration>(builder.Configuration.GetSection(nameof(BasketPdfConfiguration)));
builder.Services.AddTransient<BasketHtmlGenerator>();
using var app = builder.Build();

var json = File.ReadAllText(args[1]);
var jsonOptions = new JsonSerializerOptions(JsonSerializerDefaults.Web);
BasketDto basket = args[0] == "order" ? JsonSerializer.Deserialize<OrderDto>(json, jsonOptions) : JsonSerializer.Deserialize<OfferDto>(json, jsonOptions);
var model = app.Services.GetRequiredService<BasketHtmlGenerator>().GetPdfModel(basket, args.Length > 2 ? args[2] : "de");

var configuration = app.Services.GetRequiredService<IOptions<BasketPdfConfiguration>>().Value;
var template = $"{configuration.TemplateRelativeDirectory}/Basket.cshtml";
// The PDF generator gets the template path with a leading slash and the e-mail generator without
// one, as the rendering tests also do.
var pdf = await app.Services.GetRequiredService<IPdfGenerator>().GeneratePdfAsync("/" + template, model);
var fileName = basket.Reference + configuration.PdfNameSuffix;
File.WriteAllBytes(fileName, pdf);
Console.Error.WriteLine($"Wrote {fileName}");
Console.WriteLine(await app.Services.GetRequiredService<IEmailGenerator>().GenerateEmailAsync(template, model));
return 0;
