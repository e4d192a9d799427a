/*
 * Implements the inner sequence at component 4, entered while decorator 27 at the root lets it
 * run. It first runs component 5 (decorator 23 guarding subtree ref6) and then component 7
 * (decorator 26 guarding subtree ref8). Both decorators get 0.1 as their float parameter, where
 * the root's decorators get 10. Flags and control follow the same pattern as components 0 to 3:
 * TickN marks rstN, ResetN acts only on marked nodes, and a decorator failure counts as success
 * for the sequence.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryNPCT66 : Tree
{
	int idx4;
	bool rst4;
	bool rst5;
	bool rst6;
	bool rst7;
	bool rst8;

	/// <summary>
	/// Returns Running between its two children, so finishing both takes at least two ticks of the
	/// tree. A Failure from component 5 means component 7 is not ticked in that run.
	/// </summary>
	BehaveResult Tick4 (Tree sender)
	{
		rst4 = true;
		SetActiveComponent (4);
		BehaveResult bhvRes = BehaveResult.Failure;
		switch (idx4)
		{
			case 0 : { bhvRes = Tick5 (sender); break; }
			case 1 : { bhvRes = Tick7 (sender); break; }
			default : { Reset4 (sender); return BehaveResult.Success; }
		}
		switch (bhvRes)
		{
			case BehaveResult.Success :
			{
				idx4++;
				// idx4 reaches 2 only after both children have succeeded; Reset4 then zeroes it,
				// so the next entry starts again at component 5.
				if (idx4 >= 2) { 	Reset4 (sender); return BehaveResult.Success; }
				else return BehaveResult.Running;
			}
			case BehaveResult.Failure : { Reset4 (sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	} // Tick4

	void Reset4 (Tree sender)
	{
		if (!rst4) return;
		// Reset3 calls this, so rewinding the root's second step also rewinds this sequence and,
		// through Reset5 and Reset7, both decorators and both subtrees.
		idx4 = 0;
		Reset5 (sender);
		Reset7 (sender);
		rst4 = false;
	} // Reset4 
	
	BehaveResult Tick5 (Tree sender)
	{
		rst5 = true;
		SetActiveComponent (5);
		BehaveResult cdRes = sender.TickAgent (23, init5, sender, string.Empty, 0.1f); 
		sender.LastTickedDecorator = 23;
		switch (cdRes)
		{
			case BehaveResult.Success:
			{
				switch (Tick6 (sender))
				{
					case BehaveResult.Success : { Reset5 (sender); return BehaveResult.Success; }
					case BehaveResult.Failure : { Reset5 (sender); return BehaveResult.Failure; }
					default :
					{				
						init5 = false;
						return BehaveResult.Running;
					}
				}
			}
			// Decorator 23 failing skips its subtree but still lets the sequence advance to
			// component 7.
			case BehaveResult.Failure : { Reset5 (sender); return BehaveResult.Success; }
			default :
			{
				switch (Tick6 (sender))
				{
				case BehaveResult.Success : { Reset6 (sender); break; }
				case BehaveResult.Failure : { Reset6 (sender); break; }
				}
				init5 = false;
				return BehaveResult.Running;
			}
		}
	} // Tick5

	void Reset5 (Tree sender)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent (23, sender, string.Empty, 0.1f);
		Reset6 (sender);
		rst5 =false;
	} // Reset5 
	
	BehaveResult Tick6 (Tree sender)
	{
		rst6 = true;
		SetActiveComponent (6);
		// ref6 is a tree object created by this one; SetActiveComponent(6) has just made it the
		// ActiveReferenceTree.
		BehaveResult sbRes = ref6.Tick (sender.ActiveAgent, sender, sender.ActiveData);
		switch (sbRes)
		{
			case BehaveResult.Success : { Reset6 (sender); return BehaveResult.Success; }
			case BehaveResult.Failure : { Reset6 (sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	} // Tick6

	void Reset6 (Tree sender)
	{
		if (!rst6) return;
		ref6.Reset (sender.ActiveAgent, sender, sender.ActiveData);
		rst6 =false;
	} // Reset6 
	
	BehaveResult Tick7 (Tree sender)
	{
		rst7 = true;
		SetActiveComponent (7);
		BehaveResult cdRes = sender.TickAgent (26, init7, sender, string.Empty, 0.1f); 
		sender.LastTickedDecorator = 26;
		switch (cdRes)
		{
			case BehaveResult.Success:
			{
				switch (Tick8 (sender))
				{
					case BehaveResult.Success : { Reset7 (sender); return BehaveResult.Success; }
					case BehaveResult.Failure : { Reset7 (sender); return BehaveResult.Failure; }
					default :
					{				
						// Clearing init7 here means later ticks pass init as false, so decorator
						// 26's init handler does not run again until Reset7.
						init7 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure : { Reset7 (sender); return BehaveResult.Success; }
			default :
			{
				switch (Tick8 (sender))
				{
				case BehaveResult.Success : { Reset8 (sender); break; }
				case BehaveResult.Failure : { Reset8 (sender); break; }
				}
				init7 = false;
				return BehaveResult.Running;
			}
		}
	} // Tick7

	void Reset7 (Tree sender)
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent (26, sender, string.Empty, 0.1f);
		Reset8 (sender);
		rst7 =false;
	} // Reset7 
	
	BehaveResult Tick8 (Tree sender)
	{
		rst8 = true;
		SetActiveComponent (8);
		BehaveResult sbRes = ref8.Tick (sender.ActiveAgent, sender, sender.ActiveData);
		switch (sbRes)
		{
			case BehaveResult.Success : { Reset8 (sender); return BehaveResult.Success; }
			case BehaveResult.Failure : { Reset8 (sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	} // Tick8

	void Reset8 (Tree sender)
	{
		if (!rst8) return;
		ref8.Reset (sender.ActiveAgent, sender, sender.ActiveData);
		rst8 =false;
	} // Reset8 
}
