using System;
using Planet.Enums.View;

namespace Planet.View.AccountView
{
    /// <summary>
    /// The sign-in screen: play as a guest or sign in with Facebook (which earns a coin bonus).
    /// </summary>
    public interface IAccountView : IInteractableView
    {
        event Action<AccountButtonType> ButtonClicked;

        /// <summary>
        /// The coins granted for connecting a Facebook account, shown on the Facebook button.
        /// </summary>
        void SetBonusCoinsAmount(long amount);
    }
}
