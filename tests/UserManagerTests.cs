/*
 * Checks UserManager against TestData's two users: GetCurrentUser finds the signed-in user,
 * FillFromContext loads a user by ID or returns false for an ID with no row, and an unknown
 * sign-in name gives null.
 */
using Rose.Common.BusinessLayer.User;
using Xunit;

namespace Rose.Contract.Tests
{
    public class UserManagerTests
    {
        [Fact]
        public void FindsSignedInUserAndFullNameById()
        {
            var data = TestData.Create();
            Assert.Equal(data.SaraID, UserManager.GetCurrentUser().ID);

            var user = new UserManager().MakeUserInstance();
            user.ID = data.RezaID;
            Assert.True(user.FillFromContext());
            Assert.Equal("Reza Karimi", user.FullName);
            var unknown = new UserManager().MakeUserInstance();
            unknown.ID = 99;
            Assert.False(unknown.FillFromContext());
            TestData.SignIn("nobody");
            Assert.Null(UserManager.GetCurrentUser());
        }
    }
}
