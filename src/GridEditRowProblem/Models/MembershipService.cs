/*
 * Declares two service contracts, one for checking, creating and re-passwording accounts, and one
 * for signing a user in or out.
 */
using System.Web.Security;
using System.Web.Configuration;
using System.ComponentModel.DataAnnotations;
using System.Configuration.Provider;

namespace GridEditRowProblem.Models {
    public interface IMembershipService {
        int MinPasswordLength { get; }

        bool ValidateUser(string userName, string password);
        /// <summary>
        /// Returns a MembershipCreateStatus rather than a bool, so callers can tell which reason
        /// made creation fail.
        /// </summary>
        MembershipCreateStatus CreateUser(string userName, string password, string email);
        bool ChangePassword(string userName, string oldPassword, string newPassword);
    }

    public interface IFormsAuthenticationService {
        void SignIn(string userName, bool createPersistentCookie);
        void SignOut();
    }
}
