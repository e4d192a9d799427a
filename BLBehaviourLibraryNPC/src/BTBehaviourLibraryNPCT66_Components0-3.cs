/*
 * Implements the root as a two-step sequence whose steps are decorator nodes: component 1
 * (decorator 30 guarding subtree ref2) and then component 3 (decorator 27 guarding the sequence at
 * component 4). Each TickN sets its rstN flag, and ResetN acts only while that flag is set, so a
 * reset reaches just the nodes ticked since the last one. Each initN stays true until its node
 * first returns Running, which makes TickAgent run the init handler only on a node's first tick.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryNPCT66 : Tree
{
	int idx0;
	bool rst0;
	bool rst1;
	bool rst2;
	bool rst3;

	/// <summary>
	/// Ticks one child per call. Tick1 succeeding sets idx0 to 1 and returns Running; Tick3
	/// succeeding then sets idx0 to 2, which resets and returns Success. Any child Failure resets
	/// the sequence and fails it.
	/// </summary>
	BehaveResult Tick0 (Tree sender)
	{
		rst0 = true;
		SetActiveComponent (0);
		BehaveResult bhvRes = BehaveResult.Failure;
		switch (idx0)
		{
			case 0 : { bhvRes = Tick1 (sender); break; }
			case 1 : { bhvRes = Tick3 (sender); break; }
			default : { Reset0 (sender); return BehaveResult.Success; }
		}
		switch (bhvRes)
		{
			case BehaveResult.Success :
			{
				idx0++;
				if (idx0 >= 2) { 	Reset0 (sender); return BehaveResult.Success; }
				else return BehaveResult.Running;
			}
			case BehaveResult.Failure : { Reset0 (sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	} // Tick0

	void Reset0 (Tree sender)
	{
		if (!rst0) return;
		idx0 = 0;
		Reset1 (sender);
		Reset3 (sender);
		rst0 = false;
	} // Reset0 
	
	BehaveResult Tick1 (Tree sender)
	{
		rst1 = true;
		SetActiveComponent (1);
		// Decorator 30 is ticked through sender, not this tree, with an empty string and 10 as its
		// float parameter.
		BehaveResult cdRes = sender.TickAgent (30, init1, sender, string.Empty, 10f); 
		sender.LastTickedDecorator = 30;
		switch (cdRes)
		{
			case BehaveResult.Success:
			{
				switch (Tick2 (sender))
				{
					case BehaveResult.Success : { Reset1 (sender); return BehaveResult.Success; }
					case BehaveResult.Failure : { Reset1 (sender); return BehaveResult.Failure; }
					default :
					{				
						init1 = false;
						return BehaveResult.Running;
					}
				}
			}
			// A failing decorator ends this branch with Success, so the parent sequence moves on
			// instead of failing.
			case BehaveResult.Failure : { Reset1 (sender); return BehaveResult.Success; }
			// While the decorator itself is Running, the child is still ticked. If the child
			// finishes, only the child is reset, so it starts over while the decorator keeps
			// running.
			default :
			{
				switch (Tick2 (sender))
				{
				case BehaveResult.Success : { Reset2 (sender); break; }
				case BehaveResult.Failure : { Reset2 (sender); break; }
				}
				init1 = false;
				return BehaveResult.Running;
			}
		}
	} // Tick1

	void Reset1 (Tree sender)
	{
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent (30, sender, string.Empty, 10f);
		Reset2 (sender);
		rst1 =false;
	} // Reset1 
	
	BehaveResult Tick2 (Tree sender)
	{
		rst2 = true;
		SetActiveComponent (2);
		// Delegates to the owned subtree ref2, using the sender's agent and data; a finished
		// result resets it before being passed up.
		BehaveResult sbRes = ref2.Tick (sender.ActiveAgent, sender, sender.ActiveData);
		switch (sbRes)
		{
			case BehaveResult.Success : { Reset2 (sender); return BehaveResult.Success; }
			case BehaveResult.Failure : { Reset2 (sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	} // Tick2

	void Reset2 (Tree sender)
	{
		if (!rst2) return;
		ref2.Reset (sender.ActiveAgent, sender, sender.ActiveData);
		rst2 =false;
	} // Reset2 
	
	BehaveResult Tick3 (Tree sender)
	{
		rst3 = true;
		SetActiveComponent (3);
		BehaveResult cdRes = sender.TickAgent (27, init3, sender, string.Empty, 10f); 
		sender.LastTickedDecorator = 27;
		switch (cdRes)
		{
			case BehaveResult.Success:
			{
				switch (Tick4 (sender))
				{
					case BehaveResult.Success : { Reset3 (sender); return BehaveResult.Success; }
					case BehaveResult.Failure : { Reset3 (sender); return BehaveResult.Failure; }
					default :
					{				
						init3 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure : { Reset3 (sender); return BehaveResult.Success; }
			default :
			{
				switch (Tick4 (sender))
				{
				case BehaveResult.Success : { Reset4 (sender); break; }
				case BehaveResult.Failure : { Reset4 (sender); break; }
				}
				init3 = false;
				return BehaveResult.Running;
			}
		}
	} // Tick3

	void Reset3 (Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent (27, sender, string.Empty, 10f);
		Reset4 (sender);
		rst3 =false;
	} // Reset3 
	
}
