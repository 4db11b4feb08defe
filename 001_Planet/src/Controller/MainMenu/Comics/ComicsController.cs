/*
 * Comics slider that always limits slides to the Original and Survival game types and shows a
 * "shown/total" label. Each ShowView raises LastShownSlide before choosing a slide, so the counter
 * grows with every opening.
 */
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Slider;
using Planet.Enums;
using Planet.Service.Options;
using Planet.View;
using Planet.View.MainMenu.Comics;
using Uniject.Impl;

namespace Planet.Controller.MainMenu.Comics
{
    class ComicsController : SliderController, IComicsController
    {
        readonly IComicsView _view;

        public ComicsController(IViewStack viewStack, IAdsToolsController adsToolsController, IComicsView view, IOptionsService optionsService, IUnityEventService unityEventService, IDelayedStartLauncher delayedStartLauncher)
            : base(viewStack, adsToolsController, view, optionsService, unityEventService, delayedStartLauncher)
        {
            _view = view;

            // Starts at 1, so the first ShowView raises it to 2 before the label is set.
            LastShownSlide = 1;
        }

        public override void ShowView(bool nonStackable)
        {
            LastShownSlide++;

            SetSlide(false, GlobalGameType.Original, GlobalGameType.Survival);

            base.ShowView(nonStackable);
        }

        protected override void SetSlide(bool next, params GlobalGameType[] gameType)
        {
            // The gameType argument is ignored, and both types are always passed to the base.
            base.SetSlide(next, GlobalGameType.Original, GlobalGameType.Survival);

            // SlidesCount equal to int.MaxValue means the count is not known yet, so the label
            // stays empty until ViewOnTipsCountGot fills it.
            _view.SetCountLabelText(SlidesCount != int.MaxValue ? string.Format("{0}/{1}", LastShownSlide, SlidesCount) : string.Empty);
        }

        protected override void ViewOnButtonClicked(bool next)
        {
            SetSlide(next, GlobalGameType.Original, GlobalGameType.Survival);
        }

        protected override void ViewOnTipsCountGot(int count)
        {
            base.ViewOnTipsCountGot(count);
            _view.SetCountLabelText(string.Format("{0}/{1}", LastShownSlide, SlidesCount));
        }
    }
}
