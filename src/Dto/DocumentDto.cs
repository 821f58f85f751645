/*
 * Pairs a file name with the file's content as a byte array.
 */
namespace DocumentCreation.Dto
{
    public class DocumentDto
    {
        public string FileName { get; set; }
        public byte[] File { get; set; }
    }
}
