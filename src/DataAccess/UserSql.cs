/*
 * Registers users, checks passwords and creates or joins password-protected groups after a login
 * check.
 */
namespace DataAccess
{
    public class UserSql : SqlBase
    {
        public bool registerResult(string name, string pass)
        {
            // Users.name is the primary key, so a taken name inserts 0 rows and returns false.
            return execute("INSERT OR IGNORE INTO Users VALUES(@name, @pass)", new { name, pass }) == 1;
        }
        public bool loginResult(string name, string pass)
        {
            // An unknown name yields an empty list and so false.
            return query<string>("SELECT pass FROM Users WHERE name=@name", new { name }).Contains(pass);
        }
        public bool createGroupResult(string userName, string userPass, string groupName, string groupPass)
        {
            return loginResult(userName, userPass)
                && execute("INSERT OR IGNORE INTO Groups VALUES(@groupName, @groupPass)", new { groupName, groupPass }) == 1
                && joinGroupResult(userName, userPass, groupName, groupPass);
        }
        public bool joinGroupResult(string userName, string userPass, string groupName, string groupPass)
        {
            return loginResult(userName, userPass)
                && execute("INSERT INTO GroupMember SELECT name, @userName FROM Groups WHERE name=@groupName AND pass=@groupPass", new { userName, groupName, groupPass }) == 1;
        }
    }
}
