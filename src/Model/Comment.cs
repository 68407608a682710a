/*
 * Carries a comment row's author, text and rank.
 */
namespace Model
{
    public class Comment
    {
        public string user { get; set; }
        public string comment { get; set; }
        public int rank { get; set; }
    }
}
