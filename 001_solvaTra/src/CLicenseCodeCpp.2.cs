using System;

namespace solvaTra
{
    public partial class CLicenseCodeCpp
    {
        private string decrypt(string text) { throw new NotImplementedException("2-licence-help.md"); }
        private bool readLicenseCodeText(string text) { throw new NotImplementedException("2-licence-help.md"); }
    }
}
