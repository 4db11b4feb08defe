// Tests of the injection stand-in (stubs/Uniject): [Resource] and [Specify] wiring through the kernel.
using System;
using Ninject;
using Ninject.Modules;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    // The engine stand-in is process-wide static state: tests that drive it share one collection so they do not run in parallel.
    [Collection("Engine")]
    public class InjectorTests : IDisposable
    {
        public class Clock { }

        public class Badge : TestableComponent
        {
            public Badge(TestableGameObject obj) : base(obj) { }
        }

        public class Panel : TestableComponent
        {
            [Specify("Header/Title")] public Camera Title;
            [Specify] public BoxCollider OwnCollider;
            [Specify("Body")] public TestableGameObject Body;
            [Specify("Body/Badge", CreateIfMissing = true)] public Badge Badge;
            public readonly bool TitleSetBeforeBody;
            public readonly Clock Clock;
            public int Updates;

            public Panel([Resource("Prefabs/View/Panel", ScenePath = "UI Root/Windows")] TestableGameObject obj, Clock clock) : base(obj)
            {
                TitleSetBeforeBody = Title != null;
                Clock = clock;
            }

            public override void Update() => Updates++;
        }

        public interface IMode { }
        public class Creative : IMode { }
        public class Survival : IMode { }

        class TestModule : NinjectModule
        {
            public override void Load() => Bind<Clock>().ToSelf().InSingletonScope();
        }

        public InjectorTests() => EngineLoop.Reset();

        public void Dispose()
        {
            EngineLoop.Reset();
            UnityInjector.Kernel = null;
        }

        [Fact]
        public void ResourceAndSpecifyAreWiredToThePlaceholder()
        {
            IKernel kernel = UnityInjector.CreateKernel(new TestModule());
            var panel = kernel.Get<Panel>();

            GameObject go = ((UnityGameObject)panel.Obj).obj;
            Assert.Equal("Panel", go.name);
            Assert.Same(go, GameObject.Find("UI Root/Windows/Panel"));
            Assert.True(panel.TitleSetBeforeBody);
            Assert.Same(go.transform.Find("Header/Title").GetComponent<Camera>(), panel.Title);
            Assert.Same(go.GetComponent<BoxCollider>(), panel.OwnCollider);
            Assert.Same(go.transform.Find("Body").gameObject, ((UnityGameObject)panel.Body).obj);
            Assert.Same(go.transform.Find("Body/Badge").gameObject, ((UnityGameObject)panel.Badge.Obj).obj);
            Assert.Same(kernel.Get<Clock>(), panel.Clock);
            Assert.NotSame(panel, kernel.Get<Panel>());

            EngineLoop.Frame(0.1f);
            Assert.Equal(1, panel.Updates);
            panel.Enabled = false;
            EngineLoop.Frame(0.1f);
            Assert.Equal(1, panel.Updates);
        }

        [Fact]
        public void NamedBindingsResolveByName()
        {
            IKernel kernel = UnityInjector.CreateKernel();
            kernel.Bind<IMode>().To<Creative>().Named("creative");
            Assert.IsType<Creative>(kernel.Get<IMode>()); // the only binding
            kernel.Bind<IMode>().To<Survival>().Named("survival");
            var factory = kernel.Get<IGenericFactory<IMode>>();
            Assert.IsType<Creative>(factory.Create("creative"));
            Assert.IsType<Survival>(kernel.Get<IMode>("survival"));
            Assert.Throws<ActivationException>(() => kernel.Get<IMode>("none"));
            Assert.Throws<ActivationException>(() => kernel.Get<IMode>()); // only named ones now
            kernel.Bind<IMode>().To<Survival>();
            Assert.IsType<Survival>(kernel.Get<IMode>());
        }
    }
}
