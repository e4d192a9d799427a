/*
 * Action component 4 ticks the NotifyDeath action with no parameters. The sequence reaches it only
 * after component 3 has succeeded.
 */
using Behave.Runtime;

	public partial class BTBehaviourLibraryT11
	{
		#region Component 4 Action
		bool rst4 = false;
		BehaveResult Tick4(Tree sender)
		{
			rst4 = true;
			// assign active component
			SetActiveComponent(4);
			
			switch(sender.TickAgent((int)BLBehaviourLibrary.ActionType.NotifyDeath, init4, sender, string.Empty, 0))
			{
			case BehaveResult.Success:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.NotifyDeath;
				init4 = false;
				Reset4(sender);
				return BehaveResult.Success;
			// A Failure resets this action and is passed up, and Tick0 then resets the whole
			// sequence.
			case BehaveResult.Failure:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.NotifyDeath;
				init4 = false;
				Reset4(sender);
				return BehaveResult.Failure;
			default:
				// remember last used action/decorator
				sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.NotifyDeath;
				init4 = false;
				return BehaveResult.Running;
			}
		}
		void Reset4(Tree sender)
		{
			// Restores init4 and hands the reset to ResetAgent only if Tick4 ran since the last
			// reset.
			if (!rst4) return;
			init4	= true;
			sender.ResetAgent((int)BLBehaviourLibrary.ActionType.NotifyDeath, sender, string.Empty, 0);
			rst4 = false;
		}
		#endregion
	}
