/*
 * Obtains an Active Directory authentication result and clears its cached tokens.
 */
using System.Threading.Tasks;
using Microsoft.IdentityModel.Clients.ActiveDirectory;

namespace CalveTix.GALLALIA.Interfaces
{
    public interface IAuthenticator
    {
        Task<AuthenticationResult> Authenticate();

        void ClearCache();
    }
}
