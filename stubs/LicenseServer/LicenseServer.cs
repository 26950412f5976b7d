// Stand-in for the licence server that activation asks (no licence server can be reached here): it always refuses.
// A request is a run of <field>value</field>, and so is the answer, as ExtractResponseField reads it.
internal static class LicenseServer
{
    internal static string Ask(string request)
    {
        return request.StartsWith("<") && request.EndsWith(">") ? "<status>refused</status>" : "<status>bad request</status>";
    }
}
