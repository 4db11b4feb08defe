/*
 * Drives portal use from a portal block's metadata. ActivatePortal turns the byte into a
 * direction, stores it and asks the action service for the portal's status. The status that
 * arrives later through PortalStatusEvent is re-raised as RemotePortalStatusEvent.
 * TeleportToDirection teleports using the stored direction, so it relies on an earlier
 * ActivatePortal call.
 */
using System;
using System.Collections.Generic;
using Planet.Service.Map;
using Planet.Service.Network;
using protocol;
using Uniject.Interface;

namespace Planet.Service.Survival
{
    public class PortalActivationService : IPortalActivationService, IReleasable
    {
        private IProcessActionService _processActionService;
        private readonly ITeleportService _teleportService;

        /// <summary>
        /// Last direction chosen by ActivatePortal; it holds the enum default until then.
        /// </summary>
        private pDirection _direction;


        public PortalActivationService(IProcessActionService processActionService, IProcessEventService processEventService, ITeleportService teleportService)
        {
            _processActionService = processActionService;
            _teleportService = teleportService;
            processEventService.PortalStatusEvent += ProcessEventServiceOnPortalStatusEvent;
        }

        private void ProcessEventServiceOnPortalStatusEvent(bool active)
        {
            OnRemotePortalStatusEvent(active);
        }

        public void ActivatePortal(byte metaData)
        {
            _direction = GetDirection(metaData);
            _processActionService.GetPortalStatusAction(_direction);
        }

        public void TeleportToDirection()
        {
            _teleportService.TeleportToDirection(_direction);
        }

        /// <summary>
        /// Maps 0 to NORTH, 1 to SOUTH, 2 to EAST and 3 to WEST. Any other byte throws before
        /// _direction is set or a request is sent.
        /// </summary>
        private pDirection GetDirection(byte metaData)
        {
            switch (metaData)
            {
                case 0:
                    return pDirection.NORTH;
                case 1:
                    return pDirection.SOUTH;
                case 2:
                    return pDirection.EAST;
                case 3:
                    return pDirection.WEST;
                default:
                    throw new ArgumentOutOfRangeException("GetDirection: [metaData: " + metaData +
                                                          " is out of range [0,3]]");
            }
        }

        public event Action<bool> RemotePortalStatusEvent;

        private void OnRemotePortalStatusEvent(bool active)
        {
            // Copied to a local so the delegate checked for null is the one invoked.
            Action<bool> handler = RemotePortalStatusEvent;
            if (handler != null) handler(active);
        }

        /// <summary>
        /// Returns null because there is nothing further for the caller to release.
        /// </summary>
        public IList<IReleasable> Release()
        {
            RemotePortalStatusEvent = null;
            _processActionService = null;
            return null;
        }
    }
}
