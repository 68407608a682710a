/*
 * Passes each register, login, create-group and join-group request to a new UserSql and returns
 * its boolean answer unchanged.
 */
using DataAccess;

namespace MTG_Services
{
    public class UserServiceImpl :IUserServiceImpl 
    {
        /// <summary>
        /// Replaced on every call, so it only holds the instance from the latest request.
        /// </summary>
        private UserSql userSql;

        public bool registerResult(string name, string pass)
        {
            // A fresh UserSql is built per call.
            userSql = new UserSql();
            return userSql.registerResult(name, pass);
        }
        public bool loginResult(string name, string pass)
        {
            userSql = new UserSql();
            return userSql.loginResult(name, pass);
        }
        public bool createGroupResult(string userName, string userPass,string groupName,string groupPass) 
        {
            userSql = new UserSql();
            // Argument order is user credentials, then group name and password.
            return userSql.createGroupResult(userName, userPass, groupName, groupPass);
        }
        public bool joinGroupResult(string userName, string userPass, string groupName, string groupPass) 
        {
            userSql = new UserSql();
            return userSql.joinGroupResult(userName, userPass, groupName, groupPass);
        }
     }
}
