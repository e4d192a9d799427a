/*
 * Action component 2 ticks the StartAnimationOnce action with the string parameter "death" and
 * passes that same string when resetting it.
 */
using Behave.Runtime;

	public partial class BTBehaviourLibraryT11
	{
		#region Component 2 Action
		bool rst2 = false;
		BehaveResult Tick2(Tree sender)
		{
			rst2 = true;
			// assign active component
			SetActiveComponent(2);
			
			switch(sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimationOnce, init2, sender, "death", 0))
			{
			// Success and Failure both end the action: it is reset at once, so init2 is true again
			// for the next run.
			case BehaveResult.Success:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimationOnce;
				init2 = false;
				Reset2(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimationOnce;
				init2 = false;
				Reset2(sender);
				return BehaveResult.Failure;
			default:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimationOnce;
				init2 = false;
				return BehaveResult.Running;
			}
		}
		void Reset2(Tree sender)
		{
			// Nothing to undo unless Tick2 has run since the last reset.
			if (!rst2) return;
			init2	= true;
			sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimationOnce, sender, "death", 0);
			rst2 = false;
		}
		#endregion
	}
