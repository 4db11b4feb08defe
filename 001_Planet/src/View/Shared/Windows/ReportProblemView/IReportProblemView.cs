/*
 * Input window for reporting a problem, set with an email label and initial email, closing with a
 * button type and two strings.
 */
using System;
using Planet.Enums.View;
using Planet.View.Shared.Windows.InputWindow;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Shared.Windows.ReportProblemView
{
	public interface IReportProblemView : IInputWindowView
	{
		event Action<WindowButtonType, string, string> Closed;
		void SetParameters(string emailLabelString, string initialEmail);
	}
}
