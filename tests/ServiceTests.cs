/*
 * Tests place and user services against a fresh seeded SQLite database, covering filtering, rank
 * averaging, comments, accounts and groups.
 */
using System.IO;
using Dapper;
using DataAccess;
using Microsoft.Data.Sqlite;
using MTG_Services;
using Xunit;

namespace Tests
{
    public class ServiceTests
    {
        PlaceServiceImpl place = new PlaceServiceImpl();
        UserServiceImpl user = new UserServiceImpl();

        public ServiceTests()
        {
            // xUnit builds a new instance per test, so each test gets its own empty temp database
            // file.
            SqlBase.connectionString = "Data Source=" + Path.GetTempFileName();
            user.loginResult("", ""); // creates the tables
            // Rows are id, category, name, address, x, y; place 3 alone is a bar.
            new SqliteConnection(SqlBase.connectionString).Execute("INSERT INTO Place VALUES(1,'food','','A',10.81,106.71),(2,'food','','B',17,106.7),(3,'bar','','',10.8,106.7)");
        }

        [Fact]
        public void helloAndDistance()
        {
            Assert.Equal("Hello + ann", place.hello("ann"));
            // One degree of latitude: 6371 × π / 180 ≈ 111.19 km, checked to two decimals.
            Assert.Equal(111.19, place.distanceCal("0", "0", "1", "0"), 2);
        }

        [Fact]
        public void getAllPlacesOfCategoryWithinView()
        {
            Assert.Single(place.getAllPlaces("15", "food", "10.8", "106.7"));
            // Place 3 is excluded by category.
            Assert.Equal(2, place.getAllPlaces("4", "food", "10.8", "106.7").Count);
        }

        [Fact]
        public void getPlaceDetails()
        {
            Assert.Equal("B", place.getPlaceDetails("food", "2").address);
        }

        [Fact]
        public void rankReplacesUsersPoint()
        {
            place.rank("ann", "food", "1", "2");
            // Ann's 2 and Bob's 4 average to 3.
            Assert.Equal("3", place.rank("bob", "food", "1", "4"));
            // Ann's 5 replaces her 2, so (5 + 4) / 2 = 4.5.
            Assert.Equal("4.5", place.rank("ann", "food", "1", "5"));
        }

        [Fact]
        public void commentOfItsPlaceAlone()
        {
            Assert.True(place.setPlaceComment("ann", "food", "1", "good", "4"));
            Assert.Equal("good", Assert.Single(place.getPlaceComment("food", "1")).comment);
            // Comments are keyed by category and id, so place 2 sees none.
            Assert.Empty(place.getPlaceComment("food", "2"));
        }

        [Fact]
        public void registerAndLogin()
        {
            Assert.True(user.registerResult("ann", "pw"));
            Assert.False(user.registerResult("ann", "x"));
            Assert.True(user.loginResult("ann", "pw"));
            Assert.False(user.loginResult("ann", "x"));
        }

        [Fact]
        public void createAndJoinGroup()
        {
            user.registerResult("ann", "pw");
            // Wrong user password fails before inserting a group, so g stays free.
            Assert.False(user.createGroupResult("ann", "x", "g", "gp"));
            Assert.True(user.createGroupResult("ann", "pw", "g", "gp"));
            // Group name g already exists, so the insert is ignored.
            Assert.False(user.createGroupResult("ann", "pw", "g", "gp"));
            Assert.False(user.joinGroupResult("ann", "pw", "g", "x"));
            Assert.True(user.joinGroupResult("ann", "pw", "g", "gp"));
        }
    }
}
