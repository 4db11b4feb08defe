/*
 * Releasable ping contract that receives a network service through InitializeNetworkService. It is
 * started and stopped, takes user-activity notices and raises ConnectionLost.
 */
namespace Planet.Controller.Network
{
    using System;
    using Service.Network;
    using Uniject.Interface;

    public interface IPingController : IReleasable
    {
        event Action ConnectionLost;

        void Start();

        void Stop();

        void InitializeNetworkService(INetworkService networkService);

        void UserActivity();
    }
}
