// Stand-in for the Windows Runtime mobile hotspot types in Windows.Networking.NetworkOperators (not on Mono). This
// machine hosts no hotspot: each adapter's hotspot state and access point configuration are kept in memory.
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.Networking.Connectivity;

namespace Windows.Networking.NetworkOperators
{
    public enum TetheringOperationalState { Unknown, On, Off, InTransition }

    public class NetworkOperatorTetheringOperationResult { }

    public class NetworkOperatorTetheringAccessPointConfiguration
    {
        public string Ssid { get; set; } = "";
        public string Passphrase { get; set; } = "";
    }

    public class NetworkOperatorTetheringManager
    {
        private static readonly Dictionary<Guid, NetworkOperatorTetheringManager> _dictionaryAdapterToManager = new Dictionary<Guid, NetworkOperatorTetheringManager>();
        private NetworkOperatorTetheringAccessPointConfiguration _configuration = new NetworkOperatorTetheringAccessPointConfiguration();

        public static NetworkOperatorTetheringManager CreateFromConnectionProfile(ConnectionProfile profile)
        {
            lock (_dictionaryAdapterToManager)
            {
                Guid adapterId = profile.NetworkAdapter.NetworkAdapterId;
                if (!_dictionaryAdapterToManager.TryGetValue(adapterId, out var manager))
                {
                    _dictionaryAdapterToManager[adapterId] = manager = new NetworkOperatorTetheringManager();
                }
                return manager;
            }
        }

        public TetheringOperationalState TetheringOperationalState { get; private set; } = TetheringOperationalState.Off;

        public NetworkOperatorTetheringAccessPointConfiguration GetCurrentAccessPointConfiguration()
        {
            return new NetworkOperatorTetheringAccessPointConfiguration { Ssid = _configuration.Ssid, Passphrase = _configuration.Passphrase };
        }

        public IAsyncOperation<NetworkOperatorTetheringOperationResult> ConfigureAccessPointAsync(NetworkOperatorTetheringAccessPointConfiguration configuration)
        {
            _configuration = new NetworkOperatorTetheringAccessPointConfiguration { Ssid = configuration.Ssid, Passphrase = configuration.Passphrase };
            return Done();
        }

        public IAsyncOperation<NetworkOperatorTetheringOperationResult> StartTetheringAsync()
        {
            TetheringOperationalState = TetheringOperationalState.On;
            return Done();
        }

        public IAsyncOperation<NetworkOperatorTetheringOperationResult> StopTetheringAsync()
        {
            TetheringOperationalState = TetheringOperationalState.Off;
            return Done();
        }

        private static IAsyncOperation<NetworkOperatorTetheringOperationResult> Done()
        {
            return new AsyncOperation<NetworkOperatorTetheringOperationResult>();
        }
    }
}
