/*
 * Contract for a spinner that can be started and stopped.
 */
using Uniject;

namespace Planet.View.Shared.SpinnerView
{
	public interface ISpinner : ITestableComponent
	{
		void Start();
		void Stop();
	}
}
