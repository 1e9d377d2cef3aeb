// Stand-in for the 3D navigation device's driver. It is registered in the container as a single
// instance, and plays the device's part: Report takes a reading, keeps it and raises Changed.
using System;
using QUADATO.Harness.Common.IoC;
using QUADATO.Harness.MathLib;

namespace QUADATO.Harness.SpaceMouse
{
    [IoCRegister(typeof(SpaceMouse3DxWare), LifeDefinition.SingleInstance)]
    public class SpaceMouse3DxWare
    {
        public event EventHandler Changed;

        public Vector3 Translation { get; private set; }

        public Vector3 Rotation { get; private set; }

        /// <summary>
        /// Milliseconds since the previous reading.
        /// </summary>
        public int Period { get; private set; }

        public void Report(Vector3 translation, Vector3 rotation, int period)
        {
            Translation = translation;
            Rotation = rotation;
            Period = period;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
