/*
 * Base for every input source: subclasses raise DeviceChanged through OnDeviceChanged, while
 * Dispose and Update forward to the overridable hooks OnDispose and OnUpdate.
 */
using System;

namespace QUADATO.Harness.Input
{
    internal abstract class InputDevice : IDisposable
    {
        protected abstract void OnDispose();

        public event EventHandler<InputEventArgs> DeviceChanged;

        public void Dispose()
        {
            OnDispose();
        }

        protected virtual void OnUpdate()
        {
        }

        protected void OnDeviceChanged(InputEventArgs e)
        {
            // With no subscribers the null-conditional call drops the event.
            DeviceChanged?.Invoke(this, e);
        }

        public void Update()
        {
            OnUpdate();
        }
    }
}
