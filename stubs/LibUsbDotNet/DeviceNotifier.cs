// Stand-in for LibUsbDotNet's device notifier, which the NuGet registry here does not serve.
// The USB bus is one folder, named by the environment variable USB_STANDIN_DIR (unset: nothing
// attached); each file in it is an attached USB printer, as the DorleLorLIB stand-in sees it too.
// A file created there raises DeviceArrival, one deleted DeviceRemoveComplete, on the thread that
// opened the notifier.
using System;
using System.IO;
using System.Threading;
using LibUsbDotNet;
using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    /// <summary>
    /// In this stub the arguments carry only EventType, while LibUsbDotNet's also carry the device,
    /// its type and the port.
    /// </summary>
    public class DeviceNotifyEventArgs : EventArgs
    {
        public DeviceNotifyEventArgs(EventType eventType)
        {
            EventType = eventType;
        }

        public EventType EventType { get; private set; }
    }
}

namespace LibUsbDotNet.Main
{
    public enum EventType
    {
        DeviceArrival,
        DeviceRemoveComplete
    }
}

namespace LibUsbDotNet.DeviceNotify
{
    public interface IDeviceNotifier
    {
        event EventHandler<DeviceNotifyEventArgs> OnDeviceNotify;
    }

    public class DeviceNotifier : IDeviceNotifier
    {
        private FileSystemWatcher watcher;
        private SynchronizationContext context = SynchronizationContext.Current;

        public event EventHandler<DeviceNotifyEventArgs> OnDeviceNotify;

        public static IDeviceNotifier OpenDeviceNotifier()
        {
            return new DeviceNotifier();
        }

        private DeviceNotifier()
        {
            string folder = Environment.GetEnvironmentVariable("USB_STANDIN_DIR");
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return;
            }
            watcher = new FileSystemWatcher(folder);
            watcher.Created += (sender, e) => Raise(EventType.DeviceArrival);
            watcher.Deleted += (sender, e) => Raise(EventType.DeviceRemoveComplete);
            watcher.EnableRaisingEvents = true;
        }

        private void Raise(EventType eventType)
        {
            SendOrPostCallback notify = state => OnDeviceNotify?.Invoke(this, new DeviceNotifyEventArgs(eventType));
            if (context != null)
            {
                context.Post(notify, null);
            }
            else
            {
                notify(null);
            }
        }
    }
}
