/*
 * Declares a public Utilities class that has no members.
 */
namespace Common
{
    public class Utilities
    {
    }
}
