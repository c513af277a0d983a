// Stand-in for the Busylight SDK (Busylight.dll), kept in stubs/ because no package registry
// serves it; the USB lights are simulated by the devices in SDK.AttachedDevices.
using System.Collections.Generic;

namespace Busylight
{
    /// <summary>
    /// The colors a light can show; Off first, so a new light is off.
    /// </summary>
    public enum BusylightColor
    {
        Off, Blue, Green, Red, Yellow
    }

    /// <summary>
    /// One attached light.
    /// </summary>
    public class BusylightDevice
    {
        /// <summary>
        /// What the light shows now.
        /// </summary>
        public BusylightColor Color { get; set; }
    }

    /// <summary>
    /// Drives the attached lights.
    /// </summary>
    public class SDK
    {
        /// <summary>
        /// The lights plugged into this machine.
        /// </summary>
        public static readonly List<BusylightDevice> AttachedDevices = new List<BusylightDevice>();

        private bool terminated;

        /// <summary>
        /// The attached lights.
        /// </summary>
        public BusylightDevice[] GetAttachedBusylightDeviceList()
        {
            return AttachedDevices.ToArray();
        }

        /// <summary>
        /// Sets every attached light to the color, unless this SDK was terminated.
        /// </summary>
        public void Light(BusylightColor color)
        {
            if (terminated)
            {
                return;
            }
            foreach (BusylightDevice device in AttachedDevices)
            {
                device.Color = color;
            }
        }

        /// <summary>
        /// Ends this SDK; its later Light calls change no light.
        /// </summary>
        public void Terminate()
        {
            terminated = true;
        }
    }
}
