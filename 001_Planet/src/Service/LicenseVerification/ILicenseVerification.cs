using System;

namespace Planet.Service.LicenseVerification
{
    /// <summary>
    /// Checks the licence of this copy of the game; the answer comes through Result.
    /// </summary>
    public interface ILicenseVerification
    {
        event Action<bool> Result;

        void Verify();
    }
}
