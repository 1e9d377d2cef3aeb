/*
 * Checks that the container gives one shared object for a single-instance registration and null
 * for a type with no registration. It also checks that the red-pill null check throws even when
 * the message is null.
 */
using System;
using QUADATO.Harness.Common;
using QUADATO.Harness.Common.IoC;
using QUADATO.Harness.Input.Fakes;
using Xunit;

namespace QUADATO.Harness.Input.Tests
{
    public class HarnessTests
    {
        [Fact]
        public void ContainerGivesOneSingleInstanceAndNullForAnUnregisteredType()
        {
            Assert.Same(SimpleIoCContainer.GetInstance<IFakeInputListener>(), SimpleIoCContainer.GetInstance<IFakeInputListener>());
            Assert.Null(SimpleIoCContainer.GetInstance<IDisposable>());
        }

        [Fact]
        public void AssertNotNullRedPillThrowsOnNull()
        {
            Assert.Throws<InvalidOperationException>(() => RedPillMod.AssertNotNullRedPill<object>(null, "alex.sample", null));
        }
    }
}
