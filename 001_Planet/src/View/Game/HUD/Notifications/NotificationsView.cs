/*
 * A HUD notifications view with two transient labels driven by DOTween. The center label scales
 * from zero to full size over one second and then hides. The top label shows its text in its
 * original color and can fade its alpha to zero over one second after a three-second delay; IsFade
 * is set when the fade ends. Tweens are targeted at their label, so a new message kills the
 * previous tween on that label. Close kills both tweens and hides the center label, but hides the
 * top label only if its last message faded.
 */
using DG.Tweening;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.Notifications
{
	public class NotificationsView : View, INotificationsView
	{
		[Specify("CenterLabel")]
		private UILabel _centerLabel;
		[Specify]
		private UIPanel _panel;
		[Specify("TopLabel")]
		private UILabel _topLabel;
		private readonly Color _topLabelOriginalColor;
		private bool _isFading;

		public NotificationsView([Resource("Prefabs/View/Game/HUD/Notifications",
			ScenePath = "UI Root/Game/HUD")] TestableGameObject obj)
			: base(obj)
		{
			obj.SetActive(true);
			_centerLabel.enabled = false;
			_topLabel.enabled = false;
			_topLabel.text = string.Empty;
			// The original color is stored because the fade tween changes alpha and each new
			// message restores this color.
			_topLabelOriginalColor = _topLabel.color;
		}

		public bool IsFade { get; protected set; }

		public void Initialize(AnchorAdvanced anchorAdvanced)
		{
			_panel.SetAnchorAdvanced(anchorAdvanced);
			Show();
		}

		public void ShowCenterLabelMessage(string message)
		{
			DOTween.Kill(_centerLabel);
			_centerLabel.text = message;
			_centerLabel.gameObject.transform.localScale = Vector3.zero;
			_centerLabel.enabled = true;

			_centerLabel.gameObject.transform
				.DOScale(Vector3.one, 1f).SetTarget(_centerLabel).OnComplete(() => _centerLabel.enabled = false);
		}

		public void ShowTopLabelMessage(string description, bool fade = true)
		{
			// IsFade is cleared for each new message and set again only when a fade completes.
			IsFade = false;
			DOTween.Kill(_topLabel);
			_topLabel.enabled = true;
			_topLabel.text = description;
			_topLabel.color = _topLabelOriginalColor;
			_isFading = fade;

			if(fade)
			{
				DOTween.To(() => _topLabel.color, x => _topLabel.color = x,
					new Color(_topLabel.color.r, _topLabel.color.g, _topLabel.color.b, 0f), 1f)
					.SetTarget(_topLabel).SetDelay(3f).OnComplete(() => IsFade = true);
			}
		}

		public override void Close()
		{
			base.Close();
			DOTween.Kill(_topLabel);
			DOTween.Kill(_centerLabel);
			_centerLabel.enabled = false;
			// A non-fading top message stays enabled across Close.
			if(_isFading)
				_topLabel.enabled = false;
		}
	}
}
