/*
 * Plain holder for a customer document's name, Base64 content, type and path; it raises no change
 * notifications.
 */
namespace Syvelia.Mobile.Core.Models
{
    public class DocumentModel
    {
        public string Name { get; set; }
        public string Base64 { get; set; }
        public DocumentTypes DocumentType { get; set; }
        public int CustomerID { get; set; }
        public string Description { get; set; }
        public string FilePath { get; set; }
    }
}
