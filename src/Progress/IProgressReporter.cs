/*
 * Contract for stepwise progress reporting: set the step count or indeterminate mode, then advance
 * and finish.
 */
namespace Progress
{
	using System;

	
	public interface IProgressReporter
	{
		bool IsIndeterminate { get; set; }

		int Steps { get; set; }

		void BeforeFinish(string message);

		void GoNextStep(string message);

		void GoNextStep();
	}
}
