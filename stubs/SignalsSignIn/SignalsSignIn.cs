// Stand-in for the sign-in service of the Signals licence system (no account service can be reached here): it signs
// no one in.
internal static class SignalsSignIn
{
    // Why the account was not signed in (null would mean signed in).
    internal static string SignIn(string email, string password)
    {
        if (email.Trim().Length == 0 || password.Length == 0) return "Enter the email address and the password of your account.";
        return email.Trim() + " was not signed in: no account can sign in here.";
    }
}
