/*
 * Contract for rendering a template and model to a PDF, as bytes or a stream.
 */
using System.IO;
using System.Threading.Tasks;

namespace DocumentCreation
{
    public interface IPdfGenerator
    {
        Task<byte[]> GeneratePdfAsync<T>(string templatePath, T model) where T : class;
        Task<Stream> GeneratePdfStreamAsync<T>(string templatePath, T model) where T : class;
    }
}
