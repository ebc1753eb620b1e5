/*
 * xUnit builds a new instance for each test, so the constructor and Dispose give each test its own
 * server start and stop. The generated SOAP client sends a bearer header on every call, and a
 * single test walks through sign-in, patient search and log-out.
 */
using System;
using System.Linq;
using System.Web.Services.Protocols;
using CalveTix.Droid.AppService;
using Xunit;

namespace CalveTix.Tests
{
    /// <summary>
    /// The app's SOAP client against the stand-in back-end, started here on a free port.
    /// </summary>
    public class ServerTests : IDisposable
    {
        readonly Server.Server server = new Server.Server();
        readonly MobileServices_2_2 client;

        public ServerTests()
        {
            server.Start();
            // server.Port is read only after Start has run, so the URL points at whichever port
            // that server is listening on.
            client = new MobileServices_2_2 { Url = $"http://127.0.0.1:{server.Port}/MobileServices_2_2.asmx", AuthorisationHeader = "Bearer token-1" };
        }

        public void Dispose() => server.Stop();

        [Fact]
        public void SignedInUserFindsASeededPatientAndIsRefusedAfterLogOut()
        {
            var audit = new AuthorisationAuditData { OperatingSystem = Droid.AppService.OperatingSystem.Android };
            // An unknown account still gets a normal reply, with ErrorDetail set rather than an
            // exception thrown.
            Assert.NotNull(client.AuthoriseUser("token-1", "nobody@calvetix.example", audit, null).ErrorDetail);
            var signIn = client.AuthoriseUser("token-1", "alice.jones@calvetix.example", audit, null);
            Assert.Null(signIn.ErrorDetail);
            Assert.Equal(new[] { 126, 131 }, signIn.HealthBoards.Select(b => b.IssuingAuthority));
            // The credentials reuse the sign-in's AuthorisationID and the first listed board, 126,
            // and every later call sends them.
            var credentials = new AuthorisationRequirements { AuthorisationId = signIn.AuthorisationID, AzureToken = "token-1", IssuingAuthority = 126 };
            Assert.True(client.ValidateAuthorisation(audit, credentials));

            var found = Assert.Single(client.SearchForPatient("NHSnumber", "4010232137", credentials));
            Assert.Equal("H100001", found.HospitalNumber);
            Assert.Equal("A1", found.AdmissionDetails.Single(a => a.AdmissionType == AdmissionDetailsType.Current).InPatientLocation.Ward.TypeId);

            Assert.True(client.LogOut(credentials));
            // After LogOut the same credentials get a 401 reply, which the client raises as a
            // SoapException whose message includes the status.
            Assert.Contains("Status: 401", Assert.Throws<SoapException>(() => client.GetWatchListCount(credentials)).Message);
            Assert.False(client.ValidateAuthorisation(audit, credentials));
        }
    }
}
