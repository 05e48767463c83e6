/*
 * Wraps the user payload in a data property for JSON binding.
 */
namespace Obsalin
{
    public class OlxUser
    {
        public OlxUserData data { get; set; }
    }
}
