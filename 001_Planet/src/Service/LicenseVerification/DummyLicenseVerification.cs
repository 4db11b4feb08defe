/*
 * Verify raises Result with true synchronously on each call, without checking anything; with no
 * subscriber, nothing happens.
 */
using System;

using UnityEngine;



namespace Planet.Service.LicenseVerification

{

    internal class DummyLicenseVerification : ILicenseVerification

    {

        public event Action<bool> Result;



        public void Verify()

        {

            OnResult(true);

        }



        protected virtual void OnResult(bool result)

        {

            if (Result != null) Result(result);

        }
    }

}
