/*
 * Describes one user image, held in arrays by OlxUserData.images; each property simply reads or
 * writes its private field.
 */
namespace Obsalin
{
    public class OlxUserImages
    {
        private string _externalId;
        private int _height;
        private long _id;
        private string _url;

        public string external_id { get => _externalId; set => _externalId = value; }
        public int height { get => _height; set => _height = value; }
        public long id { get => _id; set => _id = value; }
        public string url { get => _url; set => _url = value; }
    }
}
