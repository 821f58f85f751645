/*
 * Delegates PDF creation from a template path and model to the injected Wkhtmltopdf generator,
 * returning raw bytes or the same bytes in a memory stream.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using System.IO;
using System.Threading.Tasks;
using Wkhtmltopdf.NetCore;

namespace DocumentCreation
{
    public class PdfGenerator : IPdfGenerator
    {
        private readonly IGeneratePdf _generatePdf;
        
        public PdfGenerator(IGeneratePdf generatePdf)
        {
           
            _generatePdf = generatePdf;
        }
        public Task<byte[]> GeneratePdfAsync<T>(string templatePath, T model) where T : class
        {          
            return _generatePdf.GetByteArray(templatePath, model);
        }

        public async Task<Stream> GeneratePdfStreamAsync<T>(string templatePath, T model) where T : class
        {
            var file = await GeneratePdfAsync(templatePath, model);
            // The stream starts at position zero and the caller owns it.
            return new MemoryStream(file);
        }

       

    }
}
