/*
 * Action component 5 ticks the AdjustExperience action with no parameters and records it as the
 * last ticked action whatever the result.
 */
using Behave.Runtime;

	public partial class BTBehaviourLibraryT11
	{
		#region Component 5 Action
		bool rst5 = false;
		BehaveResult Tick5(Tree sender)
		{
			rst5 = true;
			// assign active component
			SetActiveComponent(5);
			
			switch(sender.TickAgent((int)BLBehaviourLibrary.ActionType.AdjustExperience, init5, sender, string.Empty, 0))
			{
			// Finishing with Success resets the action, and Tick0 then moves on to the Wait
			// component.
			case BehaveResult.Success:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.AdjustExperience;
				init5 = false;
				Reset5(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.AdjustExperience;
				init5 = false;
				Reset5(sender);
				return BehaveResult.Failure;
			default:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.AdjustExperience;
				init5 = false;
				return BehaveResult.Running;
			}
		}
		void Reset5(Tree sender)
		{
			// The reset goes through ResetAgent only if Tick5 has run since the previous reset.
			if (!rst5) return;
			init5	= true;
			sender.ResetAgent((int)BLBehaviourLibrary.ActionType.AdjustExperience, sender, string.Empty, 0);
			rst5 = false;
		}
		#endregion
	}
