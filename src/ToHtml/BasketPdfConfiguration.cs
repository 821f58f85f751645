/*
 * Settings read through IOptions by the generator, among them its default culture name.
 */
namespace DocumentCreation.ToHtml
{
    public class BasketPdfConfiguration
    {
        public string TemplateRelativeDirectory { get; set; }
        public string DefaultCulture { get; set; }
        public string PdfNameSuffix { get; set; }
    }
}
