/*
 * Tests signing in and the session check that guards the service's calls. Sessions come from
 * CreateToken and travel in the SessionHeader that Service.Call sets. Refused expects the call to
 * fail with a FaultException whose message is "Access denied". The tests cover a good sign-in,
 * ending a session, bad credentials, calls with no session or an unknown one, and expiry, which
 * they drive by writing the expiry time straight into tbl_session.
 */
using System.ServiceModel;
using Xunit;

namespace NorroRel.Tests
{
    [Collection("service")]
    public class SignInTests
    {
        readonly Service svc;
        public SignInTests(Service svc) { this.svc = svc; }

        /// <summary>The inspector's refusal. Mono's dispatcher sends it without its detail.</summary>
        static void Refused(System.Action call)
        {
            var fault = Assert.ThrowsAny<FaultException>(call);
            Assert.Equal("Access denied", fault.Message);
        }

        [Fact]
        public void SignInUseAndEndASession()
        {
            // The user name matches regardless of case: "Admin" signs in and comes back as
            // "admin".
            UserLogin user = svc.Call(null, c => c.ValidateUserLogin("Admin", "admin"));
            Assert.Equal("admin", user.UserName);
            Assert.True(user.IsActive);

            string session = svc.SignIn();
            Assert.False(string.IsNullOrEmpty(session));
            Assert.Equal(session, svc.Call(session, c => c.GetSessionTokenByUserId(user.EmployeeId)));

            // After DeleteSession, the same session key is refused.
            svc.Call(session, c => c.DeleteSession(""));
            Refused(() => svc.Call(session, c => c.GetAllBanks()));
        }

        [Fact]
        public void WrongPasswordOrUnknownUserGetsNoLoginAndNoSession()
        {
            Assert.Null(svc.Call(null, c => c.ValidateUserLogin("admin", "wrong")));
            Assert.Null(svc.Call(null, c => c.ValidateUserLogin("nobody", "admin")));
            foreach (var login in new[] { new[] { "admin", "wrong" }, new[] { "nobody", "admin" } })
            {
                // CreateToken answers without throwing for bad credentials, but whatever it
                // returns is refused.
                string session = svc.Call(null, c => c.CreateToken(login[0], login[1]));
                Refused(() => svc.Call(session, c => c.GetAllBanks()));
            }
        }

        [Fact]
        public void CallsWithoutAValidSessionAreRefusedButSignIn()
        {
            Refused(() => svc.Call(null, c => c.GetAllBanks()));
            Refused(() => svc.Call("no-such-session", c => c.GetAllBanks()));
            // ValidateUserLogin and CreateToken work under an unknown session, so signing in needs
            // no valid session.
            Assert.NotNull(svc.Call("no-such-session", c => c.ValidateUserLogin("admin", "admin")));
            Assert.False(string.IsNullOrEmpty(svc.Call("no-such-session", c => c.CreateToken("admin", "admin"))));
        }
    
        [Fact]
        public void ASessionInUseStaysOpenAndAnExpiredOneIsRefused()
        {
            // Each call slides the session's expiry on by timetolive.
            string session = svc.SignIn();
            // The expiry is set three seconds ahead. The call before the four-second sleep moves
            // it on, so the call after the sleep is still accepted.
            svc.Sql("UPDATE tbl_session SET expirytime = {0} WHERE sessionkey = {1}", System.DateTime.Now.AddSeconds(3), session);
            svc.Call(session, c => c.GetAllBanks());
            System.Threading.Thread.Sleep(4000);
            svc.Call(session, c => c.GetAllBanks());

            // An expiry a minute in the past is refused.
            svc.Sql("UPDATE tbl_session SET expirytime = {0} WHERE sessionkey = {1}", System.DateTime.Now.AddMinutes(-1), session);
            Refused(() => svc.Call(session, c => c.GetAllBanks()));
        }
    }
}
