/*
 * Turns a Razor template and model into a rendered string, rendering straight from the engine's
 * template cache when the path was compiled before and compiling it on first use.
 */
using RazorLight;
using System.Threading.Tasks;

namespace DocumentCreation
{


    public class EmailGenerator : IEmailGenerator
    {
        private readonly RazorLightEngine _razorEngine;

        public EmailGenerator(RazorLightEngine razorEngine)
        {
           
            _razorEngine = razorEngine;
        }
        public async Task<string> GenerateEmailAsync<T>(string templatePath, T model) where T : class
        {

            // The path is the cache key, so a hit skips compilation.
            var cacheResult = _razorEngine.Handler.Cache.RetrieveTemplate(templatePath);
            if (cacheResult.Success)
            {
                return await _razorEngine.RenderTemplateAsync(
                    cacheResult.Template.TemplatePageFactory(),
                    model);
            }

            return await _razorEngine.CompileRenderAsync(templatePath, model);
        }

    }
}
