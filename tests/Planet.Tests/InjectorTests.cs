using System;
using Ninject;
using Planet.View;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    /// <summary>
    /// A client view made through the injector as the program makes it: its [Resource] prefab
    /// placed at its scene path and its [Specify] fields wired to the placeholder.
    /// </summary>
    [Collection("Engine")]
    public class InjectorTests : IDisposable
    {
        public InjectorTests()
        {
            EngineLoop.Reset();
        }

        public void Dispose()
        {
            EngineLoop.Reset();
            UnityInjector.Kernel = null;
        }

        [Fact]
        public void ResourceAndSpecifyAreWiredToThePlaceholder()
        {
            IKernel kernel = UnityInjector.CreateKernel(new ApplicationModule());

            var view = kernel.Get<IBackgroundView>();

            GameObject go = GameObject.Find("UI Root/MainMenu/Background");
            Assert.NotNull(go);
            Assert.NotNull(go.GetComponent<UISprite>());
            Assert.NotNull(go.transform.Find("FadingSprite").GetComponent<TweenColor>());
            Assert.Same(view, kernel.Get<IBackgroundView>());
            Assert.False(view.IsShown);
        }
    }
}
