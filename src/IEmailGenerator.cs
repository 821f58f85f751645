/*
 * Contract for rendering a template path plus model into text.
 */
using System.Threading.Tasks;

namespace DocumentCreation
{
    public interface IEmailGenerator
    {
        Task<string> GenerateEmailAsync<T>(string templatePath, T model) where T : class;
    }
}
