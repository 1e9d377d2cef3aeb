/*
 * Base for fake input devices: the constructor subscribes HandleEvent to the shared
 * FakeInputListener for the device's InputType, each event emitted for that type is re-raised
 * through OnDeviceChanged, and OnDispose unsubscribes it.
 */
using QUADATO.Harness.Common;
using QUADATO.Harness.Common.IoC;

namespace QUADATO.Harness.Input.Fakes
{
    internal abstract class FakeDeviceBase : InputDevice
    {
        protected FakeDeviceBase(InputType type)
        {
            InputType = type;
            InputListener.RegisterHandler(type, HandleEvent);
        }

        protected override void OnDispose()
        {
            // This is the same instance method that was registered, so the two delegates compare
            // equal and Remove finds it.
            InputListener.DeregisterHandler(InputType, HandleEvent);
        }

        private FakeInputListener InputListener
        {
            get
            {
                return RedPillMod.AssertNotNullRedPill(SimpleIoCContainer.GetInstance<IFakeInputListener>() as FakeInputListener,
                                                       "alex.sample", null);
            }
        }

        protected InputType InputType { get; private set; }

        private void HandleEvent(object sender, InputEventArgs args)
        {
            OnDeviceChanged(args);
        }
    }
}
