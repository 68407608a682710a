/*
 * Declares the account and group operations Program exposes as endpoints; each returns whether the
 * step succeeded.
 */
namespace MTG_Services
{
    public interface IUserServiceImpl
    {
        bool registerResult(string name, string pass);
        bool loginResult(string name, string pass);
        bool createGroupResult(string userName, string userPass, string groupName, string groupPass);
        bool joinGroupResult(string userName, string userPass, string groupName, string groupPass);
    }
}
